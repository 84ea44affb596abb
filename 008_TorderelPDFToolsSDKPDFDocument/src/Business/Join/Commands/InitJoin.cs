/*
 * Prepares the target document once, in the Init state. If every input is PDF/A at the output
 * level, nothing is created, because AddPDFToDocument opens the first input as the document.
 * Otherwise a new document with one fresh page is created for the inputs to be appended to, and
 * CleanUpOutputDocument removes that page at the end.
 */
using System.Security;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [JoinCommand(
        executionCosts: 2,
        frequency: Frequency.Once, 
        currentState: JoinExecuteState.Init, 
        currentStateDetailed: JoinExecuteStateDetail.InitJoin
    )]
    internal class InitJoin : JoinCommand
    {
        public InitJoin(Parameter parameter) : base(parameter)
        {
        }

        public override bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)
        {
            using (Tracer.TraceMethod("InitJoin.Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)"))
            {
                Tracer.WriteLine("AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel {0}", Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel);
                if (Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel)
                {
                    return true;
                }

                var page = new Page();
                var result = pdfDocument.CreateDocument(page, SinglePageCount);
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
