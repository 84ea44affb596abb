/*
 * Holds the printer-side settings of a print job on top of the page range and device-mode data
 * inherited from PrintJob. The constructor fills in a job name, an empty print file name and, when
 * one exists, the default printer. The printer and file name setters pass each value through
 * Validation before storing it.
 */
using System.Diagnostics;

#pragma warning disable CA1028

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    #region Using Directives

    using System.ComponentModel;
    using Torderel.PDFToolsSDK.PDFException;
    using Torderel.PDFToolsSDK.PDFException.Tracing;
    using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
    
    #endregion
    
    [DebuggerDisplay("PrinterName = {PrinterName}, JobName = {JobName}")]
    internal class Print : Torderel.PDFToolsSDK.PDFDocument.Business.PrintJob.PrintJob, IPDFPrint
    {
        #region Fields
        
        string printerName = string.Empty;
        string printFilename;
        #endregion
        
        #region Construction
                
        /// <summary>
        /// If DefaultPrinter.Name is null or empty, PrinterName keeps its empty-string field
        /// default and the validating setter is never called.
        /// </summary>
        public Print() : base()
        {
            JobName         = "SybeNo Tools SDK";
            PrintFilename   = string.Empty;

            var pn          = DefaultPrinter.Name;
            if (!string.IsNullOrEmpty(pn)) 
                this.PrinterName = pn;
        }
        
        #endregion
               
        #region Properties
        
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
        /// DefaultValue only describes the value to designers and serializers; the constructor is
        /// what actually assigns it.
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
