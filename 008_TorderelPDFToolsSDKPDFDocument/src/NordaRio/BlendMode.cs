/*
 * Embedded COM interop enum of blend modes, matched to the type library by the TypeIdentifier GUID
 * and name.
 */
using System.Runtime.InteropServices;

namespace NordaRio
{
  [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.BlendMode")]
  public enum BlendMode
  {
    Normal,
    Multiply,
    Screen,
    Overlay,
    Darken,
    Lighten,
    ColorDodge,
    ColorBurn,
    HardLight,
    SoftLight,
    Difference,
    Exclusion,
  }
}
