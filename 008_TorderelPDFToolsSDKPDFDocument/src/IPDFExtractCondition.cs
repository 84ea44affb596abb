/*
 * Declares the settings that decide when extracted text pieces count as belonging together, plus
 * the two enums they use. ExtractConditionCharacterKind is a bit set of character attributes that
 * must match, and ExtractConditionUnit is the grouping level.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System;

	using Torderel.PDFToolsSDK.PDFException.Basics;

	/// <summary>
	/// Gibt die Bedingungen an, unter denen ein extrahierter Text als zugehörig betrachtet wird.
	/// </summary>
	public interface IPDFExtractCondition : IFactoryInterface
	{
		int VerticalThreshold { get; set; }

		int HorizontalThreshold { get; set; }

		ExtractConditionUnit Unit { get; set; }

		ExtractConditionCharacterKind CharacterKind { get; set; }
	}

	#region Enums
	/// <summary>
	/// Members are single bits 1, 2, 4, 8 and 16 and can be combined: Bold | FontSize is 5, and all
	/// five together are 31.
	/// </summary>
	[Flags]
	public enum ExtractConditionCharacterKind
	{
		/// <summary>
		/// The empty set; compare with equality, since HasFlag(None) is true for any value.
		/// </summary>
		None = 0,

		/// <summary>
		/// Extrahiere alle Zeichen, bei denen die Fettdruck-Einstellung innerhalb einer Textzeile gleich ist.
		/// </summary>
		Bold = 0x0000001, // (1 << 0)

		/// <summary>
		/// Extrahiere alle Zeichen, bei denen die Zusatzangaben kursiv innerhalb einer Textzeile gleich ist.
		/// </summary>
		Italic = 0x0000002, // (1 << 1)

		/// <summary>
		/// Extrahiere alle Zeichen, bei denen Zusatzangabe zu kursiv, welche Schrift benutzt wird innerhalb einer Textzeile gleich ist.
		/// </summary>
		FontSize = 0x0000004, // (1 << 2)

		/// <summary>
		/// Extrahiere alle Zeichen, bei denen die Schriftart der Zeichen innerhalb des Textblocks übereinstimmt.
		/// </summary>
		FontName = 0x0000008, // (1 << 3)

		/// <summary>
		/// Extrahiere alle Zeichen, bei denen die Schriftfarbe der Zeichen innerhalb des Textblocks übereinstimmt.
		/// </summary>
		FontColour = 0x0000010 // (1 << 4)
	}

	/// <summary>
	/// Values 1, 2 and 4 look like bits, but the enum has no Flags attribute, so a combination such
	/// as 3 has no named meaning and prints as a number.
	/// </summary>
	public enum ExtractConditionUnit
	{
		/// <summary>
		/// Extrahiere die durch die Horizontal- und Vertikaleangaben maximal zusammengefassten Objekte, auch wenn sie im PDF unterschiedlichen Zeilen oder Blöcken angehören.
		/// </summary>
		ByObject = 1,

		/// <summary>
		/// Extrahiere die Textzeilen einer bestimmten Grafiktoleranz unter Missachtung der Blöcke.
		/// </summary>
		ByLine = 2,

		/// <summary>
		/// Extrahiere die Textobjekte (Zeilen) eines PDF Blocks.
		/// </summary>
		ByBlock = 4,
	}
	#endregion
}
