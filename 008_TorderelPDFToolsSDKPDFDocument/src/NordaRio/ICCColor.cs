/*
 * The viewer component's ICC profile choices. They match OutputIntent member for member, running
 * from sRGB at 0 to JapanColorWebCoated at 17.
 */
using System.Runtime.InteropServices;

namespace NordaRio
{
  [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.ICCColor")]
  public enum ICCColor
  {
    sRGB,
    AdobeRGB,
    AppleRGB,
    ColorMatchRGB,
    USWebCoatedv2,
    USWebUncoatedv2,
    CoatedGRACol,
    WebCoatedSWOP3,
    WebCoatedSWOP5,
    CoatedFOGRA27,
    WebCoatedFOGRA28,
    UncoatedFOGRA29,
    CoatedFOGRA39,
    JapanWebCoated,
    JapanColorCoated,
    JapanColorUncoated,
    JapanColorNewspaper,
    JapanColorWebCoated,
  }
}
