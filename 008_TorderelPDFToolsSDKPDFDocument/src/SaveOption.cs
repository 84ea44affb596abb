/*
 * Save strategy; Incremental is 0, the value of an unset option.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum SaveOption
  {
    Incremental = 0,
    Reconstruct = 1,
    ReconstructLinearized = 2
  }
}
