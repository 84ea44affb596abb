namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Print parameters of one document in a print job: page range and printer settings (DevMode)
  /// </summary>
  public interface IPDFPrintJob : IPDFPrintBasePage, IPDFPrintBaseDevMode, IFactoryInterface
  {
  }
}
