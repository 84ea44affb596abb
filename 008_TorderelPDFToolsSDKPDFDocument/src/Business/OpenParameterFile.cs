/*
 * Carries what is needed to open a PDF from a path: the file name, a SecureString password, the
 * open mode and a delegate returning an int. The interface's object-typed Document returns the
 * same string.
 */
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    #region Using Directives
    
    using System;
    
    #endregion
    
    class OpenParameterFile : IPDFOpenParameterFile
    {
        #region Properties
        
        public String Document 
        {
            get; 
            set;
        }
        
        object IPDFOpenParameter.Document
        {
            get { return this.Document; }
        }
        
        public SecureString Password
        {
            get; 
            set;
        }
        
        public OpenMode Mode
        {
            get; 
            set;
        }
        
        public Func<int> OpenMethod
        {
            get;
            set;
        }
        #endregion
    }
}
