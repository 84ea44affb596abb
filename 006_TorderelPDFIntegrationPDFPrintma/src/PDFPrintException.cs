/*
 * An exception type for the print manager, derived from COMException so COM hosts receive the
 * failure as an HRESULT. Built from an ExceptionId, it takes its message from the assembly's
 * embedded resources, keyed by the zero-padded id.
 */
using System;
using System.Runtime.Serialization;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Runtime.InteropServices;
using ExceptionId = Torderel.PDFIntegration.PDFDocument.ExceptionId;

namespace Torderel.PDFIntegration.PDFPrintmanager
{
    [Serializable]
    public class PDFPrintException : COMException
    {

        #region public Methods

        public PDFPrintException()
            : base() { }

        public PDFPrintException(string message)
            : base(message) { }

        public PDFPrintException(string message, int id)
            : base(message, id) { }

        /// <summary>
        /// The message is looked up by id, and the id cast to short becomes the COM error code.
        /// </summary>
        public PDFPrintException(ExceptionId exId)
            : base(FindOutExceptionMessageText(exId), (short)exId) { }

        public PDFPrintException(string message, Exception innerException)
            : base(message, innerException) { }

        protected PDFPrintException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion public Methods

        #region private Properties

        /// <summary>
        /// The culture is captured once, when the type initialises, and is used only to format
        /// resource keys.
        /// </summary>
        private static CultureInfo currentCulture = CultureInfo.CurrentCulture;
        /// <summary>
        /// Initialised after currentCulture because static field initialisers run in textual order.
        /// </summary>
        private static ResourceManager resManager = InitializeResourceManager();

        #endregion private Properties

        #region Private Methods

        private static ResourceManager InitializeResourceManager()
        {
            try
            {
                //Path derived from path of the exception (path folder of the executables)
                return (resManager =
                    new ResourceManager("Torderel.PDFIntegration.PDFPrintmanager.Resources.Resource",
                    Assembly.GetExecutingAssembly()));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the resource key from a fixed prefix plus the id as five digits; id 7 becomes
        /// "00007". A missing resource yields null from GetString.
        /// </summary>
        private static string FindOutExceptionMessageText(ExceptionId excepId)
        {
            string messageText = "ErrorText";
            try
            {
                string paddedId = ((int)excepId).ToString("d05", currentCulture);
                messageText = resManager.GetString("Torderel_PDFIntegration_PDFAdministration_PdfPrintManager_resExcp" + paddedId);
            }
            catch
            {
                throw;
            }
            return messageText;
        }

        #endregion Private Methods
    }
}
