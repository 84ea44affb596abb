namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// This interface is used when passing print parameters and contains job related properties
  /// </summary>
  public interface IPDFPrintBase
  {
    /// <summary>
    /// Name of the printer to use
    /// </summary>
    string PrinterName { get; set; }

    /// <summary>
    /// Name of the print job
    /// </summary>
    string JobName { get; set; }

    /// <summary>
    /// Name of the file to print (might be null)
    /// </summary>
    string PrintFilename { get; set; }
  }
}
