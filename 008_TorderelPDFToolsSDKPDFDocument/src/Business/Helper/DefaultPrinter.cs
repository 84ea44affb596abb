/*
 * Exposes the default printer name, or an empty string, by querying the spooler anew on every
 * read.
 */
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class DefaultPrinter
    {
        #region Properties

        public static string Name
        {
            get
            {
                return NativeMethods.GetDefaultPrinterName();
            }
        }

        #endregion Properties
    }
}
