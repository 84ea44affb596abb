/*
 * Values start at 1, so Grayscale is 5; User is fixed at 256.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PrinterDither : short
  {
    None = 1,
    Coarse,
    Fine,
    Lineart,
    Grayscale,
    User = 256
  }
}
