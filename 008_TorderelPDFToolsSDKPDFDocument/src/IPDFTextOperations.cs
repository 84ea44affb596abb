using System.Collections.Generic;
using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Collection of Text operations
  /// </summary>
  public interface IPDFTextOperations
  {
    /// <summary>
    /// Adds text to existing pdf document
    /// </summary>
    /// <param name="pageNumber">Page number</param>
    /// <param name="pdfText">Text to add</param>
    /// <returns>True if text adding is successful, otherwise false.</returns>
    bool AddText(int pageNumber, IPDFText pdfText);

    /// <summary>
    /// Generate text to existing pdf page from xml file
    /// </summary>
    /// <param name="xmlFile">Path of xml file</param>
    /// <returns>True if xml file read successfully</returns>
    bool AddText(string xmlFile);

    /// <summary>
    /// Gets an Enumerator for each text content element.
    /// </summary>
    /// <param name="extractCondition">An extract condition</param>
    /// <param name="pageNumber">Could be 0 if all pages should be examined or 1-n to search a special page</param>
    IEnumerable<IPDFText> GetText(IPDFExtractCondition extractCondition, int pageNumber);

    /// <summary>
    /// Deletes all text elements.
    /// </summary>
    /// <param name="pageNumber">Could be 0 if all pages should be examined or 1-n to search a special page</param>
    /// <returns>true if content was found and deleted, otherwise false</returns>
    bool RemoveText(int pageNumber);

    /// <summary>
    /// InsertPageNumber
    /// </summary>
    bool InsertPageNumber(IPDFPageNumber pageNumber);

    /// <summary>
    /// Gets the width of a string in document points for a font.
    /// </summary>
    /// <returns>Pointwidth of a string</returns>
    double MeasureString(string text, Font font, double characterSpacing = 0);
  }
}
