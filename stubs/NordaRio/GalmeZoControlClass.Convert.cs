// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): converting between images and PDF.
// Images become a one-page document (PDFsharp); pages are rendered by ghostscript (Ghostscript.cs): Pdf2Image
// in the format the file name's extension names, Pdf2MultiPageTiff as a CCITT G4 TIFF at 300 dpi.
using System;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    private const double TiffDpi = 300;

    public virtual int ImageFile2Pdf(string imageFileNameParam)
    {
        return ImagePdf(File.ReadAllBytes(imageFileNameParam));
    }

    public virtual int Image2Pdf(ref object imageStreamParam, uint sizeOfStreamParam)
    {
        return ImagePdf(Prefix((byte[])imageStreamParam, sizeOfStreamParam));
    }

    public virtual int Pdf2Image(string saveFileNameParam, int pageNumberParam, float magnificationParam)
    {
        pageNumberParam = pageNumberParam == -1 ? NumberOfPages : pageNumberParam; // -1: the last page
        CheckPages(pageNumberParam, pageNumberParam, NumberOfPages);
        double dpi = Ghostscript.StandardDpi * (magnificationParam > 0 ? magnificationParam : 1);
        string device = Ghostscript.DeviceFor(saveFileNameParam);
        WithSavedCopy(pdf =>
        {
            if (device != null)
            {
                Ghostscript.Render(pdf, saveFileNameParam, device, dpi, pageNumberParam, pageNumberParam, Password);
                return;
            }
            // No gs device for the format (GIF): render PNG and let System.Drawing write the file.
            using (var image = System.Drawing.Image.FromStream(new MemoryStream(Ghostscript.RenderPage(pdf, pageNumberParam, dpi, "png16m", Password))))
                image.Save(saveFileNameParam, System.Drawing.Imaging.ImageFormat.Gif);
        });
        return 0;
    }

    public virtual int Pdf2MultiPageTiff(string saveFileNameParam, int startPageParam, int endPageParam)
    {
        CheckPages(startPageParam, endPageParam, NumberOfPages);
        WithSavedCopy(pdf => Ghostscript.Render(pdf, saveFileNameParam, "tiffg4", TiffDpi, startPageParam, endPageParam, Password));
        return 0;
    }

    public virtual int SavePage(string saveFileNameParam, int startPageParam, int endPageParam)
    {
        CheckPages(startPageParam, endPageParam, NumberOfPages);
        WithSavedCopy(pdf =>
        {
            PdfDocument part = Read(File.ReadAllBytes(pdf), Password, OpenMode.AutoOpenMode);
            for (int page = part.PageCount; page >= 1; page--)
            {
                if (page < startPageParam || page > endPageParam) part.Pages.RemoveAt(page - 1);
            }
            part.SecurityHandler.SetEncryptionToNoneAndResetPasswords(); // extracted pages need no password
            part.Save(saveFileNameParam);
        });
        return 0;
    }

    /// <summary>Makes a one-page document of an image (any format System.Drawing reads), the page as large as the
    /// image at its resolution, and shows it in place of the open document.</summary>
    private int ImagePdf(byte[] imageBytes)
    {
        XImage image = PdfImage(imageBytes);
        PdfDocument document = Uncompressed(new PdfDocument());
        PdfPage page = document.AddPage();
        page.Width = XUnit.FromPoint(image.PointWidth);
        page.Height = XUnit.FromPoint(image.PointHeight);
        using (XGraphics graphics = XGraphics.FromPdfPage(page))
            graphics.DrawImage(image, 0, 0, image.PointWidth, image.PointHeight);
        SetDocument(document, null);
        Password = null;
        return 0;
    }

    /// <summary>Hands the open document, with the edits made so far, on as a temporary file (to ghostscript).</summary>
    private void WithSavedCopy(Action<string> use) => WithTempFile(SavedDocument(), use);

    /// <summary>Hands the bytes on as a temporary file, deleted afterwards.</summary>
    private static void WithTempFile(byte[] bytes, Action<string> use)
    {
        string pdf = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
        try
        {
            File.WriteAllBytes(pdf, bytes);
            use(pdf);
        }
        finally
        {
            File.Delete(pdf);
        }
    }
}
