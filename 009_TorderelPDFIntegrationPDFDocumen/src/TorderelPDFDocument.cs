/*
 * Wraps one GalmeZo PDF control as a COM component that opens, edits, saves and converts a single
 * document and reports each outcome as an integer code. The control is created in the constructor,
 * and every method works on it. Name, and Password if needed, must be set before Open; Open, Save
 * and the reopen after saving all use the stored name and password. Most methods set errorCode to
 * 1, overwrite it with the control's return value and swallow exceptions, so an exception leaves 1
 * as the result. Text and image inserts are handed to the data objects, which receive the control
 * directly.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using NordaRio;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;

namespace Torderel.PDFIntegration.PDFDocument
{
    /// <summary>
    /// PDF-Dokument, das Editiert werden kann
    /// </summary>
    [GuidAttribute("DCA52F57-B853-4613-B66E-7C69D181123E"),
    ProgId("TorderelPDFDocument"),
    ClassInterfaceAttribute(ClassInterfaceType.None),
    ComVisibleAttribute(true),
    ComDefaultInterfaceAttribute(typeof(ITorderelPDFDocument))]
    public class TorderelPDFDocument : ITorderelPDFDocument
    {
        /// <summary>
        /// Member-Variable für GalmezoControl
        /// </summary>
        GalmeZoControlClass pdfControl;

        /// <summary>
        /// Name des Dokuments
        /// </summary>
        private string documentName;

        /// <summary>
        /// Write-only. It throws FileNotFoundException for a path that does not exist, so a missing
        /// file is rejected here rather than at Open.
        /// </summary>
        public string Name
        {
            set
            {
                if (System.IO.File.Exists(value))
                {
                    documentName = value;
                }
                else
                {
                    throw new FileNotFoundException("Datei nicht gefunden", value);
                }
            }
        }

        /// <summary>
        /// Anzahl der enthaltenen Seiten
        /// </summary>
        public int PageCount
        {
            get
            {
                // Returns 0 instead of throwing when no control exists; Height and Width below
                // follow the same rule.
                if (pdfControl != null)
                {
                    return pdfControl.NumberOfPages;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Password for opening PDF
        /// </summary>
        private string password;

        /// <summary>
        /// Write-only. The value is kept until replaced and is passed on every Open, including the
        /// reopen after Save and SaveAs.
        /// </summary>
        public string Password
        {
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Height of PDF document
        /// </summary>
        public double Height
        {
            get
            {
                if (pdfControl != null)
                {
                    return pdfControl.PdfHeight;
                }
                else
                {
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// Width of PDF document
        /// </summary>
        public double Width
        {
            get
            {
                if (pdfControl != null)
                {
                    return pdfControl.PdfWidth;
                }
                else
                {
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// Check if a PDF is open.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                // A control with no pages reports false, so this also tells an empty control from
                // one with a loaded document.
                if ((pdfControl != null) && (pdfControl.NumberOfPages > 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the error code of the compound OCX control
        /// </summary>
        private int errorCode;

        public int ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        #region Construction
        /// <summary>
        /// Construction
        /// </summary>
        public TorderelPDFDocument()
        {
            // A COM failure while creating the control is rethrown, so the COM client's object
            // creation fails rather than yielding an instance without a control.
            try
            {
                pdfControl = new GalmeZoControlClass();
            }
            catch (COMException)
            {
                throw;
            }
        }
        #endregion

        #region COM Registration
        // Wird von RegAsm beim Registrieren aufgerufen
        [ComRegisterFunction]
        static void RegisterClass(string key)
        {
            // The key received begins with HKEY_CLASSES_ROOT. That prefix is stripped so the rest
            // can be opened relative to Registry.ClassesRoot with write access.
            StringBuilder builder = new StringBuilder(key);

            builder.Replace("HKEY_CLASSES_ROOT\\", "");

            // gibt es bereits einen "RegistryKey"
            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(builder.ToString(), true);

            // "Control-Schlüssel" anlegen
            registryKey.CreateSubKey("Control").Close();

            // In den "InproServer-Schlüssel" die location unseres OCXs schreiben
            RegistryKey inprocServerKey = registryKey.OpenSubKey("InprocServer32", true);
            // The Control subkey created above marks the class as a control for COM containers.
            // The CodeBase value under InprocServer32 records where the assembly file lives so COM
            // can load it from that path.
            inprocServerKey.SetValue("CodeBase", System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            inprocServerKey.Close();

            registryKey.Close();
        }

        // Wird von RegAsm beim Deregistrieren aufgerufen
        [ComUnregisterFunction]
        static void UnregisterClass(string key)
        {
            StringBuilder builder = new StringBuilder(key);

            builder.Replace("HKEY_CLASSES_ROOT\\", "");

            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(builder.ToString(), true);
            // A missing key is skipped. DeleteSubKey with false does not throw when the subkey is
            // absent, so unregistering twice is harmless.
            if (registryKey != null)
            {
                registryKey.DeleteSubKey("Control", false);

                registryKey.DeleteSubKey("CodeBase", false);
                registryKey.Close();
            }
        }
        #endregion

        #region Methods for ITorderelPDFDocument
        public int Open()
        {
            // Only COMException is caught here, so any other exception from Open reaches the
            // caller. Known GalmeZo HRESULTs are mapped onto the ExceptionId codes for wrong
            // password, read-only file and file not found. Any other COM error is returned as its
            // raw, negative HRESULT.
            errorCode = 1;
            try
            {
                errorCode = pdfControl.Open(documentName, password, OpenMode.AutoOpenMode);
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
                {
                    errorCode = (int)ExceptionId.SDKPasswordError;
                }
                else if ((ex.ErrorCode == -2147220887) || (ex.ErrorCode == -2147220916) || (ex.ErrorCode == -2147220885))
                {
                    errorCode = (int)ExceptionId.datExc_ReadOnlyDatei;
                }
                else if ((ex.ErrorCode == unchecked((int)SCode.SP_E_OPENFILE)) || (ex.ErrorCode == -2147220878))
                {
                    errorCode = (int)ExceptionId.FileNotFound;
                }
                else
                {
                    errorCode = ex.ErrorCode;
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Add attachment to PDF document
        /// </summary>
        /// <param name="attachementName">Attachment filename</param>
        /// <param name="description">Description of attachment</param>
        /// <returns>Error code, zero on success</returns>
        public int AddAttachment(string attachementName, string description)
        {
            // Unlike most methods here, a missing attachment throws FileNotFoundException to the
            // caller, while GalmeZo exceptions are swallowed and return 1. An empty description
            // becomes the bare file name, so a full path ending in report.txt gives report.txt.
            errorCode = 1;
            if (File.Exists(attachementName))
            {
                if (String.IsNullOrEmpty(description)) description = Path.GetFileName(attachementName);
                try
                {
                    errorCode = pdfControl.AddEmbeddedFile(attachementName, description);
                }
                catch (COMException)
                {
                    ;
                }
                catch (Exception)
                {
                    ;
                }
            }
            else
            {
                throw new FileNotFoundException("Datei nicht gefunden", attachementName);
            }
            return errorCode;
        }

        /// <summary>
        /// Speichert das Dokument
        /// </summary>
        /// <returns>Fehlercode bei Speicherfehlern, sonst 0</returns>
        public int Save()
        {
            // Returns 1 without saving when no name was set through Name or SaveAs.
            errorCode = 1;
            if (documentName != null)
            {
                try
                {
                    // The edits first go to a random name in the temp folder, so the original is
                    // not written while the control still has it open.
                    string tempFile = Path.GetTempPath() + Path.GetRandomFileName();

                    // Zuerst in eine temporäre Datei speichern
                    errorCode = pdfControl.SaveAs(tempFile, SaveOption.Reconstruct);

                    // Bei Erfolg speichern des Files
                    if (errorCode == 0)
                    {
                        // Close precedes the copy. If the copy still fails, the original stays
                        // unchanged and the copy's error becomes Save's result.
                        errorCode = pdfControl.Close();
                        int copyResult = 0;

                        // Erst jetzt die Datei freigeben
                        if (errorCode == 0)
                        {
                            try
                            {
                                File.Copy(tempFile, documentName, true);
                            }
                            catch (Exception ex)
                            {
                                // Im PDFControl gesperrt: nicht gespeichert
                                copyResult = Marshal.GetHRForException(ex);
                            }
                            finally
                            {
                                // The temp file is removed whether or not the copy succeeded.
                                if (File.Exists(tempFile))
                                {
                                    File.Delete(tempFile);
                                }
                            }
                        }

                        // Reopens documentName so the object stays usable. This runs even when
                        // Close failed, and its code becomes Save's result, replacing the codes
                        // from SaveAs and Close; a failed copy is kept when the reopen succeeds.
                        errorCode = Open();
                        if (errorCode == 0)
                        {
                            errorCode = copyResult;
                        }
                    }
                }
                catch (COMException)
                {
                }
                catch (Exception)
                {
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Speichert das Dokument unter neuem Namen
        /// </summary>
        /// <param name="fileName">Vollständiger Dokumentenname</param>
        /// <returns>Fehlercode bei Speicherfehlern, sonst 0</returns>
        public int SaveAs(string fileName)
        {
            // GalmeZo writes the edited document to fileName. Only on success does this object
            // switch to the new name and reopen it, so later Save calls overwrite fileName and not
            // the earlier document.
            errorCode = 1;
            try
            {
                // Änderungen werden immer in neues File gespeichert
                errorCode = pdfControl.SaveAs(fileName, SaveOption.Reconstruct);

                // Neuer Name gültig!
                if (errorCode == 0)
                {
                    documentName = fileName;
                    errorCode = Open();
                }

            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

        /// <summary>
        /// Schließt das Dokument
        /// </summary>
        /// <returns>Fehlercode bei falschen Argumenten, sonst 0</returns>
        public int Close()
        {
            errorCode = 1;
            try
            {
                errorCode = pdfControl.Close();
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

        /// <summary>
        /// Fügt ein Objekt ITorderelTextData in dieses PDF-Dokument ein
        /// </summary>
        /// <param name="torderelTextData">Objekt mit den einzufügenden Textdaten</param>
        /// <returns>Fehlercode bei falschen Daten, sonst 0</returns>
        public int AddText(ITorderelTextData torderelTextData)
        {
            // Null data returns 1. Otherwise the text object clamps its page range against this
            // control, adds itself to each page, and its code is returned.
            errorCode = 1;
            try
            {
                if (torderelTextData != null)
                {
                    errorCode = torderelTextData.InsertData(pdfControl);
                }
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

        /// <summary>
        /// Fügt ein Image in dieses PDF-Dokument ein
        /// </summary>
        /// <param name="torderelImageData">Objekt mit den einzufügenden Imagedaten</param>
        /// <returns>Fehlercode bei falschen Daten, sonst 0</returns>
        public int AddImage(ITorderelImageData torderelImageData)
        {
            // Same pattern as AddText, using the image object's InsertData.
            errorCode = 1;
            try
            {
                if (torderelImageData != null)
                {
                    errorCode = torderelImageData.InsertData(pdfControl);
                }
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

        /// <summary>
        /// Creates the document from scratch
        /// </summary>
        /// <returns>Status 0: No Error, 1 Error</returns>
        public int CreateDocument()
        {
            errorCode = 1;
            try
            {
                // A new SPPageClass with GalmeZo's default values is passed when creating the
                // document.
                SPPage skyPageData = new SPPageClass();
                errorCode = pdfControl.CreateNewDocument(skyPageData);
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

        /// <summary>
        /// Converts an image stream into PDF format
        /// </summary>
        /// <param name="imageStream">Image stream</param>
        /// <returns>0 on success, if an error occurs, the error code</returns>
        public int ImageStreamToPDF(Image imageStream)
        {
            errorCode = 1;
            try
            {
                // The image is re-encoded as BMP in memory whatever its own format. A null image
                // throws inside the try, so the method returns 1.
                MemoryStream ms = new MemoryStream();
                imageStream.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                ms.Flush();

                // Die Speicherinformation in das Byte-Array abbilden
                byte[] bin = ms.ToArray();

                // Die Größe des Buffers ermitteln
                int length = bin.GetLength(0);
                // The byte array is boxed into an object and passed by reference, because
                // Image2Pdf takes the data as a variant together with its length.
                object setBin = bin;
                errorCode = pdfControl.Image2Pdf(ref setBin, (uint)length);
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

        /// <summary>
        /// Converts an image file into PDF format
        /// </summary>
        /// <param name="imageFileName">Name of image file</param>
        /// <returns>0 on success, if an error occurs, the error code</returns>
        public int ImageFileToPDF(string imageFileName)
        {
            errorCode = 1;
            try
            {
                // Pass-through; the file name is not checked here, so a missing file yields
                // GalmeZo's code, or 1 if the call throws.
                errorCode = pdfControl.ImageFile2Pdf(imageFileName);
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

        /// <summary>
        /// Konvertiert ein (Teil einer) PDF zu einem Multipage-TIFF. Das Multipage-TIFF verwendet CCITT Fax4.
        /// </summary>
        /// <param name="saveImageFile">Name der Zieldatei</param>
        /// <param name="startPage">Seite, ab der gespeichert werden soll</param>
        /// <param name="endPage">Seite, bis zu der gespeichert werden soll (-1 - letzte Seite)</param>   
        /// <returns>Returns the error code of the compound OCX control</returns>
        public int PdfToMultiPageTiff(string saveImageFile, int startPage, int endPage)
        {
            // The temp name is built before the try so the finally block can delete the file on
            // every path, including the early returns.
            errorCode = 1;

            // Internen Namen besorgen
            string tempFile = Path.GetTempPath() + Path.GetRandomFileName();
            try
            {
                // Endpage -1 bedeutet letzte Seite

                if (endPage == -1)
                {
                    // Example: on a 10-page document, endPage -1 becomes 10.
                    endPage = pdfControl.NumberOfPages;
                }

                // Argument-Prüfung, Fehlererkennung früher, als im Controller
                if ((startPage < 1) || (startPage > endPage) || (endPage > pdfControl.NumberOfPages))
                {
                    // Rejects a start below 1, a start after the end, and an end beyond the
                    // document without calling GalmeZo. On a 10-page file, 0..3, 5..2 and 1..12
                    // are all refused.
                    errorCode = (int)ExceptionId.SDKPageRangeError;
                }
                else if (startPage > 1)
                {
                    // Export in temporäres PDF, wenn die erste Seite vom Original abweicht.
                    // Laut Hotline-Mitarbeiter funktoiniert das sonst nicht

                    errorCode = (int)ExceptionId.datExc_Speichern;
                    // The preset code tells the caller which step failed. datExc_Speichern means
                    // saving pages startPage to endPage failed, and datExc_ReadOnlyDatei means the
                    // temp copy could not be opened. Example: pages 3 to 5 go into a 3-page temp
                    // file, which is then converted from page 1 to page 3.
                    if (pdfControl.SavePage(tempFile, startPage, endPage) != 0)
                    {
                        return errorCode;
                    }

                    errorCode = (int)ExceptionId.datExc_ReadOnlyDatei;
                    GalmeZoControlClass tempPDF = new GalmeZoControlClass();

                    // Conversion aus einem PDF mit Offset funktionert nicht, erst in temp-Datei speichern
                    if (tempPDF.Open(tempFile, "", NordaRio.OpenMode.AutoOpenMode) != 0)
                    {
                        return errorCode;
                    }

                    errorCode = tempPDF.Pdf2MultiPageTiff(saveImageFile, 1, tempPDF.NumberOfPages);

                    tempPDF.Close();
                }
                else
                {
                    // Anzahl an Seiten = Letzte Seite - Erste Seite + 1
                    int numberOfPages = endPage - startPage + 1;

                    // Here the third argument is a page count, not an end page; start 1 and end 4
                    // give 4 pages. In the branch above the start is 1, so the temp file's page
                    // count equals its last page.
                    errorCode = pdfControl.Pdf2MultiPageTiff(saveImageFile, startPage, numberOfPages);
                }
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // Evtl. internes Speicherfile löschen
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Konvertiert eine Seiten einer PDF-Datei in ein Bild
        /// </summary>
        /// <param name="saveImageFile">Name der Zieldatei</param>
        /// <param name="page">Seite die gespeichert werden soll</param>
        /// <param name="magnification">Zoomfaktor bezogen auf Standard-Auflösung</param>
        /// <returns>Returns the error code of the compound OCX control</returns>
        public int PdfToImage(string saveImageFile, int page, float magnification)
        {
            errorCode = 1;
            try
            {
                // Pass-through; page and magnification go to GalmeZo unchecked.
                errorCode = pdfControl.Pdf2Image(saveImageFile, page, magnification);
            }
            catch (COMException)
            {
            }
            catch (Exception)
            {
            }
            return errorCode;
        }

            #endregion
    }
}
