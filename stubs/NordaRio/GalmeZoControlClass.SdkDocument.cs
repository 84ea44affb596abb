// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): what the PDF SDK (008) does with the open
// document's pages, document info and security, handed on to PDFsharp: page info, inserting the pages of a PDF
// stream (or blank pages), appending a PDF with a bookmark, swapping pages, an image on a page of a given size,
// document info and XMP metadata, passwords and permissions (SPSecurity.Permissions: the PDF permission bits that
// are denied, as GetSecurity).
using System;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    /// <summary>The open document, or SP_E_NOT_INITIALIZE.</summary>
    private PdfDocument DocumentInWork => Document ?? throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open.");

    public virtual int GetPageInfo(int pageNumberParam, SPPage pageParam)
    {
        CheckPages(pageNumberParam, pageNumberParam, NumberOfPages);
        var page = DocumentInWork.Pages[pageNumberParam - 1];
        pageParam.Width = page.Width.Point;
        pageParam.Height = page.Height.Point;
        pageParam.NumberOfPages = NumberOfPages;
        return 0;
    }

    /// <summary>Inserts the pages of a PDF given as bytes (byte[] or a Stream); without a stream (size 0) blank pages
    /// as large as the page before the insert position.</summary>
    public virtual int AddPdfStream(ref object addFileStreamParam, uint sizeOfStreamParam, int startPageParam, int endPageParam, int insertPositionParam, string passwordParam)
    {
        if (addFileStreamParam == null || sizeOfStreamParam == 0)
            return InsertBlankPages(endPageParam - startPageParam + 1, insertPositionParam);
        byte[] bytes;
        if (addFileStreamParam is Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            bytes = copy.ToArray();
        }
        else
            bytes = (byte[])addFileStreamParam;
        if (bytes.Length > sizeOfStreamParam)
            Array.Resize(ref bytes, (int)sizeOfStreamParam);
        var file = Path.GetTempFileName();
        try
        {
            File.WriteAllBytes(file, bytes);
            return AddPdf(file, startPageParam, endPageParam, insertPositionParam, passwordParam);
        }
        finally
        {
            File.Delete(file);
        }
    }

    /// <summary>Appends all pages of a PDF with a bookmark to its first page (when an outline item is given).</summary>
    public virtual int AddPdfEx(string addFileNameParam, string passwordParam, SPOutlineItem outlineItemParam)
    {
        var firstPage = NumberOfPages;
        var result = AddPdf(addFileNameParam, 1, -1, -1, passwordParam);
        if (outlineItemParam != null && NumberOfPages > firstPage)
        {
            Document.Outlines.Add(outlineItemParam.Title ?? string.Empty, Document.Pages[firstPage], outlineItemParam.OpenChild,
                (PdfOutlineStyle)(outlineItemParam.FontStyle & 3),
                XColor.FromArgb(outlineItemParam.TextColorR, outlineItemParam.TextColorG, outlineItemParam.TextColorB));
        }
        return result;
    }

    public virtual int SwapPage(int firstPageParam, int secondPageParam)
    {
        var document = DocumentInWork;
        CheckPages(firstPageParam, firstPageParam, NumberOfPages);
        CheckPages(secondPageParam, secondPageParam, NumberOfPages);
        int first = firstPageParam - 1, second = secondPageParam - 1;
        if (first == second)
            return 0;
        if (first > second)
            (first, second) = (second, first);
        // The first page goes to the second's place; the second page, moved up by one, goes to the first's.
        document.Pages.MovePage(first, second);
        document.Pages.MovePage(second - 1, first);
        PagesChanged();
        return 0;
    }

    public virtual int ImageFile2PdfEx(string imageFileNameParam, ushort dpiParam, double pageWidthParam, double pageHeightParam, bool aspectRatioParam)
    {
        return ImagePagePdf(File.ReadAllBytes(imageFileNameParam), dpiParam, pageWidthParam, pageHeightParam, aspectRatioParam);
    }

    public virtual int Image2PdfEx(ref object imageStreamParam, uint sizeOfStreamParam, ushort dpiParam, double pageWidthParam, double pageHeightParam, bool aspectRatioParam)
    {
        return ImagePagePdf(Prefix((byte[])imageStreamParam, sizeOfStreamParam), dpiParam, pageWidthParam, pageHeightParam, aspectRatioParam);
    }

    public virtual int GetDocInfo(out SPDocInfo docInfoParam)
    {
        var info = DocumentInWork.Info;
        docInfoParam = new SPDocInfo
        {
            Title = info.Title,
            Author = info.Author,
            Subject = info.Subject,
            Keywords = info.Keywords,
            Creator = info.Creator,
            Producer = info.Producer,
            Trapped = info.Elements.GetName("/Trapped").TrimStart('/')
        };
        return 0;
    }

    /// <summary>Writes the document info (PDFsharp keeps the given producer as "Original:" in its own).</summary>
    public virtual int ChangeDocInfo(SPDocInfo docInfoParam)
    {
        var info = DocumentInWork.Info;
        info.Title = docInfoParam.Title ?? string.Empty;
        info.Author = docInfoParam.Author ?? string.Empty;
        info.Subject = docInfoParam.Subject ?? string.Empty;
        info.Keywords = docInfoParam.Keywords ?? string.Empty;
        info.Creator = docInfoParam.Creator ?? string.Empty;
        info.Elements.SetString("/Producer", docInfoParam.Producer ?? string.Empty);
        if (bool.TryParse(docInfoParam.Trapped, out var trapped))
            info.Elements.SetName("/Trapped", trapped ? "/True" : "/False");
        return 0;
    }

    public virtual int RemoveDocInfo()
    {
        DocumentInWork.Info.Elements.Clear();
        return 0;
    }

    /// <summary>The XMP metadata AddMetadata gave (kept when saved), null while PDFsharp writes its own.</summary>
    private PdfDictionary givenMetadata;

    /// <summary>Makes the given XMP the document's metadata stream; a bare rdf:Description is wrapped into an XMP packet.</summary>
    public virtual int AddMetadata(string xmpSubstreamParam)
    {
        var document = DocumentInWork;
        var xmp = xmpSubstreamParam ?? string.Empty;
        if (xmp.IndexOf("x:xmpmeta", StringComparison.Ordinal) < 0)
        {
            if (xmp.IndexOf("rdf:RDF", StringComparison.Ordinal) < 0)
                xmp = "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" + xmp + "</rdf:RDF>";
            xmp = "<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\">" + xmp +
                  "</x:xmpmeta><?xpacket end=\"w\"?>";
        }
        var metadata = new PdfDictionary(document);
        metadata.Elements.SetName("/Type", "/Metadata");
        metadata.Elements.SetName("/Subtype", "/XML");
        metadata.CreateStream(Encoding.UTF8.GetBytes(xmp));
        document.Internals.AddObject(metadata);
        document.Internals.Catalog.Elements.SetReference("/Metadata", metadata);
        givenMetadata = metadata;
        return 0;
    }

    /// <summary>Sets passwords, permissions and encryption level for the next save; no security filter removes
    /// them. Encrypting needs a password (SP_E_ASKPASSWORD otherwise).</summary>
    public virtual int SetSecurity(SPSecurity securityParam)
    {
        var document = DocumentInWork;
        var handler = document.SecurityHandler;
        if (securityParam.Filter == SecurityFilter.NoSecurityFilter)
        {
            handler.SetEncryptionToNoneAndResetPasswords();
            Password = null;
            return 0;
        }
        var setUser = securityParam.SetUserPassword == PasswordSettings.ResetPassword && !string.IsNullOrEmpty(securityParam.UserPassword);
        var setOwner = securityParam.SetOwnerPassword == PasswordSettings.ResetPassword && !string.IsNullOrEmpty(securityParam.OwnerPassword);
        if (!setUser && !setOwner)
            throw Error(SCode.SP_E_ASKPASSWORD, "Encryption needs a user or owner password.");

        switch (securityParam.EncryptionLevel)
        {
            case EncryptionLevel.RC4_40:
                handler.SetEncryptionToV1();
                break;
            case EncryptionLevel.AES128:
                handler.SetEncryptionToV4UsingAES(true);
                break;
            case EncryptionLevel.AES256_AdobeExtension:
            case EncryptionLevel.AES256_ISO32000_2:
                handler.SetEncryptionToV5();
                break;
            default:
                handler.SetEncryptionToV2With128Bits();
                break;
        }
        var settings = document.SecuritySettings;
        settings.UserPassword = setUser ? securityParam.UserPassword : string.Empty;
        var allowed = ~securityParam.Permissions;
        settings.PermitPrint = (allowed & 0x4) != 0;
        settings.PermitModifyDocument = (allowed & 0x8) != 0;
        settings.PermitExtractContent = (allowed & 0x10) != 0;
        settings.PermitAnnotations = (allowed & 0x20) != 0;
        settings.PermitFormsFill = (allowed & 0x100) != 0;
        settings.PermitAssembleDocument = (allowed & 0x400) != 0;
        settings.PermitFullQualityPrint = (allowed & 0x800) != 0;
        // The document is read again with this password after it is saved.
        Password = settings.OwnerPassword = setOwner ? securityParam.OwnerPassword : securityParam.UserPassword;
        return 0;
    }

    /// <summary>Makes a one-page document of an image: the page as given in points (0: the image's size at dpi, 0 dpi:
    /// at the image's own resolution), the image stretched over it or, keeping its aspect ratio, as large as fits
    /// and centred; shows it in place of the open document.</summary>
    private int ImagePagePdf(byte[] imageBytes, ushort dpi, double pageWidth, double pageHeight, bool keepAspectRatio)
    {
        var image = PdfImage(imageBytes);
        double imageWidth = dpi > 0 ? image.PixelWidth * 72.0 / dpi : image.PointWidth;
        double imageHeight = dpi > 0 ? image.PixelHeight * 72.0 / dpi : image.PointHeight;
        double width = pageWidth > 0 ? pageWidth : imageWidth, height = pageHeight > 0 ? pageHeight : imageHeight;
        double drawWidth = width, drawHeight = height;
        if (keepAspectRatio)
        {
            var scale = Math.Min(width / imageWidth, height / imageHeight);
            drawWidth = imageWidth * scale;
            drawHeight = imageHeight * scale;
        }
        var document = Uncompressed(new PdfDocument());
        var page = document.AddPage();
        page.Width = XUnit.FromPoint(width);
        page.Height = XUnit.FromPoint(height);
        using (var graphics = XGraphics.FromPdfPage(page))
            graphics.DrawImage(image, (width - drawWidth) / 2, (height - drawHeight) / 2, drawWidth, drawHeight);
        SetDocument(document, null);
        Password = null;
        return 0;
    }

    private int InsertBlankPages(int count, int insertPosition)
    {
        var document = DocumentInWork;
        var index = InsertIndex(insertPosition);
        var model = document.PageCount > 0 ? document.Pages[Math.Max(0, index - 1)] : null;
        for (var i = 0; i < Math.Max(1, count); i++)
        {
            var page = document.Pages.Insert(index + i);
            if (model != null)
            {
                page.Width = model.Width;
                page.Height = model.Height;
            }
        }
        PagesChanged();
        return 0;
    }

    private int InsertIndex(int insertPosition) =>
        insertPosition < 1 || insertPosition > NumberOfPages ? NumberOfPages : insertPosition - 1;

    /// <summary>Tells the host the pages changed (a document that had none shows its first page).</summary>
    private void PagesChanged()
    {
        CurrentPage = Math.Max(CurrentPage, 1);
        OnPageEdited(NumberOfPages);
        OnChanged();
    }
}
