/*
 * Blend modes for placed content, numbered 0 to 11; the default value 0 is Normal.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	public enum BlendMode
	{
		Normal = 0,
		Multiply = 1,
		Screen = 2,
		Overlay = 3,
		Darken = 4,
		Lighten = 5,
		ColourDodge = 6,
		ColourBurn = 7,
		HardLight = 8,
		SoftLight = 9,
		Difference = 10,
		Exclude = 11
	}
}
