/*
 * Callback that passes PDF/A event arguments while a page is processed.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public delegate void ProcessingPDFAPageDelegate(object sender, PDFAEventArgs e);
}
