/*
 * TrueType font handling when printing, from Bitmap 1 to DownloadOutline 4.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PrintTrueType : short
  {
    Bitmap = 1,
    Download,
    Subdev,
    DownloadOutline,
  }
}
