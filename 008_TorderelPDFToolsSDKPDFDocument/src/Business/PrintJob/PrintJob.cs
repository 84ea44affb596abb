/*
 * Holds the print range and an optional device-mode handle for a print job. Setting PrintRange to
 * AllPages also rewrites FromPage and ToPage, which keeps the page fields in line with that
 * choice.
 */
using System;
using System.Diagnostics;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.PrintJob
{
    #region Using Directives
    
    using Torderel.PDFToolsSDK.PDFException;
        
    #endregion
    
    [DebuggerDisplay("Using DevMode = {UseDevMode}, Pages = {FromPage} to {ToPage}")]
    class PrintJob : IPDFPrintJob
    {
        #region Construction
        
        internal PrintJob()
        {
            UseDevMode      = false;
            DevMode         = IntPtr.Zero;
            // Because this assigns through the property rather than the field, a new job starts
            // with FromPage 1 and ToPage -1.
            PrintRange      = PDFPrintRange.AllPages;
        }
        #endregion
        
        #region Properties
        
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

        public int FromPage 
        { 
            get; 
            set; 
        }

        public int ToPage 
        { 
            get; 
            set; 
        }
   
        PDFPrintRange printRange;
        
        public PDFPrintRange PrintRange 
        { 
            get 
                { return printRange; } 
            set 
            { 
                // Other ranges leave FromPage and ToPage as they were, so callers choosing a page
                // range must set both themselves.
                if (value == PDFPrintRange.AllPages)
                {
                    FromPage = 1;
                    ToPage = -1;
                }
                    
                printRange = value; 
            }
        }
        #endregion
    }
}
