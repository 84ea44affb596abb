/*
 * Midpoint of a rectangle, in integer or floating-point form.
 */
using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class RectangleExtension
    {
        public static PointF Center(this Rectangle rect)
        {
            // Integer division truncates before conversion: a Rectangle at (0,0) sized 5 by 5
            // gives (2,2), while the RectangleF overload gives (2.5,2.5).
            return new PointF(rect.Left + rect.Width / 2,
                              rect.Top + rect.Height / 2);
        }

        public static PointF Center(this RectangleF rect)
        {
            return new PointF(rect.Left + rect.Width / 2,
                              rect.Top + rect.Height / 2);
        }
    }
}
