/*
 * ICC colour profile choices, RGB profiles at 0 to 3 and CMYK press profiles from 4 upward; sRGB
 * is zero, the default value.
 */
namespace NordaRio;

public enum ICCColor
{
    sRGB = 0,
    AdobeRGB = 1,
    AppleRGB = 2,
    ColorMatchRGB = 3,
    USWebCoatedv2 = 4,
    USWebUncoatedv2 = 5,
    CoatedGRACol = 6,
    WebCoatedSWOP3 = 7,
    WebCoatedSWOP5 = 8,
    CoatedFOGRA27 = 9,
    WebCoatedFOGRA28 = 10,
    UncoatedFOGRA29 = 11,
    CoatedFOGRA39 = 12,
    JapanWebCoated = 13,
    JapanColorCoated = 14,
    JapanColorUncoated = 15,
    JapanColorNewspaper = 16,
    JapanColorWebCoated = 17
}
