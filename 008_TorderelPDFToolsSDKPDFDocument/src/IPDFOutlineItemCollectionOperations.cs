namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Collection of ItemOutline operations
  /// </summary>
  public interface IPDFOutlineItemCollectionOperations
  {
    /// <summary>
    /// Get outline items of the Document
    /// </summary>
    IPDFOutlineItemCollection GetOutlineItemCollection();

    /// <summary>
    /// Set outline items of the Document
    /// </summary>
    bool SetOutlineItemCollection(IPDFOutlineItemCollection outlineItemCollection);

    /// <summary>
    /// Delete all outline items of the Document
    /// </summary>
    bool DeleteAllItems();
  }
}
