/*
 * Writes the joined document once to the target file without PDF/A conversion, in the Finish
 * state, using the same detail state as SaveDocumentAsPDFA.
 */
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [JoinCommand(
        executionCosts: 1, 
        frequency: Frequency.Once,
        currentState: JoinExecuteState.Finish,
        currentStateDetailed: JoinExecuteStateDetail.FinishSavingDocument
    )]
    internal class SaveDocument : JoinCommand
    {
        public SaveDocument(Parameter parameter) : base(parameter)
        {
        }


        public override bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)
        {
            using (Tracer.TraceMethod("SaveDocument.Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)"))
            {
                // The target name is the one PrepareExecute validated and stored in
                // JoinParameterOutput.
                var result = pdfDocument.SaveAs(((JoinParameterOutput)Parameter.Output).TargetFilename);
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
