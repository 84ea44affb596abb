using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using PdfSharp.Pdf;

namespace Torderel.Tests.PDFOutput
{
    /// <summary>Test PDFs, and what came out of the CUPS PDF printer (cups-pdf) under a job name.</summary>
    internal static class Output
    {
        public static string NewPdf(int pages)
        {
            string file = TempFile(".pdf");
            using (var document = new PdfDocument())
            {
                for (int i = 0; i < pages; i++)
                    document.AddPage();
                document.Save(file);
            }
            return file;
        }

        public static string TempFile(string extension) =>
            Path.Combine(Path.GetTempPath(), "PDFOutput_" + Guid.NewGuid().ToString("N") + extension);

        public static string JobName() => "PDFOutput_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>The pages of all files the printer wrote for the job name, once they add up to expected (or after
        /// five minutes: the CUPS queue may be busy).</summary>
        public static int PrintedPages(string jobName, int expected)
        {
            int pages = 0;
            for (var watch = Stopwatch.StartNew(); watch.Elapsed < TimeSpan.FromMinutes(5) && pages != expected; Thread.Sleep(250))
                pages = PrintedFiles(jobName).Sum(Pages);
            return pages;
        }

        /// <summary>The files the printer wrote for the job name, one a CUPS job.</summary>
        public static string[] PrintedFiles(string jobName) => Directory.GetFiles(
            File.ReadLines("/etc/cups/cups-pdf.conf").First(l => l.StartsWith("Out ")).Substring(4).Trim(), jobName + "-job_*.pdf");

        /// <summary>The page count pdfinfo reads (0 for a file it can't read yet).</summary>
        public static int Pages(string pdf)
        {
            var info = new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process pdfinfo = Process.Start(info))
            {
                string text = pdfinfo.StandardOutput.ReadToEnd();
                pdfinfo.StandardError.ReadToEnd();
                pdfinfo.WaitForExit();
                string line = text.Split('\n').FirstOrDefault(l => l.StartsWith("Pages:"));
                return pdfinfo.ExitCode == 0 && line != null ? int.Parse(line.Substring(6).Trim()) : 0;
            }
        }
    }
}
