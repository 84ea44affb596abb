using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// This interface is used when passing print parameters and contains only auto print specific properties
  /// </summary>
  public interface IPDFPrintAutoProperties
  {
    /// <summary>
    /// Rotates the mapped image 90 degrees column wise or
    /// match the paper (portrait or landscape orientation). Err 0047
    /// </summary>
    Boolean PrintAutoMatchPaper { get; set; }

    /// <summary>
    /// Prints rendered pages SIX_PT_OVER_SIZED (image is slightly smaller than defined paper size)
    /// instead of SIX_PT_SAFEAREA (Paper is lightly larger than image size and additional page frame is visible)
    /// see "Konzept Neue Drucksteuerung (Preretail)"
    /// </summary>
    Boolean PrintAutoPaperSize { get; set; }

    /// <summary>
    /// Rotates the mapped image 180 degrees (strokes the image outside) - if necessary rotates the printer default paper size.
    /// Err 0047
    /// </summary>
    Boolean PrintAutoPaperDirection { get; set; }

    /// <summary>
    /// Offset to set when PrintAutoPaperSize is TRUE
    /// </summary>
    short PrintOffset { get; set; }
  }
}
