/*
 * Calls Windows and printer-driver functions by loading a native library at run time, looking up
 * an export by name and wrapping its address in a typed delegate through
 * DelegateForFunctionPointer. GetDefaultPrinterName asks the spooler for the default printer and
 * returns an empty string when the call reports failure. The two driver queries catch any
 * exception and return a fixed fallback: encryption level 1 and driver version 0. Each public
 * method builds a fresh Lazy for its delegate and reads it at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class NativeMethods
    {
        #region Fields

        /// <summary>
        /// Holders for the resolved delegates. Each method replaces its own field with a new Lazy
        /// before using it.
        /// </summary>
        private static Lazy<GetDefaultPrinterDelegate> getDefaultPrinter;
        private static Lazy<GetSybeNoEncryptionLevelDelegate> getSybeNoEncryptionLevel;
        private static Lazy<GetSybeNoDriverVersionDelegate> getSybeNoDriverVersion;

        /// <summary>
        /// Buffer capacity, in characters, offered to GetDefaultPrinterW.
        /// </summary>
        private const int PrinterNameBufferLength = 256;

        #endregion Fields

        #region Methods

        public static string GetDefaultPrinterName()
        {
            using (Tracer.TraceMethod("GetDefaultPrinterName())"))
            {
                getDefaultPrinter = new Lazy<GetDefaultPrinterDelegate>(() => DelegateForFunctionPointer.GetDelegateForFunctionPointer<GetDefaultPrinterDelegate>(dllName: "winspool.Drv", procName: "GetDefaultPrinterW"));

                int bufferLength = PrinterNameBufferLength;
                StringBuilder sb = new StringBuilder(bufferLength);

                // GetDefaultPrinterW fills sb and updates bufferLength. It returns false when
                // there is no default printer or when the name needs more room than the buffer
                // gives, and either case yields an empty string. A failure to load or resolve the
                // export is not caught here and reaches the caller.
                bool getDefaultPrinterBool = getDefaultPrinter.Value(sb, ref bufferLength);
                Tracer.WriteLine("GetDefaultPrinterName PInvoke returned: " + getDefaultPrinterBool);

                var result = getDefaultPrinterBool ? sb.ToString() : string.Empty;
                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }

        public static short GetSybeNoEncryptionLevel(uint value)
        {
            using (Tracer.TraceMethod("GetSybeNoEncryptionLevel())"))
            {
                // Stays 1 whenever the library or export cannot be found or the call throws.
                short encryptionLevel = 1;  // Fallback (RC4 128)
                try
                {
                    getSybeNoEncryptionLevel = new Lazy<GetSybeNoEncryptionLevelDelegate>(() => DelegateForFunctionPointer.GetDelegateForFunctionPointer<GetSybeNoEncryptionLevelDelegate>(dllName: "DVBSPrintBase300", procName: "DVBSEncryptionLevel"));
                    // The unsigned result is narrowed to short without an overflow check.
                    encryptionLevel = (short)getSybeNoEncryptionLevel.Value(value);
                }
                catch (Exception exception)
                {
                    Tracer.WriteLine("Level auf Fallback (RC4 128) gesetzt.");
                    Tracer.ErrorException(exception);
                }

                Tracer.SetMethodReturnValue(encryptionLevel);
                return encryptionLevel;
            }
        }

        public static uint GetSybeNoDriverVersion()
        {
            using (Tracer.TraceMethod("GetSybeNoDriverVersion()"))
            {
                // Stays 0 when the driver library or its export is unavailable or the call throws.
                uint driverVersion = 0;
                try
                {
                    getSybeNoDriverVersion = new Lazy<GetSybeNoDriverVersionDelegate>(() => DelegateForFunctionPointer.GetDelegateForFunctionPointer<GetSybeNoDriverVersionDelegate>(dllName: "DVBSPrintBase250", procName: "DVBSSkyDriverVersion"));
                    driverVersion = getSybeNoDriverVersion.Value();
                }
                catch (Exception exception)
                {
                    Tracer.ErrorException(exception);
                }

                Tracer.SetMethodReturnValue(driverVersion);
                return driverVersion;
            }
        }

        #endregion Methods

        #region Types

        /// <summary>
        /// Pairs LoadLibrary with GetProcAddress; the loaded library is never freed.
        /// </summary>
        private static class DelegateForFunctionPointer
        {
            #region Methods

            [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
            private static extern IntPtr LoadLibrary(string dllName);

            [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
            private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

            internal static T GetDelegateForFunctionPointer<T>(string dllName, string procName)
            {
                using (Tracer.TraceMethod("GetDelegateForFunctionPointer<T>(string dllName, string procName)", dllName, procName))
                {
                    // If either lookup fails, the pointer is zero and
                    // GetDelegateForFunctionPointer throws. The driver queries catch that
                    // exception, but GetDefaultPrinterName does not.
                    return (T)(object)Marshal.GetDelegateForFunctionPointer(GetProcAddress(LoadLibrary(dllName), procName), typeof(T));
                }
            }

            #endregion Methods
        }

        #region Boolean Delegates

        private delegate bool GetDefaultPrinterDelegate([MarshalAs(UnmanagedType.LPWStr)]StringBuilder pszBuffer, ref int pcchBuffer);

        #endregion Boolean Delegates

        #region UInt Delegates

        private delegate uint GetSybeNoDriverVersionDelegate();

        private delegate uint GetSybeNoEncryptionLevelDelegate(uint lpdwVersion);

        #endregion UInt Delegates

        #endregion Types
    }
}
