namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// This interface is used when passing print parameters and contains document content related properties
  /// </summary>
  public interface IPDFPrintBasePage
  {
    /// <summary>
    /// For which page to start to print, used if PDFPrintRange equals PDFPrintRange.SomePages
    /// </summary>
    int FromPage { get; set; }
    /// <summary>
    /// For which page to stop to print, used if PDFPrintRange equals PDFPrintRange.SomePages
    /// </summary>
    int ToPage { get; set; }
    /// <summary>
    /// Individual defined page range, all pages or the pages defined in FromPage and ToPage
    /// </summary>
    PDFPrintRange PrintRange { get; set; }
  }
}
