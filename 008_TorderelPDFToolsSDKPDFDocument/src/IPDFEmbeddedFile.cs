/*
 * One file embedded in a PDF. It has a ushort position in the document's internal list, an
 * editable name and description, sizes before and after compression, and a call that writes it to
 * disk.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	/// <summary>
	/// IPDFEmbeddedFileAnnotation extends it with the page number the file belongs to.
	/// </summary>
	public interface IPDFEmbeddedFile
	{
		/// <summary>
		/// Liefert den Index in der internen Datenstruktur.
		/// </summary>
		ushort Index { get; }

		/// <summary>
		/// Liefert den Namen einer eingebetteten Datei.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Liefert die Beschreibung der eingebetteten Datei.
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// Liefert die Größe der eingebetteten Datei anch Dekomprimierung.
		/// </summary>
		ulong Size { get; }

		/// <summary>
		/// Liefert die Größe der eingebetteten Datei vor Dekomprimierung.
		/// </summary>
		ulong CompressedSize { get; }

		/// <summary>
		/// Speichert diese eingebettete Datei auf die Festplatte.
		/// </summary>
		/// <param name="filename">Name (mit optionalem Pfad) der Datei.</param>
		/// <returns></returns>
		bool SaveEmbeddedFileToDisk(string filename);
	}
}
