/*
 * Flag bits for bookmark labels; BoldItalic is Italic | Bold, value 3.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  [Flags]
  public enum OutlineItemFontStyle : ushort
  {
    None = 0,
    Italic = 1,
    Bold = 2,
    BoldItalic = 3
  }
}
