/*
 * Base for document wrappers that keep an open PDF stream and clean up a temporary file. Derived
 * classes either pass in a stream, open a file read-only with shared read, or use the empty
 * constructor and set pdfStream and OriginFilename themselves. Dispose and the finalizer both
 * close the stream and delete OriginFilename together with its directory.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using System.Diagnostics.Contracts;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Document
{    
    abstract internal class PDFDocumentBase : IDisposable
    {            
        #region Fields
        
        protected Stream pdfStream; 
        #endregion
		
        #region Construction
        
        internal PDFDocumentBase(Stream pdfStream)
        {        
            this.pdfStream = pdfStream;
        }
        
        internal PDFDocumentBase(String filename)
        {
			this.pdfStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
        
        internal PDFDocumentBase ()
        {
        
        }
        #endregion
        
        #region Properties
        
        public virtual Stream PDFStream 
        {
            get
			{	
                // Rewinding on every access means each reader starts at the beginning, even if an
                // earlier reader left the stream at its end.
                pdfStream.Position = 0;
                return this.pdfStream;
			}
		}
        
        public string OriginFilename {
            get; 
            protected set;
        }
        
        protected bool IsDisposed 
        {
            get;
            set;
        }
        #endregion
        
        #region Public Methods
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        
        #region Protected And Private Methods
        /// <summary>
        /// The disposing flag is not consulted, so the finalizer path also closes the stream and
        /// deletes the temporary file.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {            
                CloseFileStream(pdfStream);
                TempPathAndFile.FileDeleteWithDirectory(OriginFilename);                     
                OriginFilename = null;
            }
			IsDisposed = true;
        }
        
        ~PDFDocumentBase()
        {
            Dispose(false);
        }
        #endregion

        public static void CloseFileStream(Stream stream) 
        {	
            // Only FileStreams are closed; any other stream type passed to the constructor stays
            // open and remains the caller's to close.
            if ((stream != null) && (stream is FileStream))
                (stream as FileStream).Close ();
        }
    }
}
