/*
 * Detected PDF/A conformance of a document, stored as a short, with display text in each
 * Description attribute.
 */
using System.ComponentModel;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Error -1 and None 0 come before the levels, which take 1 for PDFA1a through 8 for PDFA3u;
  /// UnknownPDFA is fixed at 255.
  /// </summary>
  public enum PDFALevel : short
  {
    [Description("Invalid PDF/A")]
    Error = -1,    // the valid level cannot be determined because it is an invalid PDF/A file

    [Description("None")]
    None,        // no valid PDF/A level found (plain pdf or something else)

    [Description("PDF/A-1a")]
    PDFA1a,

    [Description("PDF/A-1b")]
    PDFA1b,

    [Description("PDF/A-2a")]
    PDFA2a,

    [Description("PDF/A-2b")]
    PDFA2b,

    [Description("PDF/A-2u")]
    PDFA2u,

    [Description("PDF/A-3a")]
    PDFA3a,

    [Description("PDF/A-3b")]
    PDFA3b,

    [Description("PDF/A-3u")]
    PDFA3u,

    [Description("Unknown PDF/A")]
    UnknownPDFA = 255
  }
}
