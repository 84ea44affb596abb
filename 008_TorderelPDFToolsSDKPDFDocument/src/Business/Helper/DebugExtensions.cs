/*
 * Debug-only helpers that mark points and rectangles on a page for visual checks; the Conditional
 * attribute removes every call to them from non-DEBUG builds, argument evaluation included. Each
 * drawing sits inside its own BeginPath/EndPath pair on the document's Draw object, and the
 * rectangle helper reuses the cross helper for its corners.
 */
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using Torderel.PDFToolsSDK.PDFDocument.Interface.Render;
using System.Diagnostics;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
	internal static class DebugExtensions
	{
		[Conditional("DEBUG")]
		internal static void DebugDrawCross(this TorderelPDFDocument pdfDocument, int pageNumber, PointF point, Color color)
		{
			pdfDocument.DebugDrawCross(pageNumber, point.X, point.Y, color);
		}

		[Conditional("DEBUG")]
		internal static void DebugDrawCross(this TorderelPDFDocument pdfDocument, int pageNumber, float x, float y, Color color)
		{
			pdfDocument.Draw.BeginPath(pageNumber);
			// The cross is the two diagonals of a 10 by 10 square centred on the point: for (100,
			// 50) the lines run from (95, 45) to (105, 55) and from (105, 45) to (95, 55).
			float x1 = x - 5;
			float y1 = y - 5;
			float x2 = x + 5;
			float y2 = y + 5;
			float x3 = x + 5;
			float y3 = y - 5;
			float x4 = x - 5;
			float y4 = y + 5;

			using (Pen p = new Pen(color))
			{
				pdfDocument.Draw.DrawLine(p, x1, y1, x2, y2);
				pdfDocument.Draw.DrawLine(p, x3, y3, x4, y4);
			}
			pdfDocument.Draw.EndPath();
			
		}

		/// <summary>
		/// Zeichnet ein Rechteck
		/// </summary>
		/// <param name="pageNumber">Seite auf dem das Rechteck gezeichnet werden soll (ab 1)</param>
		/// <param name="rect">Rechteck, welche gezeichnet werden soll</param>
		/// <param name="drawCross">Zeichnet zusätzlich ein kreuz an allen Ecken?</param>
		[Conditional("DEBUG")]
		internal static void DebugDrawRectangle(this TorderelPDFDocument pdfDocument, int pageNumber, RectangleF rect, Color color, bool drawCross = true)
		{

			pdfDocument.Draw.BeginPath(pageNumber);
			using (Pen p = new Pen(color))
			{
				pdfDocument.Draw.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
			}
			pdfDocument.Draw.EndPath();
			// Crosses are drawn after EndPath because DebugDrawCross opens and closes its own
			// path.
			if (drawCross)
			{
				// Corners in order: location (X, Y), bottom-left, top-right, bottom-right.
				PointF[] points = new PointF[] {rect.Location, new PointF(rect.X, rect.Bottom), 
												new PointF(rect.Right, rect.Y), new PointF(rect.Right, rect.Bottom)};
				foreach (var point in points)
				{
					pdfDocument.DebugDrawCross(pageNumber, point, color);
				}
			}
			
		}
	}
}
