/*
 * Draws vector shapes onto a PDF page through the COM control of the owning document. BeginPath
 * validates the page and records whether the control opened a path. Until that has happened, each
 * Draw or Fill method returns false without contacting the control. A shape first sends the pen's
 * width and a stroke or fill colour, then the matching NordaRio structure; a zero return
 * means success. EndPath closes the path only after at least one shape succeeded, and then marks
 * the document as manipulated. COM errors are traced and swallowed, except one error code, which
 * is rethrown as a PDFSecurityException.
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Drawing
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Runtime.InteropServices;

	using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
	using Torderel.PDFToolsSDK.PDFException.Tracing;

	using NordaRio;

	[ExcludeFromCodeCoverage]
	internal sealed class DrawingOperations : ContentOperationsBase, IPDFDrawingOperations
	{
		/// <summary>
		/// True only after the control's BeginPath returned 0. It is cleared when BeginPath fails
		/// or throws, and when EndPath succeeds. Every shape method checks it first.
		/// </summary>
		private bool beginPathWasSet;
		/// <summary>
		/// Set to true by any successful shape and not reset by EndPath. EndPath reads it to decide
		/// whether to close the path and whether to mark the document.
		/// </summary>
		private bool wasDrawn;

		public DrawingOperations(TorderelPDFDocument pdfDocument) : base(pdfDocument)
		{
		}

		public void BeginPath(int pageNumber)
		{
			using (Tracer.TraceMethod(" BeginPath(int pageNumber)", pageNumber))
			{
				// pageNumber is passed by ref, so this call may replace it with another page
				// before the range check below uses it.
				Validation.CheckForPageCountReplacement(ref pageNumber, this.pdfDocument.PageCount);
				Validation.PageRange(pageNumber, pageNumber, this.pdfDocument.PageCount);
				try
				{
					int result = this.pdfDocument.PDFControl.BeginPath(pageNumber);

					// The control signals success with 0. Any other code leaves the flag false, so
					// later shape calls return false.
					this.beginPathWasSet = 0 == result;
				}
				catch (COMException ex)
				{
					this.beginPathWasSet = false;

					// This single COM error code is rethrown as a PDFSecurityException that wraps
					// the original. Any other COMException is only traced, and BeginPath returns
					// normally.
					if (ex.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
					{
						throw new PDFToolsSDK.PDFException.PDFSecurityException(ex, "Wrong password or wrong User/Owner open mode.");
					}

					Tracer.ErrorException(ex);
				}
			}
		}

		public void EndPath()
		{
			using (Tracer.TraceMethod("EndPath()"))
			{
				// Nothing reaches the control unless a path is open and a shape succeeded. With an
				// open but empty path the flag stays true, so shapes drawn later still go to that
				// path.
				if (this.beginPathWasSet == false || this.wasDrawn == false)
				{
					return;
				}

				try
				{
					int result = this.pdfDocument.PDFControl.EndPath();

					if (0 == result)
					{
						this.beginPathWasSet = false;
						// wasDrawn is always true here because of the early return, so this sets
						// WasManipulated; |= can raise it but never clear it.
						this.pdfDocument.WasManipulated |= this.wasDrawn;
					}
				}
				catch (COMException ex)
				{
					// Same translation as in BeginPath, but on a COM error both flags are left
					// unchanged, so a later EndPath call tries again.
					if (ex.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
					{
						throw new PDFToolsSDK.PDFException.PDFSecurityException(ex, "Wrong password or wrong User/Owner open mode.");
					}

					Tracer.ErrorException(ex);
				}
			}
		}

		public bool DrawRectangle(Pen pen, float x, float y, float width, float height)
		{
			return this.DrawRectangle(pen, x, y, width, height, false);
		}

		/// <summary>
		/// The pen colour becomes the fill colour through SetBrush and SPRect.Fill is true; the pen
		/// width is still sent.
		/// </summary>
		public bool FillRectangle(Pen pen, float x, float y, float width, float height)
		{
			return this.DrawRectangle(pen, x, y, width, height, true);
		}

		private bool DrawRectangle(Pen pen, float x, float y, float width, float height, bool fill)
		{
			using (Tracer.TraceMethod("DrawRectangle(Pen pen, float x, float y, float width, float height, bool fill)", x, y, width, height, fill))
			{
				if (!this.beginPathWasSet)
				{
					return false;
				}

				try
				{
					// Picks the colour setter by fill. Both setters also set the line width, and a
					// false result stops before any geometry is sent.
					if (fill ? !this.SetBrush(pen) : !this.SetPen(pen))
					{
						Tracer.SetMethodReturnValue(false);
						return false;
					}

					var rectangle = new SPRect
										{
											Fill = fill,
											Height = height,
											Width = width,
											StartX = x,
											StartY = y
										};

					var result = this.pdfDocument.PDFControl.AddRectangle(rectangle);
					bool success = 0 == result;
					this.wasDrawn |= success;
					Tracer.SetMethodReturnValue(success);
					return success;
				}
				catch (COMException ex)
				{
					// A COM failure is traced and falls through to the false below. Other
					// exceptions propagate, such as the NullReferenceException a null pen causes
					// in SetWritingTool.
					Tracer.ErrorException(ex);
				}

				return false;
			}
		}

		public bool DrawLine(Pen pen, float x1, float y1, float x2, float y2)
		{
			using (Tracer.TraceMethod("DrawLine(Pen pen, float x1, float y1, float x2, float y2)", x1, y1, x2, y2))
			{
				if (!this.beginPathWasSet)
				{
					return false;
				}

				try
				{
					if (!this.SetPen(pen))
					{
						Tracer.SetMethodReturnValue(false);
						return false;
					}

					var line = new SPLine
									{
										EndX = x2,
										EndY = y2,
										StartX = x1,
										StartY = y1
									};

					var result = this.pdfDocument.PDFControl.AddLine(line);
					bool success = 0 == result;
					this.wasDrawn |= success;
					Tracer.SetMethodReturnValue(success);
					return success;
				}
				catch (COMException ex)
				{
					Tracer.ErrorException(ex);
				}

				return false;
			}
		}

		public bool DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			using (Tracer.TraceMethod("DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)", x1, y1, x2, y2, x3, y3, x4, y4))
			{
				if (!this.beginPathWasSet)
				{
					return false;
				}

				try
				{
					if (!this.SetPen(pen))
					{
						Tracer.SetMethodReturnValue(false);
						return false;
					}

					var bezier = new SPBezier
									 {
										 X0 = x1,
										 Y0 = y1,
										 X1 = x2,
										 Y1 = y2,
										 X2 = x3,
										 Y2 = y3,
										 X3 = x4,
										 Y3 = y4
									 };

					var result = this.pdfDocument.PDFControl.AddBezier(bezier);
					bool success = 0 == result;
					this.wasDrawn |= success;
					Tracer.SetMethodReturnValue(success);
					return success;
				}
				catch (COMException ex)
				{
					Tracer.ErrorException(ex);
				}

				return false;
			}
		}

		public bool DrawCircle(Pen pen, float x, float y, float radius)
		{
			using (Tracer.TraceMethod(" DrawCircle(Pen pen, float x, float y, float radius)", x, y, radius))
			{
				if (!this.beginPathWasSet)
				{
					return false;
				}

				try
				{
					if (!this.SetPen(pen))
					{
						Tracer.SetMethodReturnValue(false);
						return false;
					}

					// Offset of the Bezier control points for a quarter circle, 4(sqrt(2)-1)/3,
					// about 0.5523 of the radius; a radius of 10 gives about 5.52.
					double zoom = 4 * (Math.Sqrt(2) - 1) / 3 * radius;

					// Four quarter arcs, each starting where the last ended: (x-r, y) to (x, y+r),
					// then (x+r, y), then (x, y-r), and back to (x-r, y).
					var bezier1 = new SPBezier
									  {
										  X0 = x - radius,
										  Y0 = y,
										  X1 = x - radius,
										  Y1 = y + zoom,
										  X2 = x - zoom,
										  Y2 = y + radius,
										  X3 = x,
										  Y3 = y + radius
									  };

					var bezier2 = new SPBezier
									  {
										  X0 = x,
										  Y0 = y + radius,
										  X1 = x + zoom,
										  Y1 = y + radius,
										  X2 = x + radius,
										  Y2 = y + zoom,
										  X3 = x + radius,
										  Y3 = y
									  };

					var bezier3 = new SPBezier
									  {
										  X0 = x + radius,
										  Y0 = y,
										  X1 = x + radius,
										  Y1 = y - zoom,
										  X2 = x + zoom,
										  Y2 = y - radius,
										  X3 = x,
										  Y3 = y - radius
									  };

					var bezier4 = new SPBezier
									  {
										  X0 = x,
										  Y0 = y - radius,
										  X1 = x - zoom,
										  Y1 = y - radius,
										  X2 = x - radius,
										  Y2 = y - zoom,
										  X3 = x - radius,
										  Y3 = y
									  };

					// Bitwise OR calls all four AddBezier methods even if one fails. The combined
					// result is 0 only when every call returned 0.
					var result = this.pdfDocument.PDFControl.AddBezier(bezier1) |
								 this.pdfDocument.PDFControl.AddBezier(bezier2) |
								 this.pdfDocument.PDFControl.AddBezier(bezier3) |
								 this.pdfDocument.PDFControl.AddBezier(bezier4);


					bool success = 0 == result;
					this.wasDrawn |= success;
					Tracer.SetMethodReturnValue(success);
					return success;
				}
				catch (COMException ex)
				{
					Tracer.ErrorException(ex);
				}

				return false;
			}
		}

		public bool DrawEllipse(Pen pen, float x, float y, float width, float height)
		{
			using (Tracer.TraceMethod("DrawEllipse(Pen pen, float x, float y, float width, float height)", x, y, width, height))
			{
				if (!this.beginPathWasSet)
				{
					return false;
				}

				try
				{
					if (!this.SetPen(pen))
					{
						Tracer.SetMethodReturnValue(false);
						return false;
					}

					// Half of the quarter-circle constant, 2/3(sqrt(2)-1), about 0.2761. It is
					// half because it is multiplied by the full width and height rather than by
					// the half-axes.
					double factor = 2.0 / 3.0 * (Math.Sqrt(2) - 1);

					var rectF = new RectangleF(x, y, width, height);
					// The offsets are truncated to int through Size: a width of 100 gives 27.61,
					// stored as 27.
					var sizeF = new Size((int)(rectF.Width * factor), (int)(rectF.Height * factor));
					// Centre of the bounding box; for x 10, y 20, width 100, height 50 it is (60,
					// 45).
					var pointF = new PointF((rectF.Left + rectF.Right) / 2.0f, (rectF.Top + rectF.Bottom) / 2.0f);


					var bezier1 = new SPBezier
									  {
										  X0 = rectF.Left,
										  Y0 = pointF.Y,
										  X1 = rectF.Left,
										  Y1 = pointF.Y - sizeF.Height,
										  X2 = pointF.X - sizeF.Width,
										  Y2 = rectF.Top,
										  X3 = pointF.X,
										  Y3 = rectF.Top
									  };

					var bezier2 = new SPBezier
									  {
										  X0 = pointF.X,
										  Y0 = rectF.Top,
										  X1 = pointF.X + sizeF.Width,
										  Y1 = rectF.Top,
										  X2 = rectF.Right,
										  Y2 = pointF.Y - sizeF.Height,
										  X3 = rectF.Right,
										  Y3 = pointF.Y
									  };

					var bezier3 = new SPBezier
									  {
										  X0 = rectF.Right,
										  Y0 = pointF.Y,
										  X1 = rectF.Right,
										  Y1 = pointF.Y + sizeF.Height,
										  X2 = pointF.X + sizeF.Width,
										  Y2 = rectF.Bottom,
										  X3 = pointF.X,
										  Y3 = rectF.Bottom
									  };

					var bezier4 = new SPBezier
									  {
										  X0 = pointF.X,
										  Y0 = rectF.Bottom,
										  X1 = pointF.X - sizeF.Width,
										  Y1 = rectF.Bottom,
										  X2 = rectF.Left,
										  Y2 = pointF.Y + sizeF.Height,
										  X3 = rectF.Left,
										  Y3 = pointF.Y
									  };

					var result = this.pdfDocument.PDFControl.AddBezier(bezier1) |
								 this.pdfDocument.PDFControl.AddBezier(bezier2) |
								 this.pdfDocument.PDFControl.AddBezier(bezier3) |
								 this.pdfDocument.PDFControl.AddBezier(bezier4);


					bool success = 0 == result;
					this.wasDrawn |= success;
					Tracer.SetMethodReturnValue(success);
					return success;
				}
				catch (COMException ex)
				{
					Tracer.ErrorException(ex);
				}

				return false;
			}
		}

		/// <summary>
		/// Sends the width, then the pen's RGB as the stroke colour; alpha is not passed. The
		/// result is true when either control call returned 0.
		/// </summary>
		private bool SetPen(Pen pen)
		{
			using (Tracer.TraceMethod("SetPen(Pen pen)"))
			{
				bool success = this.SetWritingTool(pen);

				var color = new SPColor
								{
									ColorR = pen.Color.R,
									ColorG = pen.Color.G,
									ColorB = pen.Color.B
								};

				success |= 0 == this.pdfDocument.PDFControl.SetStrokeColor(color);

				Tracer.WriteLine("SetStrokeColor={0}", success);

				return success;
			}
		}

		private bool SetBrush(Pen pen)
		{
			using (Tracer.TraceMethod("SetBrush(Pen pen)"))
			{
				bool success = this.SetWritingTool(pen);

				var color = new SPColor
								{
									ColorR = pen.Color.R,
									ColorG = pen.Color.G,
									ColorB = pen.Color.B
								};

				success |= 0 == this.pdfDocument.PDFControl.SetFillColor(color);

				Tracer.WriteLine("SetFillColor={0}", success);

				return success;
			}
		}

		/// <summary>
		/// Only Pen.Width reaches the control, as SPPen.LineWidth. Dash style, joins and caps of
		/// the Pen are not sent.
		/// </summary>
		private bool SetWritingTool(Pen pen)
		{
			using (Tracer.TraceMethod("SetWritingTool(Pen pen)"))
			{
				var spPen = new SPPen
								{
									LineWidth = pen.Width
								};

				bool success = 0 == this.pdfDocument.PDFControl.SetPen(spPen);

				Tracer.WriteLine("SetPen={0}", success);

				return success;
			}
		}
	}
}
