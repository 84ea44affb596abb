using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface describes an outline or bookmark item and can be taken over to JoinManager
  /// </summary>
  public interface IPDFOutlineItem : IPDFActionInfo, IFactoryInterface
  {
    /// <summary>
    /// Sets the title of the outline item.
    /// </summary>
    string Title { get; set; }

    /// <summary>
    /// Set if this item appear open.
    /// </summary>
    bool IsOpen { get; set; }

    ///<summary>
    /// Returns child outline items count.
    ///</summary>
    int ChildCount { get; }

    /// <summary>
    /// Sets the color to display as label.
    /// </summary>
    Color Color { get; set; }
    
    /// <summary>
    /// Sets font style which enables bold/italic display of label.
    /// </summary>
    OutlineItemFontStyle FontStyle { get; set; }

    /// <summary>
    /// Returns child item at index i
    /// </summary>
    /// <param name="i">Outline item index</param>
    IPDFOutlineItem this[int i] { get; }

    /// <summary>
    /// Add this item to the list of child items.
    /// </summary>
    void AddItemAsChild(IPDFOutlineItem outlineItem);
  }
}
