/*
 * Each test gets its own temporary folder and a document from Factory opened on a blank two-page
 * PDF made with PdfSharp. xUnit builds a new instance for every test, so the constructor and
 * Dispose bracket each one. Results are read back through the SDK and from the saved file with
 * external tools: pdftotext for text, Ghostscript for rendered pixels and pdfdetach for
 * attachments. Pixel checks turn a PDF y into a bitmap row as 842 - y, because PDF pages count
 * from the bottom edge of an 842-point-high page while bitmaps count from the top.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Torderel.PDFToolsSDK.PDFDocument;
using Xunit;

namespace Torderel.Tests.PDFContent
{
    /// <summary>The content jobs of a PDF SDK document (text, page numbers, images, drawing, bookmarks, embedded
    /// files, initial view, signatures) on a two-page A4 document, checked through the SDK and in the saved file.</summary>
    public sealed class PDFContentTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "PDFContentTests_" + Guid.NewGuid().ToString("N"));
        private readonly ITorderelPDFDocument doc = Factory.Get<ITorderelPDFDocument>();

        /// <summary>
        /// Two pages make page numbers 1 and 2 valid, which lets the argument tests use 3 as the
        /// first page out of range.
        /// </summary>
        public PDFContentTests()
        {
            Directory.CreateDirectory(folder);
            var blank = new PdfSharp.Pdf.PdfDocument();
            blank.AddPage();
            blank.AddPage();
            blank.Save(FileIn("blank.pdf"));
            Assert.True(doc.Open(FileIn("blank.pdf")));
        }

        public void Dispose()
        {
            doc.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The text is placed at (72, 700) in 14 pt. X must come back as 72 to whole points, while
        /// Y may be off by up to 5 points. The saved file must contain the text as well.
        /// RemoveText(1) leaves no run on page 1.
        /// </summary>
        [Fact]
        public void TextIsAddedReadBackAndRemoved()
        {
            var text = Factory.Get<IPDFText>();
            text.Text = "Hello Content";
            text.Font = new Font("Arial", 14);
            text.Location = new PointF(72, 700);
            Assert.True(doc.Text.AddText(1, text));

            // Single also checks that the blank page held no other text run.
            var run = doc.Text.GetText(Factory.Get<IPDFExtractCondition>(), 1).Single();
            Assert.Equal("Hello Content", run.Text);
            Assert.Equal(72, run.Location.X, 0);
            Assert.InRange(run.Location.Y, 695, 705);
            Assert.Equal(14, run.Font.Size, 0);
            Assert.Contains("Hello Content", SavedText());

            Assert.True(doc.Text.RemoveText(1));
            Assert.Empty(doc.Text.GetText(Factory.Get<IPDFExtractCondition>(), 1));
        }

        [Fact]
        public void TextFromXmlFileIsAdded()
        {
            // The XML element names page 2, and the text is then read from page 2 only.
            File.WriteAllText(FileIn("text.xml"), "<Texts><Text PageNumber=\"2\" PositionX=\"100\" PositionY=\"500\" FontName=\"Arial\" FontSize=\"12\">From XML</Text></Texts>");
            Assert.True(doc.Text.AddText(FileIn("text.xml")));
            Assert.Equal("From XML", doc.Text.GetText(Factory.Get<IPDFExtractCondition>(), 2).Single().Text);
        }

        [Fact]
        public void PageNumbersAreInserted()
        {
            var pageNumber = Factory.Get<IPDFPageNumber>();
            pageNumber.Prefix = "Page ";
            pageNumber.Postfix = " of 2";
            // Each number is written as Prefix + number + Postfix, e.g. "Page " + 1 + " of 2".
            Assert.True(doc.Text.InsertPageNumber(pageNumber));

            // pdftotext ends each page with a form feed, so pages[0] holds page 1 and pages[1]
            // holds page 2.
            string[] pages = SavedText().Split('\f');
            Assert.Contains("Page 1 of 2", pages[0]);
            Assert.Contains("Page 2 of 2", pages[1]);
        }

        /// <summary>
        /// "WW" must measure twice "W" to three decimals. The third argument, 3, must add 2 * 3 = 6
        /// to the width of "WW", that is 3 for each of its two characters.
        /// </summary>
        [Fact]
        public void MeasuredWidthGrowsWithTheText()
        {
            var font = new Font("Arial", 12);
            double one = doc.Text.MeasureString("W", font), two = doc.Text.MeasureString("WW", font);
            Assert.True(one > 0);
            Assert.Equal(2 * one, two, 3);
            Assert.Equal(two + 2 * 3, doc.Text.MeasureString("WW", font, 3), 3);
        }

        /// <summary>
        /// A 60 x 40 pixel image is placed at (100, 150) with a size of 120 x 80 points. Extraction
        /// returns the placement and the original pixel size. The rendered check at x 160 = 100 +
        /// 60 and PDF y 190 = 150 + 40, the image's centre, reads bitmap row 842 - 190 = 652.
        /// </summary>
        [Fact]
        public void ImageIsAddedAndExtracted()
        {
            string blue = ImageFile("blue.png", 60, 40, Color.Blue);
            var image = Factory.Get<IPDFImage>();
            image.Location = new PointF(100, 150);
            image.Size = new SizeF(120, 80);
            Assert.True(doc.Images.AddImage(blue, 1, image));

            var extracted = doc.Images.GetImages(1).Single();
            Assert.Equal(new PointF(100, 150), extracted.Location);
            Assert.Equal(new SizeF(120, 80), extracted.Size);
            Assert.Equal(new Size(60, 40), extracted.Image.Size);
            Assert.Equal(Color.Blue.ToArgb(), extracted.Image.GetPixel(30, 20).ToArgb());
            // Only page 1 received the image.
            Assert.Empty(doc.Images.GetImages(2));
            using (var page = RenderedPage(1))
                Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(160, 842 - 190).ToArgb());
        }

        [Fact]
        public void AlignedImageKeepsItsOffsetOnPagesOfAnotherSize()
        {
            // Page 1 keeps PdfSharp's default A4 size and page 2 is made 400 x 400, so centring
            // has to differ per page.
            var mixed = new PdfSharp.Pdf.PdfDocument();
            mixed.AddPage();
            var small = mixed.AddPage();
            small.Width = 400;
            small.Height = 400;
            mixed.Save(FileIn("mixed.pdf"));
            string square = ImageFile("square.png", 50, 50, Color.Blue);
            var image = Factory.Get<IPDFImage>();
            image.Location = new PointF(10, 20);
            image.Size = new SizeF(50, 50);
            image.Position = Position.Center;
            using (var other = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(other.Open(FileIn("mixed.pdf")));
                Assert.True(other.Images.AddImage(square, 1, 2, PageRangeSubset.AllPages, image));
                // Centred on each page, moved by the caller's offset: (400 - 50) / 2 + 10 and + 20 on page 2.
                Assert.Equal(new PointF(185, 195), other.Images.GetImages(2).Single().Location);
            }
            // AddImage does not write the position it worked out back into the caller's image
            // object.
            Assert.Equal(new PointF(10, 20), image.Location);
        }

        /// <summary>
        /// A red rectangle covers the whole 595 x 842 page under a white 100 x 100 image. The
        /// image's centre at (150, 150) reads white before RemoveWhiteBackground and red
        /// afterwards, showing that the white pixels let the rectangle through.
        /// </summary>
        [Fact]
        public void WhiteBackgroundOfImagesTurnsTransparent()
        {
            string white = ImageFile("white.png", 20, 20, Color.White);
            var image = Factory.Get<IPDFImage>();
            image.Location = new PointF(100, 100);
            image.Size = new SizeF(100, 100);
            doc.Draw.BeginPath(1);
            Assert.True(doc.Draw.FillRectangle(new Pen(Color.Red), 0, 0, 595, 842));
            doc.Draw.EndPath();
            Assert.True(doc.Images.AddImage(white, 1, image));
            using (var page = RenderedPage(1))
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(150, 842 - 150).ToArgb());

            Assert.True(doc.Images.RemoveWhiteBackground());
            using (var page = RenderedPage(1))
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(150, 842 - 150).ToArgb());
        }

        /// <summary>
        /// The shapes are checked at points inside them: (200, 750) lies within the rectangle
        /// spanning x 100 to 300 and y 700 to 800; (300, 100) lies on the 4-point line at y 100;
        /// (350, 400) lies on the circle of radius 50 around (300, 400). The circle's centre stays
        /// white, so the circle is stroked, not filled.
        /// </summary>
        [Fact]
        public void PathIsDrawn()
        {
            doc.Draw.BeginPath(1);
            Assert.True(doc.Draw.FillRectangle(new Pen(Color.Red), 100, 700, 200, 100));
            Assert.True(doc.Draw.DrawLine(new Pen(Color.Lime, 4), 100, 100, 500, 100));
            Assert.True(doc.Draw.DrawCircle(new Pen(Color.Blue, 4), 300, 400, 50));
            doc.Draw.EndPath();
            Assert.True(doc.WasManipulated);

            using (var page = RenderedPage(1))
            {
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(200, 842 - 750).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), page.GetPixel(300, 842 - 100).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(350, 842 - 400).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(300, 842 - 400).ToArgb());
            }
        }

        /// <summary>
        /// Without BeginPath a shape returns false instead of throwing. BeginPath itself rejects a
        /// page beyond the two that exist.
        /// </summary>
        [Fact]
        public void ShapesNeedBeginPath()
        {
            Assert.False(doc.Draw.DrawLine(new Pen(Color.Red), 0, 0, 10, 10));
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.Draw.BeginPath(3));
        }

        /// <summary>
        /// Builds a tree of two top-level items. 'Chapter' has 'Section A' (page 2) and 'Section B'
        /// (page 1), and 'Section A' has its own child 'Detail'. 'Link' uses a Uri action. The same
        /// document object reopens the saved file, so everything read afterwards comes from the
        /// file: order, nesting, destination page, the red channel 200, bold style and the Uri.
        /// </summary>
        [Fact]
        public void BookmarksWithChildrenAreWrittenAndReadBack()
        {
            var operations = doc.OutlineItemCollection;
            var collection = operations.GetOutlineItemCollection();
            Assert.Equal(0, collection.Count);
            var chapter = Bookmark("Chapter", 1);
            chapter.Color = Color.FromArgb(255, 200, 0, 0);
            chapter.FontStyle = OutlineItemFontStyle.Bold;
            chapter.AddItemAsChild(Bookmark("Section A", 2));
            chapter.AddItemAsChild(Bookmark("Section B", 1));
            chapter[0].AddItemAsChild(Bookmark("Detail", 2));
            collection.AddItem(chapter);
            var link = Bookmark("Link", 1);
            link.Action = ActionType.Uri;
            link.Uri = "http://example.org/";
            collection.AddItem(link);
            Assert.True(operations.SetOutlineItemCollection(collection));

            Assert.True(doc.SaveAs(FileIn("bookmarks.pdf")));
            Assert.True(doc.Open(FileIn("bookmarks.pdf")));
            var read = doc.OutlineItemCollection.GetOutlineItemCollection();
            Assert.Equal(new[] { "Chapter", "Link" }, new[] { read[0].Title, read[1].Title });
            Assert.Equal(new[] { "Section A", "Section B" }, new[] { read[0][0].Title, read[0][1].Title });
            Assert.Equal("Detail", read[0][0][0].Title);
            Assert.Equal(2, read[0][0].DestinationPageNumber);
            Assert.Equal(200, read[0].Color.R);
            Assert.Equal(OutlineItemFontStyle.Bold, read[0].FontStyle);
            Assert.Equal(ActionType.Uri, read[1].Action);
            Assert.Equal("http://example.org/", read[1].Uri);
        }

        /// <summary>
        /// The second document calls DeleteAllItems right after Open, without reading the bookmarks
        /// first.
        /// </summary>
        [Fact]
        public void AllBookmarksAreDeletedWithoutReadingThemFirst()
        {
            var collection = doc.OutlineItemCollection.GetOutlineItemCollection();
            collection.AddItem(Bookmark("Only", 1));
            doc.OutlineItemCollection.SetOutlineItemCollection(collection);
            Assert.True(doc.SaveAs(FileIn("one.pdf")));
            using (var other = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(other.Open(FileIn("one.pdf")));
                Assert.True(other.OutlineItemCollection.DeleteAllItems());
                Assert.Equal(0, other.OutlineItemCollection.GetOutlineItemCollection().Count);
            }
        }

        /// <summary>
        /// The file's name and the given description are stored. Its size is 16, the byte count of
        /// "embedded content" as File.WriteAllText writes it, UTF-8 without a byte order mark.
        /// After the rename, pdfdetach must list the new name in the saved file.
        /// </summary>
        [Fact]
        public void EmbeddedFileIsAddedRenamedSavedAndDeleted()
        {
            File.WriteAllText(FileIn("notes.txt"), "embedded content");
            var files = doc.EmbeddedFiles;
            Assert.True(files.AddEmbeddedFile(FileIn("notes.txt"), "my notes"));
            Assert.Equal(1, files.Count);
            Assert.Equal("notes.txt", files[0].Name);
            Assert.Equal("my notes", files[0].Description);
            Assert.Equal(16ul, files[0].Size);

            files[0].Name = "renamed.txt";
            Assert.Equal("renamed.txt", files[0].Name);
            Assert.True(files[0].SaveEmbeddedFileToDisk(FileIn("out.txt")));
            Assert.Equal("embedded content", File.ReadAllText(FileIn("out.txt")));
            Assert.True(doc.SaveAs(FileIn("attached.pdf")));
            Assert.Contains("renamed.txt", Run("pdfdetach", "-list", FileIn("attached.pdf")));

            Assert.True(files.DeleteEmbeddedFile(files[0]));
            Assert.Equal(0, files.Count);
        }

        /// <summary>
        /// With a page number and a relationship, the entry is an IPDFEmbeddedFileAnnotation bound
        /// to that page. Single also checks that it is the only entry.
        /// </summary>
        [Fact]
        public void EmbeddedFileOnAPageIsAnAnnotation()
        {
            File.WriteAllText(FileIn("data.xml"), "<data/>");
            Assert.True(doc.EmbeddedFiles.AddEmbeddedFile(FileIn("data.xml"), "invoice data", 2, AfRelationship.Data));
            var file = Assert.IsAssignableFrom<IPDFEmbeddedFileAnnotation>(doc.EmbeddedFiles.Single());
            Assert.Equal(2, file.PageNumber);
            Assert.Equal("data.xml", file.Name);
        }

        /// <summary>
        /// Each check is made in turn: a file that was never written, page 3 of two pages, index 0
        /// of an empty collection, and saving onto a file that already exists. The last one must
        /// throw and leave the file's content "x" as it was.
        /// </summary>
        [Fact]
        public void EmbeddedFileChecksItsArguments()
        {
            var files = doc.EmbeddedFiles;
            Assert.Throws<FileNotFoundException>(() => files.AddEmbeddedFile(FileIn("missing.txt")));
            File.WriteAllText(FileIn("a.txt"), "a");
            Assert.Throws<ArgumentOutOfRangeException>(() => files.AddEmbeddedFile(FileIn("a.txt"), "", 3, AfRelationship.Data));
            Assert.Throws<IndexOutOfRangeException>(() => files[0]);
            Assert.True(files.AddEmbeddedFile(FileIn("a.txt")));
            File.WriteAllText(FileIn("exists.txt"), "x");
            Assert.ThrowsAny<Exception>(() => files[0].SaveEmbeddedFileToDisk(FileIn("exists.txt")));
            Assert.Equal("x", File.ReadAllText(FileIn("exists.txt")));
        }

        /// <summary>
        /// A fresh document has no navigation tab. Attachments is read back only after saving and
        /// reopening, so it is stored in the file.
        /// </summary>
        [Fact]
        public void InitialNavigationTabIsSetAndRead()
        {
            Assert.Equal(NavigationTab.None, doc.InitialView.NavigationTab);
            doc.InitialView.NavigationTab = NavigationTab.Attachments;
            Assert.True(doc.SaveAs(FileIn("view.pdf")));
            Assert.True(doc.Open(FileIn("view.pdf")));
            Assert.Equal(NavigationTab.Attachments, doc.InitialView.NavigationTab);
        }

        [Fact]
        public void SignaturesCountTheSignedSignatureFields()
        {
            Assert.Equal(0, doc.Signatures.Count);

            // Two signature fields, only the first signed (a /V value).
            var signed = new PdfSharp.Pdf.PdfDocument();
            signed.AddPage();
            var fields = new PdfSharp.Pdf.PdfArray(signed);
            foreach (var isSigned in new[] { true, false })
            {
                var field = new PdfSharp.Pdf.PdfDictionary(signed);
                field.Elements["/FT"] = new PdfSharp.Pdf.PdfName("/Sig");
                if (isSigned)
                    field.Elements["/V"] = new PdfSharp.Pdf.PdfDictionary(signed);
                fields.Elements.Add(field);
            }
            var form = new PdfSharp.Pdf.PdfDictionary(signed);
            form.Elements["/Fields"] = fields;
            // The fields hang under /AcroForm in the catalog, where PDF readers look for form
            // fields.
            signed.Internals.Catalog.Elements["/AcroForm"] = form;
            signed.Save(FileIn("signed.pdf"));
            Assert.True(doc.Open(FileIn("signed.pdf")));
            Assert.Equal(1, doc.Signatures.Count);
        }

        /// <summary>
        /// A text with no Text is rejected with ArgumentNullException before its page is checked.
        /// ToList forces enumeration, so the exception for page 0 surfaces even if GetText checks
        /// its page only when iterated. The image path names a file that was never written.
        /// </summary>
        [Fact]
        public void TextOperationsCheckTheirArguments()
        {
            var text = Factory.Get<IPDFText>();
            Assert.Throws<ArgumentNullException>(() => doc.Text.AddText(1, text));
            text.Text = "x";
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.Text.AddText(3, text));
            Assert.Throws<ArgumentNullException>(() => doc.Text.AddText(1, null));
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.Text.RemoveText(3));
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.Text.GetText(Factory.Get<IPDFExtractCondition>(), 0).ToList());
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.Images.AddImage(FileIn("picture.txt"), 1, Factory.Get<IPDFImage>()));
            var pageNumber = Factory.Get<IPDFPageNumber>();
            pageNumber.StartPage = 3;
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.Text.InsertPageNumber(pageNumber));
        }

        /// <summary>
        /// Each bookmark jumps to its page with a Goto action; callers replace the action where
        /// they need another, as for 'Link'.
        /// </summary>
        private IPDFOutlineItem Bookmark(string title, int page)
        {
            var item = Factory.Get<IPDFOutlineItem>();
            item.Title = title;
            item.Action = ActionType.Goto;
            item.DestinationPageNumber = page;
            return item;
        }

        private string FileIn(string name) => Path.Combine(folder, name);

        /// <summary>A PNG of one colour in the test folder.</summary>
        private string ImageFile(string name, int width, int height, Color color)
        {
            // Clear fills every pixel, so a pixel read anywhere in the image returns the one
            // colour.
            using (var bitmap = new Bitmap(width, height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(color);
                bitmap.Save(FileIn(name), ImageFormat.Png);
            }
            return FileIn(name);
        }

        /// <summary>The text of the document saved as it stands, as pdftotext reads it (pages end with \f).</summary>
        private string SavedText()
        {
            // Every call saves to a new GUID-named file, so one test can save the document several
            // times. "-" makes pdftotext write to standard output, which Run returns.
            string file = FileIn(Guid.NewGuid().ToString("N") + ".pdf");
            Assert.True(doc.SaveAs(file));
            return Run("pdftotext", "-layout", file, "-");
        }

        /// <summary>A page of the document saved as it stands, rendered at 72 dpi (one pixel per point).</summary>
        private Bitmap RenderedPage(int page)
        {
            // Ghostscript writes only the requested page as a 24-bit PNG next to the saved PDF.
            // The PNG bytes are read into memory before the Bitmap is built from them.
            string file = FileIn(Guid.NewGuid().ToString("N") + ".pdf"), png = Path.ChangeExtension(file, ".png");
            Assert.True(doc.SaveAs(file));
            Run("gs", "-q", "-dNOPAUSE", "-dBATCH", "-dSAFER", "-sDEVICE=png16m", "-r72", "-dFirstPage=" + page, "-dLastPage=" + page, "-sOutputFile=" + png, file);
            using (var stream = new MemoryStream(File.ReadAllBytes(png)))
                return new Bitmap(stream);
        }

        /// <summary>
        /// Each argument is wrapped in double quotes and joined with spaces. Only standard output
        /// is captured. The call waits for the program without a time limit, requires exit code 0
        /// and returns the output.
        /// </summary>
        private static string Run(string program, params string[] arguments)
        {
            var info = new ProcessStartInfo(program, string.Join(" ", arguments.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }
    }
}
