/*
 * Two watermark kinds; Annotation is 0 and therefore the default value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace NordaRio
{
	public enum WatermarkType
	{
		Annotation,
		Contents
	}
}
