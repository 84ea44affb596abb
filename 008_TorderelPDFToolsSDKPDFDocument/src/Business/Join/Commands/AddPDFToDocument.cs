/*
 * Adds one input document, chosen by currentDocumentKey, to the joined document during the Running
 * state. It either opens the input as the document itself, appends the pages an outline item
 * describes, or appends a FromPage to ToPage range.
 */
using System.Linq;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [JoinCommand(
        executionCosts: 1,
        frequency: Frequency.Enumeration,
        currentState: JoinExecuteState.Running,
        currentStateDetailed: JoinExecuteStateDetail.RunningAddingPDF
    )]
    internal class AddPDFToDocument : JoinCommand
    {
        public AddPDFToDocument(Parameter parameter) : base(parameter)
        {
        }

        public override bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)
        {
            using (Tracer.TraceMethod("AddPDFToDocument.Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)"))
            {
                var input = (IPDFJoinParameter)Parameter.Input[currentDocumentKey];

                bool result;
                // When every input is PDF/A at the output level, InitJoin created no document, so
                // the first input is opened as the document instead of appended. Its page range
                // and outline item are not used on this path.
                if (currentDocumentKey == Parameter.Input.Keys.First() && Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel)
                {
                    Tracer.WriteLine("First Document and all PDFA");
                    result = pdfDocument.Open(input.UnlockedDocument.GetFilename(false)); 
                }
                else
                {
                    // toPage is passed by ref so the helper can replace it based on the input's
                    // PageCount before it is used.
                    int toPage = input.ToPage;
                    Validation.CheckForPageCountReplacement(ref toPage, input.DocumentInfo.PageCount);
                    string fileName = input.UnlockedDocument.GetFilename(false);
                    // The outline item is used only when UseOutlineItems was set at Execute time
                    // and an item exists under this key. Otherwise the page range applies.
                    if (((JoinParameterOutput)Parameter.Output).UseOutlineItems && Parameter.OutlineItems.ContainsKey(currentDocumentKey))
                    {
                        result = pdfDocument.AddPDF(fileName, Parameter.OutlineItems[currentDocumentKey], null);
                    }
                    else
                    {
                        result = pdfDocument.AddPDF(fileName, input.FromPage, toPage, -1, null);
                    }
                }
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
