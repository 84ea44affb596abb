/*
 * Sets which password role opens an encrypted document; it is chosen through
 * IPDFOpenParameter.Mode.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum OpenMode
  {
    /// <summary>
    /// First opens document as user password document, if this doesn't work as master password document
    /// </summary>
    Auto,
    /// <summary>
    /// Execute open as user document
    /// </summary>
    User,
    /// <summary>
    /// Execute open as master document
    /// </summary>
    Master
  }
}
