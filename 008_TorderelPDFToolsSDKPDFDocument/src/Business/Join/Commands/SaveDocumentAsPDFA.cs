/*
 * Saves the joined document to the target as PDF/A, with per-page progress and cancelling. The
 * document is written to a temporary file and reopened, then converted to the target while two
 * page events drive this class. One handler reports progress and acts on the Cancel flag; the
 * other records each page result and stops the run on content or fonts that cannot be converted.
 * On failure, the error strategy either deletes the target or copies the temporary plain file
 * there. The finally block always detaches the handlers and removes the temporary file.
 */
using System;
using System.IO;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [JoinCommand(
        executionCosts: 1,
        frequency: Frequency.EnumerationPerPage,
        currentState: JoinExecuteState.Finish,
        currentStateDetailed: JoinExecuteStateDetail.FinishSavingDocument
    )]
    internal class SaveDocumentAsPDFA : JoinCommand
    {
        /// <summary>
        /// Guards only cancel, so a flag set on one thread is seen by the thread running the
        /// conversion.
        /// </summary>
        private readonly object lockObject = new object();

        /// <summary>
        /// Assigned at the start of Execute. The handlers and DeregisterEvents rely on it, so they
        /// only work once Execute has run.
        /// </summary>
        private TorderelPDFDocument pdfDocument;

        private bool cancel;

        private PDFAConvertResult convertResult;

        public SaveDocumentAsPDFA(Parameter parameter) : base(parameter)
        {
            // No callback is set yet at this point, so this initial None is not reported.
            ConvertResult = PDFAConvertResult.None;
            PageConvertResult = PDFAConvertResult.None;
        }

        /// <summary>
        /// Invoked without a null check for every page the converter reports, so it must be set
        /// before Execute runs.
        /// </summary>
        public Action<ICommand, bool, int> OnProcessingPageCallback { get; set; }

        public Action<PDFAConvertResult> SetConvertResultCallback { get; set; }

        /// <summary>
        /// True only when the run was stopped, ConvertResult still reads WasCanceledByUser and at
        /// least one page result was recorded. For example, a user cancel before any page result
        /// leaves PageConvertResult at None, so this stays false.
        /// </summary>
        private bool WasCanceledAutomatically
        {
            get
            {
                return WasCanceled && ConvertResult == PDFAConvertResult.WasCanceledByUser &&
                       PageConvertResult != PDFAConvertResult.None;
            }
        }

        /// <summary>
        /// Also set internally when a page result cannot be converted. OnProcessingPDFAPage checks
        /// it on every page.
        /// </summary>
        public bool Cancel
        {
            get
            {
                lock (lockObject)
                {
                    return cancel;
                }
            }
            set
            {
                lock (lockObject)
                {
                    cancel = value;
                }
            }
        }

        private bool WasCanceled { get; set; }

        private PDFAConvertResult PageConvertResult { get; set; }

        /// <summary>
        /// Every assignment goes to SetConvertResultCallback, so an observer sees intermediate
        /// values such as WasCanceledByUser as well as the final one.
        /// </summary>
        private PDFAConvertResult ConvertResult
        {
            get
            {
                return convertResult;
            }
            set
            {
                convertResult = value;
                SetConvertResultCallback?.Invoke(value);
            }
        }

        public override bool Execute(TorderelPDFDocument doc, string currentDocumentKey)
        {
            using (Tracer.TraceMethod("SaveDocumentAsPDFA.Execute"))
            {
                pdfDocument = doc;
                var successful = false;
                Exception thrownException = null;

                // This temporary file holds the plain joined result. It is the source for the
                // conversion and for the CopyInputFile fallback.
                var filenameJoined = TempPathAndFile.GetTempFullFilename(".pdf", true, "", "JOIN_");
                var parameterOutput = (JoinParameterOutput)Parameter.Output;
                try
                {
                    // Writes the plain result to the temporary file and reopens the document from
                    // it, so that file stays available if the conversion fails.
                    pdfDocument.SaveAs(filenameJoined);
                    pdfDocument.Open(filenameJoined);
                    // Handlers are attached only after reopening and are removed in finally, so
                    // they only see pages of this conversion.
                    pdfDocument.OnProcessingPDFAPage += OnProcessingPDFAPage;
                    pdfDocument.OnProcessingPDFAPageConvertResult += OnProcessingPDFAPageConvertResult;

                    // The returned value overwrites whatever the page handlers assigned during the
                    // call.
                    ConvertResult = pdfDocument.SaveAsPDFA(parameterOutput.TargetFilename, parameterOutput.PDFAConvertOption,
                        parameterOutput.PDFAConvertLevel, parameterOutput.OutputIntend);

                    // if a delayed PDFA1b error occurred in a page counting towards the end...
                    if (WasCanceledAutomatically)
                        ConvertResult = pdfDocument.ConvertResult;

                    successful = TorderelPDFDocument.WasSaveAsPDFASuccessful(ConvertResult);

                    // The document is closed before the target file is deleted or replaced.
                    if (!successful)
                    {
                        pdfDocument.Close();

                        // Any other strategy leaves the target as the converter left it.
                        switch (parameterOutput.PDFAConvertErrorStrategy)
                        {
                            case PDFANotCompliantBehaviour.DeleteOutputFile:
                                Tracer.WriteLine("PDFANotCompliantBehaviour.DeleteOutputFile: {0}", parameterOutput.TargetFilename);
                                TempPathAndFile.FileDelete(parameterOutput.TargetFilename);
                                break;
                            case PDFANotCompliantBehaviour.CopyInputFile:
                                Tracer.WriteLine("PDFANotCompliantBehaviour.CopyInputFile: {0} to {1}", filenameJoined, parameterOutput.TargetFilename);
                                CopyNonPDFAToTarget(filenameJoined, parameterOutput.TargetFilename);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception is swallowed only under CopyInputFile, where the plain join is
                    // copied to the target. Under any other strategy it is kept and rethrown after
                    // finally, so handlers are detached and the temporary file is gone before the
                    // caller sees it.
                    if (parameterOutput.PDFAConvertErrorStrategy == PDFANotCompliantBehaviour.CopyInputFile)
                    {
                        pdfDocument.Close();
                        CopyNonPDFAToTarget(filenameJoined, parameterOutput.TargetFilename);
                    }
                    else
                    {
                        thrownException = ex;
                    }
                    pdfDocument.Close();
                }
                finally
                {
                    // Runs whatever happened above, including failures in SaveAs or Open before
                    // the handlers were attached.
                    DeregisterEvents();
                    TempPathAndFile.FileDeleteWithDirectory(filenameJoined);
                }

                if (thrownException != null)
                {
                    Tracer.WriteLine("Throwing exception: {0}", thrownException);
                    throw thrownException;
                }

                Tracer.SetMethodReturnValue(successful);
                return successful;
            }
        }

        private void DeregisterEvents()
        {
            pdfDocument.OnProcessingPDFAPage -= OnProcessingPDFAPage;
            pdfDocument.OnProcessingPDFAPageConvertResult -= OnProcessingPDFAPageConvertResult;
        }

        /// <summary>
        /// Records each page result. ContentCouldNotBeConverted or EmbeddedFontNotConform sets
        /// Cancel, detaches both handlers and marks WasCanceled. Because WasCanceled is then true,
        /// OnProcessingPDFAPage does not turn that Cancel into WasCanceledByUser, and later results
        /// are ignored.
        /// </summary>
        private void OnProcessingPDFAPageConvertResult(object sender, PDFAConvertResultEventArgs e)
        {
            if (WasCanceled)
                return;

            using (Tracer.TraceMethod("OnProcessingPDFAPageConvertResult(object sender, PDFAConvertResultEventArgs e)", e.PageNumber, e.Result))
            {
                PageConvertResult = e.Result;

                Tracer.WriteLine("PDFTools: Join-PDF/A ConvertResult: Processed pagenumber: {0}/{1} ConvertResult: {2}", e.PageNumber,
                    pdfDocument.PageCount, PageConvertResult);

                var convertResult = PageConvertResult;
                if (convertResult == PDFAConvertResult.ContentCouldNotBeConverted || convertResult == PDFAConvertResult.EmbeddedFontNotConform)
                {
                    if (!WasCanceled)
                    {
                        Cancel = true;
                        DeregisterEvents();
                        WasCanceled = true;
                    }
                }

                Tracer.WriteLine("PDFTools: Join-PDF/A ConvertResult: Cancel: {0}", Cancel);
            }
        }

        /// <summary>
        /// Reports progress for each page, then turns a pending Cancel into a stop. ConvertResult
        /// becomes WasCanceledByUser, the document is told to cancel, and WasCanceled keeps this
        /// from happening twice.
        /// </summary>
        private void OnProcessingPDFAPage(object sender, PDFAEventArgs e)
        {
            using (Tracer.TraceMethod("OnProcessingPDFAPage(object sender, PDFAEventArgs e)", e.PageNumber))
            {
                OnProcessingPageCallback(this, false, e.PageNumber);
                Tracer.WriteLine("PDFTools: Join-PDF/A: Processed pagenumber: " + e.PageNumber + "/" + pdfDocument.PageCount);

                if(Cancel && !WasCanceled)
                {
                    Tracer.WriteLine("PDFTools: Join-PDF/A: Cancel SaveAsPDFA");
                    ConvertResult = PDFAConvertResult.WasCanceledByUser;
                    pdfDocument.CancelProcessing();
                    WasCanceled = true;
                }
                Console.WriteLine(ConvertResult);
            }
        }

        /// <summary>
        /// The existing target is deleted first, because File.Copy without the overwrite flag
        /// throws when the destination exists.
        /// </summary>
        private void CopyNonPDFAToTarget(string filenameJoined, string targetFilename)
        {
            using (Tracer.TraceMethod("CopyNonPDFAToTarget(string filenameJoined, string targetFilename)", filenameJoined, targetFilename))
            {
                TempPathAndFile.FileDelete(targetFilename);
                File.Copy(filenameJoined, targetFilename);
            }
        }
    }
}
