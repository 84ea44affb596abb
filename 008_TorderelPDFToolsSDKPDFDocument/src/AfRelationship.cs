/*
 * Embedded-file relationship kinds; Unspecified is -1, so the default value 0 names no member.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	public enum AfRelationship
	{
		Unspecified = -1,
		Data = 1,
		Source = 2,
		Alternative = 3,
		Supplement = 4
	}
}
