/*
 * Enumerable, indexable set of a document's embedded files. It can also add a file for the whole
 * document or for one page, and delete one.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System.Collections.Generic;

	public interface IPDFEmbeddedFileCollection : IEnumerable<IPDFEmbeddedFile>
	{
		/// <summary>
		/// Indexed by ushort like IPDFEmbeddedFile.Index, so only positions 0 to 65535 can be
		/// addressed.
		/// </summary>
		IPDFEmbeddedFile this[ushort index] { get; }

		/// <summary>
		/// Also a ushort, so the count cannot exceed 65535.
		/// </summary>
		ushort Count { get; }

		/// <summary>
		/// Hängt die Datei mit der Beschreibung, die am Anfang des Attachments stehen soll, an das PDF Dokument an.
		/// </summary>
		/// <param name="filename">Dateiname mit relativem Pfad.</param>
		/// <param name="description">Beschreibung des Attachtments.</param>
		/// <returns></returns>
		bool AddEmbeddedFile(string filename, string description = "");

		/// <summary>
		/// Hängt die Datei mit der Beschreibung, die am Anfang des Attachments stehen soll, an die angegebene Seite des PDF Dokument an.
		/// </summary>
		/// <param name="filename">Dateiname mit relativem Pfad.</param>
		/// <param name="description">Beschreibung des Attachtments.</param>
		/// <param name="pageNumber">Seitennummer</param>
		/// <param name="afRelationship">Zuordnung als eingebettete Anlage</param>
		/// <returns></returns>
		bool AddEmbeddedFile(string filename, string description, int pageNumber, AfRelationship afRelationship);

		/// <summary>
		/// Löscht eine eingebettete Datei aus dem PDF.
		/// </summary>
		/// <remarks>Es wird nur die Anlage entfernt, die Annotation behält man aber bei.</remarks>
		/// <param name="embeddedFile">Zu löschende eingebettete Datei.</param>
		/// <returns></returns>
		bool DeleteEmbeddedFile(IPDFEmbeddedFile embeddedFile);
	}
}
