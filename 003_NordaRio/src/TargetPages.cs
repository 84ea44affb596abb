/*
 * Page subset selector; values start at 1, so the default value 0 names no member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace NordaRio
{
	public enum TargetPages
	{
		OddPages = 1,
		EvenPages,
		AllPages
	}
}
