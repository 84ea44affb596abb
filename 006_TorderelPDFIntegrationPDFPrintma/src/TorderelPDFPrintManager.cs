/*
 * Wraps one GalmeZo PDF control per print job and exposes it to COM hosts. The expected order is
 * StartJob, then AddDocument one or more times, then ExecutePrint, ExecutePrintToFile or
 * ExecutePdf, then EndJob. AddDocument opens the first document and trims it to the requested page
 * range; later documents are appended to it. The control, the job flags, the DEVMODE bytes and the
 * remembered passwords are fields shared by all these methods, and ReInitAll and EndJob reset
 * them. Most public methods return 0 or 1 and leave a detailed code in ErrorCode, while SDK
 * failures surface as PDFPrintException; GetDocumentInfo uses its own control and leaves the job
 * untouched.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using NordaRio;
using ExceptionId = Torderel.PDFIntegration.PDFDocument.ExceptionId;

namespace Torderel.PDFIntegration.PDFPrintmanager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0C7A9FDA-D6C6-4631-8F31-ECAF373A9264")]
    [ComDefaultInterface(typeof(Torderel.PDFIntegration.PDFPrintmanager.ITorderelPDFPrintManager))]
    [ProgId("TorderelPdfPrintManager")]
    public class TorderelPDFPrintManager : ITorderelPDFPrintManager
    {
        /// <summary>
        /// The job's combined document. StartJob creates it, AddDocument fills it and ReInitAll
        /// drops the reference; every page count, save and print in a job goes through it.
        /// </summary>
        private GalmeZoControlClass pdfControl = null;
        /// <summary>
        /// Set by StartJob and cleared by EndJob; AddDocument and the print paths refuse to work
        /// while it is false.
        /// </summary>
        private bool jobPrintStarted = false;
        /// <summary>
        /// True once the SDK's JobStart has succeeded, so InitiateJobStart calls JobStart only once
        /// per job and EndJob calls JobEnd only when it is paired. RemovePage clears it when it
        /// closes the whole document.
        /// </summary>
        private bool jobPrintPostStarted = false;
        private string jobPrintName = null;
        /// <summary>
        /// Built on the first InitiateJobStart of a job; later runs reuse it and only refresh the
        /// output file and the copy count.
        /// </summary>
        private SPPrint printData = null;
        private SPSecurity security = null;
        /// <summary>
        /// These three flags are read only in ExecuteJobPrint, just before JobPrint, so hosts may
        /// change them at any time up to printing.
        /// </summary>
        private bool paperSize = false;
        private bool paperOrientation = false;
        private bool fitToPrinter = false;
        private bool physicalOffset = false;
        /// <summary>
        /// Raw DEVMODE bytes from the host, and whether they are non-empty; SetDevMode sets both,
        /// and ReInitAll and EndJob clear them through SetDevMode(null).
        /// </summary>
        private byte[] devModeByteArray = null;
        private bool isDevModeUsed = false;
        /// <summary>
        /// Detail code of the most recent operation, exposed by ErrorCode; most methods overwrite
        /// it at their start.
        /// </summary>
        private int errorCode;
        /// <summary>
        /// Passwords remembered for the current job, held through PDFPassword; each slot is filled
        /// at most once until ReInitAll replaces both.
        /// </summary>
        private PDFPassword UserPassword = new PDFPassword();
        private PDFPassword MasterPassword = new PDFPassword();

        /// <summary>
        /// Used by InitiateJobStart to get a fixed address for the DEVMODE copy handed to the SDK.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = false, CharSet = CharSet.Auto)]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = false)]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = false, ExactSpelling = true)]
        private static extern IntPtr GlobalFree(IntPtr handle);

        /// <summary>
        /// Drops all per-document state: the security object, both password slots, the DEVMODE
        /// bytes and the control reference. The control is not closed here, so StartJob closes it
        /// first and EndJob ends the SDK job first. The job flags are not touched; EndJob resets
        /// those itself.
        /// </summary>
        private void ReInitAll()
        {
            security = null;
            UserPassword = new PDFPassword();
            MasterPassword = new PDFPassword();
            pdfControl = null;
            SetDevMode(null);
        }

        /// <summary>
        /// Keeps the given password as the user password only when it is non-empty, no user
        /// password is held yet and a document with pages is loaded. It is then kept unless the
        /// document's user-password setting equals ExistingPassword. SDK failures are ignored
        /// and leave the slot empty.
        /// </summary>
        private void GetUserPassword(string password)
        {
            try
            {
                if (string.IsNullOrEmpty(password) == false
                    && string.IsNullOrEmpty(UserPassword.Password) == true
                    && pdfControl != null
                    && pdfControl.NumberOfPages > 0)
                {
                    PasswordSettings pwdSettings;

                    // Also refreshes the shared security field with the loaded document's
                    // settings.
                    pdfControl.GetSecurity(out security);
                    pwdSettings = security.SetUserPassword;

                    if (PasswordSettings.ExistingPassword != pwdSettings)
                    {
                        UserPassword.Password = password;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Applies the same rules as GetUserPassword, but tests the owner-password setting and
        /// fills the master slot.
        /// </summary>
        private void GetMasterPassword(string password)
        {
            try
            {
                if (string.IsNullOrEmpty(password) == false
                    && string.IsNullOrEmpty(MasterPassword.Password) == true
                    && pdfControl != null
                    && pdfControl.NumberOfPages > 0)
                {
                    PasswordSettings pwdSettings;

                    pdfControl.GetSecurity(out security);
                    pwdSettings = security.SetOwnerPassword;

                    if (PasswordSettings.ExistingPassword != pwdSettings)
                    {
                        MasterPassword.Password = password;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Offers one password to both slots. AddDocument calls it after opening the first document
        /// and before appending each later one, and earlier slots are never overwritten.
        /// </summary>
        private void GetAppropriateSecurity(string password)
        {
            GetMasterPassword(password);
            GetUserPassword(password);
        }

        #region Properties

        /// <summary>
        /// PageCount, Height and Width return 0 when no control exists, so hosts can read them
        /// before a job starts or after it ends.
        /// </summary>
        public int PageCount
        {
            get
            {
                if (pdfControl != null)
                    return pdfControl.NumberOfPages;
                else
                    return 0;
            }
        }

        public double Height
        {
            get
            {
                if (pdfControl != null)
                    return pdfControl.PdfHeight;
                else
                    return 0;
            }
        }

        public double Width
        {
            get
            {
                if (pdfControl != null)
                    return pdfControl.PdfWidth;
                else
                    return 0;
            }
        }

        public bool PaperSize
        {
            get { return paperSize; }
            set { paperSize = value; }
        }

        public bool PaperOrientation
        {
            get { return paperOrientation; }
            set { paperOrientation = value; }
        }

        public bool FitToPrinter
        {
            get { return fitToPrinter; }
            set { fitToPrinter = value; }
        }

        public bool PhysicalOffset
        {
            get { return physicalOffset; }
            set { physicalOffset = value; }
        }

        /// <summary>
        /// Reinterprets a byte array as a marshalled structure of type T. The array must hold at
        /// least as many bytes as T's marshalled size, because PtrToStructure reads that many bytes
        /// from the pinned address.
        /// </summary>
        private static T BytesToStruct<T>(ref byte[] rawData) where T : struct
        {
            T result = default(T);
            // The array is pinned so that the garbage collector cannot move it while its address
            // is read; finally always releases the pin.
            GCHandle handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
            try
            {
                IntPtr rawDataPtr = handle.AddrOfPinnedObject();
                result = (T)Marshal.PtrToStructure(rawDataPtr, typeof(T));
            }
            finally
            {
                handle.Free();
            }
            return result;
        }

        /// <summary>
        /// Stores the host's DEVMODE bytes for the next JobStart and reports whether they will be
        /// used. A null or empty array turns DEVMODE use off, which is how ReInitAll and EndJob
        /// clear it.
        /// </summary>
        public bool SetDevMode([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] byte[] devMode)
        {
            isDevModeUsed = false;

            try
            {
                devModeByteArray = devMode;
                if (devMode != null)
                {
                    isDevModeUsed = devModeByteArray.GetLength(0) > 0;
                }
            }
            catch
            {
                throw;
            }

            return isDevModeUsed;
        }

        /// <summary>
        /// Recent error code of the TorderelPDFPrintManager object
        /// </summary>
        public int ErrorCode
        {
            get { return errorCode; }
        }

        #endregion Properties

        #region ComRegisterFunction/ComUnregisterFunction

        [ComRegisterFunction]
        private static void RegisterClass(string key)
        {
            StringBuilder sb = new StringBuilder(key);

            // Registration passes the full path beginning with HKEY_CLASSES_ROOT\; that prefix is
            // removed so the key can be opened relative to Registry.ClassesRoot.
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");
            // Open the CLSID\{guid} key for write access.
            RegistryKey baseKey = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // And create the 'Control' key.
            baseKey.CreateSubKey("Control").Close();

            // Next open up InprocServer32.
            RegistryKey inprocServer32 = baseKey.OpenSubKey("InprocServer32", true);

            // The CodeBase value records where the assembly file lives, so the runtime can load it
            // from that location.
            inprocServer32.SetValue("CodeBase",System.Reflection.Assembly.GetExecutingAssembly().CodeBase);

            // And close the key.
            inprocServer32.Close();
            baseKey.Close();
        }

        /// <summary>
        /// Removes the Control subkey added at registration. A missing class key is skipped, and
        /// missing subkeys are tolerated because throwOnMissingSubKey is false.
        /// </summary>
        [ComUnregisterFunction]
        private static void UnregisterClass(string key)
        {
            StringBuilder sb = new StringBuilder(key);

            sb.Replace(@"HKEY_CLASSES_ROOT\", "");
            // Open HKCR\CLSID\{guid} for write access.
            RegistryKey baseKey = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            if (baseKey != null)
            {

                // Delete the 'Control' key.
                baseKey.DeleteSubKey("Control", false);

                // Open CLSID\{guid}\InprocServer32.
                RegistryKey inprocServer32 = baseKey.OpenSubKey("InprocServer32", true);


                // Delete the 'CodeBase' key.
                baseKey.DeleteSubKey("CodeBase", false);

                // Close the key.
                baseKey.Close();
            }
        }

        /// <summary>
        /// Shows the password dialog prefilled with the current password and the file name, and
        /// replaces password only when the user confirms with OK. Any exception is swallowed and
        /// the result stays None, which the callers treat like a cancel.
        /// </summary>
        private static DialogResult GetPasswordFromUser(ref string password, string fileName)
        {
            DialogResult retVal = DialogResult.None;
            try
            {
                using (DocumentsPassword passwordDialog = new DocumentsPassword())
                {
                    passwordDialog.MasterPassword = password;
                    passwordDialog.PdfFileName = fileName;
                    retVal = passwordDialog.ShowDialog();
                    if (retVal == DialogResult.OK)
                    {
                        password = passwordDialog.MasterPassword;
                    }
                }
            }
            catch
            { }
            return retVal;
        }
        #endregion ComRegisterFunction/ComUnregisterFunction

        #region Public Methods
        /// <summary>
        /// <para>Gets the PDF document information.</para>
        /// <para>The method throws an exception on failure.</para>
        /// </summary>
        /// <param name="pdfFile">Name of PDF document file with attached path</param>
        /// <param name="password">Password to PDF document file if needed</param>
        /// <param name="passDialog">Boolean value for the password input; true shows input dialog, false does not show the input dialog</param>
        /// <returns>IPDFDocumentInfo object</returns>
        public IPDFDocumentInfo GetDocumentInfo(string pdfFile, ref string password, bool passDialog)
        {
            IPDFDocumentInfo pdfDocInfo = null;
            // Preset to 1 so that a failure before OpenFile returns still reads as an error.
            errorCode = 1;

            // A separate control is used, so document details can be queried during a running job
            // without changing pdfControl.
            GalmeZoControlClass pdf = null;
            int mode = 0;
            try
            {
                errorCode = OpenFile(ref pdf, pdfFile, ref password, mode, passDialog);
            }
            catch (COMException ex)
            {
                throw ex;
            }
            catch
            {
                throw;
            }
            try
            {
                // Any non-zero open result leaves pdfDocInfo null, and null is what the host
                // receives.
                if (errorCode == 0)
                {
                    pdfDocInfo = new PDFDocumentInfo();
                    FileInfo fInfo = new FileInfo(pdfFile);
                    pdfDocInfo.FileSize = (int)fInfo.Length;
                    pdfDocInfo.PageCount = pdf.NumberOfPages;
                    pdfDocInfo.Height = pdf.PdfHeight;
                    pdfDocInfo.Width = pdf.PdfWidth;

                    SPSecurity sec = null;
                    int permissions;
                    // Security and Restriction are set only when the document reports non-zero
                    // permissions; otherwise the PDFDocumentInfo defaults remain.
                    if (GetSecurity(pdf, ref sec, out permissions))
                    {
                        pdfDocInfo.Security = 1;
                        pdfDocInfo.Restriction = permissions;
                    }
                }
            }
            catch
            { }

            // Failures while reading details after a successful open are swallowed, so the object
            // may come back only partly filled.
            return pdfDocInfo;
        }

        /// <summary>
        /// Returns true only when the control has pages, the SDK's GetSecurity returns 0 and the
        /// permission bits are non-zero; permissions then holds the converted value, otherwise it
        /// is 0.
        /// </summary>
        private static bool GetSecurity(GalmeZoControlClass pdf, ref SPSecurity sec, out int permissions)
        {
            bool retVal = false;
            permissions = 0;

            try
            {
                if (pdf != null
                    && pdf.NumberOfPages > 0
                    && pdf.GetSecurity(out sec) == 0
                    && sec.Permissions != 0)
                {
                    retVal = true;
                    permissions = PermIIItoII(sec.Permissions);
                }

            }
            catch (COMException)
            { /* Wenn keine Sicherheit vorhanden ist, ist es OK */}
            catch
            {/* Keine Berechtigungsabfrage möglich */}
            return retVal;
        }

        /// <summary>
        /// Computes ~(value | 3): bits 0 and 1 and every bit set in value are cleared, and all
        /// other bits are set. For example, value 4 gives ~7, which is -8.
        /// </summary>
        private static int PermIIItoII(int value)
        {
            //Die Galmezo PermIII- Werte sind nicht intuitiv und müssen so bearbeitet werden, 
            //sodass in eine PermII kompatible Form gebracht werden können.
            return -1 & ~1 & ~2 & ~value;
        }

        /// <summary>
        /// <para>Checks whether a print job was started.</para>
        /// <para>1 = Print job is not initially started.</para>
        /// <para>0 = Print job is started.</para>
        /// </summary>
        /// <returns>1 or 0</returns>
        public int IsJobPrintStarted()
        {
            if (jobPrintStarted)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Runs the checks in order (job started, control present, at least one page) and returns
        /// the code of the first one that fails, or 0.
        /// </summary>
        private int IsJobPrintExecutable()
        {
            if (jobPrintStarted == false)
            {
                return (int)ExceptionId.SDKJobNotStartedError; //Print job is not initially started
            }

            if (pdfControl == null)
            {
                return (int)ExceptionId.SDKPdfControlNullError; //No print data exists
            }

            if (pdfControl.NumberOfPages < 1)
            {
                return (int)ExceptionId.SDKDocumentNoPagesError; //No print data exists
            }

            return 0; //Success action
        }

        /// <summary>
        /// Starts the SDK print job on the first call of a job and only updates the output file and
        /// copies on later calls. It returns 1 or 0 and leaves the detailed code in errorCode.
        /// </summary>
        private int InitiateJobStart(string printerName, string printToFile, int copies)
        {
            errorCode = IsJobPrintExecutable();

            int sizeDevModeParam = 0;
            IntPtr ptrDevModeParam = IntPtr.Zero;

            if (devModeByteArray != null)
            {
                sizeDevModeParam = devModeByteArray.GetLength(0);
                // Unmanaged block the size of the DEVMODE bytes; the finally below frees it once
                // JobStart has run.
                ptrDevModeParam = Marshal.AllocHGlobal(sizeDevModeParam);
            }

            if (errorCode == 0)
            {
                try
                {
                    // Preset so that an exception thrown before a result is known leaves the
                    // start-failure code.
                    errorCode = (int)ExceptionId.SDKJobStartInitError; //Problem starting a print job

                    if (jobPrintPostStarted == false)
                    {
                        printData = new SPPrintClass();

                        printData.JobName = jobPrintName;
                        printData.PrinterName = printerName;
                        // Stays 0 unless a DEVMODE copy is handed over below.
                        printData.Devmode = 0;
                        printData.OutputFile = printToFile;
                        // StartPage 1 with EndPage -1 prints the whole combined document.
                        printData.StartPage = 1;
                        printData.EndPage = -1;
                        printData.Copies = copies;
                        printData.UseDevmode = isDevModeUsed;

                        if (isDevModeUsed)
                        {
                            if (ptrDevModeParam != IntPtr.Zero)
                            {
                                // Locks the block to get a fixed pointer, copies the host's bytes
                                // into it and hands that address to the SDK as a uint. The block
                                // is unlocked right after.
                                IntPtr lpDevmode = GlobalLock(ptrDevModeParam);
                                Marshal.Copy(devModeByteArray, 0, lpDevmode, sizeDevModeParam);

                                printData.Devmode = (uint)lpDevmode.ToInt32();

                                GlobalUnlock(ptrDevModeParam);
                            }
                        }


                        if (pdfControl.JobStart(printData) == 0)
                        {
                            jobPrintPostStarted = true;
                            errorCode = 0;
                        }
                        else
                        {
                            errorCode = (int)ExceptionId.SDKJobStartError; //Problem calling in initial function
                        }

                    }
                    else
                    {
                        // A later print in the same job reuses the settings given to JobStart and
                        // changes only the destination and the copy count.
                        printData.OutputFile = printToFile;
                        printData.Copies = copies;
                        errorCode = 0;
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    if (ptrDevModeParam != IntPtr.Zero)
                        Marshal.FreeHGlobal(ptrDevModeParam);
                }
            }

            if (errorCode != 0)
                return 1; // fail
            else
                return 0; // succeed
        }
        /// <summary>
        /// <para>Starts a print job. The method throws an exception on failure.</para>
        /// <para>1 = Fail</para>
        /// <para>0 = Success</para>
        /// </summary>
        /// <param name="jobName">The job name</param>
        /// <returns>Returns 1 or 0</returns>
        public int StartJob(string jobName)
        {
            int res = 1; //Fail

            // Only one job may be open at a time; a second StartJob fails with 616 until EndJob
            // runs.
            if (jobPrintStarted)
            {
                errorCode = (int)ExceptionId.SDKJobAlreadyStartedError; //Print job already initially started
                res = 1;
            }
            else
            {
                // Closes any document left over from an earlier job and clears its state; any
                // failure here is reported as SDKCloseError.
                try
                {
                    if (pdfControl != null)
                    {
                        pdfControl.Close();
                    }

                    ReInitAll();
                }
                catch
                {
                    throw new PDFPrintException(ExceptionId.SDKCloseError);
                }

                try
                {
                    // The new control starts empty; the first AddDocument opens its document into
                    // this control.
                    pdfControl = InitGalmeZoControl();
                    jobPrintName = jobName;
                    jobPrintStarted = true;
                    res = 0; //success
                }
                catch
                {
                    throw new PDFPrintException(ExceptionId.ObjectCreatedFailed);
                }
            }

            return res;
        }

        /// <summary>
        /// Builds the control used for jobs, for GetDocumentInfo and for assembling copies, so all
        /// of them share the same print offset and print-mode flags.
        /// </summary>
        private static GalmeZoControlClass InitGalmeZoControl()
        {
            return new GalmeZoControlClass { PrintOffset = PrintOffset.Offset0,
                                      PrintMode = PrintMode.CharacterCodeAll };
        }

        /// <summary>
        /// <para>Ends a print job. The method throws an exception on failure.</para>
        /// <para>Returns 1 or 0</para>
        /// <para>1 = Failure</para>
        /// <para>0 = Success</para>
        /// </summary>
        /// <returns>1 or 0</returns>
        public int EndJob()
        {
            int res = 1;

            if (jobPrintStarted)
            {
                if (pdfControl != null)
                {
                    // JobEnd is called only when JobStart succeeded in this job.
                    if (jobPrintPostStarted)
                    {
                        try
                        {
                            errorCode = pdfControl.JobEnd();
                        }
                        catch
                        {
                            throw new PDFPrintException(ExceptionId.SDKJobEndError);
                        }
                    }

                    try
                    {
                        // ReInitAll runs after JobEnd because it drops the only reference to the
                        // control.
                        ReInitAll();
                    }
                    catch
                    {
                        throw new PDFPrintException(ExceptionId.SDKCloseError);
                    }
                }

                // The job flags are cleared even when no control exists. Calling EndJob without a
                // started job returns 1 and leaves 615.
                jobPrintStarted = false;
                SetDevMode(null);
                jobPrintPostStarted = false;
                res = 0;
            }
            else
            {
                errorCode = (int)ExceptionId.SDKJobNotStartedError; //Print job is not initially started
            }
            
            return res;
        }


        /// <summary>
        /// Returns true when the requested range does not cover the whole document, meaning pages
        /// must be cut. For example, (1, -1, 10) gives false, (2, -1, 10) gives true and (1, 3, 10)
        /// gives true.
        /// </summary>
        private static bool PageExtraction(int first, int last, int pageCount)
        { 
            Swap(ref first, ref last);
            return (first != 1) || (last != -1 && last < pageCount);
        }

        /// <summary>
        /// Opens pdfFile into pdf, creating the control if needed, and maps SDK errors to
        /// PDFPrintException. When the SDK asks for a password and passDialog is true, the user is
        /// prompted and the loop opens the file again with the new password until it succeeds or
        /// the user cancels.
        /// </summary>
        private static int OpenFile(ref GalmeZoControlClass pdf, string pdfFile, ref string password, int mode, bool passDialog)
        {
            int res = 1;
            do
            {
                try
                {
                    // Preset so that a result is defined before Open returns.
                    res = (int)ExceptionId.SDKDocumentNoPagesError; //No PDF data exists
                    if (pdf == null)
                        pdf = InitGalmeZoControl();
                    // A missing file raises FileNotFoundException, which is not a COMException, so
                    // the general catch passes it on unchanged.
                    if (System.IO.File.Exists(pdfFile))
                        res = pdf.Open(pdfFile, password, (OpenMode)mode);
                    else
                        throw new FileNotFoundException("Datei nicht gefunden", pdfFile);
                }
                catch (COMException cex)
                {
                    //Datei ist durch Passwort geschützt
                    if ((uint)cex.ErrorCode == (uint)SCode.SP_E_ASKPASSWORD & passDialog == true)
                    {
                        //Passwort im Fehlerfall erfragen
                        res = (int)ExceptionId.SDKPasswordError; //PDF SDK error
                        // After OK, res stays 614, so the loop repeats Open with the newly entered
                        // password.
                        if (GetPasswordFromUser(ref password, pdfFile) != DialogResult.OK)
                        {
                            res = (int)ExceptionId.UserPasswordCanceled;
                            throw new PDFPrintException(ExceptionId.UserPasswordCanceled);
                        }
                    }
                    else if ((uint)cex.ErrorCode == (uint)SCode.SP_E_ASKPASSWORD)
                    {
                        // Without the dialog, a password request ends the attempt at once.
                        res = (int)ExceptionId.SDKPasswordError; //PDF SDK error
                        throw new PDFPrintException(ExceptionId.SDKPasswordError);
                    }
                    else if ((uint)cex.ErrorCode == (uint)SCode.SP_E_OPENFILE
                       || (uint)cex.ErrorCode == (uint)SCode.SP_E_OOMEM
                       || (uint)cex.ErrorCode == (uint)SCode.SP_E_NOT_INITIALIZE)
                    {
                        // Open, memory and initialisation failures all map to the same file-open
                        // exception.
                        throw new PDFPrintException(ExceptionId.SDKFileOpenError);
                    }
                    else if ((uint)cex.ErrorCode == (uint)SCode.SP_E_OPERATION_DENIED
                          || (uint)cex.ErrorCode == (uint)SCode.SP_E_BAD_FORMAT)
                    {
                        // Denied operations and malformed files are reported as parse errors.
                        throw new PDFPrintException(ExceptionId.SDKFileParseError);
                    }
                    else
                    {
                        throw;
                    }
                }
                catch
                {
                    throw;
                }
            } while (res == (int)ExceptionId.SDKPasswordError & passDialog == true);
            return res;
        }

        /// <summary>
        /// Appends the pages FirstPage..LastPage of the document's file to pdf and returns the
        /// SDK's result. On a password request with the dialog enabled, the user is prompted, and
        /// the loop tries again with the new password.
        /// </summary>
        private static int AddFile(ref GalmeZoControlClass pdf, IPDFPrintDocumentData prnDocData, IPDFInsertData textData, int mode)
        {
            int res = 1;
            do
            {
                try
                {
                    res = (int)ExceptionId.SDKDocumentNoPagesError; //No PDF data exists
                    if (pdf == null)
                        pdf = InitGalmeZoControl();
                    if (System.IO.File.Exists(prnDocData.PdfFileName))
                        res = pdf.AddPdf(prnDocData.PdfFileName, prnDocData.FirstPage, prnDocData.LastPage, -1, prnDocData.Password);
                    else
                        throw new FileNotFoundException("Datei nicht gefunden", prnDocData.PdfFileName);
                }
                catch (COMException cex)
                {
                    //Datei ist durch Passwort geschützt
                    if ((uint)cex.ErrorCode == (uint)SCode.SP_E_ASKPASSWORD && prnDocData.PasswordDialog == true)
                    {
                        res = (int)ExceptionId.SDKPasswordError; //PDF SDK error

                        if (prnDocData.PasswordDialog)
                        {
                            string password = prnDocData.Password;
                            if (GetPasswordFromUser(ref password, prnDocData.PdfFileName) != DialogResult.OK)
                            {
                                res = (int)ExceptionId.UserPasswordCanceled;
                                throw new PDFPrintException(ExceptionId.UserPasswordCanceled);
                            }

                            // The password is written back so that the next loop pass and the
                            // remaining copies in AddDocument use it.
                            prnDocData.Password = password;
                        }
                        else
                        {
                            throw new PDFPrintException(ExceptionId.SDKPageJoinPasswordError);
                        }
                    }
                    else if ((uint)cex.ErrorCode == (uint)SCode.SP_E_ASKPASSWORD)
                    {
                        res = (int)ExceptionId.SDKPasswordError; //PDF SDK error
                        throw new PDFPrintException(ExceptionId.SDKPasswordError);
                    }
                    else if ((uint)cex.ErrorCode == (uint)SCode.SP_E_OPENFILE
                       || (uint)cex.ErrorCode == (uint)SCode.SP_E_OOMEM
                       || (uint)cex.ErrorCode == (uint)SCode.SP_E_NOT_INITIALIZE)
                    {
                        throw new PDFPrintException(ExceptionId.SDKFileOpenError);
                    }
                    else if ((uint)cex.ErrorCode == (uint)SCode.SP_E_OPERATION_DENIED
                          || (uint)cex.ErrorCode == (uint)SCode.SP_E_BAD_FORMAT)
                    {
                        throw new PDFPrintException(ExceptionId.SDKFileParseError);
                    }
                    else
                    {
                        throw;
                    }
                }
                catch
                {
                    throw;
                }
            } while (res == (int)ExceptionId.SDKPasswordError && prnDocData.PasswordDialog == true);
            return res;
        }

        /// <summary>
        /// <para>Adds a PDF document or part of it to the print job.</para>
        /// <para>The method throws an exception on failure.</para>
        /// <para>1 = Fail</para>
        /// <para>0 = Success</para>
        /// </summary>
        /// <param name="prnDocData">PrintDocumentData interface object</param>
        /// <param name="textData">TextData interface object</param>
        /// <returns>The function returns 1 or 0</returns>
        public int AddDocument(IPDFPrintDocumentData prnDocData, IPDFInsertData textData)
        {
            // 615 is both the result when no job is started and the non-zero value that makes the
            // dialog retry below run when the silent open throws.
            errorCode = (int)ExceptionId.SDKJobNotStartedError;
            if (jobPrintStarted)
            {
                SwapPages(prnDocData);

                // An empty control means this is the job's first document: it is opened directly
                // and trimmed. Later documents are appended in the else branch.
                if (pdfControl == null || pdfControl.NumberOfPages < 1)
                {
                    // Temporary file that holds the trimmed document while copies are appended.
                    string path = Path.GetTempPath() + Path.GetRandomFileName();
                    try
                    {
                        string password = prnDocData.Password;

                        try
                        {
                            //Zuerst mit bis zu hier eingelesenen Passwort versuchen,
                            //wird dies nicht erreicht, sofort mit dem Dialog fortsetzen.
                            errorCode = OpenFile(ref pdfControl, prnDocData.PdfFileName, ref password, 2, false);
                        }
                        catch
                        { }

                        //errorCode ungleich 0, dann mit Benutzerdialog weiterfahren, da Datei gesperrt.
                        if (errorCode != 0)
                        {
                            //Mit Dialog und zunächst aktuellem Passwort aus dem entsprechenden Control versuchen.
                            errorCode = OpenFile(ref pdfControl, prnDocData.PdfFileName, ref password, 2, prnDocData.PasswordDialog);
                        }

                        // Keeps any password the user typed, so later copies and
                        // GetAppropriateSecurity use it.
                        if (prnDocData.Password != password)
                            prnDocData.Password = password;

                        if (PageExtraction(prnDocData.FirstPage, prnDocData.LastPage, pdfControl.NumberOfPages))
                        { 
                            try
                            {
                                // LastPage -1 is replaced by the real page count, so the removal
                                // steps below work with concrete numbers.
                                if (prnDocData.LastPage == -1)
                                {
                                    //Wenn last= -1, so wird bis zum letzten Seite gedruckt
                                    prnDocData.LastPage = pdfControl.NumberOfPages;
                                }

                                // Trailing pages are removed first because removing leading pages
                                // would shift the numbering. For example, with 10 pages and range
                                // 3..5, pages 6..10 go first, then pages 1..2, which leaves 3
                                // pages.
                                if (prnDocData.LastPage + 1 <= pdfControl.NumberOfPages)
                                {
                                    errorCode = RemovePage(prnDocData.LastPage + 1, pdfControl.NumberOfPages);
                                }

                                // Leading pages are cut only when FirstPage lies inside the range.
                                if (prnDocData.FirstPage > 1 && prnDocData.FirstPage <= prnDocData.LastPage)
                                {
                                    errorCode = RemovePage(1, prnDocData.FirstPage - 1);
                                }
                            }
                            catch (COMException cex)
                            {
                                //Datei ist durch Passwort geschützt
                                if ((uint)cex.ErrorCode == (uint)SCode.SP_E_ASKPASSWORD)
                                {
                                    errorCode = (int)ExceptionId.SDKPageExtractionPasswordError;
                                    throw new PDFPrintException(ExceptionId.SDKPageExtractionPasswordError);
                                }

                                errorCode = (int)ExceptionId.SDKPageExtractionError;
                                throw new PDFPrintException(ExceptionId.SDKPageExtractionError);
                            }
                            catch
                            {
                                throw new PDFPrintException(ExceptionId.SDKPageExtractionError);
                            }
                        }

                        // For extra copies, the trimmed document is saved to the temp file and
                        // appended Copies - 1 times. For example, Copies 3 gives the original plus
                        // two appended copies.
                        if (errorCode == 0
                            && pdfControl != null
                            && pdfControl.NumberOfPages > 0
                            && prnDocData.Copies > 1)
                        {
                            // If SaveAs fails, 618 remains and the method returns 1.
                            errorCode = (int)ExceptionId.SDKSaveTempFileError;
                            if (pdfControl.SaveAs(path, SaveOption.ReconstructLinearized) == 0)
                            {
                                int i;
                                for (i = 1; i < prnDocData.Copies; i++)
                                {
                                    errorCode = pdfControl.AddPdf(path, 1, -1, -1, prnDocData.Password);
                                }
                            }
                        }
                    }
                    catch (COMException cex)
                    {
                        throw cex;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // The temp file is always deleted, and the passwords are recorded even
                        // when opening or trimming failed.
                        if (System.IO.File.Exists(path))
                            System.IO.File.Delete(path);

                        GetAppropriateSecurity(prnDocData.Password);
                    }
                }
                else
                {
                    // Passwords are recorded before appending; AddFile throws on failure, so
                    // reaching the end of the loop means every copy was added.
                    if (pdfControl != null && pdfControl.NumberOfPages > 0)
                    {
                        try
                        {
                            GetAppropriateSecurity(prnDocData.Password);

                            // Each pass appends the selected range once, so Copies 0 adds nothing
                            // and still reports success.
                            for (int i = 0; i < prnDocData.Copies; i++)
                            {
                                AddFile(ref pdfControl, prnDocData, textData, -1);
                            }
                            errorCode = 0;
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
            }

            if (errorCode != 0)
                return 1; // fail
            else
                return 0; // succeed
        }

        /// <summary>
        /// Treats first below 1 as page 1 and last below 1 as -1, the end. Returns true only when
        /// an explicit last is smaller than first: (5, 2) gives true, while (3, -1) and (0, 0) give
        /// false.
        /// </summary>
        private static bool Swap(ref int first, ref int last)
        {
            if (first < 1)
                first = 1; //by default start printing from the very first page

            if (last < 1)
                last = -1; //...by default to the end

            if (last != -1 && last < first)
            { //if not (the end was set default) and the end position less then first
                int tmp = first;
                first = last;
                last = tmp;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Normalises the document's page range with Swap, writes it back and returns Swap's result.
        /// </summary>
        private static bool SwapPages(IPDFPrintDocumentData prnDocData)
        {
            int first = prnDocData.FirstPage, last = prnDocData.LastPage;
            bool swapped = Swap(ref first, ref last);
            prnDocData.FirstPage = first;
            prnDocData.LastPage = last;
            return swapped;
        }

        /// <summary>
        /// Removes the page.
        /// </summary>
        /// <param name="firstPage">The first page.</param>
        /// <param name="lastPage">The last page.</param>
        /// <returns>0 if success otherwise 1</returns>
        public int RemovePage(int firstPage, int lastPage)
        {
            // Preset so that any path that reaches no result reads as a cutting failure.
            errorCode = (int)ExceptionId.SDKRemovePageError; //Failed to cut the pageform PDF Data

            if (pdfControl == null)
            {
                errorCode = (int)ExceptionId.SDKPdfControlNullError; //No PDF data exists
            }
            else if (pdfControl.NumberOfPages < 1)
            {
                errorCode = (int)ExceptionId.SDKDocumentNoPagesError; //No PDF data exists
            }
            else
            {
                try
                {
                    Swap(ref firstPage, ref lastPage);
                    // -1 or a value past the end is clamped to the page count; RemovePage(4, -1)
                    // on 10 pages removes pages 4..10.
                    if (lastPage == -1 || lastPage > pdfControl.NumberOfPages)
                        lastPage = pdfControl.NumberOfPages;

                    // Removing every page closes the control instead and clears
                    // jobPrintPostStarted, so the next print calls JobStart again.
                    if (firstPage == 1 && lastPage == pdfControl.NumberOfPages)
                    {
                        pdfControl.Close();
                        jobPrintPostStarted = false;
                        errorCode = 0;
                    }
                    else
                    {
                        try {
                            errorCode = pdfControl.RemovePage(firstPage, lastPage);
                        }
                        catch (COMException cex)
                        {
                            //Datei ist durch Passwort geschützt
                            if ((uint)cex.ErrorCode == (uint)SCode.SP_E_ASKPASSWORD)
                            {
                                errorCode = (int)ExceptionId.SDKPasswordError; //Interner PDF SDK Fehler
                                throw new PDFPrintException(ExceptionId.SDKPasswordError);
                            }
                            else
                            {
                                throw;
                            }
                        }
                        catch
                        {
                            throw new PDFPrintException(ExceptionId.SDKRemovePageError);
                        }
                    }
                }
                catch
                {
                    throw new PDFPrintException(ExceptionId.SDKRemovePageError);
                }
            }

            if (errorCode != 0)
                return 1; // fail
            else
                return 0; // succeed
        }

        /// <summary>
        /// Prints a snapshot of the job document: it starts or updates the SDK job, saves the
        /// document to a temp file, multiplies that file when copies &gt; 1, and prints it with
        /// JobPrint. Both temp files are deleted in every case.
        /// </summary>
        private int ExecuteJobPrint(string printerName, string printToFile, int copies)
        {
            string locFile = "";
            string locTempFile = "";
            errorCode = (int)ExceptionId.SDKJobStartInitError; //Problem starting a print job
            try
            {
                // The job must be started or updated before saving, so the destination is current;
                // the copies are assembled into the printed file below, so the SDK prints it once.
                errorCode = InitiateJobStart(printerName, printToFile, 1);
                if (errorCode == 0)
                {
                    try
                    {
                        errorCode = (int)ExceptionId.SDKSaveTempFileError; //Problem with the PDF SDK
                        // Saving first means JobPrint works from a file while pdfControl itself
                        // stays unchanged.
                        locFile = Path.GetTempPath() + Path.GetRandomFileName();

                        if (pdfControl.SaveAs(locFile, SaveOption.ReconstructLinearized) == 0)
                        {
                            bool success = true;

                            // Copies are assembled in a separate control, which keeps the job
                            // document unchanged. For example, copies 3 opens the snapshot once
                            // and appends it twice.
                            if (copies > 1)
                            {
                                GalmeZoControlClass pdfControlCopies = InitGalmeZoControl();
                                pdfControlCopies.Open(locFile, "", 0);

                                for (int i = 1; i < copies; i++)
                                {
                                    pdfControlCopies.AddPdf(locFile, 1, -1, -1, "");
                                }

                                locTempFile = Path.GetTempPath() + Path.GetRandomFileName();
                                success = pdfControlCopies.SaveAs(locTempFile, SaveOption.ReconstructLinearized) == 0;
                                pdfControlCopies.Close();
                            }
                            else
                            {
                                // With one copy the snapshot is printed directly; both names then
                                // point to the same file, and the second delete check simply finds
                                // it gone.
                                locTempFile = locFile;
                            }

                            if (success)
                            {
                                // The host's paper options are applied just before printing.
                                pdfControl.PrintAutoMatchPaper = fitToPrinter;
                                pdfControl.PrintAutoPaperDirection = paperOrientation;
                                pdfControl.PrintAutoPaperSize = paperSize;
                                errorCode = pdfControl.JobPrint(locTempFile);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (File.Exists(locTempFile))
                    File.Delete(locTempFile);

                if (File.Exists(locFile))
                    File.Delete(locFile);
            }

            if (errorCode != 0)
                return 1; // fail
            else
                return 0; // succeed
        }

        /// <summary>
        /// <para>Executes the print job. The method throws an exception on failure.</para>
        /// <para>1 = Fail</para>
        /// <para>0 = Success</para>
        /// </summary>
        /// <param name="printerName">Printer name</param>
        /// <param name="copies">Number of print copies</param>
        /// <returns>The function returns 1 or 0</returns>
        public int ExecutePrint(string printerName, int copies)
        {
            // Checked here as well as in InitiateJobStart, so nothing is saved or printed when the
            // job is not ready.
            errorCode = IsJobPrintExecutable();
            
            if (errorCode == 0)
            {
                try
                {
                    // An empty output file sends the job to the printer rather than to a file.
                    errorCode = this.ExecuteJobPrint(printerName, "", copies);
                }
                catch
                {
                    throw;
                }
            }

            if (errorCode != 0)
                return 1;  //Fail
            else
                return 0; //Success
        }

        /// <summary>
        /// <para>Executes the print job. The method throws an exception on failure.</para>
        /// <para>1 = Fehler</para>
        /// <para>0 = Erfolg</para>
        /// </summary>
        /// <param name="printerName">Printer name</param>
        /// <param name="printToFile">Output PDF File</param>
        /// <param name="copies">Number of print copies</param>
        /// <returns>The function returns 1 or 0</returns>
        public int ExecutePrintToFile(string printerName, string printToFile, int copies)
        {
            // Same readiness check as ExecutePrint; the destination file is passed on as the SDK's
            // OutputFile.
            errorCode = IsJobPrintExecutable();

            if (errorCode == 0)
            {
                try
                {
                    errorCode = this.ExecuteJobPrint(printerName, printToFile, copies);
                }
                catch
                {
                    throw;
                }
            }

            if (errorCode != 0)
                return 1;  //Fehler
            else
                return 0; //Erfolg
        }

        /// <summary>
        /// <para>Executes the print job. The method throws an exception on failure.</para>
        /// <para>Does not allow the default overwrite, that forcses the application to throw an exception.</para>
        /// <para>1 = Fail</para>
        /// <para>0 = Success</para>
        /// </summary>
        /// <param name="pdfFile">PDF File name</param>
        /// <returns>The function returns 1 or 0</returns>
        public int ExecutePdf(string pdfFile)
        {
            // Needs only a loaded document, not a started job, and leaves the job state as it is.
            if (pdfControl == null)
            {
                errorCode = (int)ExceptionId.SDKPdfControlNullError;// No PDF data exists
            }
            else if (pdfControl.NumberOfPages < 1)
            {
                errorCode = (int)ExceptionId.SDKDocumentNoPagesError;// No PDF data exists
            }
            else
            { 
                try
                {
                    // SP_SAVE_NOOVERWRITE keeps an existing target file; an ArgumentException from
                    // SaveAs is reported as SDKSaveAsFileExistsError.
                    errorCode = pdfControl.SaveAs(pdfFile, SaveOption.SP_SAVE_NOOVERWRITE);
                }
                catch (ArgumentException)
                {
                    throw new PDFPrintException(ExceptionId.SDKSaveAsFileExistsError);
                }
                catch
                {
                    throw new PDFPrintException(ExceptionId.SDKSaveAsError);
                }
            }

            if (errorCode != 0)
                return 1; // fail
            else
                return 0; // succeed
        }

        #endregion Public Methods

    }
}
