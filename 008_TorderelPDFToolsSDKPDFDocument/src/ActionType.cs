/*
 * Kinds of link action used by IPDFActionInfo: none, page jump, URI.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	public enum ActionType
	{
		None = 0,
		Goto = 1,
		Uri = 2
	}
}
