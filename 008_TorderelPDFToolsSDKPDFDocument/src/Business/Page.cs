/*
 * Describes a page size in points and converts between points, centimetres and screen pixels.
 * Width and Height are range-checked on every set. Orientation is not stored but derived from
 * which side is longer, so changing it swaps the two dimensions.
 */
using System;
using System.Diagnostics;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    [DebuggerDisplay("Orientation = {Orientation}, Height = {Height}, Width = {Width}]")]
    internal class Page : IPage, IFactoryInterface
    {
        double width;
        double height;
        
        #region Properties

        public double Width
        {
            get
            { 
                return width; 
            }
            
            set
            {
                // Both dimensions must lie between 3 and 14400 points inclusive; anything outside
                // throws ArgumentOutOfRangeException and keeps the old value.
                if (!IsDimensionInRange(value)) 
                    throw new System.ArgumentOutOfRangeException();
                
                width = value;
            }
        }
        
        public double Height
        {
            get 
            { 
                return height; 
            }
            
            set
            {
                if (!IsDimensionInRange(value))                
                    throw new ArgumentOutOfRangeException();

                height = value;
            }
        }
        
        public OrientationMode Orientation
        {
            get 
            { 
                // Equal sides count as Portrait, so on a square page setting Landscape swaps
                // identical values and the result still reads Portrait.
                return Width > Height ? OrientationMode.Landscape : OrientationMode.Portrait; 
            }
            
            set
            {
                if (value == Orientation)
                    return;

                // The swap writes the backing fields directly; both values already passed the
                // range check when they were set.
                double tmp  = height;
                height      = width;
                width       = tmp;
            }
        }
        
        #endregion
        
        public Page()
        {
            //A4 Size
            Width  = PDFDocumentConstants.PageDefaultWidth;
            Height = PDFDocumentConstants.PageDefaultHeight;
        }
        
        static bool IsDimensionInRange(double value)
        {
            return value >= PDFDocumentConstants.PageMinValue && value <= PDFDocumentConstants.PageMaxValue;
        }
        
        public double CmToPoints(double cm)
        {
            // Points per centimetre, 72 points per inch over 2.54 cm per inch; for example, 10 cm
            // gives about 283.46 points.
            return 28.346456692913385 * cm;
        }
        
        public double PointsToCm(double points)
        {
            return 0.035277777777777776 * points;
        }
        
        public double PixelToPoints(int pixel)
        {
            // Uses 96 pixels per inch against 72 points per inch: 96 pixels give 72 points, and
            // PointsToPixel turns 72 points back into 96 pixels.
            return ((pixel * PDFDocumentConstants.MeasurementInchInPoints) / PDFDocumentConstants.MeasurementPixelPerInch);
        }

        public double PixelToPoints(float pixel)
        {
            return ((pixel * PDFDocumentConstants.MeasurementInchInPoints) / PDFDocumentConstants.MeasurementPixelPerInch);
        }
        
        public double PointsToPixel(int points)
        {
            return ((points * PDFDocumentConstants.MeasurementPixelPerInch) / PDFDocumentConstants.MeasurementInchInPoints);
        }
    }
}
