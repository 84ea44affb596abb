/*
 * ICC color profiles that can be named as the output intent of a PDF/A file. Each member's
 * Description attribute holds its readable profile name, and sRGB is the default in the join
 * Execute overloads.
 */
using System.ComponentModel;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Members follow the same order as the viewer component's ICCColor, so both run from sRGB at 0
  /// to JapanColor2003WebCoated at 17. Adding or reordering members in only one of the two enums
  /// ends that numeric match.
  /// </summary>
  public enum OutputIntent
  {
    [Description("sRGB")]
    sRGB,

    [Description("Adobe RGB")]
    AdobeRGB,

    [Description("Apple RGB")]
    AppleRGB,

    [Description("ColorMatch RGB")]
    ColorMatchRGB,

    [Description("US Web Coated (SWOP) v2 CMYK")]
    USWebCoated,

    [Description("US Web Uncoated v2 CMYK")]
    USWebUncoatedv2,

    [Description("Coated GRACoL 2006 CMYK")]
    CoatedGRACoL2006,

    [Description("Web Coated SWOP Grade 3 Paper CMYK")]
    WebCoatedSWOPGrade3Paper,

    [Description("Web Coated SWOP Grade 5 Paper CMYK")]
    WebCoatedSWOPGrade5Paper,

    [Description("Coated FOGRA27 CMYK")]
    CoatedFOGRA27,

    [Description("Web Coated FOGRA28 CMYK")]
    WebCoatedFOGRA28,

    [Description("Uncoated FOGRA29 CMYK")]
    UncoatedFOGRA29,

    [Description("Coated FOGRA39 CMYK")]
    CoatedFOGRA39,

    [Description("Japan Web Coated (Ad) CMYK")]
    JapanWebCoated,

    [Description("Japan Color 2001 Coated CMYK")]
    JapanColor2001Coated,

    [Description("Japan Color 2001 Uncoated CMYK")]
    JapanColor2001Uncoated,

    [Description("Japan Color 2002 Newspaper CMYK")]
    JapanColor2002Newspaper,

    [Description("Japan Color 2003 Web Coated CMYK")]
    JapanColor2003WebCoated
  }
}
