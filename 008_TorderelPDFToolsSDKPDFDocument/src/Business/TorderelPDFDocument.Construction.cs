/*
 * The rest of TorderelPDFDocument: its construction (the control store, the lazily built drawing and
 * outline operations, the control's progress events handed on to the document's events) and the PDF/A
 * save that both public SaveAsPDFA overloads run.
 */
using System;
using System.Runtime.InteropServices;
using NordaRio;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Drawing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Outline;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    internal partial class TorderelPDFDocument
    {
        public TorderelPDFDocument()
        {
            Store = new ControlStore(this);
            drawingOperations = new Lazy<DrawingOperations>(() => new DrawingOperations(this));
            outlineItemCollectionOperations = new Lazy<OutlineItemCollectionOperations>(() => new OutlineItemCollectionOperations(this));

            HandOnEvents(Store.DocumentControl, true);
        }

        /// <summary>
        /// Hands a control's progress events on to this document's events (the own control's from the start, an
        /// attached viewer's while attached), or stops handing them on.
        /// </summary>
        internal void HandOnEvents(IGalmeZoControl control, bool handOn)
        {
            var events = (_IGalmeZoControlEvents_Event)control;
            if (handOn)
            {
                events.ProcessingPage += FireOnProcessingPDFAPage;
                events.ProcessingPageResult += FireOnProcessingPDFAPageConvertResult;
                events.PrintingPage += FirePrintingPage;
            }
            else
            {
                events.ProcessingPage -= FireOnProcessingPDFAPage;
                events.ProcessingPageResult -= FireOnProcessingPDFAPageConvertResult;
                events.PrintingPage -= FirePrintingPage;
            }
        }

        /// <summary>
        /// Runs the control's PDF/A save; the control returns the conversion result (PDFAConvertResult flags).
        /// </summary>
        private PDFAConvertResult SaveAsPDFA(string newFilename, Func<int> pdfAction)
        {
            using (Tracer.TraceMethod("SaveAsPDFA(string newFilename, Func<int> pdfAction)", newFilename))
            {
                Helper.Validation.SaveAs(newFilename, nameof(newFilename));
                Helper.Validation.DocumentOpen(this);

                PDFAConvertResult result;
                try
                {
                    result = (PDFAConvertResult)pdfAction();
                }
                catch (COMException ex)
                {
                    Tracer.ErrorException(ex);
                    TempPathAndFile.FileDelete(newFilename);
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
