using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// This interface is used when passing print parameters and contains only IPDFPrint specific properties
  /// </summary>
  public interface IPDFPrintBaseDevMode
    {
        /// <summary>
        /// Use when printing to a HP Universal Printing PCL 6 driver, if printing an image PDF.
        /// During PDF/A conversion an invalid DevMode (printer settings) could be created. This is a Framework issue.
        /// To avoid this after conversion a new DevMode can be created including this fix.
        /// The default DevMode can be got from API LocalPrinterDriver.
        /// </summary>
        IntPtr DevMode { get; set; }

        /// <summary>
        /// Whether or not to use the devmode during Print operations
        /// </summary>
        Boolean UseDevMode { get; set; }
  }
}
