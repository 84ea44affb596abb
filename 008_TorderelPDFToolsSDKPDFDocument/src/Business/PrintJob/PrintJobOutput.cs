/*
 * Holds the printer-side output settings of a print job: printer name, job name, print file name
 * and an optional device-mode handle, with no page range. The constructor fills in a job name, an
 * empty print file name and, when there is one, the default printer. The printer and file name
 * setters validate each value before storing it.
 */
using System;
using System.Diagnostics;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.PrintJob
{
    #region Using Directives
    
    using System.ComponentModel;
    using Torderel.PDFToolsSDK.PDFException;
    using Torderel.PDFToolsSDK.PDFException.Tracing;
    using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
    
    #endregion
    
    [DebuggerDisplay("PrinterName = {PrinterName}, Using DevMode = {UseDevMode}, JobName = {JobName}")]
    class PrintJobOutput : IPDFPrintJobOutput
    {
        #region Construction
        
        internal PrintJobOutput() : base()
        {
            JobName         = "SybeNo Tools SDK";
            PrintFilename   = string.Empty;
            DevMode         = IntPtr.Zero;

            // With no default printer the name stays an empty string and the validating setter
            // does not run.
            var pn          = DefaultPrinter.Name;
            if (!string.IsNullOrEmpty(pn)) 
                this.PrinterName = pn;
        }
        #endregion
        
        #region Properties
        
        string printerName = string.Empty;
        string printFilename;
		
        public IntPtr DevMode 
        { 
            get; 
            set; 
        }      

        public bool UseDevMode
        { 
            get; 
            set; 
        }
                
        public string PrinterName 
        { 
            get 
                { return printerName; }
            set 
            { 
                Validation.PrinterIsInstalled(value, "PrinterName"); 
                printerName = value; 
            } 
        }
        
        /// <summary>
        /// The attribute is metadata only; the constructor is what assigns the value.
        /// </summary>
        [DefaultValue("SybeNo Tools SDK")]
        public string JobName 
        { 
            get; 
            set; 
        }
        
        public string PrintFilename 
        { 
            get 
                { return printFilename; } 
            set 
            {
                Validation.FileNameLength(value);
                printFilename = value; 
            }
        }
        #endregion
    }
}
