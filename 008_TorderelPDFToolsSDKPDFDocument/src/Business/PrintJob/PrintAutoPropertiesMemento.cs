/*
 * Captures four automatic print settings (paper matching, paper size, paper direction and a print
 * offset) in a plain object. The constructor copies the given values, and the setters stay public,
 * so the values can still change afterwards.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.PrintJob
{
    #region Using Directives
    
    using Torderel.PDFToolsSDK.PDFException;
    
    #endregion
    
    [ExcludeFromCodeCoverage]
    class PrintAutoPropertiesMemento : IPDFPrintAutoProperties
    {
        #region Construction
        
        public PrintAutoPropertiesMemento(bool printAutoMatchPaper, bool printAutoPaperSize, bool printAutoPaperDirection, short printOffset)
        {
            PrintAutoMatchPaper     = printAutoMatchPaper;
            PrintAutoPaperSize      = printAutoPaperSize;
            PrintAutoPaperDirection = printAutoPaperDirection;
            PrintOffset             = printOffset;
        }
        #endregion
        
        #region Properties
        
        public bool PrintAutoMatchPaper 
        {
            get; 
            set;
        }
        
        public bool PrintAutoPaperSize 
        {
            get; 
            set;
        }
        
        public bool PrintAutoPaperDirection 
        {
            get; 
            set;
        }
        
        /// <summary>
        /// A short, so the offset is limited to -32768 through 32767.
        /// </summary>
        public short PrintOffset 
        {
            get; 
            set;
        }
        #endregion
    }
}
