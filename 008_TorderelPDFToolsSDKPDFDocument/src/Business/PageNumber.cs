/*
 * Holds the options for stamping page numbers: position, format, first number and first page,
 * prefix, postfix, font, color and transparency. All properties are plain auto-properties with no
 * range checks. The constructor supplies every default, so a fresh instance can be used as is.
 */
using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    using Torderel.PDFToolsSDK.PDFException;
    using Torderel.PDFToolsSDK.PDFException.Tracing;

    internal class PageNumber : IPDFPageNumber
    {
        #region Construction
        
        #endregion
        
        #region Properties
        
        public Position Position 
        {
            get; 
            set;
        }
        
        public PageNumberFormat Format 
        {
            get; 
            set;
        }
        
        public int StartNumber 
        {
            get; 
            set;
        }
        
        public int StartPage 
        {
            get; 
            set;
        }
        
        public double Transparency 
        {
            get; 
            set;
        }
        
        public string Prefix 
        {
            get; 
            set;
        }
        
        public string Postfix 
        {
            get; 
            set;
        }
        
        public Font Font
        {
            get; 
            set;
        }
        
        public Color Color 
        {
            get; 
            set;
        }
        
        /// <summary>
        /// Each instance creates its own Font object. StartNumber and StartPage both begin at 1, so
        /// numbering starts with 1 on page 1 unless changed.
        /// </summary>
        public PageNumber()
        {
            Font        = new Font("Courier New", 10f);
            Color       = Color.Black;
            Transparency = 1;
            StartNumber = 1;
            StartPage   = 1;
            Format      = PageNumberFormat.Numbers;
            Position    = Position.BottomMiddle;
            Prefix      = string.Empty;
            Postfix     = string.Empty;
        }
        #endregion
    }
}
