/*
 * Wraps a COM PDF viewer control behind a document API. Each operation checks its arguments and
 * whether a document is open, calls the control, treats a return code of 0 as success and turns
 * COM exceptions into library exceptions. Open stores an OpenParameter whose OpenMethod lambda can
 * be run again later, and PostOpenOperations then resets the cached document info and
 * WasManipulated. Editing calls set WasManipulated and patch the cached info instead of rereading
 * the file; Save, SaveAs, Open and Close clear the flag. Printing runs in a fixed order,
 * StartPrintJob, then AddDocumentToPrintJob or AddBlankPageToPrintJob, then EndPrintJob, sharing
 * HasPrintJob and startPrintJobData across those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Drawing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Image;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Metadata;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Outline;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Sign;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Text;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFDocument.Business.printing.DevMode;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFViewer.business;
using NordaRio;
using Image = System.Drawing.Image;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    internal partial class TorderelPDFDocument : ITorderelPDFDocument, IFactoryInterface, IPDFPrintAutoProperties, IDisposable
    {
        /// <summary>
        /// Holds the active viewer control, the attach state and the temporary switch filename.
        /// Nearly every member reaches the control through Store.ActiveControl, so the document is
        /// unusable until Store is set.
        /// </summary>
        internal ControlStore Store;
        /// <summary>
        /// Created once and reused by the Draw property. The other operation wrappers are built
        /// anew on each property access.
        /// </summary>
        private readonly Lazy<DrawingOperations> drawingOperations;
        /// <summary>
        /// Cached document info. It is null until DocumentInfoInternal first needs it, and
        /// PostOpenOperations sets it back to null. Edits patch its PageCount, IsPDFA, IsEncrypted
        /// and Permissions in place rather than rebuilding it from the file.
        /// </summary>
        internal PDFDocumentInfoDummy documentInfoInternal;
        /// <summary>
        /// Cached behind the OutlineItemCollection property, so every caller gets the same
        /// operations object for the lifetime of this instance.
        /// </summary>
        private readonly Lazy<OutlineItemCollectionOperations> outlineItemCollectionOperations;

        /// <summary>
        /// Set by StartPrintJob and released by CleanUpStartPrintJobData. Item1 is the SPPrint used
        /// to start the job; AddDocumentToPrintJob reuses it for the printer name and the
        /// auto-paper settings. Item2 is the DevMode this class created and must dispose.
        /// </summary>
        private Tuple<SPPrint, DevMode> startPrintJobData;

        /// <summary>
        /// Describes how the current document was opened. Its OpenMethod reads Password and Mode at
        /// call time, so SetPDFSecuritySettings can change them and a later OpenIntern reopens with
        /// the new credentials.
        /// </summary>
        internal IPDFOpenParameter OpenParameter { get; set; }

        /// <summary>
        ///     Gibt das Control der DLL zurück.
        /// </summary>
        internal IGalmeZoControl PDFControl => Store.ActiveControl;

        /// <summary>
        /// Set by Dispose(bool) so the temporary-file cleanup runs only once, even when both
        /// Dispose and the finalizer run.
        /// </summary>
        protected bool IsDisposed { get; set; }

        /// <summary>
        ///     Der Dateiname des zuletzt im Kontext geöffneten Dokuments.
        /// </summary>
        public string Filename { get; internal set; }

        /// <summary>
        ///     Der Dateiname des zuletzt im Kontext geöffneten Dokuments.
        /// </summary>
        public string OpenFilename
        {
            // Returns an empty string instead of asking the control when IsDocumentOpen is false.
            // Without an open document the control's PdfFileName would be meaningless or could
            // throw.
            get
            {
                if (!IsDocumentOpen)
                    return string.Empty;
                // Reports the control's current file, which can differ from Filename after a
                // reopen with wasSwitched set, because PostOpenOperations leaves Filename
                // unchanged in that case.
                return PDFControl.PdfFileName;
            }
        }

        /// <summary>
        ///     Gibt die Seitenzahl des Dokuments zurück. Ist kein Dokument im Kontext geöffnet, wird -1 zurückgegeben.
        /// </summary>
        public int PageCount => PDFControl.NumberOfPages;

        /// <summary>
        ///     Gibt ein Dokumentinformationsobjekt des im Kontext geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFDocumentInfo DocumentInfo => DocumentInfoInternal;

        /// <summary>
        ///     Gibt true zurück, wenn im Kontext ein Dokument geöffnet ist, ansonsten false.
        /// </summary>
        public bool IsDocumentOpen
        {
            // A document counts as open only when the control reports at least one page.
            get
            {
                // Any exception from the control, for example when no control is active yet, is
                // swallowed here and reported as not open. This lets the validation helpers call
                // this getter without their own try block.
                try
                {
                    return PDFControl.NumberOfPages > 0;
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Gibt eine Aussage über Veränderung des erstellten Dokuments.
        /// </summary>
        public bool WasManipulated { get; internal set; }

        /// <summary>
        /// Gibt die aktuelle Seite an; Ist kein Dokument geöffnet -1
        /// </summary>
        public int CurrentPage
        {
            // Reads the viewed page from the control and returns 0 when the control throws.
            get
            {
                var page = 0;
                try
                {
                    page = PDFControl.CurrentPage;
                }
                catch (Exception)
                {
                }
                return page;
            }

            // Failures are swallowed here, so setting a page the control rejects leaves the
            // current page unchanged and raises no error.
            set
            {
                try
                {
                    PDFControl.CurrentPage = value;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Mirrors Store.IsAttached. SetPrintJobNameAfterOpen reads it before touching the viewer's
        /// print-job-name option.
        /// </summary>
        public bool IsAttached => Store.IsAttached;

        private PDFDocumentInfoDummy DocumentInfoInternal
        {
            // Builds the cache lazily, and only when a document is open and OpenParameter is
            // known. A new instance with nothing opened therefore returns null, while the cached
            // value stays in place until PostOpenOperations clears it.
            get
            {
                if (!IsDocumentOpen)
                    return null;
                if (documentInfoInternal == null && OpenParameter != null)
                    documentInfoInternal = GetDocumentInfo(OpenParameter);
                return documentInfoInternal;
            }
        }

        /// <summary>
        ///     Gibt Page-Objekt des im Context geöffneten Dokuments.
        ///     Bitte beachten Sie, dass sich diese Werte auf die aktuell betrachtete Seite beziehen.
        /// </summary>
        public IPage CurrentPageInfo
        {
            // Builds a new Page on each call. If the control throws, the Page is returned with
            // whatever defaults its constructor sets rather than failing.
            get
            {
                var page = new Page();
                try
                {
                    page.Height = PDFControl.PdfHeight;
                    page.Width = PDFControl.PdfWidth;
                }
                catch (Exception)
                {
                }

                return page;
            }
        }

        /// <summary>
        ///     Gibt Signatur-Objekt des im Context geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFSignatureCollection Signatures
        {
            // Each access first validates that a document is open and then wraps this instance in
            // a new SignatureCollection. Callers therefore get no shared state between two reads
            // of the property.
            get
            {
                Helper.Validation.DocumentOpen(this);
                return new SignatureCollection(this);
            }
        }

        /// <summary>
        ///     Gibt Liste an eingebetteten Dateien des im Context geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFEmbeddedFileCollection EmbeddedFiles
        {
            get
            {
                Helper.Validation.DocumentOpen(this);
                return new EmbeddedFileCollection(this);
            }
        }

        /// <summary>
        ///     Gibt Outlineitem-Objekt des im Context geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFOutlineItemCollectionOperations OutlineItemCollection
        {
            get
            {
                Helper.Validation.DocumentOpen(this);
                // Returns the same Lazy-held instance after the open-document check, unlike
                // Signatures, EmbeddedFiles, InitialView, Images and Text, which build a new
                // wrapper each time.
                return outlineItemCollectionOperations.Value;
            }
        }

        ///<summary>
        ///     Gibt die Initialarstellung-Objekt des im Context geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFInitialView InitialView
        {
            get
            {
                Helper.Validation.DocumentOpen(this);
                return new InitialView(this);
            }
        }

        /// <summary>
        ///     Gibt die Bild-Operationen-Objekt des im Context geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFImageOperations Images
        {
            get
            {
                Helper.Validation.DocumentOpen(this);
                return new ImageOperations(this);
            }
        }

        /// <summary>
        ///     Gibt die Text-Operationen-Objekt des im Context geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFTextOperations Text
        {
            get
            {
                Helper.Validation.DocumentOpen(this);
                return new TextOperations(this);
            }
        }

        /// <summary>
        ///     Gibt die Zeichen-Operationen-Objekt des im Context geöffneten Dokuments zurück. Ist kein Dokument im
        ///     Kontext geöffnet, wird null zurückgegeben.
        /// </summary>
        public IPDFDrawingOperations Draw
        {
            get
            {
                Helper.Validation.DocumentOpen(this);
                return drawingOperations.Value;
            }
        }

        /// <summary>
        /// True from a successful StartPrintJob until a successful EndPrintJob. StartPrintJob
        /// refuses to start a second job while it is set, and both AddXxxToPrintJob methods throw
        /// when it is clear.
        /// </summary>
        public bool HasPrintJob { get; private set; }

        /// <summary>
        ///     Gibt ein OCX zurück.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public object GetOcx()
        {
            // Hands out the raw active control object so a host can place it in a form; it is the
            // same object that PDFControl uses.
            return Store.ActiveControl;
        }

        public bool PrintAutoMatchPaper
        {
            // All four PrintAuto properties and PrintOffset pass straight through to the control,
            // and each setter is traced. AddDocumentToPrintJob reads the three PrintAuto flags to
            // decide whether to reuse the start-job settings.
            get { return PDFControl.PrintAutoMatchPaper; }
            set
            {
                using (Tracer.TraceMethod(nameof(PrintAutoMatchPaper), value))
                {
                    PDFControl.PrintAutoMatchPaper = value;
                }
            }
        }

        public bool PrintAutoPaperSize
        {
            get { return PDFControl.PrintAutoPaperSize; }
            set
            {
                using (Tracer.TraceMethod(nameof(PrintAutoPaperSize), value))
                {
                    PDFControl.PrintAutoPaperSize = value;
                }
            }
        }

        public bool PrintAutoPaperDirection
        {
            get { return PDFControl.PrintAutoPaperDirection; }
            set
            {
                using (Tracer.TraceMethod(nameof(PrintAutoPaperDirection), value))
                {
                    PDFControl.PrintAutoPaperDirection = value;
                }
            }
        }

        public short PrintOffset
        {
            // The control's PrintOffset enum is turned into int and then into short. Any enum
            // value outside the short range would wrap.
            get { return (short)(int)PDFControl.PrintOffset; }
            set
            {
                using (Tracer.TraceMethod(nameof(PrintOffset), value))
                {
                    // Maps the short back to the control's enum by numeric value, so callers must
                    // pass values that enum defines.
                    PDFControl.PrintOffset = (NordaRio.PrintOffset)value;
                }
            }
        }

        /// <summary>
        /// Set only by FireOnProcessingPDFAPageConvertResult when a page fails conversion. The
        /// value stays from the last failing run until the next failing result overwrites it.
        /// </summary>
        internal PDFAConvertResult ConvertResult { get; set; }

        public event ProcessingPDFAPageDelegate OnProcessingPDFAPage;

        public event ProcessingPDFAPageConvertResultDelegate OnProcessingPDFAPageConvertResult;

        public event PrintingPageDelegate PrintingPage;

        /// <summary>
        /// Called back during PDF/A conversion. The event args carry the page number and the page
        /// count read at the moment of the callback; the type argument is not forwarded.
        /// </summary>
        internal void FireOnProcessingPDFAPage(int pageNumber, int type)
        {
            var d = OnProcessingPDFAPage;
            if (d != null)
            {
                var ev = new PDFAEventArgs(pageNumber, PageCount);
                d(this, ev);
            }
        }

        /// <summary>
        /// The incoming result code is cast to PDFAConvertResult by numeric value.
        /// </summary>
        internal void FireOnProcessingPDFAPageConvertResult(int pageNumber, int type, int result)
        {
            using (Tracer.TraceMethod("FireOnProcessingPDFAPageConvertResult(int pageNumber, int type, int result)",
                pageNumber, type, result))
            {
                var res = (PDFAConvertResult)result;
                // On either of these two results the failure is recorded in ConvertResult and the
                // control's cancel flag is set at once. Subscribers are still notified afterwards
                // with the same result.
                if (res == PDFAConvertResult.ContentCouldNotBeConverted ||
                    res == PDFAConvertResult.EmbeddedFontNotConform)
                {
                    ConvertResult = res;
                    CancelProcessing();
                }

                var d = OnProcessingPDFAPageConvertResult;
                if (d != null)
                {
                    var ev = new PDFAConvertResultEventArgs(pageNumber, PageCount, res);
                    d(this, ev);
                }
            }
        }

        internal void FirePrintingPage(int pageNumber, int pageCount)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var d = PrintingPage;
            d?.Invoke(this, pageNumber, pageCount);
        }

        /// <summary>
        ///     Öffnet das angegebene Dokument in dem Kontext dieser Instanz.
        ///     Bitte beachten Sie, dass ein existierendes Dokument bei Aufruf von Open geschlossen wird.
        /// </summary>
        /// <param name="filename">Der Pfad und Name der Datei inklusive Dateiendung</param>
        /// <returns>Gibt true zurück, wenn die Datei geöffnet werden konnte, ansonsten false.</returns>
        public bool Open(string filename)
        {
            // Passes an empty SecureString and OpenMode.Auto, so the shared validation and open
            // logic of the full overload is used.
            using (Tracer.TraceMethod("Open(string filename)", filename))
            {
                return Open(filename, new SecureString(), OpenMode.Auto);
            }
        }

        /// <summary>
        ///     Öffnet das angegebene Dokument in dem Kontext dieser Instanz.
        ///     Bitte beachten Sie, dass ein existierendes Dokument bei Aufruf von Open geschlossen wird.
        ///     Hier haben Sie die Möglichkeit Passwort und OpenMode mit handzugeben, wird kein Passwort benötigt,
        ///     reicht es aus einen leeren String mit zugeben.
        /// </summary>
        /// <param name="filename">Der Pfad und Name der Datei inklusive Dateiendung</param>
        /// <param name="password">Das Dokument oder Ownerpasswort, abhängig von openMode.</param>
        /// <param name="openMode"> Gibt an wie das Dokument geöffnet werden soll. Auto gibt dabei an, was das Dokument zulässt.</param>
        /// <returns>Gibt true zurück, wenn die Datei geöffnet werden konnte, ansonsten false.</returns>
        /// <exception cref="ArgumentException">
        ///     Tritt auf,  wenn der Dateiname oder der
        ///     angegeben  openMode ungültig  ist.
        /// </exception>
        public bool Open(string filename, SecureString password, OpenMode openMode = OpenMode.Auto)
        {
            using (Tracer.TraceMethod("Open(string filename, SecureString password, OpenMode openMode = OpenMode.Auto)",
                filename, openMode))
            {
                // The checks run in this order before OpenParameter is replaced. If any of them
                // throws, the previous OpenParameter and its credentials stay in place.
                Helper.Validation.StringNullOrEmpty(filename, nameof(filename));
                Helper.Validation.FileNotExists(filename);
                Helper.Validation.EnumNotDefined(openMode, nameof(openMode));

                // The OpenMethod lambda reads OpenParameter again when it runs rather than
                // capturing these values. The password therefore becomes a plain string only at
                // the moment of the control call, and it uses whatever Password and Mode the
                // parameter holds at that time.
                OpenParameter = new OpenParameterFile
                {
                    Password = password,
                    Mode = openMode,
                    Document = filename,
                    OpenMethod = () => PDFControl.Open((string)OpenParameter.Document,
                        OpenParameter.Password.ConvertToUnsecureString(), (NordaRio.OpenMode)OpenParameter.Mode)
                };
                // OpenIntern runs the lambda and, on success, resets cached info and state.
                var result = OpenIntern();
                // DocumentWasCreated becomes false after a successful open and true after a failed
                // one.
                Store.DocumentWasCreated = !result;
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public bool Open(System.IO.Stream stream)
        {
            throw new NotImplementedException();
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public bool Open(System.IO.Stream stream, SecureString password, OpenMode openMode = OpenMode.Auto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Runs the stored OpenMethod and counts a return code of 0 as success. wasSwitched is true
        /// when an already known document is reopened, so the user-facing Filename and print job
        /// name are kept.
        /// </summary>
        internal bool OpenIntern(bool wasSwitched = false)
        {
            bool result;
            try
            {
                result = OpenParameter.OpenMethod() == 0;
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                result = false;
                // The COM exception is replaced with a library exception from the handler and the
                // method does not return. PostOpenOperations therefore never runs after a COM
                // failure.
                throw COMExceptionHandler.GetWrappingException(ex);
            }
            if (result)
            {
                PostOpenOperations(wasSwitched);
            }
            return result;
        }

        private void PostOpenOperations(bool wasSwitched = false)
        {
            // Drops the cached document info so the next DocumentInfo read rebuilds it from the
            // new file. Also clears WasManipulated, because a freshly opened document has no
            // unsaved edits.
            documentInfoInternal = null;
            WasManipulated = false;
            // Filename is updated only for file-based opens that are not switches, so reopening a
            // temporary copy does not overwrite the name the user opened.
            if(OpenParameter is OpenParameterFile && !wasSwitched)
            {
                Filename = (((OpenParameterFile)OpenParameter).Document);
                SetPrintJobNameAfterOpen(Filename);
            }
        }

        private void SetPrintJobNameAfterOpen(string filename)
        {
            using (Tracer.TraceMethod("SetPrintJobNameAfterOpen(string filename)", filename))
            {
                // The job-name option lives on the viewer, so a detached document leaves the print
                // job name untouched.
                if (!IsAttached)
                    return;

                var optValue = Store.Viewer.PdfControl.PrintJobNameValue;
                if (optValue != PDFViewer.PrintJobNameValue.FilenameWithoutExtension)
                    return;

                // Only the file name part is used; for example "C:\docs\report.pdf" becomes
                // "report.pdf".
                PDFControl.PrintJobName = System.IO.Path.GetFileName(filename);
            }
        }

        /// <summary>
        ///     Öffnet das angegebene Dokument in dem Kontext dieser Instanz.
        ///     Bitte beachten Sie, dass ein existierendes Dokument bei Aufruf von Open geschlossen wird.
        ///     Hier haben Sie die Möglichkeit Passwort und OpenMode mit handzugeben, wird kein Passwort benötigt,
        ///     reicht es aus einen leeren String mit zugeben.
        /// </summary>
        /// <param name="filename">Der Pfad und Name der Datei inklusive Dateiendung</param>
        /// <param name="password">Das Dokument oder Ownerpasswort, abhängig von openMode. </param>
        /// <param name="openMode"> Gibt an wie das Dokument geöffnet werden soll. Auto gibt dabei an, was das Dokument zulässt.</param>
        /// <returns>Gibt true zurück, wenn die Datei geöffnet werden konnte, ansonsten false.</returns>
        /// <exception cref="ArgumentException">
        ///     Tritt auf,  wenn der Dateiname oder der
        ///     angegeben  openMode ungültig  ist.
        /// </exception>
        [Obsolete("Bitte Open(string, SecureString, OpenMode) stattdessen benutzen.")]
        public bool Open(string filename, string password, OpenMode openMode = OpenMode.Auto)
        {
            using (Tracer.TraceMethod("Open(string filename, string password, OpenMode openMode = OpenMode.Auto)"))
            {
                // Converts the plain password into a SecureString and defers to the SecureString
                // overload, so both paths share one implementation.
                return Open(filename, password.ConvertToSecureString(), openMode);
            }
        }

        public bool Open(System.IO.Stream stream, string password, OpenMode openMode = OpenMode.Auto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///     Schließt das aktuelle Document.
        /// </summary>
        /// <returns>Gibt true zurück, wenn das Dokument geschlossen werden konnte, ansonsten false.</returns>
        public bool Close()
        {
            using (Tracer.TraceMethod("Close()"))
            {
                // Closing when nothing is open is a no-op that reports success.
                if (IsDocumentOpen)
                {
                    try
                    {
                        // The name is read before Close, because after closing the control no
                        // longer reports it and the temp-file check below needs it.
                        var oldFilename = PDFControl.PdfFileName;
                        var result = PDFControl.Close() == 0;
                        if (result)
                        {
                            Filename = string.Empty;
                            WasManipulated = false;
                            // When the closed file is the temporary switch copy recorded in Store,
                            // it is deleted together with its directory. The stored name is
                            // cleared only if that deletion reports success, so a failed delete
                            // can be retried on Dispose.
                            if (TempPathAndFile.FileExists(oldFilename) &&
                                oldFilename.Equals(Store.TmpSwitchFilename, StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (TempPathAndFile.FileDeleteWithDirectory(Store.TmpSwitchFilename))
                                    Store.TmpSwitchFilename = string.Empty;
                            }
                        }

                        return result;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                return true;
            }
        }

        /// <summary>
        ///     Kopiert das Dokument unter einem anderen Namen und schließt das aktuell betrachtete Dokument,
        ///     anschließend wird das neue Dokument geöffnet.
        /// </summary>
        /// <param name="newFilename">Der neue Name des Dokuments inkl. Verzeichnis.</param>
        /// <returns>Gibt true zurück, wenn das Dokument erfolgreich kopiert wurde, ansonsten false.</returns>
        public bool SaveAs(string newFilename)
        {
            using (Tracer.TraceMethod("SaveAs(string newFilename)", newFilename))
            {
                // Uses SaveOption.Incremental by default; the explicit-option overload holds the
                // logic.
                return SaveAs(newFilename, SaveOption.Incremental);
            }
        }

        public bool SaveAs(string newFilename, SaveOption option)
        {
            using (Tracer.TraceMethod("SaveAs(string newFilename, SaveOption option)", newFilename, option))
            {
                Helper.Validation.SaveAs(newFilename, nameof(newFilename));
                Helper.Validation.DocumentOpen(this);

                int num;
                try
                {
                    // The public SaveOption is cast to the control's enum by numeric value, so
                    // both enums must keep matching values.
                    num = PDFControl.SaveAs(newFilename, (NordaRio.SaveOption)option);
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(ex);
                    // A failed SaveAs deletes whatever was written at newFilename before
                    // rethrowing, so no half-written output file is left behind.
                    TempPathAndFile.FileDelete(newFilename);
                    throw;
                }

                var result = num == 0;
                // Only a successful save clears WasManipulated. After a failure the document still
                // counts as changed.
                if (num == 0)
                    WasManipulated = false;
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }

        public void CancelProcessing()
        {
            using (Tracer.TraceMethod("CancelProcessing()"))
            {
                // Sets the control's cancel flag and traces the control's return value.
                // FireOnProcessingPDFAPageConvertResult also calls this to stop a PDF/A conversion
                // that cannot succeed.
                Tracer.SetMethodReturnValue(PDFControl.SetCancelFlag(true));
            }
        }
        /// <summary>
        ///     Kopiert das Dokument unter einem anderen Namen und speichert als PDFA, nur PDFA1b wird unterstützt.
        ///     Es wird unter dem Namen PDFAX kopiert.
        ///     Kann das Dokuement nicht nach PDFA konvertiert werden wird mit einem
        ///     PDFAConvertException abgebrochen.
        /// </summary>
        /// <param name="newFilename">Der neue Name des Dokuments inkl. Verzeichnis.</param>
        /// <param name="option">Konvertierungsoptionen, die angegeben werden und die das Speichern beeinflussen.</param>
        /// <param name="convertToLevel">Auf welches PDFA-Level das Dokument konvertiert werden soll. </param>
        /// <param name="outputIntent">Der Farbraum der für das Signieren von PDFIC auf InfoControl eingebettet wird.</param>
        public PDFAConvertResult SaveAsPDFA(string newFilename, PDFAConvertOption option,
            PDFAConvertLevel convertToLevel, OutputIntent outputIntent = OutputIntent.sRGB)
        {
            using (Tracer.TraceMethod(
                "SaveAsPDFA(string newFilename, PDFAConvertOption option, PDFAConvertLevel convertToLevel, " +
                "OutputIntent outputIntent = OutputIntent.sRGB)",
                newFilename, option, convertToLevel, outputIntent))

            {
                // The three enum values are traced as integers, which keeps the log readable even
                // when a value has no name in the control's enum.
                Tracer.WriteLine("colorSpace ={0}", (int)outputIntent);
                Tracer.WriteLine("option ={0}", (int)option);
                Tracer.WriteLine("pdfaLevel ={0}", (int)convertToLevel);

                Tracer.WriteLine("Benutze SaveAsPdfAEx Methode");

                // The control call is wrapped in a Func so it runs inside the shared
                // SaveAsPDFA(string, Func<int>) overload. The casts to ICCColor, PdfAConvertOption
                // and PdfAConvertLevel are by numeric value.
                Func<int> pdfAction = () =>
                    PDFControl.SaveAsPdfAEx(newFilename, (ICCColor)outputIntent, (PdfAConvertOption)option,
                        (PdfAConvertLevel)convertToLevel);

                return SaveAsPDFA(newFilename, pdfAction);
            }
        }


        /// <summary>
        ///     Kopiert das Dokument unter einem anderen Namen und speichert als PDFA, nur PDFA1b wird unterstützt.
        ///     Es wird unter dem angegebenen Namen kopiert.
        ///     Kann das Dokument nicht nach PDFA konvertiert werden wird mit einem
        ///     PDFAConvertException abgebrochen.
        /// </summary>
        /// <param name="newFilename">Der neue Name des Dokuments inkl. Verzeichnis.</param>
        /// <param name="option">Konvertierungsoptionen, die angegeben werden und die das Speichern beeinflussen.</param>
        /// <param name="outputIntent">Der Farbraum der für das Signieren von PDFIC auf InfoControl eingebettet wird.</param>
        public PDFAConvertResult SaveAsPDFA(string newFilename, PDFAConvertOption option,
            OutputIntent outputIntent = OutputIntent.sRGB)
        {
            using (Tracer.TraceMethod(
                "SaveAsPDFA(string newFilename, PDFAConvertOption option, OutputIntent outputIntent = OutputIntent.sRGB)",
                newFilename, option, outputIntent))
            {
                Tracer.WriteLine("option ={0}", (int)option);
                Tracer.WriteLine("colorSpace ={0}", (int)outputIntent);

                Tracer.WriteLine("Benutze SaveAsPdfA Methode");

                // Same pattern as the level-aware overload, but calls SaveAsPdfA, which takes no
                // conversion level.
                Func<int> pdfAction =
                    () => PDFControl.SaveAsPdfA(newFilename, (ICCColor)outputIntent, (PdfAConvertOption)option);

                return SaveAsPDFA(newFilename, pdfAction);
            }
        }

        internal static bool WasSaveAsPDFASuccessful(PDFAConvertResult pdfaResult)
        {
            using (Tracer.TraceMethod("WasSaveAsPDFASuccessful(PDFAConvertResult pdfaResult)", pdfaResult))
            {
                // The result is checked flag by flag with HasFlag, so a combined result value is
                // matched if any of the listed bits is set.
                var wasUnsuccessful = pdfaResult.HasFlag(PDFAConvertResult.ContentCouldNotBeConverted) ||
                                      pdfaResult.HasFlag(PDFAConvertResult.EmbeddedFontNotConform) ||
                                      pdfaResult.HasFlag(PDFAConvertResult.None) ||
                                      pdfaResult.HasFlag(PDFAConvertResult.WasCanceledByUser);
                Tracer.WriteLine("wasUnsuccessful: ", wasUnsuccessful);
                Tracer.SetMethodReturnValue(!wasUnsuccessful);
                return !wasUnsuccessful;
            }
        }

        /// <summary>
        ///     Speichert das aktuell geöffnete Document direkt über das aktuelle,
        ///     dafür wird das Document geschlossen, anschließend über sich selbst gespeichert und erneut geöffnet.
        /// </summary>
        /// <returns>Gibt true zurück, wenn der Speichervorgang erfolgreich war, ansonsten false.</returns>
        public bool Save()
        {
            using (Tracer.TraceMethod("Save()"))
            {
                // Uses SaveOption.Incremental by default; the explicit-option overload holds the
                // logic.
                return Save(SaveOption.Incremental);
            }
        }

        public bool Save(SaveOption option)
        {
            using (Tracer.TraceMethod("Save(SaveOption option)", option))
            {
                Helper.Validation.DocumentOpen(this);
                // Besides the open-document check, a file name from a file-based Open is required.
                // A document that is open but has an empty Filename is rejected with
                // PDFNotOpenedException.
                if (string.IsNullOrEmpty(Filename))
                    throw new PDFNotOpenedException("No document opened.");

                // Starts as a nonzero failure code, so when SaveOverWrite throws the exception is
                // only traced and the method still returns false instead of throwing.
                var hr = -2147467259;
                try
                {
                    var soption = (NordaRio.SaveOption)option;
                    hr = PDFControl.SaveOverWrite(soption);
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(ex);
                }

                var result = hr == 0;
                if (hr == 0)
                    WasManipulated = false;
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }

        /// <summary>
        ///     Bietet die Möglichkeit einzelne Seiten aus der Unterstruktur in
        ///     ein neues PDF zu speichern. Es müssen keine zusammenhängenden Seiten sein.
        /// </summary>
        /// <param name="filename">Name (voll qualifiziert) des Dokuments in das gespeichert werden soll.</param>
        /// <param name="pageNumbers">Die Seitenzahlen welche gespeichert werden, mindestens eine Seite.</param>
        public bool SavePages(string filename, int[] pageNumbers)
        {
            using (Tracer.TraceMethod("SavePages(string filename, int[] pageNumbers)", filename, pageNumbers))
            {
                // Duplicates are removed before validation, so {2, 2, 5} becomes {2, 5} and counts
                // as two pages.
                pageNumbers = pageNumbers.Distinct().ToArray();
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.StringNullOrEmpty(filename, nameof(filename));
                Helper.Validation.FileNameLength(filename);
                Helper.Validation.SavePagesParameter(PageCount, pageNumbers);
                Helper.Validation.DirectoryNotExists(filename);
                try
                {
                    var sites = pageNumbers.Length;
                    // The control can only save a consecutive range, so each listed page is swapped
                    // to position i in turn. order tracks which page stands where, so a page that an
                    // earlier swap moved is found at its new position.
                    var order = Enumerable.Range(1, PageCount).ToList();
                    var swaps = new List<Tuple<int, int>>();
                    for (var i = 1; i <= sites; i++)
                    {
                        var at = order.IndexOf(pageNumbers[i - 1]) + 1;
                        if (at == i)
                            continue;
                        PDFControl.SwapPage(at, i);
                        order[at - 1] = order[i - 1];
                        order[i - 1] = pageNumbers[i - 1];
                        swaps.Add(Tuple.Create(at, i));
                    }

                    // Saves positions 1 through sites into the new file while the document is
                    // still reordered.
                    var result = PDFControl.SavePage(filename, 1, sites);
                    // The swaps are undone in reverse order, so the open document ends up in its
                    // original page order.
                    for (var k = swaps.Count - 1; k >= 0; k--)
                        PDFControl.SwapPage(swaps[k].Item2, swaps[k].Item1);

                    // The control's return code from SavePage decides the result; the restoring
                    // swaps do not change it.
                    return result == 0;
                }
                catch (Exception ex)
                {
                    var ex1 = ex as System.Runtime.InteropServices.COMException;
                    // Only this COM error code is turned into a PDFSecurityException. Every other
                    // exception is swallowed here and the method returns false.
                    if (ex1 != null && ex1.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
                        throw new PDFSecurityException(ex,
                            "Wrong password or wrong User/Owner open mode.");
                }


                return false;
            }
        }

        /// <summary>
        ///     Bietet die Möglichkeit einzelne Seiten aus der Unterstruktur in
        ///     ein neues PDF zu speichern. Es müssen zusammenhängenden Seiten sein.
        /// </summary>
        /// <param name="filename">Name (voll qualifiziert) des Dokuments in das gespeichert werden soll.</param>
        /// <param name="fromPage">Die Seitenzahl der ersten Seite, die in das neue Dokument übernommen werden soll.</param>
        /// <param name="toPage">Die Seitenzahl der letzen Seite, die in das neue Dokument übernommen werden soll.</param>
        public bool SavePages(string filename, int fromPage, int toPage)
        {
            using (Tracer.TraceMethod("SavePages(string filename, int fromPage, int toPage)", filename, fromPage, toPage))
            {
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.StringNullOrEmpty(filename, nameof(filename));
                Helper.Validation.FileNameLength(filename);
                // toPage is passed by ref, so the range validator may adjust it before it reaches
                // SavePage.
                Helper.Validation.PageRange(fromPage, ref toPage, PageCount);
                try
                {
                    return PDFControl.SavePage(filename, fromPage, toPage) == 0;
                }
                catch (Exception ex)
                {
                    var ex1 = ex as System.Runtime.InteropServices.COMException;
                    if (ex1 != null && ex1.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
                        throw new PDFSecurityException(ex,
                            "Wrong password or wrong User/Owner open mode.");
                }
                return false;
            }
        }

        /// <summary>
        ///     Gibt die angegeben Seite des Dokuments als Bild zurück.
        /// </summary>
        /// <param name="filename">Der Dateiname und der Pfad für das Bild.</param>
        /// <param name="pageNumber">Die Seite die als Bild gespeichert werden soll.</param>
        /// <param name="zoomLevel">Die Abstufung in der das Dokument als Bild gespeichert werden soll.</param>
        /// <returns>Gibt true zurück, wenn die Seite als Bild gespeichert werden konnte, ansonsten false.</returns>
        public bool SavePageAsImage(string filename, int pageNumber, float zoomLevel = 1.0f)
        {
            using (Tracer.TraceMethod("SavePageAsImage(string filename, int pageNumber, float zoomLevel = 1.0f)",
                filename, pageNumber, zoomLevel))
            {
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.StringNullOrEmpty(filename, nameof(filename));
                Helper.Validation.FileNameLength(filename);
                Helper.Validation.FilenameExtensionImageSupported(filename, nameof(filename), false);
                Helper.Validation.DirectoryNotExists(filename);
                var page = pageNumber;
                // The page-count replacement and range check work on the copy page.
                Helper.Validation.CheckForPageCountReplacement(ref page, PageCount);
                Helper.Validation.PageRangeTo(PageCount, page, nameof(pageNumber));
                Helper.Validation.ZoomLevel(zoomLevel, nameof(zoomLevel));

                try
                {
                    // A zero return from Pdf2Image means the image file was written. COM
                    // exceptions become library exceptions instead of a false result.
                    return PDFControl.Pdf2Image(filename, page, zoomLevel) == 0;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Gibt die angegeben Seiten des Dokuments als mehrseitiges TIFF zurück.
        /// </summary>
        /// <param name="filename">Der Dateiname einschließlich der Pfadangaben für die Tiff-Datei.</param>
        /// <param name="fromPage">Die erste Seite die als TIFF gespeichert werden soll.</param>
        /// <param name="toPage">Die letzte Seite die als TIFF gespeichert werden soll.</param>
        /// <returns>Gibt true zurück, wenn die Seiten als Tiffdatei gespeichert werden konnte, ansonsten false.</returns>
        public bool SavePagesAsTiff(string filename, int fromPage, int toPage)
        {
            using (Tracer.TraceMethod("SavePagesAsTiff(string filename, int fromPage, int toPage)",
                filename, fromPage, toPage))
            {
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.StringNullOrEmpty(filename, nameof(filename));
                Helper.Validation.FileNameLength(filename);
                Helper.Validation.DirectoryNotExists(filename);
                Helper.Validation.PageRange(fromPage, ref toPage, PageCount);
                try
                {
                    // Writes the validated range into one multi-page TIFF; a nonzero return code
                    // yields false.
                    return PDFControl.Pdf2MultiPageTiff(filename, fromPage, toPage) == 0;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Fügt dieses PDF-Document dem angegeben PDF-Viewer hinzu.
        /// </summary>
        /// <param name="viewer">Der PDF-Viewer, der dieses Dokument aufnehmen soll.</param>
        /// <returns>Gibt true zurück, wenn die Instanz dem PDF-Viewer zugewiesen wurde, ansonsten false.</returns>
        public bool Attach(GalroVio viewer)
        {
            using (Tracer.TraceMethod("Attach(GalroVio viewer)"))
            {
                // Attaching and detaching are handled entirely by Store, which owns the active
                // control.
                return Store.Attach(viewer);
            }
        }

        /// <summary>
        ///     Entfernt dieses PDF-Document von dem PDF-Viewer.
        /// </summary>
        /// <returns>Gibt true zurück, wenn die Instanz von dem PDF-Viewer getrennt wurde, ansonsten false.</returns>
        public bool Detach()
        {
            using (Tracer.TraceMethod("Detach()"))
            {
                return Store.Detach();
            }
        }

        /// <summary>
        ///     Entfernt die Metainformationen des im Kontext geöffneten Dokuments.
        /// </summary>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool RemoveMetadata()
        {
            using (Tracer.TraceMethod("RemoveMetadata()"))
            {
                Helper.Validation.DocumentOpen(this);
                try
                {
                    // WasManipulated is only ORed with the result. A failed call never clears an
                    // earlier change, and only Open, Close and a successful save reset it.
                    var result = PDFControl.RemoveDocInfo() == 0;
                    WasManipulated |= result;
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        public IPDFMetadata GetMetadata()
        {
            using (Tracer.TraceMethod("GetMetadata()"))
            {
                Helper.Validation.DocumentOpen(this);
                try
                {
                    SPDocInfo tmpNewDocInfo;
                    // The control fills an SPDocInfo through the out parameter, which is then
                    // wrapped in a Metadata object. Any exception is rethrown unchanged, without
                    // COM wrapping.
                    PDFControl.GetDocInfo(out tmpNewDocInfo);

                    return new Metadata(tmpNewDocInfo);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        ///     Schreibt die Metainformationen für das im Kontext geöffnete Dokument.
        /// </summary>
        /// <param name="author">Der Autor des Dokuments.</param>
        /// <param name="creator">Der Ersteller des Dokuments.</param>
        /// <param name="keywords">Die Schlüsselwörter des Dokuments.</param>
        /// <param name="producer">Der Erzeuger des Dokuments.</param>
        /// <param name="subject">Das Thema des Dokuments.</param>
        /// <param name="title">Der Titel des Dokuments</param>
        /// <param name="trapped">Trappit flag für autoren.</param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool SetMetadata(string author = "", string creator = "", string keywords = "",
            string producer = "", string subject = "", string title = "", bool trapped = default(bool))
        {
            using (Tracer.TraceMethod(
                "SetMetadata(string author , string creator , string keywords , string producer , string subject , string title , bool trapped = false)",
                author, creator, keywords, producer, subject, title, trapped))
            {
                // Arguments left at their defaults are empty strings, so this overload writes
                // empty values for every field not given rather than keeping the existing ones.
                var newInfo = new Metadata
                {
                    Author = author,
                    Creator = creator,
                    Keywords = keywords,
                    Producer = producer,
                    Subject = subject,
                    Title = title,
                    Trapped = trapped
                };
                return SetMetadata(newInfo);
            }
        }

        public bool SetMetadata(IPDFMetadata newInfo)
        {
            using (Tracer.TraceMethod("SetMetadata(IPDFMetadata newInfo)", newInfo))
            {
                Helper.Validation.DocumentOpen(this);
                try
                {
                    // Trapped is stored as bool.ToString(), which writes "True" or "False" into
                    // the document info.
                    var tmpNewDocInfo = new SPDocInfo
                    {
                        Author = newInfo.Author,
                        Creator = newInfo.Creator,
                        Keywords = newInfo.Keywords,
                        Producer = newInfo.Producer,
                        Subject = newInfo.Subject,
                        Title = newInfo.Title,
                        Trapped = newInfo.Trapped.ToString()
                    };

                    // A zero return marks the document as changed.
                    var result = PDFControl.ChangeDocInfo(tmpNewDocInfo) == 0;
                    WasManipulated |= result;
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Schreibt die XMP Metainformationen für das im Kontext geöffnete Dokument.
        /// </summary>
        /// <param name="xmpSubstream">Ein XMP Substream mit den einzelnen Werten.</param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool AddXmpMetadata(string xmpSubstream)
        {
            using (Tracer.TraceMethod("AddXmpMetadata(string xmpSubstream)", xmpSubstream))
            {
                Helper.Validation.DocumentOpen(this);
                try
                {
                    // The XMP string is passed to the control unchanged; a zero return marks the
                    // document as changed.
                    var result = PDFControl.AddMetadata(xmpSubstream) == 0;
                    WasManipulated |= result;
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Erstellt ein leeres Dokument nachdem das aktuell angezeigte geschlossen wird. Dabei werden die
        ///     angegebenen Einstellungen übernommen.
        /// </summary>
        /// <param name="page">Die Druckeinstellungen (A4, Letter, ...)</param>
        /// <param name="numberOfPages">Wie viele leere Seiten das Dokument haben soll.</param>
        public bool CreateDocument(IPage page, int numberOfPages)
        {
            using (Tracer.TraceMethod("CreateDocument(IPage page, int numberOfPages)", page.Width, page.Height,
                numberOfPages))
            {
                // Each creation call builds a fresh DocumentCreation around this instance, so no
                // creation state survives between calls.
                return new DocumentCreation(this).CreateDocument(page, numberOfPages);
            }
        }

        /// <summary>
        ///     Erstellt ein Dokument mit importierten Bild, aktuell muss das Bild direkt gelesen werden können.
        /// </summary>
        /// <param name="imageFilename">Name, Verzeichnis des Bildes.</param>
        public bool CreateDocumentFromImage(string imageFilename)
        {
            using (Tracer.TraceMethod("CreateDocumentFromImage(string imageFilename)", imageFilename))
            {
                return new DocumentCreation(this).CreateDocumentFromImage(imageFilename);
            }
        }

        /// <summary>
        ///     Erstellt ein Dokument mit importierten Bild, aktuell muss das Bild direkt gelesen werden können.
        /// </summary>
        /// <param name="imageFilename">Name, Verzeichnis des Bildes.</param>
        /// <param name="page">Die Druckeinstellungen (A4, Letter, ...)</param>
        /// <param name="ratio">Gibt an wie sich das Bild in Bezug auf den Druckbereich verändern soll.</param>
        public bool CreateDocumentFromImage(string imageFilename, IPage page, ImageAspectRatio ratio)
        {
            using (Tracer.TraceMethod("CreateDocumentFromImage(string imageFilename, IPage page, ImageAspectRatio ratio)",
                imageFilename, page.Height, page.Width, ratio))
            {
                return new DocumentCreation(this).CreateDocumentFromImage(imageFilename, page, ratio);
            }
        }

        /// <summary>
        ///     Erstellt ein Dokument mit importierten Bild, aktuell muss das Bild direkt gelesen werden können.
        /// </summary>
        /// <param name="image">Bild das als Dokument gespeichert werden soll.</param>
        public bool CreateDocumentFromImage(Image image)
        {
            using (Tracer.TraceMethod("CreateDocumentFromImage(Image image)"))
            {
                return new DocumentCreation(this).CreateDocumentFromImage(image);
            }
        }

        /// <summary>
        ///     Erstellt ein Dokument mit importierten Bild, aktuell muss das Bild direkt gelesen werden können.
        /// </summary>
        /// <param name="image">Bild das als Dokument gespeichert werden soll.</param>
        /// <param name="page">Die Druckeinstellungen (A4, Letter, ...)</param>
        /// <param name="ratio">Gibt an wie sich das Bild in Bezug auf den Druckbereich verändern soll.</param>
        public bool CreateDocumentFromImage(Image image, IPage page, ImageAspectRatio ratio)
        {
            using (Tracer.TraceMethod("CreateDocumentFromImage(Image image, IPage page, ImageAspectRatio ratio)",
                page.Height, page.Width, ratio))
            {
                return new DocumentCreation(this).CreateDocumentFromImage(image, page, ratio);
            }
        }

        /// <summary>
        ///     Fügt dem aktuellen Dokument eine neue Seite ohne Bild und Information hinzu.
        ///     Die neue Seite wird in das Dokument übernommen.
        ///     Bitte Kontrollieren Sie das Ergebnis mittels eines PDF-Viewers.
        /// </summary>
        /// <param name="insertPosition">
        ///     Position der leeren Seitenzahl. Wird die Position über der aktuellen Seitenanzahl angegeben,
        ///     wird die Seite am Ende eingefügt.
        ///     Soll die Seite hinten angehängt werden, muss eine -1 angegeben werden.
        /// </param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool AddBlankPage(int insertPosition)
        {
            using (Tracer.TraceMethod("AddBlankPage(int insertPosition)"))
            {
                object pdfStream = null;
                // Goes through the stream overload with a null stream, size 0 and page range 1 to
                // 1. A blank page therefore gets the same insert-position check, cached page-count
                // refresh and WasManipulated handling as an inserted PDF.
                return AddPDF(ref pdfStream, 0, 1, 1, insertPosition);
            }
        }

        /// <summary>
        ///     Kopiert Seiten aus der im Context angegebenen Datei in die im Context geladene Datei.
        ///     Soll nur eine Seite kopiert werden, so sind FromPage und ToPage identisch.
        /// </summary>
        /// <param name="filename">Name, Verzeichnis und Erweiterung der Quellpdf.</param>
        /// <param name="fromPage">Die Seite der Quelldatei, ab der die Seiten eingefügt werden sollen. </param>
        /// <param name="toPage">Die Seite der Quelldatei, bis zu der die Seiten eingefügt werden sollen.</param>
        /// <param name="insertPosition">
        ///     Die Position in der aktuell geladenen Datei, in der die Seiten der Quelldatei eingefügt
        ///     werden sollen.
        /// </param>
        /// <param name="password">Das Document oder Masterpasswort für die Quelldatei.</param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool AddPDF(string filename, int fromPage, int toPage, int insertPosition,
            SecureString password = null)
        {
            using (Tracer.TraceMethod(
                "AddPDF(string filename, int fromPage, int toPage, int insertPosition, SecureString password = null)",
                filename, fromPage, toPage, insertPosition))
            {
                // The page count is traced before and after the insert, which makes it easy to
                // check in the log how many pages were added.
                Tracer.WriteLine("PageCount before AddPDF:{0}", PageCount);
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.StringNullOrEmpty(filename, nameof(filename));
                Helper.Validation.FileNotExists(filename);
                Helper.Validation.InsertPositionExists(insertPosition, nameof(insertPosition), PageCount);
                try
                {
                    // A null password is sent as an empty string, and the SecureString is turned
                    // into plain text only for this call.
                    var result = PDFControl.AddPdf(filename, fromPage, toPage, insertPosition,
                        password == null ? string.Empty : password.ConvertToUnsecureString()) == 0;
                    // The cached PageCount is refreshed from the control after a successful insert
                    // so DocumentInfo stays consistent without rereading the file.
                    if (result && DocumentInfoInternal != null)
                        DocumentInfoInternal.PageCount = PDFControl.NumberOfPages;
                    WasManipulated |= result;
                    Tracer.WriteLine("PageCount after AddPDF:{0}", PageCount);
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Kopiert Seiten aus der im Context angegebenen Datei in die im Context geladene Datei.
        ///     Soll nur eine Seite kopiert werden, so sind FromPage und ToPage identisch.
        /// </summary>
        /// <param name="filename">Name, Verzeichnis und Erweiterung der Quellpdf.</param>
        /// <param name="outlineItem">Outline Item, der für die angefügten ausgewählten Seiten eingefügt wird.</param>
        /// <param name="password">Das Document oder Masterpasswort für die Quelldatei.</param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool AddPDF(string filename, IPDFOutlineItem outlineItem,
            SecureString password = null)
        {
            using (Tracer.
                TraceMethod("public bool AddPDF(string filename, IPDFOutlineItem outlineItem, SecureString password = null)", filename))
            {
                Tracer.WriteLine("PageCount before AddPDF(Ex):{0}", PageCount);
                Helper.Validation.StringNullOrEmpty(filename, nameof(filename));
                Helper.Validation.FileNotExists(filename);
                try
                {
                    SPOutlineItem skyOutlineItem = null;
                    // The caller's outline item, if any, is copied into the control's
                    // SPOutlineItem type. With null, AddPdfEx receives a null item.
                    if (outlineItem != null)
                    {
                        skyOutlineItem = OutlineItem.CopyFromIPDFOutlineItem(outlineItem);
                        Tracer.DumpObject(() => outlineItem);
                    }

                    Tracer.WriteLine("skyOutlineItem is null? ", skyOutlineItem == null);
                    var result = PDFControl.AddPdfEx(filename,
                        password == null ? string.Empty : password.ConvertToUnsecureString(), skyOutlineItem) == 0;
                    if (result && DocumentInfoInternal != null)
                        DocumentInfoInternal.PageCount = PDFControl.NumberOfPages;
                    WasManipulated |= result;
                    Tracer.WriteLine("PageCount after AddPDF(Ex):{0}", PageCount);
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Kopiert die im Kontext geladen Datei in die im Context geladene Datei.
        /// </summary>
        /// <param name="pdfStream">Verweis auf ein PDF im Stream-Format.</param>
        /// <param name="size">Größe des Speicherbereiches von stream.</param>
        /// <param name="fromPage">Die Seite der Quelldatei, ab der die Seiten eingefügt werden sollen. </param>
        /// <param name="toPage">Die Seite der Quelldatei, bis zu der die Seiten eingefügt werden sollen.</param>
        /// <param name="insertPosition">
        ///     Die Position in der aktuell geladenen Datei, in der die Seiten der Quelldatei eingefügt
        ///     werden sollen.
        /// </param>
        /// <param name="password">Das Document oder Masterpasswort für die Quelldatei.</param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        /// <exception cref="PDFSecurityException">Angegebenes Passwort falsch oder die Rechte sind nicht gültig.</exception>
        /// <exception cref="PDFNotOpenedException">Kein Dokment im Context geöffnet.</exception>
        public bool AddPDF(ref object pdfStream, uint size, int fromPage, int toPage, int insertPosition,
            SecureString password = null)
        {
            using (Tracer.TraceMethod(
                "AddPDF(ref object pdfStream, uint size, int fromPage, int toPage, int insertPosition, SecureString password = null)",
                fromPage, toPage, insertPosition))
            {
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.InsertPositionExists(insertPosition, nameof(insertPosition), PageCount);
                try
                {
                    // The caller's stream object and its size go to the control unchanged; the
                    // password is handled as in the file overload.
                    var result = PDFControl.AddPdfStream(pdfStream, size, fromPage, toPage, insertPosition,
                        password == null ? string.Empty : password.ConvertToUnsecureString()) == 0;
                    if (result && DocumentInfoInternal != null)
                        DocumentInfoInternal.PageCount = PDFControl.NumberOfPages;
                    WasManipulated |= result;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Entfernt die angegebenen Seiten aus dem im Context geöffneten Dokument.
        /// </summary>
        /// <param name="fromPage">erste zu entfernende Seite</param>
        /// <param name="toPage">letzte zu entfernende Seite</param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool RemovePage(int fromPage, int toPage)
        {
            using (Tracer.TraceMethod("RemovePage(int fromPage, int toPage)", fromPage, toPage))
            {
                Helper.Validation.DocumentOpen(this);
                // Range and single-page checks both run against the current PageCount before
                // anything is removed.
                Helper.Validation.PageRange(fromPage, toPage, PageCount);
                Helper.Validation.PageRangeSinglePage(PageCount);
                try
                {
                    var result = PDFControl.RemovePage(fromPage, toPage) == 0;
                    // Updates the cached page count after a successful removal.
                    if (result && DocumentInfoInternal != null)
                        DocumentInfoInternal.PageCount = PDFControl.NumberOfPages;
                    WasManipulated |= result;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Entfernt die angegebene Seite aus dem im Context geöffneten Dokument.
        /// </summary>
        /// <param name="pageNumber">Die zu entfernede Seite.</param>
        /// <returns>Gibt true zurück, wenn die Aktion erfolgreich war, ansonsten false.</returns>
        public bool RemovePage(int pageNumber)
        {
            using (Tracer.TraceMethod("RemovePage(int pageNumber)", pageNumber))
            {
                var page = pageNumber;
                // The page number may be replaced through the ref call, and the result is then
                // removed as a one-page range.
                Helper.Validation.CheckForPageCountReplacement(ref page, PageCount);
                return RemovePage(page, page);
            }
        }

        /// <summary>
        ///     Tauscht zwei Seiten im Dokument.
        /// </summary>
        /// <param name="firstPage">Die erste Seite.</param>
        /// <param name="secondPage">Die zweite Seite.</param>
        /// <returns>True wenn die Seiten getauscht wurden, ansonsten false.</returns>
        public bool SwapPages(int firstPage, int secondPage)
        {
            using (Tracer.TraceMethod("SwapPages(int firstPage, int secondPage)", firstPage, secondPage))
            {
                Helper.Validation.DocumentOpen(this);
                // Both page numbers are validated against PageCount before the control swaps them.
                Helper.Validation.SwapPagesParameter(firstPage, secondPage, PageCount);
                try
                {
                    var result = PDFControl.SwapPage(firstPage, secondPage);
                    WasManipulated |= result == 0;
                    return result == 0;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        /// <summary>
        ///     Diese Methode versucht das PDFA-Attribut aus den Dokument-Informationen zu entfernen.
        /// </summary>
        /// <returns>Gibt true, falls erfolgreich, ansonsten false.</returns>
        public bool RemovePDFAAttribute()
        {
            using (Tracer.TraceMethod("RemovePDFAAttribute()"))
            {
                Helper.Validation.DocumentOpen(this);
                try
                {
                    var result = PDFControl.RemovePdfaAttribute() == 0;
                    // Only the cached IsPDFA flag is cleared. Every exception is traced and turned
                    // into false rather than rethrown.
                    if (result && DocumentInfoInternal != null)
                        DocumentInfoInternal.IsPDFA = false;
                    WasManipulated |= result;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(ex);
                }
                return false;
            }
        }

        public Permissions GetPDFSecuritySettings()
        {
            using (Tracer.TraceMethod("GetPDFSecuritySettings()"))
            {
                // Starts as Permissions.None, which is also the failure marker checked below.
                var result = Permissions.None;
                try
                {
                    Helper.Validation.DocumentOpen(this);
                    SPSecurity s = null;
                    // On success the control's permission bits are converted back to the public
                    // Permissions value.
                    if (PDFControl.GetSecurity(out s) == 0)
                        result = SecuritySettings.PermIIItoII((Permissions)s.Permissions);
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    // Only this COM error code rethrows at once. Other COM errors are traced, and
                    // then the None check below throws the same kind of exception.
                    if (ex.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
                        throw new PDFSecurityException(ex,
                            "Wrong password or wrong User/Owner open mode.");
                    else
                        Tracer.ErrorException(ex);
                }
                // Any path that leaves the result at None ends in a PDFSecurityException,
                // including a document whose permissions really are None.
                if (result == Permissions.None)
                    throw new PDFSecurityException("Wrong password or wrong User/Owner open mode.");
                return result;
            }
        }

        /// <summary>
        ///     Setzt die PDF-Sicherheitseinstellungen.
        /// </summary>
        /// <param name="securitySettings">Die initialisierten Sicherheitseinstellungen.</param>
        public bool SetPDFSecuritySettings(IPDFSecuritySettings securitySettings)
        {
            using (Tracer.TraceMethod("SetPDFSecuritySettings(IPDFSecuritySettings securitySettings)"))
            {
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.ArgumentNotNull(securitySettings.MasterPassword,
                    "securitySettings.MasterPassword");
                Helper.Validation.ArgumentNotNull(securitySettings.UserPassword, "securitySettings.UserPassword");

                // The requested level is mapped to the control's encryption level. The comparison
                // that follows only feeds the trace line and does not change what gets sent.
                var encryptionLevel =
                    (NordaRio.EncryptionLevel)NativeMethods.GetSybeNoEncryptionLevel((uint)securitySettings.Level);
                var encryptionLevelWasModified = (int)encryptionLevel != (int)securitySettings.Level;
                Tracer.WriteLine(
                    $"encryptionLevelWasModified: {encryptionLevelWasModified}: before {(short)securitySettings.Level}, after {encryptionLevel}");


                // A password is marked for setting only when encryption is on and that password is
                // not empty. With encryption off both settings are NoSetPassword.
                var userPasswordSetting = securitySettings.IsEncrypted && securitySettings.UserPassword.Length > 0
                    ? PasswordSettings.ResetPassword
                    : PasswordSettings.NoSetPassword;
                var ownerPasswordSetting = securitySettings.IsEncrypted && securitySettings.MasterPassword.Length > 0
                    ? PasswordSettings.ResetPassword
                    : PasswordSettings.NoSetPassword;
                var userPW = securitySettings.UserPassword.ConvertToUnsecureString();
                var ownerPW = securitySettings.MasterPassword.ConvertToUnsecureString();
                // When encryption is on and both passwords are equal, for example "abc" and "abc",
                // only the user password is set. The owner setting becomes NoSetPassword and the
                // owner password string is emptied.
                if (securitySettings.IsEncrypted
                    && securitySettings.UserPassword.Length == securitySettings.MasterPassword.Length
                    && userPW == ownerPW)
                {
                    ownerPasswordSetting = PasswordSettings.NoSetPassword;
                    ownerPW = string.Empty;
                }
                try
                {
                    // The public permissions are converted into the control's format. The Adobe
                    // filter is chosen only when encryption is requested.
                    var permission = (int)SecuritySettings.PermIItoIII(securitySettings.Permissions);
                    var filter = securitySettings.IsEncrypted ? SecurityFilter.PasswordSecurity : SecurityFilter.NoSecurityFilter;
                    var security = new SPSecurity
                    {
                        SetUserPassword = userPasswordSetting,
                        SetOwnerPassword = ownerPasswordSetting,
                        UserPassword = userPW,
                        OwnerPassword = ownerPW,
                        Filter = filter,
                        Permissions = permission,
                        EncryptionLevel = encryptionLevel,
                        EncryptPasswordFlag = (int)securitySettings.EncryptedPasswords
                    };
                    Tracer.WriteLine("IsEncrypted {0}", securitySettings.IsEncrypted);
                    Tracer.WriteLine("Permissions {0}", securitySettings.Permissions);
                    Tracer.WriteLine("Level {0}", securitySettings.Level);
                    Tracer.WriteLine("EncryptedPasswords {0}", securitySettings.EncryptedPasswords);

                    var result = PDFControl.SetSecurity(security) == 0;
                    if (result && DocumentInfoInternal != null)
                    {
                        DocumentInfoInternal.IsEncrypted = securitySettings.IsEncrypted;
                        int newPermission;
                        try
                        {
                            // After a successful change the permissions are read back from the
                            // control. If that read throws, the requested permissions are cached
                            // instead.
                            newPermission = (int)GetPDFSecuritySettings();
                        }
                        catch
                        {
                            // Der Masterpassword ist noch nicht gesetzt, somit werden die gesetzten Permissions zurückgegeben.
                            newPermission = (int)securitySettings.Permissions;
                        }
                        DocumentInfoInternal.Permissions = newPermission;
                    }

                    // Wird MasterPassword gesetzt, so startete das Dokument mit dem MasterPassword, ansonsten
                    // mit UserPassword, obwohl in beiden Fällen das UserPW angegeben werden muss.
                    // Für weitere Aktion z.B. SavePages in PDFA ist es wichtig hier eine Sitchmöglichkeit zu haben.
                    var password = securitySettings.MasterPassword.Length == 0 ? securitySettings.UserPassword : securitySettings.MasterPassword;
                    var openMode = securitySettings.MasterPassword.Length == 0 ? OpenMode.User : OpenMode.Master;
                    OpenParameter.Password = password;
                    OpenParameter.Mode = openMode;

                    WasManipulated |= result;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    if (ex.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
                    {
                        // With this error code, an encrypted request that set no password at all
                        // counts as success. Any other request with this code becomes a
                        // PDFSecurityException.
                        if (securitySettings.IsEncrypted && ownerPasswordSetting == PasswordSettings.NoSetPassword && userPasswordSetting == PasswordSettings.NoSetPassword)
                            return true;
                        throw new PDFSecurityException(ex,
                            "Wrong password or wrong User/Owner open mode.");
                    }
                    else
                        Tracer.ErrorException(ex);
                }

                // Reached only after a different COM error, which has already been traced.
                return false;
            }
        }

        /// <summary>
        ///     Setzt die PDF-Sicherheitseinstellungen auf den Standard.
        /// </summary>
        public bool RemovePDFSecuritySettings()
        {
            using (Tracer.TraceMethod("RemovePDFSecuritySettings()"))
            {
                // Only IsEncrypted is set; every other field keeps the SecuritySettings defaults,
                // and those must pass the password null checks in SetPDFSecuritySettings.
                var securitySettings = new SecuritySettings
                {
                    IsEncrypted = false
                };

                return SetPDFSecuritySettings(securitySettings);
            }
        }

        /// <summary>
        ///     Gibt Dokumenteninformationen über das aktuell offene Dokument im Context wieder.
        ///     Dateiname und Pfad müssen angegeben werden.
        /// </summary>
        /// <returns>Gibt ein IPDFDocumentInfo Objekt zurück.</returns>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public IPDFDocumentInfo GetDocumentInfo()
        {
            return DocumentInfo;
        }

        /// <summary>
        ///     Gibt Dokumenteninformationen über das angegebene Dokument wieder.
        ///     Dateiname und Pfad müssen angegeben werden.
        /// </summary>
        /// <param name="filename">Der Dateiname unter Angabe des Pfads.</param>
        /// <returns>Gibt ein IPDFDocumentInfo Objekt zurück.</returns>
        public IPDFDocumentInfo GetDocumentInfo(string filename)
        {
            IPDFDocumentInfo docInfo;
            // The data is copied out before the reader is disposed.
            using (var pdfDocInfo = new PDFDocumentInfo(filename))
            {
                docInfo = new PDFDocumentInfoDummy(pdfDocInfo);
            }
            TraceDocumentInfo(docInfo);
            return docInfo;
        }

        /// <summary>
        ///     Gibt Dokumenteninformationen über das angegebene Dokument wieder.
        /// </summary>
        /// <param name="stream">Der Stream mit den Dokumenteninformationen.</param>
        /// <returns>Gibt ein IPDFDocumentInfo Objekt zurück.</returns>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public IPDFDocumentInfo GetDocumentInfo(System.IO.Stream stream)
        {
            throw new NotImplementedException();
        }

        private PDFDocumentInfoDummy GetDocumentInfo(IPDFOpenParameter open)
        {
            using (Tracer.TraceMethod("GetDocumentInfo(IPDFOpenParameter open)"))
            {
                PDFDocumentInfoDummy docInfo;
                // Unlike the public overload, the data is copied into a PDFDocumentInfoDummy
                // before the source is disposed. The cached object therefore does not depend on
                // the disposed reader.
                using (var pdfDocInfo = new PDFDocumentInfo((string)open.Document))
                {
                    docInfo = new PDFDocumentInfoDummy(pdfDocInfo);
                }
                TraceDocumentInfo(docInfo);
                return docInfo;
            }
        }

        private void TraceDocumentInfo(IPDFDocumentInfo docInfo)
        {
            using (Tracer.TraceMethod("TraceDocumentInfo(IPDFDocumentInfo docInfo)"))
            {
                Tracer.WriteLine("DocInfo.IsValid {0}", docInfo.IsValidPDF);
                // Version and encryption type are traced only for a valid PDF; for an invalid one
                // only the validity line is written.
                if (!docInfo.IsValidPDF) return;

                Tracer.WriteLine("DocInfo.PDFVersion {0}", docInfo.PDFVersion.ToString());
                Tracer.WriteLine("DocInfo.EncryptionType {0}", docInfo.EncryptionType);
            }
        }


        /// <summary>
        ///     Gibt die Seiteninformationen für die angegebene Seite wieder.
        /// </summary>
        /// <param name="pageNumber">Angabe der Seite für welche die Information gelesen werden soll.</param>
        /// <returns>Page-Objekt, Informationen über die Seite.</returns>
        public IPage GetPageInfo(int pageNumber)
        {
            using (Tracer.TraceMethod("GetPageInfo(int pageNumber)", pageNumber))
            {
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.PageRangeTo(PageCount, pageNumber, nameof(pageNumber));
                try
                {
                    var pageInfo = new SPPage();
                    // The control fills the SPPage passed in, and only Height and Width are copied
                    // out.
                    PDFControl.GetPageInfo(pageNumber, pageInfo);
                    var page = new Page
                    {
                        Height = pageInfo.Height,
                        Width = pageInfo.Width
                    };
                    Tracer.SetMethodReturnValue(page);
                    return page;
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(ex);
                }

                // Any exception is traced and yields an empty Page rather than an error, so
                // callers cannot tell a failure from a zero-sized page except through the trace.
                return new Page();
            }
        }

        /// <summary>
        ///     Druckt das aktuelle Dokument und blockiert bis der Druckauftrag komplett abgesendet wurde.
        /// </summary>
        /// <param name="printSettings">Die Druckeinstellungen für diesen Druckvorgang.</param>
        /// <returns>Gibt true zurück, wenn der Druckvorgang erfolgreich startete, ansonsten false.</returns>
        public bool Print(IPDFPrint printSettings)
        {
            using (Tracer.TraceMethod("Print(IPDFPrint printSettings)"))
            {
                Helper.Validation.DocumentOpen(this);
                Helper.Validation.PageRange(printSettings.FromPage, printSettings.ToPage, PageCount);
                Helper.Validation.EnumNotDefined(printSettings.PrintRange, "printSetting.PrintRange");
                try
                {
                    // Builds one complete print request with a single copy and the device-mode
                    // address as a uint. Unlike a print job started with StartPrintJob, this is
                    // one call.
                    var printParameters = new SPPrint
                    {
                        UseDevmode = printSettings.UseDevMode,
                        Devmode = printSettings.DevMode.ToUInt32(),
                        EndPage = printSettings.ToPage,
                        JobName = printSettings.JobName,
                        OutputFile = printSettings.PrintFilename,
                        PrinterName = printSettings.PrinterName,
                        StartPage = printSettings.FromPage,
                        Copies = 1
                    };
                    Tracer.DumpObject(() => printSettings);
                    var result = PDFControl.PrintEx(printParameters) == 0;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        public bool StartPrintJob(IPDFPrintJobOutput printerSettings)
        {
            using (Tracer.TraceMethod("StartPrintJob(IPDFPrintJobOutput printerSettings)", printerSettings))
            {
                Helper.Validation.ArgumentNotNull(printerSettings, nameof(printerSettings));
                // Only one job may run at a time. A second StartPrintJob returns false without
                // touching the current job.
                if (HasPrintJob)
                {
                    Tracer.WriteLine("Return, HasPrintJob {0}", HasPrintJob);
                    return false;
                }
                try
                {
                    Tracer.WriteLine("PrinterName {0}", printerSettings.PrinterName);
                    Tracer.WriteLine("UseDevMode {0}", printerSettings.UseDevMode);
                    Tracer.WriteLine("JobName {0}", printerSettings.JobName);

                    uint devModeAddress;
                    // The instance created here is always stored in startPrintJobData and later
                    // disposed by CleanUpStartPrintJobData, whether or not it was replaced by the
                    // printer's default device mode below.
                    DevMode tmpDevModePointer = new DevMode();
                    if (printerSettings.UseDevMode)
                    {
                        devModeAddress = printerSettings.DevMode.ToUInt32();
                    }
                    else
                    {
                        Tracer.WriteLine("Hole Default Devmode");
                        tmpDevModePointer = new DevMode(printerSettings.PrinterName);
                        devModeAddress = tmpDevModePointer.DevModePointer.ToUInt32();
                        // Without a caller device mode, the printer's default one is loaded.
                        // UseDevMode is then set to true on the caller's object, so later reads of
                        // that object see the change.
                        printerSettings.UseDevMode = true;
                    }
                    Tracer.WriteLine("UseDevMode {0}", printerSettings.UseDevMode);

                    bool collateSet;
                    // A temporary DevMode wrapper is built over the same address only to read
                    // Collate, and it is disposed at once.
                    using (DevMode devMode = new DevMode(printerSettings.PrinterName, devModeAddress))
                    {
                       collateSet = devMode.Collate;
                    }
                    Tracer.WriteLine("Collate {0}", collateSet);
                    var spPrint = new SPPrint
                    {
                        UseDevmode = (printerSettings.UseDevMode),
                        Devmode = devModeAddress,
                        JobName = printerSettings.JobName,
                        OutputFile = printerSettings.PrintFilename,
                        PrinterName = printerSettings.PrinterName,
                        //Collate auf True und Copy auf 0 (default) muss bleiben, dies sorgt dafür,
                        //dass obere Papierschacht gewählt wird. Wird hier am Copy etwas verändert selektiert
                        //der printer obere Papierschacht und unten Papierschacht abhängig von den Anzahl der kopien.
                        Collate = collateSet,
                        Copies = 0
                    };
                    // Stored before JobStart, so the data is kept even when the job fails to
                    // start; EndPrintJob's cleanup releases it in either case.
                    startPrintJobData = new Tuple<SPPrint, DevMode>(spPrint, tmpDevModePointer);
                    var result = PDFControl.JobStart(spPrint) == 0;
                    // HasPrintJob follows the JobStart result, so a failed start leaves no job
                    // that the Add methods would accept.
                    HasPrintJob = result;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    Tracer.ErrorException(ex);
                }

                Tracer.SetMethodReturnValue(false);
                return false;
            }
        }

        /// <summary>
        ///     Fügt einen leeren Druckauftrag hinzu (entspricht der Druckoption Seite einfügen).
        /// </summary>
        /// <returns>Gibt true zurück, wenn der Druckvorgang erfolgreich startete, ansonsten false.</returns>
        public bool AddBlankPageToPrintJob()
        {
            using (Tracer.TraceMethod("AddBlankPageToPrintJob()"))
            {
                return AddBlankPageToPrintJob(1, null);
            }
        }

        /// <summary>
        ///     Fügt einen leeren Druckauftrag hinzu (entspricht der Druckoption Seite einfügen).
        /// </summary>
        /// <param name="pageCount">Die Anzahl der Seiten.</param>
        /// <param name="pageSetting">Page-Objekt, die Einstellungshöhe und Breite des Druckauftrags.</param>
        /// <returns>Gibt true zurück, wenn die Blankseite erfolgreich addiert werden konnte ansonsten false.</returns>
        public bool AddBlankPageToPrintJob(int pageCount, IPage pageSetting)
        {
            using (Tracer.TraceMethod("AddBlankPageToPrintJob(int pageCount, IPage pageSetting)", pageCount, pageSetting))
            {
                if (!HasPrintJob)
                    throw new ArgumentException("No print job was generated.");

                try
                {
                    // With no page setting, a null SPPage is passed and pageCount is not used. The
                    // one-argument overload relies on this for a single default blank page.
                    SPPage pageInfo = null;
                    if (pageSetting != null)
                    {
                        Tracer.WriteLine("Height {0}", pageSetting.Height);
                        Tracer.WriteLine("Width {0}", pageSetting.Width);
                        pageInfo = new SPPage
                        {
                            Height = pageSetting.Height,
                            NumberOfPages = pageCount,
                            Width = pageSetting.Width
                        };
                    }
                    var result = PDFControl.JobPrintBlankPage(pageInfo) == 0;
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    Tracer.ErrorException(ex);
                }

                Tracer.SetMethodReturnValue(false);
                return false;
            }
        }

        /// <summary>
        ///     Fügt den aktuellen PDF-Document dem aktuellen Druckauftrag hinzu (entspricht der Druckoption Seite einfügen).
        /// </summary>
        /// <param name="filename">Die hinzuzufügende PDF, falls nicht angegeben, so wird die aktuelle PDF-Datei benutzt.</param>
        /// <param name="printJobSettings">Die Einstellungen für den Druckauftrag.</param>
        /// <returns>Gibt true zurück, wenn das hinzufügen erfolgreich war, ansonsten false.</returns>
        public bool AddDocumentToPrintJob(string filename, IPDFPrintJob printJobSettings = null)
        {
            // The printed page count is discarded; the out overload does the work.
            int pages;
            return AddDocumentToPrintJob(filename, out pages, printJobSettings);
        }

        /// <summary>
        ///     Fügt den aktuellen PDF-Document dem aktuellen Druckauftrag hinzu (entspricht der Druckoption Seite einfügen).
        /// </summary>
        /// <param name="filename">Die hinzuzufügende PDF, falls nicht angegeben, so wird die aktuelle PDF-Datei benutzt.</param>
        /// <param name="printedPages">Anzahl der tatsächlich eingefügten Seiten im Druckauftrag.</param>
        /// <param name="printJobSettings">Die Einstellungen für den Druckauftrag.</param>
        /// <returns>Gibt true zurück, wenn das hinzufügen erfolgreich war, ansonsten false.</returns>
        public bool AddDocumentToPrintJob(string filename, out int printedPages, IPDFPrintJob printJobSettings = null)
        {
            using (Tracer.TraceMethod(
                "AddDocumentToPrintJob(string filename, out int printedPages, IPDFPrintJob printJobSettings = null)"))
            {
                if (!HasPrintJob)
                    throw new ArgumentException("No print job was generated.");

                // An empty or null filename means the currently open document. It is sent to the
                // control as an empty string after checking that a document is open.
                if (string.IsNullOrEmpty(filename))
                {
                    Helper.Validation.DocumentOpen(this);
                    filename = string.Empty;
                }
                else
                {
                    Helper.Validation.FileNotExists(filename);
                }

                var duplexCreationOnly = false;
                var tmpFiles = new List<string>();
                SPPrint printInfo = null;
                try
                {
                    if (printJobSettings != null)
                    {
                        uint devmode = 0;
                        if (printJobSettings.UseDevMode)
                        {
                            devmode = printJobSettings.DevMode.ToUInt32();
                            // A duplex device mode may cause a padded temporary copy to be printed
                            // instead. DuplexHack can change filename, FromPage and ToPage through
                            // its ref parameters.
                            duplexCreationOnly = DuplexHack(ref filename, ref printJobSettings, devmode, ref tmpFiles);
                        }

                        bool collateSet;
                        // With no device mode, Collate is read from the printer's default device
                        // mode, using the printer name stored by StartPrintJob.
                        if (devmode == 0)
                        {
                            using (DevMode tmpDevMode = new DevMode(startPrintJobData.Item1.PrinterName))
                            {
                                collateSet = tmpDevMode.Collate;
                            }
                        }
                        else
                        {
                            //Da das Debugmode schon einmal übergeben wurde ist ja damit im Druckjob enthalten, wird hier nur eine Instanz erzeugt
                            //um herrauszubekommen ob die Einstellung für Collate gesetzt ist.
                            using (DevMode tmpDevMode = new DevMode(startPrintJobData.Item1.PrinterName, devmode))
                            {
                                collateSet = tmpDevMode.Collate;
                            }
                        }

                        Tracer.WriteLine("Collate {0}", collateSet);

                        // The per-document request reuses the job's Copies value of 0 and the
                        // collate value just read. Printer name and output file are taken from the
                        // job started earlier.
                        printInfo = new SPPrint
                        {
                            UseDevmode = (printJobSettings.UseDevMode),
                            Devmode = devmode,
                            EndPage = printJobSettings.ToPage,
                            StartPage = printJobSettings.FromPage,
                            Copies = 0,
                            Collate = collateSet
                        };
                        Tracer.WriteLine("PageFrom {0}", printJobSettings.FromPage);
                        Tracer.WriteLine("PageTo {0}", printJobSettings.ToPage);
                    }
                    else if (PrintAutoMatchPaper || PrintAutoPaperDirection || PrintAutoPaperSize)
                    {
                        //In diesem Fall muss der Druckauftrag aus der Initialisierung mitgegeben werden, die DLL
                        //fragt mit JobPrint die zugehörigen Eigenschaften ab und übersteuert diese ggf
                        if (startPrintJobData != null)
                        {
                            // When printJobSettings is null and an auto-paper flag is on, the
                            // start-job request is passed so the control can adjust paper settings
                            // from it. With all three flags off printInfo stays null.
                            printInfo = startPrintJobData.Item1;
                        }
                    }
                    Tracer.WriteLine("PrintAutoMatchPaper {0}", PrintAutoMatchPaper);
                    Tracer.WriteLine("PrintAutoPaperDirection {0}", PrintAutoPaperDirection);
                    Tracer.WriteLine("PrintAutoPaperSize {0}", PrintAutoPaperSize);

                    var result = PDFControl.JobPrintEx(filename, printInfo, out printedPages) == 0;
                    // The temporary copies are deleted right after printing, but only when
                    // DuplexHack reported that it made them.
                    if (duplexCreationOnly)
                    {
                        foreach (var duplexInfo in tmpFiles)
                        {
                            TempPathAndFile.FileDeleteWithDirectory(duplexInfo);
                        }
                    }
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (Exception ex)
                {
                    if (ex is System.Runtime.InteropServices.COMException)
                    {
                        var e = ex as System.Runtime.InteropServices.COMException;
                        // This COM code becomes a PDFSecurityException. An ArgumentException
                        // raised inside the try block is turned into an ObjectDisposedException
                        // for DevMode, and every other exception is traced and returns false.
                        if (e.ErrorCode == -2147220980)
                            throw new PDFSecurityException(e,
                                "Wrong password or wrong User/Owner open mode.");
                    }
                    else if (ex is ArgumentException)
                    {
                        throw new ObjectDisposedException("DevMode", ex);
                    }
                    Tracer.ErrorException(ex);
                }

                // printedPages is set to 0 on every failure path so the out value is always set.
                printedPages = 0;
                return false;
            }
        }

        private bool DuplexHack(ref string filename, ref IPDFPrintJob printJobSettings, uint devModeAddress, ref List<string> tmpFiles)
        {
            using (Tracer.TraceMethod(
                "DuplexHack(ref string filename, ref IPDFPrintJob printJobSettings, uint devModeAddress, ref List<string> tmpFiles)"))
            {
                // Duplex padding applies only when the device mode requests a duplex setting;
                // simplex returns false and the original file is printed.
                DevMode newDevMode = new DevMode(startPrintJobData.Item1.PrinterName, devModeAddress);
                if (newDevMode.Duplex != PageDuplex.Simplex)
                {
                    try
                    {
                        // A separate document instance works on copies of the file so the document
                        // shown in this instance is never changed.
                        var pdfDocument = new TorderelPDFDocument();
                        pdfDocument.Open(filename);
                        var temp = pdfDocument.PageCount;
                        // Each temporary name is added to tmpFiles as soon as it is created, so
                        // the caller can delete every copy after printing.
                        filename = TempPathAndFile.GetTempFullFilename("pdf", true, "", "PrintDuplex_");
                        tmpFiles.Add(filename);
                        //Falls Seitenbepiel, muss dieses in ein pdf kopiert werden
                        //um im nächsten schritt die wirklich reelle Page-Anzahl zu ermitteln.
                        if (printJobSettings.PrintRange == PDFPrintRange.SomePages)
                        {
                            Tracer.WriteLine("Seitenangabe");
                            pdfDocument.SavePages(filename, printJobSettings.FromPage, printJobSettings.ToPage);
                            pdfDocument.Close();
                            pdfDocument.Open(filename);
                            var newPageCountForSomePages = pdfDocument.PageCount;
                            // Hack zwei wird benötigt, um die zu druckenden Seiten erneut in ein pdf zu schreiben.
                            // Denn wird die eingefügte Seite als letze Seite eingefügt, wird diese als Dummy gekennzeichnet
                            // und beim drucken nicht mitgedruckt.
                            filename = TempPathAndFile.GetTempFullFilename("pdf", true, "", "PrintDuplex_");
                            tmpFiles.Add(filename);
                            printJobSettings.FromPage = 1;
                            printJobSettings.ToPage = newPageCountForSomePages;
                        }
                        //Hack um die Duplexprobleme zu lösen, ist die Seitenanzahl ungerade, wird eine leere Seite am Dokumentende eingefügt.
                        var isOdd = pdfDocument.PageCount % 2 != 0;
                        if (isOdd)
                            pdfDocument.AddBlankPage(-1);
                        //Hack drei wird benötigt falls die Seitenanzahl ungerade wird um eine Seite
                        //der End-Seitenwert um die eingefügte Seite erhöht.
                        if (isOdd && printJobSettings.ToPage != -1)
                            printJobSettings.ToPage++;

                        //Datei neu schreiben, sollte blankpage addiert wurden sein.
                        pdfDocument.SaveAs(filename);
                        pdfDocument.Close();
                        //Da innerhalb dieser Methode neue Dateien in Abhängigkeit Settings geschrieben werden,
                        //ist es notwendig die computeten Dateien wieder aus dem Filesystem zu entfernen.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure is traced and false is returned. The caller then prints the
                        // original file and does not delete the temporary names already collected.
                        Tracer.ErrorException(ex);
                    }
                }
                return false;
            }
        }
        /// <summary>
        ///     Beendet einen Druckvorgang.
        /// </summary>
        /// <returns>Gibt true zurück, wenn der Druckauftrag erfolgreich beendet werden konnte, ansonsten false.</returns>
        public bool EndPrintJob()
        {
            using (Tracer.TraceMethod("EndPrintJob()"))
            {
                // With no job running, the stored start data is still released before the
                // ArgumentException is thrown.
                if (!HasPrintJob)
                {
                    CleanUpStartPrintJobData();
                    Tracer.WriteLine("No print job was generated.");
                    throw new ArgumentException("No print job was generated.");
                }
                try
                {
                    var result = PDFControl.JobEnd() == 0;
                    // HasPrintJob stays true when JobEnd fails, but the start data is released
                    // anyway. A COM exception leaves both HasPrintJob and the start data
                    // unchanged.
                    HasPrintJob = result == false;
                    CleanUpStartPrintJobData();
                    Tracer.SetMethodReturnValue(result);
                    return result;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    Tracer.ErrorException(ex);
                }

                return false;
            }
        }

        private void CleanUpStartPrintJobData()
        {
            using (Tracer.TraceMethod("CleanUpStartPrintJobData()"))
            {
                // Item2 is the DevMode created by StartPrintJob; disposing it releases the device
                // mode this class owns. The tuple is then cleared so a new job can start clean.
                if (startPrintJobData == null)
                    return;
                if (startPrintJobData.Item2 != null)
                {
                    startPrintJobData.Item2.Dispose();
                    Tracer.WriteLine("StartPrintJob Devmode disposed.");
                }
                startPrintJobData = null;
            }
        }

        /// <summary>
        ///     Canceln den aktuellen Druckvorgang.
        /// </summary>
        public void CancelPrint()
        {
            using (Tracer.TraceMethod("CancelPrint()"))
            {
                // Passes straight to the control with no HasPrintJob check; the print-job state is
                // left as it is.
                PDFControl.CancelPrint();
            }
        }

        /// <summary>
        ///     Dispose Methode um dieses Objekt zu Löschen.
        /// </summary>
        public void Dispose()
        {
            using (Tracer.TraceMethod("Dispose()"))
            {
                // The usual dispose pattern: the finalizer is suppressed after the explicit
                // cleanup so it does not run a second time.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            using (Tracer.TraceMethod("Dispose(bool disposing)"))
            {
                // Runs only on the first call. It deletes the temporary switch file and its
                // directory and clears the stored name, so a later Close will not try to delete it
                // again.
                if (!IsDisposed)
                {
                    if (Store != null)
                    {
                        if (!string.IsNullOrEmpty(Store.TmpSwitchFilename))
                        {
                            TempPathAndFile.FileDeleteWithDirectory(Store.TmpSwitchFilename);
                        }
                        Store.TmpSwitchFilename = string.Empty;
                    }
                }
                // Set even when Store is null, which keeps repeated Dispose calls and the
                // finalizer from doing the work twice.
                IsDisposed = true;
            }
        }

        ~TorderelPDFDocument()
        {
            using (Tracer.TraceMethod("~TorderelPDFDocument()"))
            {
                // The finalizer passes false, but Dispose(bool) runs the same temp-file cleanup
                // whatever the flag.
                Dispose(false);
            }
        }
    }
}
