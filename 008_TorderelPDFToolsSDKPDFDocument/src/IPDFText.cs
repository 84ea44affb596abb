using System;
using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface describes a text which is taken over to IPDFProcessor();
  /// </summary>
  public interface IPDFText:IPDFContent, IFactoryInterface, IDisposable
  {
    /// <summary>
    /// Flag to check whether the text is horizontal
    /// </summary>
    bool HorizontalText { get; set; }
    /// <summary>
    /// Numer of characters space
    /// </summary>
    long CharacterSpacing { get; set; }
    /// <summary>
    /// Text content
    /// </summary>
    string Text { get; set; }
    /// <summary>
    /// Font type
    /// </summary>
    Font Font { get; set; }
    /// <summary>
    /// Font color
    /// </summary>
    Color Color { get; set; }
    /// <summary>
    /// Text render mode flags
    /// </summary>
    TextRenderMode RenderingMode { get; set; }
  }
}
