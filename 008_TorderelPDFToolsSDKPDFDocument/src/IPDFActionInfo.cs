/*
 * A link action: its ActionType, plus a target page or a URI.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using Torderel.PDFToolsSDK.PDFException.Basics;

	public interface IPDFActionInfo : IFactoryInterface
	{
		ActionType Action { get; set; }

		int DestinationPageNumber { get; set; }

		string Uri { get; set; }
	}
}
