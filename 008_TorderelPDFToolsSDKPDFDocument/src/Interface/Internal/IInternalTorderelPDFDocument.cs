/*
 * Internal document contract that joins the public document, the auto print properties and
 * disposal. It adds internal embedded files, a GAC load check that fills a log, and two
 * print-copies entry points.
 */
using System;
using System.Text;
using Torderel.PDFToolsSDK.PDFDocument.Interface.Content.EmbeddedFiles;

namespace Torderel.PDFToolsSDK.PDFDocument.Interface.Internal
{
  internal interface IInternalTorderelPDFDocument : ITorderelPDFDocument, IFactoryInterface, IPDFPrintAutoProperties, IDisposable
  {
    IInternalPDFEmbeddedFileCollection InternalEmbeddedFiles { get; }
    bool TestTeamBuild_ReturnsTrueIfDllWasLoadedFromGac(out StringBuilder log);

    bool PrintCopies0(IPDFPrint printSettings);
    bool PrintCopies1(IPDFPrint printSettings);
  }
}
