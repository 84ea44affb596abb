/*
 * Short values 1 and 2, as in DEVMODE orientation; OrientationMode starts at 0 instead.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PageOrientation : short
  {
    Portrait = 1,
    Landscape = 2,
  }
}
