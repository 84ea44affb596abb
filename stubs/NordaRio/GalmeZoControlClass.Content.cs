// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): stamping content onto the open document's
// pages (AddText, AddImage) and attaching files (AddEmbeddedFile), handed on to PDFsharp. Positions are PDF
// points from the page's lower left corner.
using System;
using System.IO;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    public virtual int AddText(SPTextData textDataParam)
    {
        PdfPage page = ContentPage(textDataParam.PageNumber);
        XFontStyleEx style = (textDataParam.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular)
                             | (textDataParam.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
        var font = new XFont(string.IsNullOrEmpty(textDataParam.FontName) ? "Arial" : textDataParam.FontName,
                             textDataParam.FontSize > 0 ? textDataParam.FontSize : 12, style);
        var brush = new XSolidBrush(XColor.FromArgb(Opacity(textDataParam.TransparentRatio),
            Channel(textDataParam.ColorR), Channel(textDataParam.ColorG), Channel(textDataParam.ColorB)));
        // The text matrix [11 12; 21 22] turns in PDF space (y up); XGraphics runs y down, so 12 and 21 change sign.
        double m11 = textDataParam.Transformation11, m12 = textDataParam.Transformation12;
        double m21 = textDataParam.Transformation21, m22 = textDataParam.Transformation22;
        if (m11 == 0 && m12 == 0 && m21 == 0 && m22 == 0) m11 = m22 = 1;
        // The control takes "%%" for a percent sign.
        string[] lines = (textDataParam.Text ?? "").Replace("%%", "%").Replace("\r", "").Split('\n');
        using (XGraphics graphics = ContentGraphics(page, textDataParam.Behind))
        {
            graphics.MultiplyTransform(new XMatrix(m11, -m12, -m21, m22, textDataParam.PositionX, page.Height.Point - textDataParam.PositionY));
            double lineHeight = font.GetHeight();
            for (int i = 0; i < lines.Length; i++)
                graphics.DrawString(lines[i], font, brush, 0, (i + 1 - lines.Length) * lineHeight, XStringFormats.BottomLeft);
        }
        OnChanged();
        return 0;
    }

    public virtual int AddImage(SPImage imageParam)
    {
        PdfPage page = ContentPage(imageParam.PageNumber);
        byte[] bytes = imageParam.ImageStream is byte[] stream
            ? Prefix(stream, imageParam.SizeOfStream)
            : File.ReadAllBytes(imageParam.ImageFileName);
        XImage image = PdfImage(bytes);
        double width = imageParam.Width > 0 ? imageParam.Width : image.PointWidth;
        double height = imageParam.Height > 0 ? imageParam.Height : image.PointHeight;
        using (XGraphics graphics = ContentGraphics(page, imageParam.Behind))
            graphics.DrawImage(image, imageParam.PositionX, page.Height.Point - imageParam.PositionY - height, width, height);
        OnChanged();
        return 0;
    }

    public virtual int AddEmbeddedFile(string embedFileNameParam, string descriptionParam)
    {
        PdfDocument document = EditedDocument();
        string name = Path.GetFileName(embedFileNameParam);
        document.AddEmbeddedFile(name, new MemoryStream(File.ReadAllBytes(embedFileNameParam)));
        PdfArray names = document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements
                                 .GetDictionary("/EmbeddedFiles")?.Elements.GetArray("/Names");
        for (int i = 0; names != null && i + 1 < names.Elements.Count; i += 2)
        {
            if (names.Elements[i] is PdfString key && key.Value == name && names.Elements.GetDictionary(i + 1) is PdfDictionary spec)
                spec.Elements.SetString("/Desc", descriptionParam ?? "");
        }
        return 0;
    }

    /// <summary>The open document, to be changed where its permissions allow it. PDFsharp writes its deflate streams
    /// without their checksum under Mono, so what the control adds is stored uncompressed.</summary>
    private PdfDocument EditedDocument()
    {
        Permit(security => security.PermitModifyDocument);
        return Uncompressed(Document ?? throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open."));
    }

    private static PdfDocument Uncompressed(PdfDocument document)
    {
        document.Options.NoCompression = true;
        document.Options.CompressContentStreams = false;
        return document;
    }

    /// <summary>The page (1-based) of the open document that content is stamped on.</summary>
    private PdfPage ContentPage(int pageNumber)
    {
        PdfDocument document = EditedDocument();
        CheckPages(pageNumber, pageNumber, document.PageCount);
        return document.Pages[pageNumber - 1];
    }

    /// <summary>Throws the control's invalid-argument error (E_INVALIDARG) for a page range outside 1..pageCount.</summary>
    private static void CheckPages(int startPage, int endPage, int pageCount)
    {
        if (startPage < 1 || endPage < startPage || endPage > pageCount)
            throw new COMException("Pages " + startPage + "-" + endPage + " are not in the document", unchecked((int)0x80070057));
    }

    private static XGraphics ContentGraphics(PdfPage page, bool behind)
    {
        return XGraphics.FromPdfPage(page, behind ? XGraphicsPdfPageOptions.Prepend : XGraphicsPdfPageOptions.Append);
    }

    /// <summary>An image PDFsharp can place: the JPEG, PNG and BMP variants it reads as they are, any other image
    /// System.Drawing reads (GIF, TIFF, 16-bit PNG ...) as PNG.</summary>
    private static XImage PdfImage(byte[] bytes)
    {
        try
        {
            return XImage.FromStream(new MemoryStream(bytes));
        }
        catch (InvalidOperationException)
        {
            var png = new MemoryStream();
            using (var image = System.Drawing.Image.FromStream(new MemoryStream(bytes)))
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            png.Position = 0;
            return XImage.FromStream(png);
        }
    }

    private static byte[] Prefix(byte[] bytes, uint size)
    {
        if (size == 0 || size >= bytes.Length) return bytes;
        byte[] part = new byte[size];
        Array.Copy(bytes, part, size);
        return part;
    }

    private static int Opacity(double transparentRatio) => (int)Math.Round(255 * (1 - Math.Max(0, Math.Min(1, transparentRatio))));

    private static int Channel(short value) => Math.Max(0, Math.Min(255, (int)value));
}
