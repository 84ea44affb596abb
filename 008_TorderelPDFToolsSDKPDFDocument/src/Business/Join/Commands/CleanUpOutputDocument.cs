/*
 * Final clean-up of the joined document, run once in the Finish state. When every input already
 * matches the output PDF/A level, the document was opened from the first input and keeps all its
 * pages. In that case only the PDF/A marker is removed, and only if the output must not be PDF/A.
 * Otherwise page 1, the single page InitJoin created, is dropped.
 */
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [JoinCommand(
        executionCosts: 1,
        frequency: Frequency.Once,
        currentState: JoinExecuteState.Finish,
        currentStateDetailed: JoinExecuteStateDetail.FinishCleaningUpJoinedDocument
    )]
    internal class CleanUpOutputDocument : JoinCommand
    {
        public CleanUpOutputDocument(Parameter parameter) : base(parameter)
        {
        }

        public override bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)
        {
            using (Tracer.TraceMethod("CleanUpOutputDocument.Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)"))
            {
                if (Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel)
                {
                    if(((JoinParameterOutput)Parameter.Output).PDFAOutputSettings == PDFAOutputSettings.OutputIsNotPDFA)
                    {
                        using (Tracer.TraceMethod("RemovePDFA"))
                        {
                            return pdfDocument.RemovePDFAAttribute();
                        }
                    }
                    return true;
                }

                // Removes page 1 only. For example, inputs of 3 and 2 pages appended after
                // InitJoin's page give 6 pages, which become 5.
                var result = pdfDocument.RemovePage(1, 1);
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
