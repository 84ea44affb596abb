/*
 * Example for Torderel.PDFIntegration.PDFDocument: opens a PDF, stamps a rotated text on every page and an
 * image on the first page, attaches a file, saves the result under a new name, and converts its first page
 * to an image and the whole document to a multi-page CCITT G4 TIFF.
 * Arguments: input.pdf image attachment output.pdf [page.png] [document.tif] [password]
 */
using System;
using System.Drawing;
using System.IO;
using Torderel.PDFIntegration.PDFDocument;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.WriteLine("Arguments: input.pdf image attachment output.pdf [page.png] [document.tif] [password]");
            return 2;
        }
        string output = Path.GetFullPath(args[3]);
        string pageImage = args.Length > 4 ? args[4] : Path.ChangeExtension(output, ".png");
        string tiff = args.Length > 5 ? args[5] : Path.ChangeExtension(output, ".tif");

        TorderelPDFDocument document = new TorderelPDFDocument();
        document.Name = args[0];
        if (args.Length > 6) document.Password = args[6];
        if (Report("Open " + args[0], document.Open()) != 0) return 1;
        Console.WriteLine($"{document.PageCount} pages, {document.Width} x {document.Height} pt");

        int failed = 0;
        failed += Report("AddText", document.AddText(new TorderelTextData
        {
            Text = "GEPRÜFT 100%", FontName = "Arial", FontSize = 36, FontBold = true,
            FontColor = Color.Red, LocationX = 300, LocationY = 200, RotationGrad = 90
        }));
        failed += Report("AddImage", document.AddImage(new TorderelImageData
        {
            ImageFileName = args[1], LocationX = 40, LocationY = 40, FirstPage = 1, LastPage = 1
        }));
        failed += Report("AddAttachment", document.AddAttachment(args[2], ""));
        failed += Report("SaveAs " + output, document.SaveAs(output));
        failed += Report("PdfToImage " + pageImage, document.PdfToImage(pageImage, 1, 1.0f));
        failed += Report("PdfToMultiPageTiff " + tiff, document.PdfToMultiPageTiff(tiff, 1, -1));
        document.Close();
        return failed == 0 ? 0 : 1;
    }

    private static int Report(string step, int errorCode)
    {
        Console.WriteLine($"{step}: {(errorCode == 0 ? "ok" : "error " + errorCode)}");
        return errorCode == 0 ? 0 : 1;
    }
}
