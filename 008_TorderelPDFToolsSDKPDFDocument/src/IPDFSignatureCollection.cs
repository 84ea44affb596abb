/*
 * Exposes only how many signatures a document holds.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Collection of Signature
  /// </summary>
  public interface IPDFSignatureCollection
  {
    int Count { get; }
  }
}
