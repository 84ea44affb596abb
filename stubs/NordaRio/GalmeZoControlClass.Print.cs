// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): printing, and the members the print manager
// (006) calls beyond the document core. The printer is a CUPS queue (Debian's cups with printer-driver-cups-pdf
// stands in for a real device): JobPrint hands the file to `lp`; a job with an OutputFile writes the printed
// pages into that file as a PDF instead.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    private const int E_INVALIDARG = unchecked((int)0x80070057);
    private const int E_FAIL = unchecked((int)0x80004005);

    /// <summary>Inserts pages startPage..endPage (endPage below 1: to the end) of another PDF, opened with its
    /// password, before page insertPosition of the document in work (below 1 or past the end: after the last page);
    /// without a document in work they make a new one.</summary>
    public virtual int AddPdf(string addFileNameParam, int startPageParam, int endPageParam, int insertPositionParam, string passwordParam)
    {
        if (!File.Exists(addFileNameParam))
            throw Error(SCode.SP_E_OPENFILE, "File not found: " + addFileNameParam);
        Permit(security => security.PermitAssembleDocument);
        PdfDocument source;
        try
        {
            source = PdfReader.Open(addFileNameParam, string.IsNullOrEmpty(passwordParam) ? null : passwordParam,
                PdfDocumentOpenMode.Import, args => args.Abort = true);
        }
        catch (Exception ex)
        {
            throw Error(SCode.SP_E_BAD_FORMAT, ex.Message);
        }
        using (source ?? throw Error(SCode.SP_E_ASKPASSWORD, "The password does not open " + addFileNameParam))
        {
            int first = Math.Max(startPageParam, 1);
            int last = endPageParam < 1 ? source.PageCount : endPageParam;
            if (first > last || last > source.PageCount)
                throw new COMException("Invalid page range " + first + "-" + last, E_INVALIDARG);
            if (Document == null)
                SetDocument(new PdfDocument(), null);
            int position = insertPositionParam < 1 || insertPositionParam > NumberOfPages ? NumberOfPages : insertPositionParam - 1;
            for (int page = first; page <= last; page++)
                Document.Pages.Insert(position++, source.Pages[page - 1]);
        }
        CurrentPage = Math.Max(CurrentPage, 1);
        OnPageEdited(NumberOfPages);
        OnChanged();
        return 0;
    }

    /// <summary>Removes pages startPage..endPage of the document in work.</summary>
    public virtual int RemovePage(int startPageParam, int endPageParam)
    {
        if (Document == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open.");
        Permit(security => security.PermitAssembleDocument);
        if (startPageParam < 1 || endPageParam < startPageParam || endPageParam > NumberOfPages)
            throw new COMException("Invalid page range " + startPageParam + "-" + endPageParam, E_INVALIDARG);
        for (int page = endPageParam; page >= startPageParam; page--)
            Document.Pages.RemoveAt(page - 1);
        if (CurrentPage > NumberOfPages)
            CurrentPage = NumberOfPages;
        OnPageEdited(NumberOfPages);
        OnChanged();
        return 0;
    }

    /// <summary>The document's security: Permissions holds the operations its permission flags deny (print 4, modify
    /// 8, copy 16, annotate 32, fill in forms 256, assemble 1024, print in full quality 2048), 0 when none is denied.</summary>
    public virtual int GetSecurity(out SPSecurity securityParam)
    {
        if (Document == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open.");
        var settings = Document.SecuritySettings;
        securityParam = new SPSecurity
        {
            Permissions = (settings.PermitPrint ? 0 : 4) | (settings.PermitModifyDocument ? 0 : 8) | (settings.PermitExtractContent ? 0 : 16)
                | (settings.PermitAnnotations ? 0 : 32) | (settings.PermitFormsFill ? 0 : 256) | (settings.PermitAssembleDocument ? 0 : 1024)
                | (settings.PermitFullQualityPrint ? 0 : 2048)
        };
        return 0;
    }

    /// <summary>The settings of the running print job (JobStart to JobEnd); read when JobPrint prints.</summary>
    private SPPrint printJob;

    public virtual int JobStart(SPPrint printParam)
    {
        printJob = printParam;
        return 0;
    }

    public virtual int JobEnd()
    {
        if (printJob == null)
            throw new COMException("No print job started", unchecked((int)SCode.SP_E_NOT_INITIALIZE));
        SendJobPages();
        printJob = null;
        return 0;
    }

    /// <summary>Prints pages StartPage..EndPage (EndPage below 1: to the end) of a PDF file Copies times, collated:
    /// to the printer PrinterName (empty: the default printer) with `lp`, or into OutputFile when the job names one.
    /// A DEVMODE (UseDevmode, Devmode = its address) gives the orientation.</summary>
    public virtual int JobPrint(string printFileNameParam)
    {
        if (printJob == null)
            throw new COMException("No print job started", unchecked((int)SCode.SP_E_NOT_INITIALIZE));
        if (!File.Exists(printFileNameParam))
            throw new COMException("File not found: " + printFileNameParam, unchecked((int)SCode.SP_E_OPENFILE));
        int copies = Math.Max(printJob.Copies, 1);
        using (PdfDocument source = PdfReader.Open(printFileNameParam, Password, PdfDocumentOpenMode.Import))
        {
            int first = Math.Max(printJob.StartPage, 1);
            int last = printJob.EndPage < 1 ? source.PageCount : printJob.EndPage;
            if (first > last || last > source.PageCount)
                throw new COMException("Invalid page range " + first + "-" + last, unchecked((int)0x80070057));
            if (!string.IsNullOrEmpty(printJob.OutputFile))
            {
                using (var printed = new PdfDocument())
                {
                    for (int copy = 0; copy < copies; copy++)
                        for (int page = first; page <= last; page++)
                            printed.AddPage(source.Pages[page - 1]);
                    printed.Save(printJob.OutputFile);
                }
                return 0;
            }
            string options = " -P " + first + "-" + last;
            // DEVMODEW: dmFields at byte 72, dmOrientation at 76 (2 = landscape, valid with DM_ORIENTATION = 1).
            if (printJob.UseDevmode && printJob.Devmode != 0)
            {
                var devmode = new IntPtr(printJob.Devmode);
                if ((Marshal.ReadInt32(devmode, 72) & 1) != 0 && Marshal.ReadInt16(devmode, 76) == 2)
                    options += " -o landscape";
            }
            // CUPS reads no file that needs a password: lp gets it decrypted (qpdf).
            WithTempFile(Qpdf(File.ReadAllBytes(printFileNameParam), Password), pdf => Lp(pdf, printJob.PrinterName, copies, printJob.JobName, options));
        }
        return 0;
    }

    /// <summary>Prints the file with `lp` on the printer (empty: the default printer), Copies times (at least once)
    /// collated, under the job name, with further lp options; PrintAutoMatchPaper fits the pages to the paper.</summary>
    private void Lp(string file, string printerName, int copies, string jobName, string options = "")
    {
        var args = new StringBuilder();
        if (!string.IsNullOrEmpty(printerName))
            args.Append("-d ").Append(Quote(printerName)).Append(' ');
        args.Append("-n ").Append(Math.Max(copies, 1)).Append(" -o collate=true").Append(options);
        if (PrintAutoMatchPaper)
            args.Append(" -o fit-to-page");
        if (!string.IsNullOrEmpty(jobName))
            args.Append(" -t ").Append(Quote(jobName));
        RunLp(args.Append(' ').Append(Quote(file)).ToString());
    }

    private static string Quote(string arg) => "\"" + arg.Replace("\"", "\\\"") + "\"";

    /// <summary>Runs CUPS' lp with the arguments; a printer that refuses the job gives a COMException (E_FAIL).</summary>
    private static void RunLp(string arguments)
    {
        var info = new ProcessStartInfo("lp", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        using (Process lp = Process.Start(info))
        {
            var output = lp.StandardOutput.ReadToEndAsync();
            string errors = lp.StandardError.ReadToEnd();
            lp.WaitForExit();
            if (lp.ExitCode != 0)
                throw new COMException("Printing failed: " + errors + output.Result, E_FAIL);
        }
    }
}
