namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Print parameters of a single print: printer, job name, print file, page range and printer settings
  /// </summary>
  public interface IPDFPrint : IPDFPrintJob, IPDFPrintJobOutput
  {
  }
}
