/*
 * Drives the print manager through its job calls: StartJob, then AddDocument for each PDF with its
 * page range and password, then ExecutePrint, ExecutePrintToFile or ExecutePdf, then EndJob. Input
 * PDFs are made with PdfSharp in a temporary folder for each test instance, with page widths that
 * identify each page, and results are counted in the CUPS output folder or by reading the written
 * PDF. Failures show in two ways: some calls return 1 and set ErrorCode, others throw
 * PDFPrintException carrying the code.
 */
using System;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Torderel.PDFIntegration.PDFPrintmanager;
using Torderel.Tests.PDFOutput;
using Xunit;

namespace Torderel.Tests.PrintManager
{
    /// <summary>006's print manager: document info and print jobs, to the CUPS printer "PDF" (started by
    /// .ci/services, writing into CUPS_PDF_OUT), to a file and to a PDF.</summary>
    public class PrintManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and manager.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pm-" + Path.GetRandomFileName());
        private readonly TorderelPDFPrintManager manager = new TorderelPDFPrintManager();

        public PrintManagerTests() => Directory.CreateDirectory(dir);

        public void Dispose()
        {
            // Ends any job a test left open before the folder and its PDFs are deleted.
            manager.EndJob();
            Directory.Delete(dir, true);
        }

        /// <summary>A PDF whose page i (1-based) is 200 + 10 i points wide and 300 high, so a page tells its number.</summary>
        private string MakePdf(string name, int pages, string password = null)
        {
            string path = Path.Combine(dir, name);
            using (var doc = new PdfDocument())
            {
                for (int i = 1; i <= pages; i++)
                {
                    PdfPage page = doc.AddPage();
                    page.Width = PdfSharp.Drawing.XUnit.FromPoint(200 + 10 * i);
                    page.Height = PdfSharp.Drawing.XUnit.FromPoint(300);
                }
                // With a password the file gets that user password, an owner password with -owner
                // appended, and no print permission.
                if (password != null)
                {
                    doc.SecuritySettings.UserPassword = password;
                    doc.SecuritySettings.OwnerPassword = password + "-owner";
                    doc.SecuritySettings.PermitPrint = false;
                }
                doc.Save(path);
            }
            return path;
        }

        /// <summary>
        /// LastPage -1 and an empty password suit a whole, unprotected document; copies stay 1,
        /// since the Execute calls take the copy count.
        /// </summary>
        private static PDFPrintDocumentData Document(string file, int first = 1, int last = -1, string password = "") =>
            new PDFPrintDocumentData { PdfFileName = file, FirstPage = first, LastPage = last, Password = password, Copies = 1 };

