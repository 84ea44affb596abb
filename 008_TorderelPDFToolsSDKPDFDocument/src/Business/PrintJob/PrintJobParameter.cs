/*
 * Bundles what a print call needs: the file name, optional print job settings, the automatic paper
 * options and a print offset, plus document information read when the object is built.
 * Construction throws for files that are not valid PDFs or are encrypted, so every instance refers
 * to a readable, unencrypted file.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.PrintJob
{
	#region Using Directives
	
	using Torderel.PDFToolsSDK.PDFException;
    #endregion
	
    [ExcludeFromCodeCoverage]
    class PrintJobParameter : IPDFPrintJobParameter
    {
        #region Construction

        internal PrintJobParameter (string filename)
        {
            // Filename must be assigned before SetDocumentInfo runs because that method reads it;
            // setting Filename later does not refresh DocumentInfo.
            Filename                = filename;
            PrintAutoMatchPaper     = false;
            PrintAutoPaperDirection = false;
            PrintAutoPaperSize      = false;
            PrintOffset             = 0;
            PrintSettings           = null;
            SetDocumentInfo();
        }
        #endregion
        
        #region Properties
        
        public IPDFDocumentInfo DocumentInfo 
        { 
            get; 
            private set;
        }
		
        public String Filename
        {
            get;
            set;
        }        
		
        public IPDFPrintJob PrintSettings 
        {
            get; 
            set;
        }
        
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

        public short PrintOffset 
        {
            get; 
            set;
        }
        #endregion

        #region Private Methods
		
        void SetDocumentInfo()
        {
            DocumentInfo = new TorderelPDFDocument().GetDocumentInfo(Filename);
            
            // Any invalid or encrypted file throws PDFSecurityException, so a protected document
            // must be turned into an unlocked file before it is passed in.
            if (DocumentInfo.IsValidPDF == false || (DocumentInfo.IsEncrypted == true))
            {                                                
                string errorMessage = "Wrong password or wrong User/Owner open mode.";
                throw new PDFSecurityException(errorMessage);
            }     
        }
        #endregion
    }
}
