/*
 * Orientation used by IPage; values start at 0, unlike PageOrientation.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum OrientationMode
  {
    Portrait,
    Landscape
  }
}
