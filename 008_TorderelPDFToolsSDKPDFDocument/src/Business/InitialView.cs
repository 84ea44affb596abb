/*
 * Reads and writes the document's initial-view settings through the document's COM control,
 * exposing only the page mode as a navigation tab. Every write reads the whole settings structure,
 * changes one field and writes the structure back, so the other initial-view fields keep their
 * values. A successful write marks the document as manipulated. COM failures are traced and then
 * mapped to argument or security exceptions or rethrown.
 */
using Torderel.PDFToolsSDK.PDFViewer;
using Torderel.PDFToolsSDK.PDFDocument.Factories;
using System;
using System.Runtime.InteropServices;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    /// <summary>
    /// Set the initial view of the PDF-Document
    /// </summary>
    internal class InitialView : IPDFInitialView
    {
        private readonly TorderelPDFDocument pdfDocument;

        /// <summary>
        /// Get/Set the NavigationTab 
        /// </summary>
        public NavigationTab NavigationTab
        {
            // The enum cast goes by underlying number, so each NavigationTab member stands for the
            // page mode with the same number.
            get => (NavigationTab)GetInitialViewParameter().PageMode;
            set
            {
                var currentParameter = GetInitialViewParameter();
                currentParameter.PageMode = (NordaRio.PageMode)value;
                // The setter ignores the returned flag, so a nonzero code from the control raises
                // nothing here; only exceptions reach the caller.
                SetInitialViewParameter(currentParameter);
            }
        }

        internal InitialView(TorderelPDFDocument pdfDocument)
        {
            this.pdfDocument = pdfDocument;
        }

        private NordaRio.SPInitialView GetInitialViewParameter()
        {
            // The structure is returned as the control fills it; a failure while reading is
            // neither caught nor traced.
            pdfDocument.PDFControl.GetInitialViewInfo(out var informations);
            return informations;
        }

        private bool SetInitialViewParameter(NordaRio.SPInitialView initialView)
        {
            using (Tracer.TraceMethod("SetInitialViewParameter(SPInitialView initialView)"))
            {
                try
                {
                    // A return code of 0 counts as success. The |= keeps an earlier true when this
                    // write fails.
                    var result = pdfDocument.PDFControl.SetInitialViewInfo(initialView) == 0;
                    pdfDocument.WasManipulated |= result;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (Exception exception)
                {
                    Tracer.ErrorException(exception);
                    // The listed COM codes become an ArgumentException or a security exception
                    // wrapping the original. Every other exception, COM or not, is rethrown by the
                    // bare throw with its stack trace intact.
                    if (exception is COMException)
                    {
                        var comException = exception as COMException;
                        switch (comException.ErrorCode)
                        {
                            case -2147220975: //11=Wrong Password
                            case -2147220824: //11=old V8 Long File Name is not supported when the application tries to
                            case -2147220948: //11=old WM File Name is not supported when the application tries to open the file.
                            case unchecked((int)NordaRio.SCode.SP_E_BAD_FORMAT): //11=Not supported Format when the library tries to open the file.
                                throw new ArgumentException();
                            case unchecked((int)NordaRio.SCode.SP_E_OPERATION_DENIED): //11=Reject by PdflibSecurity
                                throw new PDFToolsSDK.PDFException.PDFSecurityException(comException, "Wrong password or wrong User/Owner open mode.");
                        }
                    }
                    throw;
                }
            }
        }
    }
}
