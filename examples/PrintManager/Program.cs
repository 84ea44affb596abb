// Prints PDF documents as one job through the print manager (006):
//   mono PrintManagerExample.exe [-printer NAME] [-copies N] [-tofile FILE | -pdf FILE] document.pdf[:password] ...
// -printer: the printer (default: the system's default printer); -tofile: print into FILE instead;
// -pdf: save the joined job document as FILE (no printing).
using System;
using System.Collections.Generic;
using Torderel.PDFIntegration.PDFPrintmanager;

internal static class Program
{
    private static int Main(string[] args)
    {
        // An empty printer name stands for the system's default printer, as the output at the end
        // also reports.
        string printer = "", toFile = null, pdf = null;
        int copies = 1;
        var documents = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                // args[++i] takes the next argument as the option's value and skips it in the
                // loop; an option at the very end throws IndexOutOfRangeException, which the catch
                // below does not handle.
                case "-printer": printer = args[++i]; break;
                // A non-numeric count makes int.Parse throw FormatException.
                case "-copies": copies = int.Parse(args[++i]); break;
                case "-tofile": toFile = args[++i]; break;
                case "-pdf": pdf = args[++i]; break;
                // Any argument that is not one of the four options, even one starting with a dash,
                // is taken as a document.
                default: documents.Add(args[i]); break;
            }
        }
        if (documents.Count == 0)
        {
            Console.Error.WriteLine("usage: PrintManagerExample [-printer NAME] [-copies N] [-tofile FILE | -pdf FILE] document.pdf[:password] ...");
            return 2;
        }

        var manager = new TorderelPDFPrintManager();
        try
        {
            manager.StartJob("PrintManagerExample");
            foreach (string document in documents)
            {
                // The split at the first colon only keeps any further colons in the password.
                string[] parts = document.Split(new[] { ':' }, 2);
                string password = parts.Length > 1 ? parts[1] : "";
                // The password goes by ref, and that same variable is then put into the document
                // data.
                IPDFDocumentInfo info = manager.GetDocumentInfo(parts[0], ref password, false);
                Console.WriteLine("{0}: {1} pages, {2} x {3}, {4} bytes{5}", parts[0], info.PageCount, info.Width, info.Height,
                    info.FileSize, info.Security == 1 ? ", secured" : "");
                manager.AddDocument(new PDFPrintDocumentData { PdfFileName = parts[0], Password = password }, null);
            }
            // When both -pdf and -tofile are given, -pdf wins and nothing is printed; printing
            // happens only when neither is given.
            int result = pdf != null ? manager.ExecutePdf(pdf)
                : toFile != null ? manager.ExecutePrintToFile(printer, toFile, copies)
                : manager.ExecutePrint(printer, copies);
            Console.WriteLine("{0} pages {1} (result {2}, error code {3})", manager.PageCount,
                pdf != null ? "saved to " + pdf : toFile != null ? "printed to " + toFile : "sent to the printer " + (printer == "" ? "(default)" : printer), result, manager.ErrorCode);
            manager.EndJob();
            // The job's result becomes the exit code; EndJob is reached only when no
            // PDFPrintException was thrown.
            return result;
        }
        catch (PDFPrintException ex)
        {
            // Only PDFPrintException is caught here; any other exception leaves Main.
            Console.Error.WriteLine("error {0}: {1}", ex.ErrorCode, ex.Message);
            return 1;
        }
    }
}
