/*
 * AllPages is 0, so an unset print range covers every page.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PDFPrintRange
  {
    AllPages,
    SomePages
  }
}
