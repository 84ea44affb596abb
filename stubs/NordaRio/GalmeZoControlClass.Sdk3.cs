// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): what the PDF SDK (008) calls to print and to
// save as PDF/A. PrintEx prints the open document; between JobStart and JobEnd (GalmeZoControlClass.Print.cs)
// JobPrintEx and JobPrintBlankPage print a document or blank pages into the job, which JobEnd sends as one print.
// Printed pages go to the CUPS printer through `lp`, or, where the print names an OutputFile, into that PDF file.
// A DEVMODE handed with the print (PrintEx's, or JobStart's for a job) gives copies, collation and orientation.
// PrintingPage is raised for each page; CancelPrint, called meanwhile (e.g. from a PrintingPage handler), stops
// the print before anything is sent. Printed pages carry no transparency group (PDFsharp adds one to every page).
// SaveAsPdfA/SaveAsPdfAEx write a copy of the open document with PDFsharp's PDF/A support (XMP metadata stating
// the level, sRGB output intent; PDF/A-1 pages without transparency group), raising ProcessingPage and
// ProcessingPageResult per page; SetCancelFlag stops it.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    /// <summary>Returned by a print that CancelPrint stopped.</summary>
    private const int PrintCanceled = 1;

    /// <summary>PDFAConvertResult values the SDK reads from SaveAsPdfA: pages rendered as images, canceled.</summary>
    private const int PdfAPagesAsImage = 0x1, PdfACanceled = 0x40000000;

    private volatile bool printCanceled;
    private volatile bool processingCanceled;

    /// <summary>The pages printed into the running job so far; JobEnd sends them.</summary>
    private PdfDocument jobPages;

    public virtual int CancelPrint()
    {
        printCanceled = true;
        return 0;
    }

    public virtual int SetCancelFlag(bool cancelParam)
    {
        processingCanceled = cancelParam;
        return 0;
    }

    /// <summary>Prints pages StartPage..EndPage (below 1: from the first, to the last) of the open document.</summary>
    public virtual int PrintEx(SPPrint printParam)
    {
        using (PdfDocument source = OpenDocumentCopy())
        using (var printed = new PdfDocument())
        {
            if (!AddPrintedPages(printed, source, printParam.StartPage, printParam.EndPage, out _))
                return PrintCanceled;
            Send(printed, printParam);
        }
        return 0;
    }

    /// <summary>Prints a PDF file (empty: the open document) into the running job; printParam (may be null) gives
    /// the page range, the job's settings the printer, job name, output file, copies and DEVMODE.</summary>
    public virtual int JobPrintEx(string printFileName, SPPrint printParam, out int printedPageNumber)
    {
        printedPageNumber = 0;
        if (printJob == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No print job started");
        if (!string.IsNullOrEmpty(printFileName) && !File.Exists(printFileName))
            throw Error(SCode.SP_E_OPENFILE, "File not found: " + printFileName);
        using (PdfDocument source = string.IsNullOrEmpty(printFileName) ? OpenDocumentCopy() : PdfReader.Open(printFileName, PdfDocumentOpenMode.Import))
        using (var printed = new PdfDocument())
        {
            if (!AddPrintedPages(printed, source, printParam?.StartPage ?? 0, printParam?.EndPage ?? 0, out printedPageNumber))
                return PrintCanceled;
            SendToJob(printed);
        }
        return 0;
    }

    /// <summary>Prints NumberOfPages blank pages of Width x Height points (without pageParam: one A4 page) into the running job.</summary>
    public virtual int JobPrintBlankPage(SPPage pageParam)
    {
        if (printJob == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No print job started");
        using (var printed = new PdfDocument())
        {
            for (int i = 0; i < Math.Max(pageParam?.NumberOfPages ?? 1, 1); i++)
            {
                PdfPage page = printed.AddPage();
                if (pageParam != null && pageParam.Width > 0 && pageParam.Height > 0)
                {
                    page.Width = XUnit.FromPoint(pageParam.Width);
                    page.Height = XUnit.FromPoint(pageParam.Height);
                }
            }
            SendToJob(printed);
        }
        return 0;
    }

    public virtual int SaveAsPdfA(string saveFileNameParam, ICCColor colorParam, PdfAConvertOption optionParam) =>
        SaveAsPdfAEx(saveFileNameParam, colorParam, optionParam, PdfAConvertLevel.ConvertPdfA1b);

    /// <summary>Writes the open document as a PDF/A file of the given level (PDF/A-Nb). The colour profile is always
    /// sRGB (the one PDFsharp embeds); with AllPagesAsImage the pages are rendered (ghostscript) and placed as images
    /// on new pages, the other options keep the pages as they are. Returns PDFAConvertResult flags.</summary>
    public virtual int SaveAsPdfAEx(string saveFileNameParam, ICCColor colorParam, PdfAConvertOption optionParam, PdfAConvertLevel pdfaLevelParam)
    {
        processingCanceled = false;
        bool asImages = optionParam == PdfAConvertOption.AllPagesAsImage;
        byte[] bytes = SavedDocument();
        string rendered = asImages ? Path.GetTempFileName() : null;
        try
        {
            if (asImages)
                File.WriteAllBytes(rendered, bytes);
            using (PdfDocument source = Read(bytes, Password, OpenMode.AutoOpenMode))
            using (var images = new PdfDocument())
            {
                for (int number = 1; number <= source.PageCount; number++)
                {
                    OnProcessingPage(number, (int)optionParam);
                    if (processingCanceled)
                        return PdfACanceled;
                    if (asImages)
                    {
                        PdfPage page = images.AddPage();
                        page.Width = source.Pages[number - 1].Width;
                        page.Height = source.Pages[number - 1].Height;
                        using (var png = new MemoryStream(Ghostscript.RenderPage(rendered, number, 150, "png16m", Password)))
                        using (XImage image = XImage.FromStream(png))
                        using (XGraphics graphics = XGraphics.FromPdfPage(page))
                            graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                    }
                    OnProcessingPageResult(number, (int)optionParam, asImages ? PdfAPagesAsImage : 0);
                    if (processingCanceled)
                        return PdfACanceled;
                }
                // PDFsharp draws into a PDF/A document only within a document structure: the image pages are drawn first.
                using (PdfDocument pdfa = asImages ? Read(Bytes(images), null, OpenMode.AutoOpenMode) : source)
                {
                    pdfa.SecurityHandler.SetEncryptionToNoneAndResetPasswords(); // PDF/A allows no encryption
                    if (pdfaLevelParam == PdfAConvertLevel.ConvertPdfA1b)
                        DropTransparencyGroups(pdfa); // PDF/A-1 allows no transparency
                    pdfa.SetPdfA();
                    File.WriteAllBytes(saveFileNameParam, StatePdfALevel(Bytes(pdfa), (int)pdfaLevelParam));
                }
            }
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
        {
            throw Error(SCode.SP_E_OPENFILE, ex.Message);
        }
        finally
        {
            if (rendered != null)
                File.Delete(rendered);
        }
        return asImages ? PdfAPagesAsImage : 0;
    }

    /// <summary>Takes the PDF/A identification out of the open document: the pdfaid entries of its XMP metadata and
    /// the output intents.</summary>
    public virtual int RemovePdfaAttribute()
    {
        if (Document == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open.");
        PdfCatalog catalog = Document.Internals.Catalog;
        catalog.Elements.Remove("/OutputIntents");
        if (catalog.Elements.GetObject("/Metadata") is PdfDictionary metadata && metadata.Stream != null)
        {
            string xmp = Encoding.UTF8.GetString(metadata.Stream.UnfilteredValue);
            xmp = Regex.Replace(xmp, @"\s*<pdfaid:(\w+)>[^<]*</pdfaid:\1>|\s+pdfaid:\w+=""[^""]*""", "");
            metadata.Elements.Remove(PdfDictionary.PdfStream.Keys.Filter);
            metadata.Stream.Value = Encoding.UTF8.GetBytes(xmp);
        }
        return 0;
    }

    /// <summary>PDFsharp states PDF/A-1A in the XMP metadata; a level N file states part N, conformance B. Both
    /// values are one character, so the file's offsets stay right.</summary>
    private static byte[] StatePdfALevel(byte[] pdf, int level)
    {
        string text = Encoding.GetEncoding("ISO-8859-1").GetString(pdf)
            .Replace("<pdfaid:part>1</pdfaid:part>", "<pdfaid:part>" + level + "</pdfaid:part>")
            .Replace("<pdfaid:conformance>A</pdfaid:conformance>", "<pdfaid:conformance>B</pdfaid:conformance>");
        return Encoding.GetEncoding("ISO-8859-1").GetBytes(text);
    }

    private static byte[] Bytes(PdfDocument document)
    {
        using (var stream = new MemoryStream())
        {
            document.Save(stream, false);
            return stream.ToArray();
        }
    }

    /// <summary>The open document as it is now, as a PDF file's bytes. PDFsharp saves a document once, so the
    /// control works on with the document read back from them (as SaveAs does).</summary>
    private byte[] SavedDocument()
    {
        if (Document == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open.");
        byte[] bytes = SaveDocument();
        ReadBack(bytes, PdfFileName);
        return bytes;
    }

    /// <summary>The open document as it is now, opened for taking its pages over into another document.</summary>
    private PdfDocument OpenDocumentCopy() => PdfReader.Open(new MemoryStream(SavedDocument()), Password, PdfDocumentOpenMode.Import);

    /// <summary>Adds pages first..last (first below 1: the first page; last below 1: the last) of source to printed,
    /// raising PrintingPage for each; false when CancelPrint stopped it.</summary>
    private bool AddPrintedPages(PdfDocument printed, PdfDocument source, int first, int last, out int count)
    {
        printCanceled = false;
        first = Math.Max(first, 1);
        last = last < 1 ? source.PageCount : last;
        if (first > last || last > source.PageCount)
            throw new COMException("Invalid page range " + first + "-" + last, unchecked((int)0x80070057));
        count = 0;
        for (int page = first; page <= last; page++)
        {
            printed.AddPage(source.Pages[page - 1]);
            OnPrintingPage(page - first + 1, last - first + 1);
            if (printCanceled)
                return false;
        }
        count = last - first + 1;
        return true;
    }

    /// <summary>Adds the printed pages to the running job.</summary>
    private void SendToJob(PdfDocument printed)
    {
        jobPages = jobPages ?? new PdfDocument();
        using (PdfDocument pages = PdfReader.Open(new MemoryStream(Bytes(printed)), PdfDocumentOpenMode.Import))
            foreach (PdfPage page in pages.Pages)
                jobPages.AddPage(page);
    }

    /// <summary>Sends the pages printed into the running job (JobPrintEx, JobPrintBlankPage) as one print with the
    /// job's settings; JobEnd calls it.</summary>
    private void SendJobPages()
    {
        using (PdfDocument pages = jobPages)
        {
            jobPages = null;
            if (pages != null)
                Send(pages, printJob);
        }
    }

    /// <summary>Writes printed into the print's OutputFile, or prints it on its printer (empty: the default printer)
    /// with `lp` under its job name, Copies times (at least once) collated, or as its DEVMODE asks; PrintAutoMatchPaper
    /// fits the pages to the paper.</summary>
    private void Send(PdfDocument printed, SPPrint print)
    {
        DropTransparencyGroups(printed);
        if (!string.IsNullOrEmpty(print.OutputFile))
        {
            File.WriteAllBytes(print.OutputFile, Bytes(printed));
            return;
        }
        string file = Path.GetTempFileName();
        try
        {
            File.WriteAllBytes(file, Bytes(printed));
            string options = DevmodeOptions(print, out int copies);
            Lp(file, print.PrinterName, copies, print.JobName, options);
        }
        finally
        {
            File.Delete(file);
        }
    }

    /// <summary>The lp options of a DEVMODE handed with a print (UseDevmode, Devmode = its address): copies, collation
    /// and orientation where its dmFields name them (DEVMODEW: dmFields at byte 72, dmOrientation 76 (2 = landscape),
    /// dmCopies 86, dmCollate 100 (0 = not collated)); without one the print's Copies, collated.</summary>
    private static string DevmodeOptions(SPPrint print, out int copies)
    {
        copies = print.Copies;
        if (!print.UseDevmode || print.Devmode == 0)
            return "";
        var devmode = new IntPtr(print.Devmode);
        int fields = Marshal.ReadInt32(devmode, 72);
        if ((fields & 0x100) != 0)
            copies = Marshal.ReadInt16(devmode, 86);
        return ((fields & 0x8000) != 0 && Marshal.ReadInt16(devmode, 100) == 0 ? " -o collate=false" : "")
            + ((fields & 0x1) != 0 && Marshal.ReadInt16(devmode, 76) == 2 ? " -o landscape" : "");
    }

    /// <summary>Takes the pages' transparency groups out and keeps PDFsharp from adding one when it writes them.</summary>
    private static void DropTransparencyGroups(PdfDocument document)
    {
        document.Options.ColorMode = PdfColorMode.Undefined;
        foreach (PdfPage page in document.Pages)
            page.Elements.Remove("/Group");
    }
}
