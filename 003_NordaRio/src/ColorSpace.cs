/*
 * Colour space choices; zero means none, then gray, RGB and CMYK.
 */
namespace NordaRio;

public enum ColorSpace
{
    NoColorSpace = 0,
    ColorSpaceGray = 1,
    ColorSpaceRGB = 2,
    ColorSpaceCMYK = 3
}
