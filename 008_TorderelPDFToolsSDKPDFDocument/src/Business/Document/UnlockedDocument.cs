/*
 * Keeps a private temporary copy of a PDF and, on request, a second temporary copy with its
 * security removed. Construction copies the source into a new temp file and opens that copy
 * read-only. Unlock opens the copy in master mode with the password, writes an unlocked file and
 * switches PDFStream to it. GetFilename returns the unlocked path when there is one and the copy's
 * path otherwise; Dispose deletes both files.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Document
{    
    using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
    using Torderel.PDFToolsSDK.PDFException;
    using Torderel.PDFToolsSDK.PDFException.Tracing;
    
    [DebuggerDisplay("SourceFilenameDisplayName={SourceFilenameDisplayName}, IsUnlocked={IsUnlocked}")]
    sealed internal class UnlockedDocument : PDFDocumentBase, IUnlockedDocument
    {
        #region Fields				

		/// <summary>
		/// Path of the unlocked temp file, set by Unlock and cleared by Dispose; GetFilename
		/// prefers it over OriginFilename.
		/// </summary>
		private string unlockedFilename;
        
        #endregion

        #region Construction

        internal UnlockedDocument(string filename)
        {		
            using  (Tracer.TraceMethod("UnlockedDocument(string filename)", filename, filename))   
            {              
                // The source file is only read; the using block closes it once Init has copied it,
                // so the original is not held open afterwards.
                SourceFilename = filename;
                using (var sourceStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                    Init(sourceStream);
            }
	    }		
        
        /// <summary>
        /// The caller's stream is copied but neither kept nor closed; the instance works only on
        /// its own copy.
        /// </summary>
        internal UnlockedDocument (Stream pdfStream)
        {
            using  (Tracer.TraceMethod("UnlockedDocument(Stream pdfStream)"))       
                Init(pdfStream);
        }
        
        private void Init (Stream stream)
		{
            using (Tracer.TraceMethod("Init(Stream stream)")) 
            {
            //make a copy of the file in a temp directory

            OriginFilename = TempPathAndFile.GetTempFullFilename("pdf", true, "", "");
            Tracer.WriteLine("OriginFilename ", OriginFilename);
            // CreateNew throws instead of overwriting if a file with the generated name already
            // exists.
            using (var lStream = new FileStream (OriginFilename, FileMode.CreateNew, FileAccess.Write, FileShare.None))
            {
                // Rewinding first copies the whole source even if the caller already read from it;
                // this needs a seekable stream.
                stream.Position = 0;
                stream.CopyTo(lStream);
            }            

            //open the filestream again for readonly
            pdfStream = new FileStream (OriginFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            }
		}
        #endregion

        #region Properties
        
        public bool IsUnlocked 
        {
            get;
            private set;
        }
        
        public string SourceFilename 
        {
            get;
            private set;
        }

        public String SourceFilenameDisplayName
        {
            get
            {
                return string.IsNullOrEmpty(SourceFilename) ? string.Empty : Path.GetFileName(SourceFilename);
            }
        }
        #endregion
		
        #region Public Methods

		public void Unlock (string password) 
		{
            using (Tracer.TraceMethod("Unlock(string password)")) 
                Unlock(password.ConvertToSecureString());
        }
        
		public void Unlock (SecureString password)
		{
            using (Tracer.TraceMethod("Unlock(SecureString password)")) 
            {
                Validation.ArgumentNotNull(password, "password");

                // Any unlocked file from an earlier call is deleted first, so repeated Unlock
                // calls leave at most one unlocked copy on disk.
                if (!string.IsNullOrEmpty(unlockedFilename))
                {
                    CloseFileStream(pdfStream);
                    if (TempPathAndFile.FileExists(OriginFilename) == true)
                        pdfStream = new FileStream(OriginFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    TempPathAndFile.FileDeleteWithDirectory(unlockedFilename);
                }
                unlockedFilename = null;

                // If the temp copy is gone, nothing else happens: unlockedFilename stays null and
                // IsUnlocked keeps its value.
                if (TempPathAndFile.FileExists(OriginFilename) == true)
                {				
                    unlockedFilename = TempPathAndFile.GetTempFullFilename("pdf", true, "", "");

                    using (var sdoc = new TorderelPDFDocument())
                    {
                        try
                        {
                            // An exception from opening or saving is rethrown to the caller, and
                            // the finally block still closes the document.
                            sdoc.Open(OriginFilename, password, OpenMode.Master);

                            // A false result saves pages 1 to -1, the same pair PrintJob uses for
                            // all pages. A true result saves the whole document with SaveAs.
                            // Either way, LoadUnlockedFile then switches to the new file.
                            if (sdoc.RemovePDFSecuritySettings() == false)
                            {                                           
                                sdoc.SavePages(unlockedFilename, Validation.FirstPageNum, Validation.AllPages);
                                LoadUnlockedFile();
                            }
                            else if (password != null)
                            {	
                                sdoc.SaveAs(unlockedFilename);
                                LoadUnlockedFile();
                            }                    
                        }
                        catch
                        {
                            unlockedFilename = null;
                            throw;
                        }
                        finally
                        {
                            sdoc.Close();
                        }
                    }						
                }
            }
		}
                
        private void LoadUnlockedFile()
        {
            // The stream on the plain copy is closed before the unlocked file is opened, so only
            // one temp file is held open. The plain copy stays on disk for GetFilename(true).
            CloseFileStream(pdfStream);
            pdfStream = new FileStream(unlockedFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            IsUnlocked = true;
        }
        
        public string GetFilename(bool forceOrginalFile = false)
        {
            using (Tracer.TraceMethod("GetFilename(bool forceOrginalFile = false)", forceOrginalFile)) 
            {
                // Passing true returns the plain copy even after unlocking.
                if (forceOrginalFile == false && !string.IsNullOrEmpty(unlockedFilename))
                {   
                    Tracer.SetMethodReturnValue(unlockedFilename);
                    return unlockedFilename;
                }
                else 
                {   
                    Tracer.SetMethodReturnValue(OriginFilename);
                    return OriginFilename;
                }
            }
        }
        #endregion

		#region Protected And Private Methods
		
        [SuppressMessage("Microsoft.Usage", "CA2215:Dispose methods should call base class dispose", Justification="Called by the base.Dispose method.")]
        protected override void Dispose(bool disposing)
        {
            // Replaces the base cleanup rather than calling it and covers both temp files: it
            // closes the current stream, deletes the unlocked file and the plain copy with their
            // directories, and resets IsUnlocked.
            if (!IsDisposed)
            {                
                CloseFileStream(pdfStream);
                TempPathAndFile.FileDeleteWithDirectory(unlockedFilename);
                unlockedFilename = null;
                TempPathAndFile.FileDeleteWithDirectory(OriginFilename);
                OriginFilename = null;
                IsUnlocked = false;
            }
        }
        #endregion		
    }
}
