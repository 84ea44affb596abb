/*
 * Single-bit flags for what a user may do with an encrypted document, so they combine; for
 * example, Printing | Copying is 0x14.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  [Flags]
  public enum Permissions
  {
    None = 0,
    ReservedBit1 = 0x1,
    ReservedBit2 = 0x2,
    Printing = 0x4,
    ContentChanging = 0x8,
    Copying = 0x10,
    AnnotFormManipulation = 0x20,
    ReservedBit7 = 0x40,
    ReservedBit8 = 0x80,
    FormFieldSignature = 0x100,
    ScreenReader = 0x200,
    DocumentAssembly = 0x400,
    LowResPrinting = 0x800
  }
}
