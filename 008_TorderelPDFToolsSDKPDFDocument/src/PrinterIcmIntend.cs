/*
 * Color matching intent with values 1 to 3; User is fixed at 256.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PrinterIcmIntend : short
  {
    Saturate = 1,
    Contrast,
    Colormetric,
    User = 256
  }
}
