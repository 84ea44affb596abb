/*
 * Image content with IPDFContent placement, exposing its pixels as a Bitmap.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System.Drawing;

	using Torderel.PDFToolsSDK.PDFException.Basics;

	public interface IPDFImage : IPDFContent, IFactoryInterface
	{
		Bitmap Image { get; }
	}
}
