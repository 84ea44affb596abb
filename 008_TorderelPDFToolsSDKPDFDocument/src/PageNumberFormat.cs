/*
 * Numbering style for IPDFPageNumber; Numbers is 0, the default.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PageNumberFormat
  {
    Numbers,
    ArabicLowerCase,
    ArabicUpperCase,
    RomanLowerCase,
    RomanUpperCase
  }
}
