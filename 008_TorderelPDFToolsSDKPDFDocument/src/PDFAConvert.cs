/*
 * PDF/A conversion contracts: the target level, how to handle pages that cannot be converted, and
 * a flags result that gathers every outcome of a run.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// The numeric value equals the PDF/A part number, so PDFA2b is 2. These values differ from
  /// PDFALevel, where PDFA2b is 4.
  /// </summary>
  public enum PDFAConvertLevel
  {
    PDFA1b = 1,
    PDFA2b = 2,
    PDFA3b = 3
  }
  /// <summary>
  /// Specifies the option if the input file (PDFDocument) cannot be converted to PDFA
  /// </summary>
  public enum PDFAConvertOption
  {
    /// <summary>
    /// Throws an Exception  if at least one page cannot be converted.
    /// </summary>
    ThrowException = 1,
    /// <summary>
    /// Converts all pages that can be converted
    /// Pages not convertible are not converted at all.
    /// </summary>
    WithinConvertibleRange = 2,
    /// <summary>
    /// Converts all pages that can be converted and Image pages (rendered to pdf/a) if page cannot be converted
    /// default option
    /// </summary>
    UnconvertiblePageAsImage = 3,
    /// <summary>
    /// Converts all pages to image before conversion
    /// Annotations wouldn't be accessable anymore
    /// </summary>
    AllPagesAsImage = 4
  }
  /// <summary>
  /// Bits combine so that one result reports several outcomes; for example,
  /// SomePagesWereConvertedAsImage | EmbeddedFontReplaced is 0x21. None is -1, with all bits set,
  /// so a flag test with &amp; or HasFlag on None is true for every flag. Compare None by equality
  /// instead.
  /// </summary>
  [Flags]
  public enum PDFAConvertResult
  {
    /// <summary>
    /// Is no concert result and only used within the framework
    /// </summary>
    None = -1,

    /// <summary>
    /// Zero means no issue bits are set. HasFlag(Successful) is true for every value, so test with
    /// == Successful.
    /// </summary>
    Successful = 0,

    /// <summary>
    /// Some Pages were converted as image
    /// </summary>
    SomePagesWereConvertedAsImage = 0x1,

    /// <summary>
    /// Some Pages were not converted at all
    /// </summary>
    ContentCouldNotBeConverted = 0x2,

    /// <summary>
    /// Some Pages contain at least one embedded font that is not conform
    /// This are mostly copyrighted fonts that cannot be embedded to PDF/A.
    /// </summary>
    EmbeddedFontNotConform = 0x4,

    /// <summary>
    /// Parts of a page where converted as image fragment
    /// </summary>
    PartOfPageWereConvertedAsImage = 0x8,

    /// <summary>
    /// An embedded file was removed from the document, because it could not be converted (for example: an encrypted/password protected pdf document)
    /// </summary>
    EmbeddedFileWasRemoved = 0x10,

    /// <summary>
    /// Not every embedded font is available within SDK, because of copyright aspects.
    /// Embedded arial and times new roman were replaced by DejaVu Sans.
    /// </summary>
    EmbeddedFontReplaced = 0x20,

    /// <summary>
    /// User aborted conversion
    /// </summary>
    WasCanceledByUser = 0x40000000,
  }
}
