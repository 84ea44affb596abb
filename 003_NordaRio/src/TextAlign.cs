/*
 * Horizontal text alignment choices, implicitly numbered 0 to 2 in declaration order.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace NordaRio
{
	public enum TextAlign
	{
		LeftAlignment,
		CenterAlignment,
		RightAlignment
	}
}
