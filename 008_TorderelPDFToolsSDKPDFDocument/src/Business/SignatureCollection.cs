/*
 * Reports how many signatures the document held by the base class contains.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    using Torderel.PDFToolsSDK.PDFException;
    
    [DebuggerDisplay("Count = {Count}")]
    internal class SignatureCollection : TorderelPDFDocumentBaseClass, IPDFSignatureCollection
    {
        #region Construction
        
        internal SignatureCollection (TorderelPDFDocument pdfDocument) : base(pdfDocument)
        {
            
        }
        #endregion
        
        #region Properties
        public int Count 
            { 
                get 
                { 
                    int nb;
                    
                    // The count is fetched from PDFControl on every read and never cached. Any
                    // exception is swallowed and reported as 0, so 0 can mean either no signatures
                    // or a failed query.
                    try
                    {
                        PDFControl.GetSignatureCount(out nb);
                    }
                    catch
                    {
                        nb = 0;
                    }
                    
                    return nb;
                } 
            }
        #endregion
    }
}
