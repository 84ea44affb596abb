/*
 * Short values Monochrome 1 and Color 2, as in DEVMODE color.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PrintColor : short
  {
    Monochrome = 1,
    Color
  }
}
