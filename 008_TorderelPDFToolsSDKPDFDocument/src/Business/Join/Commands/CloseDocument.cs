/*
 * Closes the joined document once, in the Finish state, and returns the result of Close.
 */
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [JoinCommand(
        executionCosts: 1,
        frequency: Frequency.Once,
        currentState: JoinExecuteState.Finish,
        currentStateDetailed: JoinExecuteStateDetail.FinishClosingDocument
    )]
    internal class CloseDocument : JoinCommand
    {
        public CloseDocument(Parameter parameter) : base(parameter)
        {
        }

        public override bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)
        {
            using (Tracer.TraceMethod("CloseDocument.Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)"))
            {
                var result = pdfDocument.Close();
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
