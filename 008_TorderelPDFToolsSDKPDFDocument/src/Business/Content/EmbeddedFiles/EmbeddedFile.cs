/*
 * Represents one file embedded in the PDF, identified by its position Index in the control's
 * embedded-file list. Name, description, sizes and date strings are copied from the control when
 * the object is built. Changing Name or Description writes all of them back at once through
 * SetEmbeddedFileInfo. SaveEmbeddedFileToDisk asks the control to write the file's content to a
 * path.
 */
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFViewer;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles
{
    [DebuggerDisplay("Name = {Name}, {Size}bytes, Description ={Description}")]
    internal class EmbeddedFile : IPDFEmbeddedFile
    {
        /// <summary>
        /// Internal so that EmbeddedFileCollection.DeleteEmbeddedFile can check that a file belongs
        /// to the same document.
        /// </summary>
        internal readonly TorderelPDFDocument pdfDocument;

        internal EmbeddedFile(TorderelPDFDocument pdfDocument, ushort index, string name, string description, ulong size, ulong compressedSize, string creationDateString, string modificationDateString)
        {
            this.pdfDocument = pdfDocument;

            this.Index = index;
            this.name = name;
            // Null description and date strings are stored as empty strings, so
            // SetEmbeddedFileInfo never sends null for them.
            this.description = description ?? string.Empty;
            this.Size = size;
            this.CompressedSize = compressedSize;
            this.CreationDateString = creationDateString ?? string.Empty;
            this.ModificationDateString = modificationDateString ?? string.Empty;
        }

        /// <summary>
        /// Position in the control's list at the time this object was built; every call to the
        /// control addresses the file by this number.
        /// </summary>
        public ushort Index
        {
            private set;
            get;
        }

        private string name;

        public string Name
        {
            set
            {
                // Null, empty or unchanged names are ignored without any call to the control.
                if (string.IsNullOrEmpty(value))
                    return;
                if (value.Equals(this.name))
                    return;
                this.name = value;
                SetEmbeddedFileInfo();
            }
            get { return this.name; }
        }

        private string description;

        public string Description
        {
            set
            {
                // Null is treated as empty, and an unchanged value causes no write.
                if (value == null)
                    value = string.Empty;
                if (value.Equals(this.description))
                    return;
                this.description = value;
                SetEmbeddedFileInfo();
            }
            get { return this.description; }
        }

        public ulong Size
        {
            private set;
            get;
        }

        /// <summary>
        /// Saves the embedded file to disk.
        /// </summary>
        /// <param name="filename">The destination for the embedded file</param>
        /// <returns>True if successful</returns>
        /// <exception cref="System.IO.FileNotFoundException">The embedded file could not be found</exception>
        /// <exception cref="System.IO.DirectoryNotFoundException">The directory part of the specified path is invalid</exception>
        /// <exception cref="System.ArgumentNullException">The filename is empty</exception>
        /// <exception cref="PDFFileException">File already exists</exception>
        /// <exception cref="PDFApplicationException">[PDFOpenError] Package is not a transportpackage</exception>
        public bool SaveEmbeddedFileToDisk(string filename)
        {
            using (Tracer.TraceMethod(" SaveEmbeddedFileToDisk(string filename)", filename))
            {
                // The path checks run before the control is called.
                Validation.FileNameLength(filename);
                Validation.DirectoryNotExists(filename);
                Validation.FileNameLength(filename);

                try
                {
                    // A return of 0 from the control means success; any other code returns false.
                    var returnValue = this.pdfDocument.PDFControl.SaveEmbeddedFile((short)this.Index, filename) == 0;
                    Tracer.SetMethodReturnValue(returnValue);
                    return returnValue;
                }
                catch (COMException e)
                {
                    // A COMException is wrapped by COMExceptionHandler together with the
                    // file-exists message.
                    throw COMExceptionHandler.GetWrappingException(e, "[SDK]File already exists");
                }
            }
        }

        public ulong CompressedSize
        {
            private set;
            get;
        }

        /// <summary>
        /// Date strings as read from the control; they are sent back unchanged whenever the name or
        /// description is written.
        /// </summary>
        private string CreationDateString
        {
            set;
            get;
        }

        private string ModificationDateString
        {
            set;
            get;
        }

        /// <summary>
        /// Sets the embedded file information.
        /// </summary>
        internal void SetEmbeddedFileInfo()
        {
            // All four fields are sent together, so each write also repeats the stored dates.
            var spEmbeddedFileInfo = new NordaRio.SPEmbeddedFileInfo();
            spEmbeddedFileInfo.Description = this.Description;
            spEmbeddedFileInfo.Name = this.Name;
            spEmbeddedFileInfo.ModifiedDate = this.ModificationDateString;
            spEmbeddedFileInfo.CreationDate = this.CreationDateString;
            this.pdfDocument.PDFControl.SetEmbeddedFileInfo((short)this.Index, spEmbeddedFileInfo);
        }
    }
}
