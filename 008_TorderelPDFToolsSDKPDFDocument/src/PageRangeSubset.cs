/*
 * OddPages 1 and EvenPages 2 combine bitwise to AllPages 3.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PageRangeSubset
  {
    OddPages = 1,
    EvenPages = 2,
    AllPages = 3
  }
}
