namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System.Collections.Generic;

	/// <summary>
	/// Dient zum hinzufügen/auslesen von Bildern einer bestimmten PDF-Seite.
	/// </summary>
	public interface IPDFImageOperations
	{
		/// <summary>
		/// Fügt dem spezifizierten PDF Dokument ein Bild hinzu.
		/// </summary>
		/// <param name="filename">Name der einzubettenden Bilddatei.</param>
		/// <param name="pageNumber">Seitenzahl.</param>
		/// <param name="pdfImage">Das Objekt mit den gewünschten Bild-Einstellungen.</param>
		/// <returns></returns>
		bool AddImage(string filename, int pageNumber, IPDFImage pdfImage);

		/// <summary>
		/// Fügt dem spezifizierten PDF Dokument ein Bild innerhalb eines Seitenbereiches hinzu.
		/// </summary>
		/// <param name="filename">Name der einzubettenden Bilddatei.</param>
		/// <param name="fromPage">Erste Seitenzahl.</param>
		/// <param name="toPage">Letzte Seitenzahl.</param>
		/// <param name="pageRange">Welche Seiten in der angegebenen Seitenspanne gelten als Basis für die Berechnung der Bildposition?</param>
		/// <param name="pdfImage">Das Objekt mit den gewünschten Bild-Einstellungen.</param>
		/// <param name="fitToPage">Skaliere das Bild so, dass es auf die Seite passt.</param>
		/// <param name="keepAspectRatio">Behalte das Seitenverhältnis des Bildes bei.</param>
		/// <returns></returns>
		bool AddImage(
			string filename,
			int fromPage,
			int toPage,
			PageRangeSubset pageRange,
			IPDFImage pdfImage,
			bool fitToPage = false,
			bool keepAspectRatio = true);

		/// <summary>
		/// Gibt die Menge der auf der spezifierten PDF Seite enthaltenen Bilder zurück.
		/// </summary>
		/// <param name="pageNumber">Seitenzahl.</param>
		/// <returns></returns>
		IEnumerable<IPDFImage> GetImages(int pageNumber);

		/// <summary>
		/// Entfernt alle vollkommen weißen Hintergründe aller Bilder des aktuellen PDF-Dokumentes.
		/// </summary>
		/// <remarks>Es verändert sich die jeweilige Bildposition auf der Seite leicht. (Aber es wird jeweils links oben im Bild besser zusammengepasst.)</remarks>
		/// <returns></returns>
		bool RemoveWhiteBackground();

		/// <summary>
		/// Entfernt alle vollkommen weißen Hintergründe aller Bilder des aktuellen PDF-Dokumentes.
		/// </summary>
		/// <param name="fromPage">Erste Seitenzahl.</param>
		/// <param name="toPage">Letzte Seitenzahl.</param>
		/// <remarks>Es verändert sich die jeweilige Bildposition auf der Seite leicht. (Aber es wird jeweils links oben im Bild besser zusammengepasst.</remarks>
		/// <returns></returns>
		bool RemoveWhiteBackground(int fromPage, int toPage);
	}
}
