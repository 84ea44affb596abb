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
        using (PdfDocument source = PdfReader.Open(printFileNameParam, PdfDocumentOpenMode.Import))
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
            var args = new StringBuilder();
            if (!string.IsNullOrEmpty(printJob.PrinterName))
                args.Append("-d ").Append(QuoteArgument(printJob.PrinterName)).Append(' ');
            args.Append("-n ").Append(copies).Append(" -o collate=true -P ").Append(first).Append('-').Append(last);
            if (PrintAutoMatchPaper)
                args.Append(" -o fit-to-page");
            // DEVMODEW: dmFields at byte 72, dmOrientation at 76 (2 = landscape, valid with DM_ORIENTATION = 1).
            if (printJob.UseDevmode && printJob.Devmode != 0)
            {
                var devmode = new IntPtr(printJob.Devmode);
                if ((Marshal.ReadInt32(devmode, 72) & 1) != 0 && Marshal.ReadInt16(devmode, 76) == 2)
                    args.Append(" -o landscape");
            }
            if (!string.IsNullOrEmpty(printJob.JobName))
                args.Append(" -t ").Append(QuoteArgument(printJob.JobName));
            args.Append(' ').Append(QuoteArgument(printFileNameParam));
            RunLp(args.ToString());
        }
        return 0;
    }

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
