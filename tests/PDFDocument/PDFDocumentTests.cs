/*
 * Tests the PDF SDK's documents, join manager, unlocking and security through Factory, on PDFs
 * that PdfSharp generates into a fresh temporary directory. MakePdf encodes each page's origin in
 * its width. Pages reopens any output with PdfSharp and reads the rounded widths back, which shows
 * which source page landed where and in what order. Every protected input uses owner password
 * "owner" with printing denied, and the tests on unlocking, joining and reported permissions rely
 * on that. Secure turns literal passwords into SecureString for the SDK, and Open asserts a
 * successful open before a test goes on.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Torderel.PDFToolsSDK.PDFDocument;
using Torderel.PDFToolsSDK.PDFException;
using Xunit;

namespace Torderel.Tests.PDFDocument
{
    /// <summary>The PDF SDK (008) through Factory and its public interfaces, on PDFs made here: every page's width
    /// tells which file and page it came from (100 * file + page points).</summary>
    public class PDFDocumentTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory and
        /// names such as a.pdf can repeat across tests without clashing; Dispose removes the
        /// directory with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdfsdk-" + Guid.NewGuid().ToString("N"));

        public PDFDocumentTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string PathOf(string name) => Path.Combine(dir, name);

        /// <summary>A PDF of the given pages, optionally protected (user password, owner password "owner").</summary>
        private string MakePdf(string name, int fileNumber, int pages, string userPassword = null)
        {
            using (var document = new PdfDocument())
            {
                for (var i = 1; i <= pages; i++)
                    document.AddPage().Width = PdfSharp.Drawing.XUnit.FromPoint(100 * fileNumber + i);
                // An empty user password still takes this branch and gives a file encrypted with
                // the owner password only, which the second GetDocumentInfo check relies on.
                if (userPassword != null)
                {
                    document.SecuritySettings.UserPassword = userPassword;
                    document.SecuritySettings.OwnerPassword = "owner";
                    // Denying printing is why the document-info test expects Permissions.Printing,
                    // and why saving a protected file is checked for PermitPrint still being
                    // false.
                    document.SecuritySettings.PermitPrint = false;
                }
                document.Save(PathOf(name));
            }
            return PathOf(name);
        }

        /// <summary>The widths of a PDF's pages, i.e. which file and page each one came from.</summary>
        private static int[] Pages(string file, string password = null)
        {
            // Import mode with the password lets encrypted outputs be read; without it a protected
            // file throws, which several tests assert with ThrowsAny.
            using (var document = PdfReader.Open(file, password, PdfDocumentOpenMode.Import))
                return document.Pages.Cast<PdfPage>().Select(p => (int)Math.Round(p.Width.Point)).ToArray();
        }

        private static SecureString Secure(string text)
        {
            // Characters are appended one at a time into a new SecureString, the form the SDK's
            // password parameters take.
            var secure = new SecureString();
            foreach (var c in text)
                secure.AppendChar(c);
            return secure;
        }

        private static ITorderelPDFDocument Open(string file)
        {
            // Asserting here makes a failed open fail the test at once instead of at a later page
            // count.
            var document = Factory.Get<ITorderelPDFDocument>();
            Assert.True(document.Open(file));
            return document;
        }

        [Fact]
        public void OpenReportsPagesVersionAndPageSize()
        {
            using (var document = Open(MakePdf("a.pdf", 1, 3)))
            {
                Assert.Equal(3, document.PageCount);
                Assert.Equal(1, document.CurrentPage);
                Assert.Equal(3, document.DocumentInfo.PageCount);
                Assert.False(document.DocumentInfo.IsEncrypted);
                // Page numbers are 1-based: page 1 of file 1 is 101 points wide, page 3 is 103.
                Assert.Equal(101, (int)Math.Round(document.GetPageInfo(1).Width));
                Assert.Equal(103, (int)Math.Round(document.GetPageInfo(3).Width));
            }
        }

        [Fact]
        public void GetDocumentInfoReadsAProtectedFileWithoutPassword()
        {
            // Called on a fresh, unopened instance, and no password is given although the file has
            // a user password.
            var info = Factory.Get<ITorderelPDFDocument>().GetDocumentInfo(MakePdf("p.pdf", 1, 2, "user"));
            Assert.True(info.IsValidPDF);
            Assert.True(info.IsEncrypted);
            Assert.Equal(2, info.PageCount);
            Assert.Equal(EncryptionType.SecuredWithPassword, info.EncryptionType);
            // The document info reports the denied permissions (as the control does).
            Assert.Equal((int)Permissions.Printing, info.Permissions);
            Assert.NotNull(info.PDFVersion);
            // Protected with an owner password only: readable without a password, still encrypted.
            Assert.True(Factory.Get<ITorderelPDFDocument>().GetDocumentInfo(MakePdf("o.pdf", 1, 1, "")).IsEncrypted);

            // An incremental update that adds a third page (object 8) to the page tree (object 3): the newest
            // section, which the last startxref names, counts.
            var latin1 = Encoding.GetEncoding(28591);
            // Latin-1 maps every byte to one character and back, so the string lengths below are
            // byte offsets and the binary parts survive the round trip.
            var text = latin1.GetString(File.ReadAllBytes(PathOf("p.pdf")));
            // The new page tree keeps objects 4 and 5 as kids and adds 8, so Count goes from 2 to
            // 3.
            var pagesObject = "3 0 obj\n<</Type/Pages/Count 3/Kids[4 0 R 5 0 R 8 0 R]>>\nendobj\n";
            var pageObject = "8 0 obj\n<</Type/Page/MediaBox[0 0 103 842]/Parent 3 0 R>>\nendobj\n";
            // The old file length, which is the byte offset where the appended objects begin.
            var start = text.Length;
            // Each xref subsection names a first object and a count, with 10-digit offsets: object
            // 3 sits at start, object 8 at start + pagesObject.Length. The trailer reuses the old
            // entries, changes /Size 8 to 9 only if the old trailer reads exactly that, and adds
            // /Prev with the old startxref. The new startxref points at the xref keyword, right
            // after both objects.
            text += pagesObject + pageObject + "xref\n0 1\n0000000000 65535 f \n3 1\n" + start.ToString("D10") + " 00000 n \n8 1\n" +
                (start + pagesObject.Length).ToString("D10") + " 00000 n \ntrailer\n<<" +
                Regex.Match(text, @"trailer\s*<<(.*?)>>", RegexOptions.Singleline).Groups[1].Value.Replace("/Size 8", "/Size 9") +
                "/Prev " + Regex.Match(text, @"startxref\s*(\d+)").Groups[1].Value + ">>\nstartxref\n" + (start + pagesObject.Length + pageObject.Length) + "\n%%EOF\n";
            File.WriteAllBytes(PathOf("p.pdf"), latin1.GetBytes(text));
            // Three pages can only come from the appended section, so the SDK has to follow the
            // last startxref.
            Assert.Equal(3, Factory.Get<ITorderelPDFDocument>().GetDocumentInfo(PathOf("p.pdf")).PageCount);
        }

        [Fact]
        public void UnlockWritesAnUnprotectedCopy()
        {
            // After unlocking with the owner password, the copy named by GetFilename opens with no
            // password and keeps both pages in order.
            using (var unlocked = Factory.GetUnlockedDocument(MakePdf("p.pdf", 1, 2, "user")))
            {
                unlocked.Unlock("owner");
                Assert.True(unlocked.IsUnlocked);
                Assert.Equal(new[] { 101, 102 }, Pages(unlocked.GetFilename()));
            }
        }

        [Fact]
        public void UnlockWithAWrongPasswordFails()
        {
            using (var unlocked = Factory.GetUnlockedDocument(MakePdf("p.pdf", 1, 2, "user")))
            {
                // A wrong password is thrown as PDFSecurityException, not returned as false.
                Assert.Throws<PDFSecurityException>(() => unlocked.Unlock("wrong"));
                // The document's own copy is still handed out.
                Assert.Equal(new[] { 101, 102 }, Pages(unlocked.GetFilename(), "user"));
            }
        }

        [Fact]
        public void JoinPutsThePagesInOrder()
        {
            // The second input is protected and joined with its owner password, and the third
            // contributes only pages 2 to 3. The expected order is therefore 101, 102, then 201 to
            // 203, then 302, 303. The output is read without a password when the security argument
            // is null.
            var join = Factory.Get<IPDFJoinManager>();
            join.AddToList(Factory.GetJoinParameter(MakePdf("a.pdf", 1, 2)));
            join.AddToList(Factory.GetJoinParameter(MakePdf("b.pdf", 2, 3, "user"), Secure("owner")));
            var third = Factory.GetJoinParameter(MakePdf("c.pdf", 3, 4));
            third.FromPage = 2;
            third.ToPage = 3;
            join.AddToList(third);
            Assert.True(join.Execute(null, PathOf("joined.pdf"), false));
            Assert.Equal(new[] { 101, 102, 201, 202, 203, 302, 303 }, Pages(PathOf("joined.pdf")));
        }

        [Fact]
        public void JoinWithDuplexPadsOddDocumentsWithABlankPage()
        {
            // With duplex on, the three-page first file gets one blank page so the next file
            // starts on an odd page. The blank page is 103 wide, like the page before it. The last
            // file has one page and is not padded, giving five pages in all.
            var join = Factory.Get<IPDFJoinManager>();
            join.AddToList(Factory.GetJoinParameter(MakePdf("a.pdf", 1, 3)));
            join.AddToList(Factory.GetJoinParameter(MakePdf("b.pdf", 2, 1)));
            Assert.True(join.Execute(null, PathOf("joined.pdf"), true));
            Assert.Equal(new[] { 101, 102, 103, 103, 201 }, Pages(PathOf("joined.pdf")));
        }

        [Fact]
        public void JoinWithTargetSecurityGivesAProtectedFile()
        {
            // These settings encrypt the join output: it fails to open without a password, and
            // with the user password it shows all three pages.
            var security = Factory.Get<IPDFSecuritySettings>();
            security.IsEncrypted = true;
            security.UserPassword = Secure("secret");
            security.MasterPassword = Secure("master");
            var join = Factory.Get<IPDFJoinManager>();
            join.AddToList(Factory.GetJoinParameter(MakePdf("a.pdf", 1, 2)));
            join.AddToList(Factory.GetJoinParameter(MakePdf("b.pdf", 2, 1)));
            Assert.True(join.Execute(security, PathOf("joined.pdf"), false));
            Assert.ThrowsAny<Exception>(() => Pages(PathOf("joined.pdf")));
            Assert.Equal(new[] { 101, 102, 201 }, Pages(PathOf("joined.pdf"), "secret"));
        }

        [Fact]
        public void JoinParameterTakesPageRangesUpToTheLastPage()
        {
            // FromPage 5 on a five-page file is accepted. With range 2 to 5, DocumentInfo counts 4
            // pages. ToPage 6 leaves ToPage reading 5, and ToPage -1 still counts 4, i.e. up to
            // the last page.
            var parameter = Factory.GetJoinParameter(MakePdf("a.pdf", 1, 5));
            parameter.FromPage = 5;
            Assert.Equal(5, parameter.FromPage);
            parameter.FromPage = 2;
            parameter.ToPage = 5;
            Assert.Equal(5, parameter.ToPage);
            Assert.Equal(4, parameter.DocumentInfo.PageCount);
            parameter.ToPage = 6;
            Assert.Equal(5, parameter.ToPage);
            parameter.ToPage = -1;
            Assert.Equal(4, parameter.DocumentInfo.PageCount);
        }

        [Fact]
        public void SavePagesExtractsTheRange()
        {
            using (var document = Open(MakePdf("a.pdf", 1, 5)))
            {
                // Ranges include both ends and -1 means the last page: 2..4 gives three pages and
                // 4..-1 gives pages 4 and 5. The array overload keeps its given order, 5, 1, 3.
                Assert.True(document.SavePages(PathOf("range.pdf"), 2, 4));
                Assert.True(document.SavePages(PathOf("tail.pdf"), 4, -1));
                Assert.True(document.SavePages(PathOf("picked.pdf"), new[] { 5, 1, 3 }));
                Assert.True(document.SaveAs(PathOf("copy.pdf")));
            }
            Assert.Equal(new[] { 102, 103, 104 }, Pages(PathOf("range.pdf")));
            Assert.Equal(new[] { 104, 105 }, Pages(PathOf("tail.pdf")));
            Assert.Equal(new[] { 105, 101, 103 }, Pages(PathOf("picked.pdf")));
            Assert.Equal(new[] { 101, 102, 103, 104, 105 }, Pages(PathOf("copy.pdf")));
        }

        [Fact]
        public void PageRangesAreCheckedAtBothEnds()
        {
            using (var document = Open(MakePdf("a.pdf", 1, 3)))
            {
                // On three pages these are all rejected: page 0 below the first, page 4 beyond the
                // last, the reversed range 3..2, a page swapped with itself, an empty list and a
                // blank page at position 5. Swapping 1 and 3 works.
                Assert.Throws<ArgumentOutOfRangeException>(() => document.SavePages(PathOf("x.pdf"), 0, 2));
                Assert.Throws<ArgumentOutOfRangeException>(() => document.SavePages(PathOf("x.pdf"), 2, 4));
                Assert.Throws<ArgumentOutOfRangeException>(() => document.SavePages(PathOf("x.pdf"), 3, 2));
                Assert.Throws<ArgumentOutOfRangeException>(() => document.SwapPages(2, 2));
                Assert.Throws<ArgumentOutOfRangeException>(() => document.SavePages(PathOf("x.pdf"), new int[0]));
                Assert.Throws<ArgumentOutOfRangeException>(() => document.AddBlankPage(5));
                Assert.True(document.SwapPages(1, 3));
            }
        }

        [Fact]
        public void ActionsNeedAnOpenDocumentAndAnExistingFile()
        {
            var document = Factory.Get<ITorderelPDFDocument>();
            // SaveAs before any Open throws PDFNotOpenedException; Open reports a missing file and
            // an empty path by exceptions, not by returning false.
            Assert.Throws<PDFNotOpenedException>(() => document.SaveAs(PathOf("x.pdf")));
            Assert.Throws<FileNotFoundException>(() => document.Open(PathOf("missing.pdf")));
            Assert.Throws<ArgumentNullException>(() => document.Open(""));
        }

        [Fact]
        public void PageEditsChangeThePages()
        {
            var b = MakePdf("b.pdf", 2, 2);
            using (var document = Open(MakePdf("a.pdf", 1, 3)))
            {
                // Trace from 101, 102, 103: AddPDF inserts b's pages 1 to 2 at position 2, giving
                // 101, 201, 202, 102, 103. RemovePage(4, 4) drops 102, and SwapPages(1, 4)
                // exchanges 101 and 103. AddBlankPage(-1) then appends a page as wide as the last
                // page, 101.
                Assert.True(document.AddPDF(b, 1, 2, 2));
                Assert.True(document.RemovePage(4, 4));
                Assert.True(document.SwapPages(1, 4));
                Assert.True(document.AddBlankPage(-1));
                Assert.Equal(5, document.PageCount);
                Assert.True(document.SaveAs(PathOf("edited.pdf")));
            }
            Assert.Equal(new[] { 103, 201, 202, 101, 101 }, Pages(PathOf("edited.pdf")));
        }

        [Fact]
        public void CreateDocumentMakesBlankPages()
        {
            // IPage gives the size of every created page: three pages, each 300 points wide.
            var page = Factory.Get<IPage>();
            page.Width = 300;
            page.Height = 400;
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.CreateDocument(page, 3));
                Assert.Equal(3, document.PageCount);
                Assert.True(document.SaveAs(PathOf("new.pdf")));
            }
            Assert.Equal(new[] { 300, 300, 300 }, Pages(PathOf("new.pdf")));
        }

        [Fact]
        public void CreateDocumentFromImageFitsTheImageOnThePage()
        {
            // A 200 by 100 pixel image goes on a 400 by 400 page; with Maintain the page keeps the
            // width from IPage rather than taking the image's size.
            using (var bitmap = new System.Drawing.Bitmap(200, 100))
                bitmap.Save(PathOf("wide.png"), System.Drawing.Imaging.ImageFormat.Png);
            var page = Factory.Get<IPage>();
            page.Width = 400;
            page.Height = 400;
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.CreateDocumentFromImage(PathOf("wide.png"), page, ImageAspectRatio.Maintain));
                Assert.Equal(1, document.PageCount);
                Assert.True(document.SaveAs(PathOf("image.pdf")));
            }
            Assert.Equal(new[] { 400 }, Pages(PathOf("image.pdf")));
        }

        [Fact]
        public void MetadataIsWrittenReadAndRemoved()
        {
            using (var document = Open(MakePdf("a.pdf", 1, 1)))
            {
                // The named arguments set only author, title and keywords.
                Assert.True(document.SetMetadata(author: "Anna", title: "Report", keywords: "k1"));
                var metadata = document.GetMetadata();
                Assert.Equal("Anna", metadata.Author);
                Assert.Equal("Report", metadata.Title);
                Assert.True(document.AddXmpMetadata("<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:source>unit-test</dc:source></rdf:Description>"));
                // SaveAs comes before RemoveMetadata, so the saved file keeps author and XMP while
                // the open document is cleared. A cleared author reads as an empty string, not
                // null.
                Assert.True(document.SaveAs(PathOf("meta.pdf")));
                Assert.True(document.RemoveMetadata());
                Assert.Equal("", document.GetMetadata().Author);
            }
            using (var saved = PdfReader.Open(PathOf("meta.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal("Anna", saved.Info.Author);
                // The XMP packet is taken from the catalog's /Metadata stream, unfiltered, and
                // searched as UTF-8 text.
                var xmp = saved.Internals.Catalog.Elements.GetDictionary("/Metadata").Stream.UnfilteredValue;
                Assert.Contains("<dc:source>unit-test</dc:source>", System.Text.Encoding.UTF8.GetString(xmp));
            }
        }

        [Fact]
        public void SecuritySettingsGiveAFileThatOpensOnlyWithThePassword()
        {
            var security = Factory.Get<IPDFSecuritySettings>();
            security.IsEncrypted = true;
            security.UserPassword = Secure("secret");
            security.MasterPassword = Secure("master");
            // Printing and copying are the only permissions asked for.
            security.Permissions = Permissions.Printing | Permissions.Copying;
            using (var document = Open(MakePdf("a.pdf", 1, 2)))
            {
                Assert.True(document.SetPDFSecuritySettings(security));
                // Masking with ContentChanging as well checks that it was not granted, while any
                // other bits the SDK reports are ignored.
                Assert.Equal(Permissions.Printing | Permissions.Copying,
                    document.GetPDFSecuritySettings() & (Permissions.Printing | Permissions.Copying | Permissions.ContentChanging));
                Assert.True(document.SaveAs(PathOf("secured.pdf")));
            }
            Assert.ThrowsAny<Exception>(() => Pages(PathOf("secured.pdf")));
            Assert.Equal(new[] { 101, 102 }, Pages(PathOf("secured.pdf"), "secret"));
            // GetDocumentInfo still reports encryption for the output without any password.
            var info = Factory.Get<ITorderelPDFDocument>().GetDocumentInfo(PathOf("secured.pdf"));
            Assert.True(info.IsEncrypted);
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                // Master mode with the master password opens the encrypted output with both pages.
                Assert.True(document.Open(PathOf("secured.pdf"), Secure("master"), OpenMode.Master));
                Assert.Equal(2, document.PageCount);
            }
        }

        [Fact]
        public void SavingAProtectedFileKeepsItsPasswordsAndPermissions()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                // The file is opened in master mode with the owner password, page 2 is removed,
                // and Save writes back over p.pdf.
                Assert.True(document.Open(MakePdf("p.pdf", 1, 2, "user"), Secure("owner"), OpenMode.Master));
                Assert.True(document.RemovePage(2));
                Assert.True(document.Save());
            }
            // The rewritten file still needs the user password and still denies printing under the
            // owner password, so Save kept the original protection.
            Assert.ThrowsAny<Exception>(() => Pages(PathOf("p.pdf")));
            Assert.Equal(new[] { 101 }, Pages(PathOf("p.pdf"), "user"));
            using (var saved = PdfReader.Open(PathOf("p.pdf"), "owner", PdfDocumentOpenMode.Import))
                Assert.False(saved.SecuritySettings.PermitPrint);
        }
    }
}
