/*
 * Placement and appearance settings shared by page content: location, size, position,
 * transparency, blend mode, layering and render matrix.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System.Drawing;

	public interface IPDFContent
	{
		BlendMode BlendMode { get; set; }

		bool InsertInBackground { get; set; }

		PointF Location { get; set; }

		Position Position { get; set; }

		SizeF Size { get; set; }

		double Transparency { get; set; }

		IPDFRenderMatrix RenderingMatrix { get; set; }
	}
}
