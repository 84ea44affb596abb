namespace Torderel.PDFIntegration.PDFDocument.Resources
{
    /// <summary>
    ///  A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource1
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        // ReSharper disable once InconsistentNaming
        internal Resource1()
        {
        }
        
        /// <summary>
        ///  Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torderel.PDFIntegration.PDFDocument.Resources.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Overrides the current thread's CurrentUICulture property for all
        ///  resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Settings invalid..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00010 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00010", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Errorcode to message is missing (Internal error).
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00011 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00011", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to PrinterName already exists.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00015 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00015", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The input password could not be validated.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00016 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00016", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The file is protected by a password. The current password is wrong. Please contact system administrator..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00017 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00017", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Please enter the password..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00020 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00020", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Printername was too long.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00022 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00022", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Can’t Load the required file {0}.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00024 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00024", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to No tool could be found for converting.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00025 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00025", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to PrinterName couldn´t be made from company and group number.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00028 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00028", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The input passwords are identical.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00032 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00032", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The input password is empty.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00034 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00034", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Printername too long (&gt;{0}).
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00035 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00035", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to No data -&gt; No printout.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00038 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00038", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to No pdf → No printout process.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00039 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00039", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Inproper functin call..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00040 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00040", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Initialization failed in <c>IDataManager.CreateProfiles</c>.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00061 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00061", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Creating collection failed in <c>IDataManager.CreateProfiles</c>.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00062 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00062", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Filling with factory settings failed in <c>IDataManager.CreateProfiles</c>.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00063 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00063", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Getting Profile failed..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00065 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00065", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Resetting Profile failed..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00066 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00066", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Saving Profile failed..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00068 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00068", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Attaching source file failed.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00075 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00075", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Reset source files failed.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00076 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00076", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to File save failed.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00077 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00077", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Registry entries could not be found.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00201 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00201", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Registry entries could not be set.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00202 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00202", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00250 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00250", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00300 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00300", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00302 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00302", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to [Filename]:
        ///
        ///.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00500 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00500", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00501 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00501", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00502 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00502", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The pages in the PDF-Document could not be extracted into single pages.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00601 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00601", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The passwordprotected document could not be opened.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00602 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00602", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The passwordprotected document could not be opened.
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00603 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00603", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The content of the PDF-Document contains at least one page range that is not valid..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00604 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00604", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The PDF-Document could not be opened..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00605 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00605", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The PDF-Document could not be created..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00606 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00606", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The PDF-Document could not be closed..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00607 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00607", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The currently opened PDF-Document could not be extended with another PDF-Document..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00608 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00608", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Pages could not be removed from the currently open document..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00609 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00609", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The current PDF-Document could not be stored..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00610 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00610", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The current PDF-Document could not be stored. File already exists..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00611 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00611", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The current PDF-Document could not be printed..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00612 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00612", resourceCulture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to The current PDF-Document is encrypted..
        /// </summary>
        internal static string Torderel_PDFIntegration_TorderelPDFDocument_resExcp00613 {
            get {
                return ResourceManager.GetString("Torderel_PDFIntegration_TorderelPDFDocument_resExcp00613", resourceCulture);
            }
        }
    }
}
