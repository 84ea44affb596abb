/*
 * Join options for PDF/A output: what happens to the result when conversion fails, and whether the
 * joined output should be PDF/A. DeleteOutputFile is 0, so default(PDFANotCompliantBehaviour)
 * gives the documented default.
 */
using System.ComponentModel;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Specifies the option when a PDF/A conversion fails, depending on the type (DeleteFile or CopyInputFile)
  /// the result file won't be added to the returned documents list from IPDFJoinManager
  /// </summary>
  public enum PDFANotCompliantBehaviour
  {
    /// <summary>
    /// The result file will be deleted when running PDF/A conversion (ExecuteFromFactory) and was not successful (see: FileHasErrors)
    /// This is the default value.
    /// </summary>
    [Description("Delete output file")]
    DeleteOutputFile,
    /// <summary>
    /// Copies the input file when running PDF/A conversion (ExecuteFromFactory) and was not successful (see: FileHasErrors)
    /// This could be a reason if the input file was/is a PDF/A one and the output file is required.
    /// </summary>
    [Description("Copy input file")]
    CopyInputFile
  }

  /// <summary>
  /// Specifies the settings for a realizing PDF/A output when a join is executed.
  /// The Auto option <see cref="PDFAOutputSettings.Auto"/> identifies the input file only.
  /// </summary>
  public enum PDFAOutputSettings
  {
    /// <summary>
    /// Auto is 0 and is the default of the Execute overloads that take pdfaOutputSettings. The two
    /// explicit values request or decline PDF/A output.
    /// </summary>
    Auto,
    OutputIsPDFA,
    OutputIsNotPDFA
  }
}
