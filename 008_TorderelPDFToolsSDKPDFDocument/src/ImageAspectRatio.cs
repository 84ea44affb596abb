/*
 * Chooses how an image is fitted onto a page whose proportions differ from the image's.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Example: a 200 x 100 image on a 600 x 600 page. Adjust stretches it to 600 x 600. Maintain
  /// scales it by width to 600 x 300, leaving 300 points of page height free.
  /// </summary>
  public enum ImageAspectRatio
  {
    /// <summary>
    /// If the image aspect ration (image width to height) doesn't conform the page size,
    /// the image will be adjusted to the page width and height independent from image width and height
    /// </summary>
    Adjust,
    /// <summary>
    /// If the image aspect ration (image width to height) doesn't conform the page size,
    /// the image will be adjusted to the page width or height (depending on width to height ratio)
    /// to maintain the aspect ratio and printed without scalling or clipping. If adjusted by width
    /// page height would be larger than image, if adjusted to height, page width would be larger
    /// The free space will be placed there, where the image is.
    /// </summary>
    Maintain
  }
}
