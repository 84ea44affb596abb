namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// The container where a document and its print settings are placed for a print job
  /// </summary>
  internal interface IPDFPrintJobParameter : IParameterInput, IPDFPrintAutoProperties
  {
    /// <summary>
    /// Name of the file to print
    /// </summary>
    string Filename { get; set; }
    /// <summary>
    /// Print settings of the job
    /// </summary>
    IPDFPrintJob PrintSettings { get; set; }
  }
}
