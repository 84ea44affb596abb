using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface describes a page number which is taken over to IPDFProcessor();
  /// </summary>
  public interface IPDFPageNumber:IFactoryInterface
  {
    /// <summary>
    /// Position of page number
    /// </summary>
    Position Position { get; set; }
    /// <summary>
    /// Page number format
    /// </summary>
    PageNumberFormat Format { get; set; }
    /// <summary>
    /// First page number
    /// </summary>
    int StartNumber { get; set; }
    /// <summary>
    /// Start index of the page to add the page numbers
    /// </summary>
    int StartPage { get; set; }
    /// <summary>
    /// Transparency of page number
    /// </summary>
    double Transparency{ get; set; }
    /// <summary>
    /// Text that apppears before the page number
    /// </summary>
    string Prefix { get; set; }
    /// <summary>
    /// Text that appears after the page number
    /// </summary>
    string Postfix { get; set; }
    /// <summary>
    /// Font to use for page number text
    /// </summary>
    Font Font { get; set; }
    /// <summary>
    /// Color to use for page number text
    /// </summary>
    Color Color { get; set; }
  }
}