        private static int Pages(string pdf)
        {
            using (PdfDocument doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                return doc.PageCount;
        }

        [Fact]
        public void GetDocumentInfoReportsSizePagesAndSecurity()
        {
            string plain = MakePdf("plain.pdf", 3);
            string password = "";
            IPDFDocumentInfo info = manager.GetDocumentInfo(plain, ref password, false);
            Assert.Equal((int)new FileInfo(plain).Length, info.FileSize);
            Assert.Equal(3, info.PageCount);
            // 210 is page 1's width, 200 + 10 · 1, checked to one decimal place.
            Assert.Equal(210, info.Width, 1);
            Assert.Equal(300, info.Height, 1);
            Assert.Equal(0, info.Security);

            string secret = "geheim";
            IPDFDocumentInfo secured = manager.GetDocumentInfo(MakePdf("secured.pdf", 2, secret), ref secret, false);
            Assert.Equal(2, secured.PageCount);
            Assert.Equal(1, secured.Security);
            // Restriction follows the PDF permission bits: 4, printing, is clear because
            // PermitPrint is false, while 8 stays set.
            Assert.Equal(0, secured.Restriction & 4);
            Assert.NotEqual(0, secured.Restriction & 8);
        }

        [Fact]
        public void PrintJobWithTwoDocumentsAndTwoCopiesComesOutOfThePrinter()
        {
            string job = "PrintManagerTest" + Guid.NewGuid().ToString("N");
            Assert.Equal(0, manager.StartJob(job));
            Assert.Equal(0, manager.AddDocument(Document(MakePdf("a.pdf", 2)), null));
            Assert.Equal(0, manager.AddDocument(Document(MakePdf("b.pdf", 3)), null));
            // (2 + 3) pages times 2 copies make the 10 pages counted below.
            Assert.Equal(0, manager.ExecutePrint("PDF", 2));
            Assert.Equal(0, manager.EndJob());
            Assert.Equal(10, Output.PrintedPages(job, 10));
        }

        [Fact]
        public void PrintJobWhoseFirstDocumentIsProtectedComesOutOfThePrinter()
        {
            string job = "PrintManagerTest" + Guid.NewGuid().ToString("N");
            Assert.Equal(0, manager.StartJob(job));
            // Opened with the owner password, the no-print file still prints: its 2 pages plus 3
            // make 5.
            Assert.Equal(0, manager.AddDocument(Document(MakePdf("secured.pdf", 2, "geheim"), password: "geheim-owner"), null));
            Assert.Equal(0, manager.AddDocument(Document(MakePdf("b.pdf", 3)), null));
            Assert.Equal(0, manager.ExecutePrint("PDF", 1));
            Assert.Equal(0, manager.EndJob());
            Assert.Equal(5, Output.PrintedPages(job, 5));
        }

        [Fact]
        public void PrintToFileWritesTheSelectedPagesWithTheDevMode()
        {
            string output = Path.Combine(dir, "printed.pdf");
            manager.StartJob("ToFile");
            // A reversed range is read as pages 2 to 4.
            manager.AddDocument(Document(MakePdf("five.pdf", 5), 4, 2), null);
            // The range starts at page 2, whose width is 200 + 10 · 2 = 220, so Width follows the
            // first page in the job.
            Assert.Equal(220, manager.Width, 1);
            // A DEVMODE (landscape) is handed to the control through GlobalLock.
            var devMode = new byte[220];
            devMode[72] = 1;
            devMode[76] = 2;
            Assert.True(manager.SetDevMode(devMode));
            // Pages 2 to 4 are three pages, and two copies make the six in the output file.
            Assert.Equal(0, manager.ExecutePrintToFile("PDF", output, 2));
            Assert.Equal(6, Pages(output));
        }

        [Fact]
        public void ExecutePdfWritesTheJoinedDocument()
        {
            string output = Path.Combine(dir, "joined.pdf");
            manager.StartJob("Joined");
            // FirstPage = LastPage = 0 means the whole document.
            manager.AddDocument(Document(MakePdf("a.pdf", 2), 0, 0), null);
            string secret = "geheim";
            // Pages 2 and 3 of the protected file plus the whole two-page file make 4.
            manager.AddDocument(Document(MakePdf("b.pdf", 3, secret), 2, 3, secret), null);
            Assert.Equal(4, manager.PageCount);
            Assert.Equal(0, manager.ExecutePdf(output));
            Assert.Equal(4, Pages(output));

            // An existing target file is kept.
            var ex = Assert.Throws<PDFPrintException>(() => manager.ExecutePdf(output));
            Assert.Equal(612, ex.ErrorCode);
            Assert.Equal(4, Pages(output));
        }

        [Fact]
        public void RemovePageCutsARangeAndRejectsABadOne()
        {
            manager.StartJob("Remove");
            manager.AddDocument(Document(MakePdf("five.pdf", 5)), null);
            // A reversed range is read as pages 1 to 3.
            Assert.Equal(0, manager.RemovePage(3, 1));
            Assert.Equal(2, manager.PageCount);
            // Pages 4 and 5 remain; 240 = 200 + 10 · 4 shows original page 4 now comes first.
            Assert.Equal(240, manager.Width, 1);

            // Page 9 lies past the 2 pages left; this error throws instead of returning 1.
            var ex = Assert.Throws<PDFPrintException>(() => manager.RemovePage(3, 9));
            Assert.Equal(610, ex.ErrorCode);
            Assert.False(string.IsNullOrEmpty(ex.Message));
        }

        [Fact]
        public void JobCallsOutsideAJobFail()
        {
            // With no job started, AddDocument and ExecutePrint return 1 and leave the reason in
            // ErrorCode instead of throwing.
            Assert.Equal(1, manager.AddDocument(Document(MakePdf("a.pdf", 1)), null));
            Assert.Equal(615, manager.ErrorCode);
            Assert.Equal(1, manager.ExecutePrint("PDF", 1));
            Assert.Equal(615, manager.ErrorCode);

            Assert.Equal(0, manager.StartJob("Twice"));
            // A second StartJob without EndJob fails the same way; the first job stays open until
            // Dispose ends it.
            Assert.Equal(1, manager.StartJob("Twice"));
            Assert.Equal(616, manager.ErrorCode);
        }

        [Fact]
        public void WrongPasswordIsRejected()
        {
            string file = MakePdf("secured.pdf", 2, "geheim");
            string wrong = "falsch";
            // The wrong password is refused alike by GetDocumentInfo and by AddDocument.
            var info = Assert.Throws<PDFPrintException>(() => manager.GetDocumentInfo(file, ref wrong, false));
            Assert.Equal(614, info.ErrorCode);

            manager.StartJob("Password");
            var add = Assert.Throws<PDFPrintException>(() => manager.AddDocument(Document(file, password: wrong), null));
            Assert.Equal(614, add.ErrorCode);
        }
    }
}
