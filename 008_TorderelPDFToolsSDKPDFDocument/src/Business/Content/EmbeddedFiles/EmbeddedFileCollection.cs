/*
 * Gives indexed and enumerable access to the files embedded in a PDF through the document's PDF
 * control, and adds and deletes such files. Nothing is cached: Count and every element are read
 * from the control on each access, and elements are addressed by their position. Add and delete
 * calls mark the document as manipulated when the control reports success. They turn one specific
 * COM error code into PDFSecurityException, and trace other COM failures and return false.
 */
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFViewer;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class EmbeddedFileCollection : IPDFEmbeddedFileCollection
    {
        private readonly TorderelPDFDocument pdfDocument;

        internal EmbeddedFileCollection(TorderelPDFDocument pdfDocument)
        {
            this.pdfDocument = pdfDocument;
        }

        /// <summary>
        /// Gets a pdf embedded file at index.
        /// </summary>
        /// <param name="index">Zero based index.</param>
        /// <returns>Embedded file instance.</returns>
        public IPDFEmbeddedFile this[ushort index]
        {
            get
            {
                // The bound uses a fresh Count from the control; an index at or past it throws
                // IndexOutOfRangeException.
                if (index >= this.Count)
                {
                    throw new System.IndexOutOfRangeException();
                }

                NordaRio.SPEmbeddedFileInfo spEmbeddedFileInfo;
                pdfDocument.PDFControl.GetEmbeddedFileInfo((short)index, out spEmbeddedFileInfo);

                IPDFEmbeddedFile pdfEmbeddedFile;

                // FileType 0 gives a plain EmbeddedFile; any other value gives an
                // EmbeddedFileAnnotation with that value as its PageNumber.
                if (spEmbeddedFileInfo.FileType == 0)
                {
                    pdfEmbeddedFile = new EmbeddedFile(pdfDocument, index, spEmbeddedFileInfo.Name, spEmbeddedFileInfo.Description, spEmbeddedFileInfo.SizeOfStream, spEmbeddedFileInfo.CompressedSize, spEmbeddedFileInfo.CreationDate, spEmbeddedFileInfo.ModifiedDate);
                }
                else
                {
                    pdfEmbeddedFile = new EmbeddedFileAnnotation(pdfDocument, index, spEmbeddedFileInfo.Name, spEmbeddedFileInfo.Description, spEmbeddedFileInfo.SizeOfStream, spEmbeddedFileInfo.CompressedSize, spEmbeddedFileInfo.CreationDate, spEmbeddedFileInfo.ModifiedDate, (int)spEmbeddedFileInfo.FileType);
                }

                return pdfEmbeddedFile;
            }
        }

        /// <summary>
        /// Gets the embedded files count.
        /// </summary>
        /// <returns>The number of embedded files in the PDF file</returns>
        public ushort Count
        {
            get
            {
                short numFile;
                this.pdfDocument.PDFControl.GetEmbeddedFileNum(out numFile);
                // The control reports the count as a short, which is cast to ushort here.
                return (ushort)numFile;
            }
        }

        /// <summary>
        /// Adds an embedded file to the PDF file.
        /// </summary>
        /// <param name="filename">The path and name of the file to be embedded</param>
        /// <param name="description">Description of the embedded file</param>
        /// <returns>True if successful</returns>
        public bool AddEmbeddedFile(string filename, string description = "")
        {
            using (Tracer.TraceMethod(" AddEmbeddedFile(string filename, string description)", filename, description))
            {
                // The source path is validated before the control is called.
                Validation.FileNameLength(filename);
                Validation.FileNotExists(filename);
                // A null description is passed to the control as an empty string.
                description = description ?? string.Empty;

                try
                {
                    var returnValue = this.pdfDocument.PDFControl.AddEmbeddedFile(filename, description) == 0;
                    // The OR-assignment only ever sets WasManipulated; a failed add leaves an
                    // earlier true in place.
                    this.pdfDocument.WasManipulated |= returnValue;
                    Tracer.SetMethodReturnValue(returnValue);
                    return returnValue;
                }
                catch (COMException e)
                {
                    // This one COM error code is reported as PDFSecurityException with a password
                    // or open-mode message. Any other COMException is traced, and the method
                    // returns false.
                    if (e.ErrorCode == -2147220938)
                    {
                        throw new PDFSecurityException(e, "Wrong password or wrong User/Owner open mode.");
                    }
                    Tracer.ErrorException(e);
                }

                // Reached only after a traced COM failure that was not the security code.
                return false;
            }
        }

        /// <summary>
        /// Adds an embedded file to the PDF file with an annotation.
        /// </summary>
        /// <param name="filename">The path and name of the file to be embedded</param>
        /// <param name="description">Description of the embedded file</param>
        /// <param name="pageNumber">The page number where the annotation will be placed</param>
        /// <param name="afRelationship">The relationship of the embedded file</param>
        /// <returns>True if successful</returns>
        public bool AddEmbeddedFile(string filename, string description, int pageNumber, AfRelationship afRelationship)
        {
            using (Tracer.TraceMethod("AddEmbeddedFile(string filenameToEmbed, string descriptionOfFile, int pageNumber, AfRelationship afRelationship)", filename, description, pageNumber, afRelationship))
            {
                Validation.FileNameLength(filename);
                Validation.FileNotExists(filename);
                // The page number is checked against the document's page count before anything is
                // embedded.
                Validation.PageRangeTo(pdfDocument.PageCount, pageNumber, "pageNumber");
                description = description ?? string.Empty;

                var afRelationshipValue = (int)afRelationship;
                Tracer.WriteLine("afRelationshipValue= {0}", afRelationshipValue);

                NordaRio.Relationship relationShip;
                // Each AfRelationship maps to the matching COM Relationship; a value outside the
                // listed members falls back to Unspecified.
                switch (afRelationship)
                {
                    case AfRelationship.Unspecified: relationShip = NordaRio.Relationship.Unspecified; break;
                    case AfRelationship.Source: relationShip = NordaRio.Relationship.Source; break;
                    case AfRelationship.Data: relationShip = NordaRio.Relationship.Data; break;
                    case AfRelationship.Alternative: relationShip = NordaRio.Relationship.Alternative; break;
                    case AfRelationship.Supplement: relationShip = NordaRio.Relationship.Supplement; break;
                    default: relationShip = NordaRio.Relationship.Unspecified; break;
                }

                try
                {
                    var returnValue = this.pdfDocument.PDFControl.AddEmbeddedFileEx(filename, description, pageNumber, relationShip) == 0;
                    this.pdfDocument.WasManipulated |= returnValue;
                    Tracer.SetMethodReturnValue(returnValue);
                    return returnValue;
                }
                catch (COMException e)
                {
                    if (e.ErrorCode == -2147220938)
                    {
                        throw new PDFSecurityException(e, "Wrong password or wrong User/Owner open mode.");
                    }
                    Tracer.ErrorException(e);
                }
                return false;
            }
        }

        /// <summary>
        /// Deletes an embedded file.
        /// </summary>
        /// <param name="embeddedFile">The embedded file.</param>
        /// <returns>True if successful</returns>
        public bool DeleteEmbeddedFile(IPDFEmbeddedFile embeddedFile)
        {
            using (Tracer.TraceMethod("DeleteEmbeddedFile(IPDFEmbeddedFile embeddedFile)",
                embeddedFile != null ? embeddedFile.Name : null,
                embeddedFile != null ? embeddedFile.Description : null))
            {
                Validation.ArgumentNotNull(embeddedFile, "embeddedFile");

                try
                {
                    // Only a file whose Index is still below the current Count and that was
                    // created from this document is deleted; otherwise the method returns false.
                    // The cast expects an EmbeddedFile, so another IPDFEmbeddedFile implementation
                    // raises InvalidCastException, which the catch does not handle.
                    if (embeddedFile.Index < this.Count && this.pdfDocument == ((EmbeddedFile)embeddedFile).pdfDocument)
                    {
                        var returnValue = this.pdfDocument.PDFControl.DeleteEmbeddedFile((short)embeddedFile.Index) == 0;
                        this.pdfDocument.WasManipulated |= returnValue;
                        Tracer.SetMethodReturnValue(returnValue);
                        return returnValue;
                    }
                }
                catch (COMException e)
                {
                    if (e.ErrorCode == -2147220938)
                    {
                        throw new PDFSecurityException(e, "Wrong password or wrong User/Owner open mode.");
                    }
                    Tracer.ErrorException(e);
                }
                // Reached when the file fails the index or owner check, or after a traced COM
                // failure.
                return false;
            }
        }

        public IEnumerator<IPDFEmbeddedFile> GetEnumerator()
        {
            // Count is re-read on every pass and each element is fetched fresh by index, so adding
            // or deleting during enumeration changes what the loop visits.
            for (ushort i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
