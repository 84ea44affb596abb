/*
 * Keeps the two control instances a document can live in and records which one is active: a
 * standalone control for editing, created on first use, and the control hosted inside an attached
 * viewer. Attach stores the viewer, takes its ActiveX instance and calls Switch to move the
 * document across. Detach reverses this and then drops the viewer. Moving an open document saves
 * it under a new SWITCH_ temp file, points the open parameters at that file, closes it, flips the
 * active control and reopens, so the same document object ends up on the other control.
 */
using Torderel.PDFToolsSDK.PDFViewer;
using Torderel.PDFToolsSDK.PDFViewer.business;
using Torderel.PDFToolsSDK.PDFDocument.Properties;
using Torderel.PDFToolsSDK.PDFDocument.PlatformInvoke;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    /// <summary>
    /// Internal use only
    /// </summary>
    internal class ControlStore
    {
        /// <summary>
        /// Backing field for Viewer; it is set only through that property, which keeps
        /// ViewerControl in step with it.
        /// </summary>
        Torderel.PDFToolsSDK.PDFViewer.business.GalroVio viewer;
        NordaRio.IGalmeZoControl documentControl;
        /// <summary>
        /// Returns the Information if the Viewer is attached to the DocumentManipulation control.
        /// </summary>
        public bool IsAttached
        {
            get
            {
                // Because the constructor makes DocumentControl active, this reads false until an
                // attach has run.
                return ActiveControl == ViewerControl;
            }
            set 
            {
                // Setting false goes through the DocumentControl getter, which creates the
                // standalone control on first use.
                ActiveControl = value ? ViewerControl : DocumentControl;
            }
        }

        /// <summary>
        /// Returns the Viewer control.
        /// </summary>
        public NordaRio.IGalmeZoControl ViewerControl { get; private set; }

        /// <summary>
        /// Contains the actual filename of a temp file used to switch between the ocx control instances, stores the full path and filename
        /// </summary>
        public string TmpSwitchFilename { get; set; }

        /// <summary>
        /// Returns the DocumentManipulation control.
        /// </summary>
        public NordaRio.IGalmeZoControl DocumentControl
        {
            get
            {
                // Created once and kept for the life of this store; the print offset and print
                // mode are set only here.
                if (documentControl == null)
                {
                    var control = new NordaRio.GalmeZoControl();
                    control.PrintOffset = NordaRio.PrintOffset.Offset0;
                    control.PrintMode = NordaRio.PrintMode.CharacterCodeAll;
                    documentControl = control;
                }
                return documentControl;
            }
        }

        /// <summary>
        /// Returns the control which was used last.
        /// </summary>
        public NordaRio.IGalmeZoControl ActiveControl { get; private set; }

        /// <summary>
        /// Returns or sets the GalroVio object.
        /// </summary>
        public Torderel.PDFToolsSDK.PDFViewer.business.GalroVio Viewer
        {
            get
            {
                return viewer;
            }
            set
            {
                if (this.ViewerControl != null)
                    pdfDocument.HandOnEvents(this.ViewerControl, false);
                viewer = value;
                if (value != null)
                {
                    var viewerIntern = (IPDFViewerInternal)this.viewer;
                    // The viewer's hosted control is unwrapped from its AxHost with GetOcx to
                    // reach the COM interface, the same type as DocumentControl, so either one can
                    // be ActiveControl.
                    this.ViewerControl = (NordaRio.IGalmeZoControl)((System.Windows.Forms.AxHost)viewerIntern.AxPdfControl).GetOcx();
                    pdfDocument.HandOnEvents(this.ViewerControl, true);
                }
                else
                {
                    this.ViewerControl = null;
                }
            }
        }

        /// <summary>
        /// Returns the Information if the Document was created or openend from a URL
        /// </summary>
        public bool DocumentWasCreated { get; set; }

        /// <summary>
        /// Controls the instances of the ocx control
        /// </summary>
        /// <param name="pdfDocument"></param>
        public ControlStore(TorderelPDFDocument pdfDocument)
        {
            // Setting IsAttached to false makes the standalone control active from the start,
            // creating it.
            this.pdfDocument = pdfDocument;
            this.IsAttached = false;
            this.TmpSwitchFilename = string.Empty;
        }

        TorderelPDFDocument pdfDocument;

        private void Switch(bool attach)
        {
            using (Torderel.PDFToolsSDK.PDFException.Tracing.Tracer.TraceMethod("Switch(bool attach)", attach))
            {
                // Captured before the save and close below, so the reopen at the end still knows
                // the document was open.
                bool isdocumentopen = pdfDocument.IsDocumentOpen;
                Tracer.WriteLine("IsDocumentOpen {0}", pdfDocument.IsDocumentOpen);
                if (pdfDocument.IsDocumentOpen)
                {
                    var priviousFilename = string.Empty;
                    //Wurde die Datei aus einem Template darstellung vom ggf temporären zusammengeführten Dokuemnt geholt
                    if (!attach && this.DocumentWasCreated)
                    {
                        // Read before SaveAs so the file deleted afterwards is the one being
                        // replaced; this happens only when detaching a created document.
                        priviousFilename = this.ActiveControl.PdfFileName;
                    }

                    var newDocumentFilename = "";
                    // The temp file gets a pdf extension and a SWITCH_ prefix.
                    newDocumentFilename = TempPathAndFile.GetTempFullFilename("pdf", true, "", "SWITCH_" );

                    // Saving first keeps every edit, so the reopened document shows its current
                    // state.
                    pdfDocument.SaveAs(newDocumentFilename);
                    if (!attach && this.DocumentWasCreated)
                    {
                        if(TempPathAndFile.FileExists(priviousFilename))
                        {
                            // The earlier file and its folder are deleted only after the save has
                            // succeeded; if SaveAs throws, that file stays.
                            TempPathAndFile.FileDeleteWithDirectory(priviousFilename);
                        }
                    }


                    ((IPDFOpenParameterFile)this.pdfDocument.OpenParameter).Document = newDocumentFilename;
                    var filename = this.pdfDocument.Filename;
                    this.pdfDocument.Close();
                    // Filename is put back after Close so it keeps the caller's name, while the
                    // open parameters now point at the temp copy.
                    this.pdfDocument.Filename = filename;
                    // The earlier temp copy is no longer open, so it is deleted before the new temp path is kept.
                    if (!string.IsNullOrEmpty(TmpSwitchFilename) && TmpSwitchFilename != newDocumentFilename && TempPathAndFile.FileExists(TmpSwitchFilename))
                    {
                        TempPathAndFile.FileDeleteWithDirectory(TmpSwitchFilename);
                    }
                    TmpSwitchFilename = newDocumentFilename;
                }

                this.IsAttached = attach;

                //Erst nach dem attachen wieder öffnen, damit wird vermieden, dass der IOpenParameter verwandelt wird.
                if (isdocumentopen)
                {
                    // Only a document that was open before is reopened; for a closed one, Switch
                    // just changes the active control.
                    this.pdfDocument.OpenIntern(true);
                }
            }
        }

        /// <summary>
        /// Associates the pdfViewer with the DocumentControl.
        /// </summary>
        /// <param name="pdfViewer"></param>
        /// <returns></returns>
        public bool Attach(Torderel.PDFToolsSDK.PDFViewer.business.GalroVio pdfViewer)
        {
            using (Tracer.TraceMethod("Attach(GalroVio pdfViewer)"))
            {
                // The null check runs before any state changes, so a null viewer leaves the store
                // untouched.
                Validation.ArgumentNotNull(pdfViewer, "viewer");
                this.Viewer = pdfViewer;
                // Switch runs even when the store is already attached, so an open document is
                // saved and reopened again.
                this.Switch(true);
                Tracer.SetMethodReturnValue(this.IsAttached);
                return this.IsAttached;
            }
        }

        /// <summary>
        /// Detaches the pdfViewer from the DocumentControl, after that the DocumentCOntrol is active (IsAttached=false)
        /// </summary>
        /// <returns></returns>
        public bool Detach()
        {
            using (Tracer.TraceMethod("Detach()"))
            {
                // Detaching when not attached changes nothing and returns true.
                if (!this.IsAttached)
                    return !this.IsAttached;

                Switch(false);

                var result = !this.IsAttached;
                // Viewer is cleared only after Switch has moved the document off the viewer's
                // control; this also clears ViewerControl.
                this.Viewer = null;
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }
    }
}
