/*
 * Drawing contract: BeginPath on a page, then shape calls that each report success, then EndPath
 * to close the path.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System.Drawing;

	public interface IPDFDrawingOperations
	{
		void BeginPath(int pageNumber);

		void EndPath();

		// Rechteck
		bool DrawRectangle(Pen pen, float x, float y, float width, float height);

		bool FillRectangle(Pen pen, float x, float y, float width, float height);

		// Line
		bool DrawLine(Pen pen, float x1, float y1, float x2, float y2);

		// Bezier
		bool DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);

		bool DrawCircle(Pen pen, float x, float y, float radius);

		bool DrawEllipse(Pen pen, float x, float y, float width, float height);
	}
}
