/*
 * Runs the document wrapper's jobs end to end. A test sets Name and, if needed, Password, calls
 * Open, then stamps text, images or attachments, saves or renders pages; each call returns 0 on
 * success and a nonzero error code otherwise. Inputs are made with PdfSharp and System.Drawing.
 * Results are checked with System.Drawing and by running pdftotext, pdfdetach, qpdf and identify
 * as processes, so these tools must be on the PATH.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Torderel.PDFIntegration.PDFDocument;
using Xunit;

namespace Torderel.Tests.PDFIntegration
{
    /// <summary>The jobs of TorderelPDFDocument (009) on PDFs and images the tests make; results are read back
    /// with poppler's tools and System.Drawing.</summary>
    public class PDFDocumentTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdfdocument-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// xUnit creates a new instance for each test, so each test has its own document; Dispose
        /// closes it before deleting the directory.
        /// </summary>
        private readonly TorderelPDFDocument document = new TorderelPDFDocument();

        public PDFDocumentTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            document.Close();
            Directory.Delete(dir, true);
        }

        private string FilePath(string name) => Path.Combine(dir, name);

        /// <summary>A two-page A4 PDF, each page a grey box, optionally with a user password and an owner password (the
        /// user password when none is given; an owner password alone denies modifying).</summary>
        private string MakePdf(string password = null, string ownerPassword = null)
        {
            // PdfSharp's default page is A4, 595 by 842 points, which the size and pixel checks
            // rely on; the grey box at 100, 100 stays clear of the pixels the image test samples.
            var pdf = new PdfDocument();
            for (int i = 0; i < 2; i++)
            {
                using (XGraphics graphics = XGraphics.FromPdfPage(pdf.AddPage()))
                    graphics.DrawRectangle(XBrushes.Gray, 100, 100, 50, 50);
            }
            // With only an owner password, the user password is empty, so the file opens without
            // one, and modifying is denied. With a user password, the owner password defaults to
            // it and modifying stays allowed.
            if (password != null || ownerPassword != null)
            {
                pdf.SecuritySettings.UserPassword = password ?? "";
                pdf.SecuritySettings.OwnerPassword = ownerPassword ?? password;
                pdf.SecuritySettings.PermitModifyDocument = password != null;
            }
            // A fresh name per call lets one test make several PDFs.
            string file = FilePath(Guid.NewGuid().ToString("N") + ".pdf");
            pdf.Save(file);
            return file;
        }

        private string MakeImage(Color color)
        {
            // The name is always the same, so a later call overwrites the earlier image.
            string file = FilePath("image.png");
            using (var bitmap = new Bitmap(40, 20))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(color);
                bitmap.Save(file, ImageFormat.Png);
            }
            return file;
        }

        private string OpenTwoPages()
        {
            string file = MakePdf();
            document.Name = file;
            // Open returns an error code, 0 on success.
            Assert.Equal(0, document.Open());
            return file;
        }

        private static string Tool(string tool, string arguments)
        {
            // Output is decoded as UTF-8 so that umlauts in the extracted text compare correctly.
            var info = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            using (var process = Process.Start(info))
            {
                // Reading all output before WaitForExit keeps a tool from blocking on a full pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// -f and -l limit extraction to one page, and - sends the text to standard output.
        /// </summary>
        private static string PageText(string pdf, int page) => Tool("pdftotext", $"-f {page} -l {page} \"{pdf}\" -");

        private static int FrameCount(string tiff)
        {
            using (var image = Image.FromFile(tiff))
                return image.GetFrameCount(FrameDimension.Page);
        }

        [Fact]
        public void OpenReportsPagesAndSize()
        {
            OpenTwoPages();
            Assert.True(document.IsOpen);
            Assert.Equal(2, document.PageCount);
            // Precision 0 compares after rounding to whole points.
            Assert.Equal(595, document.Width, 0);
            Assert.Equal(842, document.Height, 0);
        }

        [Fact]
        public void AddTextStampsTheTextOnThePageRange()
        {
            OpenTwoPages();
            // Only page 2 is stamped; the umlaut and the percent sign check that the text survives
            // encoding.
            var text = new TorderelTextData { Text = "Geprüft 50%", FontName = "Arial", FontSize = 20, FontItalic = true, FontColor = Color.Red, LocationX = 100, LocationY = 500, FirstPage = 2, LastPage = 2 };
            Assert.Equal(0, document.AddText(text));
            string saved = FilePath("text.pdf");
            Assert.Equal(0, document.SaveAs(saved));

            Assert.DoesNotContain("Geprüft", PageText(saved, 1));
            Assert.Contains("Geprüft 50%", PageText(saved, 2));
        }

        [Fact]
        public void AddImagePlacesTheImageAtItsLowerLeftCorner()
        {
            OpenTwoPages();
            var image = new TorderelImageData { ImageFileName = MakeImage(Color.Blue), LocationX = 300, LocationY = 100, FirstPage = 1, LastPage = 1 };
            Assert.Equal(0, document.AddImage(image));
            string png = FilePath("page.png");
            // Scale 1.0 renders one pixel per point, so the PNG is 595 by 842 pixels.
            Assert.Equal(0, document.PdfToImage(png, 1, 1.0f));

            using (var page = new Bitmap(png))
            {
                // 40 x 20 pt from (300, 100) up: pixel rows count from the top of the 842 pt page.
                Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(320, 842 - 110).ToArgb());
                // The image covers 300 to 340 across and 100 to 120 points up. Row 842 - 110
                // therefore lies inside it at x 320, and row 842 - 130 lies above it, on white.
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(320, 842 - 130).ToArgb());
            }
        }

        [Fact]
        public void AddAttachmentEmbedsTheFile()
        {
            OpenTwoPages();
            string attachment = FilePath("report.txt");
            File.WriteAllText(attachment, "Anlage");
            Assert.Equal(0, document.AddAttachment(attachment, ""));
            string saved = FilePath("attached.pdf");
            Assert.Equal(0, document.SaveAs(saved));

            // pdfdetach lists each embedded file as number, colon, name.
            Assert.Contains("1: report.txt", Tool("pdfdetach", $"-list \"{saved}\""));
        }

        [Fact]
        public void SaveWritesTheEditsOverTheOpenFile()
        {
            string file = OpenTwoPages();
            // With no FirstPage or LastPage set, the text turns up on both pages.
            Assert.Equal(0, document.AddText(new TorderelTextData { Text = "Gespeichert", FontSize = 12, LocationX = 50, LocationY = 50 }));
            // Save rewrites the file given as Name, and the document stays open afterwards.
            Assert.Equal(0, document.Save());

            Assert.True(document.IsOpen);
            Assert.Contains("Gespeichert", PageText(file, 1));
            Assert.Contains("Gespeichert", PageText(file, 2));
        }

        [Fact]
        public void ImageFileAndImageStreamBecomeOnePageDocuments()
        {
            // A 40 by 20 image gives a page with width over height 2.0. The 30 by 60 bitmap then
            // replaces it with a one-page document of ratio 0.5, so the page follows the image's
            // proportions.
            Assert.Equal(0, document.ImageFileToPDF(MakeImage(Color.Green)));
            Assert.Equal(1, document.PageCount);
            Assert.Equal(2.0, document.Width / document.Height, 3);

            using (var bitmap = new Bitmap(30, 60))
                Assert.Equal(0, document.ImageStreamToPDF(bitmap));
            Assert.Equal(1, document.PageCount);
            Assert.Equal(0.5, document.Width / document.Height, 3);
        }

        [Fact]
        public void CreateDocumentMakesAnEmptyPage()
        {
            Assert.Equal(0, document.CreateDocument());
            Assert.Equal(1, document.PageCount);
        }

        [Fact]
        public void PdfToImageWritesThePageInTheFormatOfTheFileName()
        {
            OpenTwoPages();
            string jpeg = FilePath("page.jpg");
            // Scale 0.5 on the 595-point width gives 297.5, expected as 298 within 1 pixel; the
            // .jpg extension selects JPEG.
            Assert.Equal(0, document.PdfToImage(jpeg, 2, 0.5f));

            using (var image = Image.FromFile(jpeg))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(298, image.Width, 1.0);
            }
        }

        [Fact]
        public void PdfToMultiPageTiffWritesOneG4FramePerPage()
        {
            OpenTwoPages();
            string all = FilePath("all.tif"), second = FilePath("second.tif");
            // End page -1 means up to the last page.
            Assert.Equal(0, document.PdfToMultiPageTiff(all, 1, -1));
            Assert.Equal(0, document.PdfToMultiPageTiff(second, 2, 2));

            Assert.Equal(2, FrameCount(all));
            Assert.Equal(1, FrameCount(second));
            // identify prints each frame's compression with no separator, so two Group4 frames
            // read Group4Group4.
            Assert.Equal("Group4Group4", Tool("identify", $"-format %C \"{all}\""));
        }

        [Fact]
        public void MissingFileIsRefusedByName()
        {
            // The Name setter checks itself that the file exists.
            Assert.Throws<FileNotFoundException>(() => document.Name = FilePath("missing.pdf"));
        }

        [Fact]
        public void WrongPasswordIsReportedAndTheRightOneOpens()
        {
            document.Name = MakePdf("geheim");
            document.Password = "falsch";
            // A wrong password comes back as an error code rather than an exception, and the same
            // instance then opens with the right one.
            Assert.Equal((int)ExceptionId.SDKPasswordError, document.Open());
            Assert.False(document.IsOpen);

            document.Password = "geheim";
            Assert.Equal(0, document.Open());
            Assert.Equal(2, document.PageCount);
        }

        [Fact]
        public void DocumentOpenedWithoutItsOwnerPasswordIsChangedWhereItsPermissionsAllow()
        {
            document.Name = MakePdf("geheim", "meister");
            document.Password = "geheim";
            Assert.Equal(0, document.Open());
            Assert.Equal(0, document.AddText(new TorderelTextData { Text = "Gestempelt", FontSize = 12, LocationX = 50, LocationY = 50 }));
            string saved = FilePath("stamped.pdf");
            Assert.Equal(0, document.SaveAs(saved));
            // Rendering also works on a file opened with the user password only.
            Assert.Equal(0, document.PdfToImage(FilePath("page.png"), 1, 1.0f));

            // Saved with its protection: the user password shows the text, the owner password is still the owner's.
            Assert.Contains("Gestempelt", Tool("pdftotext", $"-upw geheim \"{saved}\" -"));
            Assert.Contains("Supplied password is owner password", Tool("qpdf", $"--show-encryption --password=meister \"{saved}\""));

            // A file that needs no password to open, whose owner password denies changes: attaching fails.
            document.Name = MakePdf(ownerPassword: "meister");
            document.Password = "";
            Assert.Equal(0, document.Open());
            string attachment = FilePath("report.txt");
            File.WriteAllText(attachment, "Anlage");
            // The refused attachment is reported as 1.
            Assert.Equal(1, document.AddAttachment(attachment, ""));
            // Stamps that the control refuses, or whose image is missing, are reported as failed.
            Assert.NotEqual(0, document.AddText(new TorderelTextData { Text = "Gestempelt", FontSize = 12, LocationX = 50, LocationY = 50 }));
            // This image file exists, so this failure comes from the refused change, unlike the
            // missing image in the next call.
            Assert.NotEqual(0, document.AddImage(new TorderelImageData { ImageFileName = MakeImage(Color.Blue), LocationX = 50, LocationY = 50 }));
            Assert.NotEqual(0, document.AddImage(new TorderelImageData { ImageFileName = FilePath("missing.png"), LocationX = 50, LocationY = 50 }));
        }

        [Fact]
        public void TiffOfTheLaterPagesOfAProtectedDocument()
        {
            document.Name = MakePdf("geheim");
            document.Password = "geheim";
            Assert.Equal(0, document.Open());
            string tiff = FilePath("later.tif");
            // On two pages, the range 2 to -1 gives one frame, also for a file opened with its
            // user password.
            Assert.Equal(0, document.PdfToMultiPageTiff(tiff, 2, -1));
            Assert.Equal(1, FrameCount(tiff));
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(2, 1)]
        [InlineData(1, 3)]
        public void BadTiffPageRangeIsRefused(int startPage, int endPage)
        {
            OpenTwoPages();
            string tiff = FilePath("range.tif");
            // The cases are a start page of 0, a start after the end, and an end beyond the two
            // pages; each returns SDKPageRangeError and no file is written.
            Assert.Equal((int)ExceptionId.SDKPageRangeError, document.PdfToMultiPageTiff(tiff, startPage, endPage));
            Assert.False(File.Exists(tiff));
        }

        [Fact]
        public void ExceptionTakesItsMessageFromTheResources()
        {
            // The message is looked up in the resources by id, and ErrorCode is the id's numeric
            // value.
            var exception = new PDFException(ExceptionId.DocumentOpenFailed);
            Assert.Equal("Das PDF-Dokument konnte nicht geöffnet werden.", exception.Message);
            Assert.Equal((int)ExceptionId.DocumentOpenFailed, exception.ErrorCode);
        }
    }
}
