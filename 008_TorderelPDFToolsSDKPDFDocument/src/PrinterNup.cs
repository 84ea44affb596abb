/*
 * Pages-per-sheet handling as a uint: NupSystem 1, NupOneUp 2.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PrinterNup : uint
  {
    NupSystem = 1,
    NupOneUp
  }
}
