/*
 * Holds page size and orientation, with helpers that convert centimetres and pixels to and from
 * points.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface describes a page
  /// </summary>
  public interface IPage:IFactoryInterface
  {
    double Height { get; set; }
    double Width { get; set; }
    OrientationMode Orientation { get; set; }
    double CmToPoints(double cm);
    double PointsToCm(double points);
    double PixelToPoints(int pixel);
    double PixelToPoints(float pixel);
    double PointsToPixel(int points);
  }
}
