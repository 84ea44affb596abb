/*
 * Where color matching is done, with values 1 to 4; User is at 256.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PrinterIcmMethod : short
  {
    None = 1,
    System,
    Driver,
    Device,
    User = 256
  }
}
