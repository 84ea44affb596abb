/*
 * Appends one blank page after the current last page, once per input document, in the Running
 * state. This is the step used for duplex output.
 */
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [JoinCommand(
        executionCosts: 1,
        frequency: Frequency.Enumeration,
        currentState: JoinExecuteState.Running,
        currentStateDetailed: JoinExecuteStateDetail.RunningAddingDuplexPage
    )]
    internal class AddBlankPageToDocument : JoinCommand
    {
        public AddBlankPageToDocument(Parameter parameter) : base(parameter)
        {
        }

        public override bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)
        {
            using (Tracer.TraceMethod("AddBlankPageToDocument.Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)"))
            {
                // PageCount + 1 is the position after the last page, so a 5-page document gains
                // page 6.
                var result = pdfDocument.AddBlankPage(pdfDocument.PageCount + 1);
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
