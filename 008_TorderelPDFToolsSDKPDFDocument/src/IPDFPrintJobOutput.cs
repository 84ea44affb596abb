namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Print parameters of a whole print job: printer, job name, print file and printer settings (DevMode)
  /// </summary>
  public interface IPDFPrintJobOutput : IPDFPrintBase, IPDFPrintBaseDevMode, IFactoryInterface
  {
  }
}
