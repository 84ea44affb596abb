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

        [Fact]
        public void PageNumbersAreInserted()
        {
            var pageNumber = Factory.Get<IPDFPageNumber>();
            pageNumber.Prefix = "Page ";
            pageNumber.Postfix = " of 2";
            Assert.True(doc.Text.InsertPageNumber(pageNumber));

            string[] pages = SavedText().Split('\f');
            Assert.Contains("Page 1 of 2", pages[0]);
            Assert.Contains("Page 2 of 2", pages[1]);
        }

        [Fact]
        public void MeasuredWidthGrowsWithTheText()
        {
            var font = new Font("Arial", 12);
            double one = doc.Text.MeasureString("W", font), two = doc.Text.MeasureString("WW", font);
            Assert.True(one > 0);
            Assert.Equal(2 * one, two, 3);
            Assert.Equal(two + 2 * 3, doc.Text.MeasureString("WW", font, 3), 3);
        }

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

        [Fact]
        public void ShapesNeedBeginPath()
        {
            Assert.False(doc.Draw.DrawLine(new Pen(Color.Red), 0, 0, 10, 10));
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.Draw.BeginPath(3));
        }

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

        [Fact]
        public void EmbeddedFileOnAPageIsAnAnnotation()
        {
            File.WriteAllText(FileIn("data.xml"), "<data/>");
            Assert.True(doc.EmbeddedFiles.AddEmbeddedFile(FileIn("data.xml"), "invoice data", 2, AfRelationship.Data));
            var file = Assert.IsAssignableFrom<IPDFEmbeddedFileAnnotation>(doc.EmbeddedFiles.Single());
            Assert.Equal(2, file.PageNumber);
            Assert.Equal("data.xml", file.Name);
        }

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
        public void UnsignedDocumentHasNoSignatures()
        {
            Assert.Equal(0, doc.Signatures.Count);
        }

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

        private IPDFOutlineItem Bookmark(string title, int page)
        {
            var item = Factory.Get<IPDFOutlineItem>();
            item.Title = title;
            item.Action = ActionType.Goto;
            item.DestinationPageNumber = page;
            return item;
        }

        private string FileIn(string name) => Path.Combine(folder, name);

        /// <summary>The text of the document saved as it stands, as pdftotext reads it (pages end with \f).</summary>
        private string SavedText()
        {
            string file = FileIn(Guid.NewGuid().ToString("N") + ".pdf");
            Assert.True(doc.SaveAs(file));
            return Run("pdftotext", "-layout", file, "-");
        }

        /// <summary>A page of the document saved as it stands, rendered at 72 dpi (one pixel per point).</summary>
        private Bitmap RenderedPage(int page)
        {
            string file = FileIn(Guid.NewGuid().ToString("N") + ".pdf"), png = Path.ChangeExtension(file, ".png");
            Assert.True(doc.SaveAs(file));
            Run("gs", "-q", "-dNOPAUSE", "-dBATCH", "-dSAFER", "-sDEVICE=png16m", "-r72", "-dFirstPage=" + page, "-dLastPage=" + page, "-sOutputFile=" + png, file);
            using (var stream = new MemoryStream(File.ReadAllBytes(png)))
                return new Bitmap(stream);
        }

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
