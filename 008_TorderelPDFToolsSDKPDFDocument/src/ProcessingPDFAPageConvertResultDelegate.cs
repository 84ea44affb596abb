/*
 * Callback that hands over a PDF/A conversion result in its event arguments.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public delegate void ProcessingPDFAPageConvertResultDelegate(object sender, PDFAConvertResultEventArgs e);
}
