/*
 * Indexed list of outline items. Count gives how many items the indexer can reach, and RemoveItem
 * reports through its bool whether it removed the item.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Collection of ItemOutline
  /// </summary>
  public interface IPDFOutlineItemCollection
  {
    /// <summary>
    /// Returns Outline item at index i
    /// </summary>
    /// <param name="i">Outline item index</param>
    IPDFOutlineItem this[int i] { get; }
    int Count { get; }
    void AddItem(IPDFOutlineItem outlineItem);
    bool RemoveItem(IPDFOutlineItem outlineItem);
  }
}
