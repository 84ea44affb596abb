/*
 * Exception that carries an ExceptionId as its COM error code and looks up its message in string
 * resources of this assembly. The resource manager is built once by the static initializer. The
 * ExceptionId constructor formats the id into a resource key before the base constructor runs.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;
using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.PDFIntegration.PDFDocument
{
    /// <summary>
    /// Derives from COMException, so the id given to the two-argument base constructor becomes the
    /// HResult that COM callers see.
    /// </summary>
    [GuidAttribute("00418C42-8B98-47AD-8B5E-DD1263C124D4"), ClassInterfaceAttribute(ClassInterfaceType.None), ComVisible(true)]
    public class PDFException : COMException
    {
        /// <summary>
        /// Captured once when the type loads; later culture changes do not affect how keys are
        /// formatted.
        /// </summary>
        private static CultureInfo currentCulture = CultureInfo.CurrentCulture;

        /// <summary>
        /// Static fields initialise in textual order.
        /// </summary>
        private static ResourceManager resManager = InitializeResourceManager();

        ///<summary>
        ///Template constructor. 
        ///</summary>
        public PDFException()
        {
        }

        //Constructor that takes the additional parameter which identifies the application defined message.
        public PDFException(string message) : base(message) { }

        //Constructor that takes the additional parameter which identifies the application defined message.
        public PDFException(string message, int id) : base(message, id) { }


        #region ResourceManager and resources management
        //Resources management routines

        private static ResourceManager InitializeResourceManager()
        {
            try
            {
                // Reads this assembly's own message texts. The field initializer then assigns
                // the same object to resManager again.
                resManager =
                    new ResourceManager("Torderel.PDFIntegration.PDFDocument.Resources.Resource1",
                        typeof(PDFException).Assembly);

            }
            catch
            {
                throw;
            }
            return resManager;
        }

        //
        // FindOutExceptionMessageText () - finds out the message text for the 
        //      exception from the resources and the exception identifier (error code)
        //
        private static string FindOutExceptionMessageText(ExceptionId excepId)
        {
            // Default text for the exceptor
            string ExcMessageText = "ErrorText";
            // Example: id 42 gives the key suffix 00042, because d05 pads to five digits.
            // GetString returns null when no resource has that key, and that null becomes the
            // message.
            try
            {
                // get error code
                int ExcId = (int)excepId;
                // string for referencing resource file
                string resStr = "Torderel_PDFIntegration_TorderelPDFDocument_resExcp"
                                + ExcId.ToString("d05", currentCulture);
                // referencing resource file f the string
                ExcMessageText = resManager.GetString(resStr);
            }
            catch
            {
                throw;
            }
            return ExcMessageText;
        }

        #endregion


        //Constructor that takes the additional parameter which identifies the application defined message.
        public PDFException(ExceptionId exId)
            : this(FindOutExceptionMessageText(exId), (int)exId)
        {
        }


        public PDFException(string message, Exception innerException)
            : base(message, innerException)
        { }


        /// <summary>
        /// Serialization constructor used when the exception is deserialized, for example across
        /// application domains.
        /// </summary>
        protected PDFException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
