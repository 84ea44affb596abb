/*
 * Eight text rendering modes, implicitly numbered 0 to 7 in declaration order; reordering them
 * changes their numeric values.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace NordaRio
{
	public enum TextRenderingMode
	{
		Fill,
		Stroke,
		FillStroke,
		Invisible,
		FillClip,
		StrokeClip,
		FillStrokeClip,
		Clip
	}
}
