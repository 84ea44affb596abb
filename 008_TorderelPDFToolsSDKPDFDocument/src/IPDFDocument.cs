/*
 * Declares the main document contract: one disposable object that opens a PDF from a file,
 * optionally with a password and open mode. Through it the caller edits pages, metadata,
 * attachments and security, saves or converts the document, and prints it. Image, text, drawing,
 * initial-view and outline work are reached through sub-interface properties. The stream-based
 * Open and GetDocumentInfo overloads carry Obsolete attributes stating they throw
 * NotImplementedException, so file paths are the working input. Printing goes either through Print
 * or through a job opened by StartPrintJob and finished by EndPrintJob.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Security;

	using Torderel.PDFToolsSDK.PDFException.Basics;
	using Torderel.PDFToolsSDK.PDFViewer.business;
	// GalroVio wird im TorderelPDFDocument-Namensraum benötigt [Attach(GalroVio viewer)]

	public interface ITorderelPDFDocument : IFactoryInterface, IPDFPrintAutoProperties, IDisposable
	{
		#region Eigenschaften

		/// <summary>
		/// Gibt die aktuelle Seite des zuletzt geöffneten PDF Dokumentes zurück.
		/// </summary>
		int CurrentPage { get; set; }

		/// <summary>
		/// Gibt die Informationen über die aktuelle Seite des zuletzt geöffneten PDF Dokumentes zurück.
		/// </summary>
		IPage CurrentPageInfo { get; }

		/// <summary>
		/// Gibt den Namen der zu erstellenden PDF Datei zurück.
		/// </summary>
		string Filename { get; }

		/// <summary>
		/// Gibt den Namen der geöffneten PDF Datei zurück.
		/// </summary>
		string OpenFilename { get; }

		/// <summary>
		/// Gibt an, ob das Dokument geladen ist.
		/// </summary>
		bool IsDocumentOpen { get; }

		/// <summary>
		/// Gibt die Anzahl der Seiten des PDF Dokumentes zurück.
		/// </summary>
		int PageCount { get; }

		/// <summary>
		/// Gibt an, ob das Dokument manipuliert wurde, oder nicht.
		/// </summary>
		bool WasManipulated { get; }

		/// <summary>
		/// Ermöglicht das Zugreifen auf die Dokumenteigenschaften.
		/// </summary>
		IPDFDocumentInfo DocumentInfo { get; }

		/// <summary>
		/// Gibt einen Wert zurück, ob das PDF Dokument an einen PDF Viewer gehangen ist.
		/// </summary>
		bool IsAttached { get; }

		/// <summary>
		/// Liefert die Signaturen, die unterhalb des PDF-Dokuments liegen.
		/// </summary>
		IPDFSignatureCollection Signatures { get; }

		/// <summary>
		/// Liefert die eingebetteten Dateien.
		/// </summary>
		IPDFEmbeddedFileCollection EmbeddedFiles { get; }
		#endregion

		#region Schnittstelle für Bildoperationen

		/// <summary>
		/// Schnittstelle für Bildoperationen
		/// </summary>
		IPDFImageOperations Images { get; }

		/// <summary>
		/// Schnittstelle für Textoperationen
		/// </summary>
		IPDFTextOperations Text { get; }
		#endregion

		#region Schnittstelle für Zeichenoperationen

		/// <summary>
		/// Schnittstelle für Zeichenoperationen
		/// </summary>
		[Obsolete("Testphase")]
		IPDFDrawingOperations Draw { get; }

		/// <summary>
		/// Schnittstelle zum Beeinflussen des initialen Zustands.
		/// </summary>
		IPDFInitialView InitialView { get; }
		#endregion

		/// <summary>
		/// Read-only flag placed beside the print-job methods. Per their documentation,
		/// StartPrintJob creates a job, the AddBlankPageToPrintJob and AddDocumentToPrintJob
		/// overloads append to it, and EndPrintJob is required to finish it.
		/// </summary>
		bool HasPrintJob { get; }

		/// <summary>
		/// Gets the current active OCX control instance.
		/// </summary>
		/// <returns>OCX control.</returns>
		object GetOcx();

		#region Outlines

		/// <summary>
		/// Liefert die Outline Item Collection.
		/// </summary>
		IPDFOutlineItemCollectionOperations OutlineItemCollection { get; }
		#endregion

		#region Events

		/// <summary>
		/// Tritt während des Open, PdfAConvert und Create-Vorgangs auf.
		/// <example>
		/// Dieses Event wird jede Seite ein weiteres mal auslösen, in der die Nummer der zu verarbeitenden Seite angezeigt wird. Zusätzlich wird erkennbar, welche Seite der PDF-Viewer aktuell geocxt hat.
		/// </example>
		/// </summary>
		event ProcessingPDFAPageDelegate OnProcessingPDFAPage;

		/// <summary>
		/// Tritt bei der Konvertierung nach PDF/A beim Auftreten eines Fehlers auf.
		/// <example>
		/// Registriert man diesen Ereignishandler, kann man in Fehlerfall eine entsprechende Ausgabe in der Textbox setzen.
		/// </example>
		/// </summary>
		[Obsolete("Not implemented yet!")]
		event ProcessingPDFAPageConvertResultDelegate OnProcessingPDFAPageConvertResult;

		/// <summary>
		/// Event taking a PrintingPageDelegate handler. Unlike OnProcessingPDFAPageConvertResult,
		/// it carries no Obsolete marker.
		/// </summary>
		event PrintingPageDelegate PrintingPage;
		#endregion

		#region Öffnen, Schließen und Speichern von PDF Dokumenten

		/// <summary>
		/// Öffnet das spezifizierte PDF Dokument.
		/// </summary>
		/// <param name="filename">Dateiname mit Pfad</param>
		/// <returns>true - bei Erfolg, ansonsten false</returns>
		bool Open(string filename);

		/// <summary>
		/// Öffnet das spezifizierte PDF Dokument mit Passwort.
		/// </summary>
		/// <param name="filename">Dateiname mit Pfad</param>
		/// <param name="password">User- oder Masterpasswort</param>
		/// <param name="openMode"></param>
		/// <returns>true - bei Erfolg, ansonsten false</returns>
		bool Open(string filename, SecureString password, OpenMode openMode = OpenMode.Auto);

		/// <summary>
		/// Öffnet das spezifizierte PDF Dokument indem alle Inhalte aus dem Stream geladen werden
		/// </summary>
		/// <remarks>
		/// Formate:
		/// - With: ---BeginOfPDFDocument |--- EndOfPDFDocument |
		/// - End:  ---BeginOfPDFDocument --- EndOfPDFDocument |
		/// </remarks>
		/// <param name="stream">Asynchroner Strombereich (MemoryStream für PDF Viewer verwenden)</param>
		/// <returns>true - bei Erfolg, ansonsten false</returns>
		[Obsolete("Wird nicht unterstützt. Wirft NotImplementedException!")]
		bool Open(Stream stream);

		/// <summary>
		/// Öffnet das spezifizierte PDF Dokument mit Passwort indem alle Inhalte aus dem Stream geladen werden.
		/// <remarks>
		/// Formate:
		/// - Open: ---BeginOfPDFDocument |--- EndOfPDFDocument |
		/// - End:  ---BeginOfPDFDocument --- EndOfPDFDocument |
		/// </remarks>
		/// </summary>
		/// <param name="stream">Asynchroner Strombereich (MemoryStream für PDF Viewer verwenden)</param>
		/// <param name="password">User- oder Masterpasswort</param>
		/// <param name="openMode"></param>
		/// <returns>true - bei Erfolg, ansonsten false</returns>
		[Obsolete("Wird nicht unterstützt. Wirft NotImplementedException!")]
		bool Open(Stream stream, SecureString password, OpenMode openMode = OpenMode.Auto);

		/// <summary>
		///  Öffnet das spezifizierte PDF Dokument mit Passwort.
		/// </summary>
		/// <param name="filename">Dateiname mit Pfad</param>
		/// <param name="password">User- oder Masterpasswort</param>
		/// <param name="openMode"></param>
		/// <returns>true - bei Erfolg, ansonsten false</returns>
		bool Open(string filename, string password, OpenMode openMode = OpenMode.Auto);

		/// <summary>
		/// Öffnet das spezifizierte PDF Dokument mit Passwort indem alle Inhalte aus dem Stream geladen werden.
		/// <remarks>
		/// Formate:
		/// - Open: ---BeginOfPDFDocument |--- EndOfPDFDocument |
		/// - End:  ---BeginOfPDFDocument --- EndOfPDFDocument |
		/// </remarks>
		/// </summary>
		/// <param name="stream">Asynchroner Strombereich (MemoryStream für PDF Viewer verwenden)</param>
		/// <param name="password">User- oder Masterpasswort</param>
		/// <param name="openMode">Der Modus, in dem das PDF Dokument geöffnet werden soll.</param>
		/// <returns>true - bei Erfolg, ansonsten false</returns>
		[Obsolete("Wird nicht unterstützt. Wirft NotImplementedException!")]
		bool Open(Stream stream, string password, OpenMode openMode = OpenMode.Auto);

		/// <summary>
		/// Schließt das PDF Dokument
		/// </summary>
		/// <returns>true - bei Erfolg, ansonsten false</returns>
		bool Close();

		/// <summary>
		/// Speichert das PDF Dokument unter einem neuen Dateinamen.
		/// </summary>
		/// <remarks>
		/// accepted formats: [.\path], ["path"], [path\file.ext]
		/// </remarks>
		/// <param name="newFilename">den neuen PDF Dateinamen</param>
		bool SaveAs(string newFilename);

		/// <summary>
		/// Speichert das PDF Dokument unter einem neuen Dateinamen.
		/// </summary>
		/// <remarks>
		/// accepted formats: [.\path], ["path"], [path\file.ext]
		/// </remarks>
		/// <param name="newFilename">der neue PDF Dateinamen</param>
		/// <param name="option">Noch änderbare Dinge werden eingebettet (Default), Alle Inhalte werden in den Cast eingelesen</param>
		bool SaveAs(string newFilename, SaveOption option);

		/// <summary>
		/// Bricht die Konvertierung im Falle eines Tiff- oder PdfA-Konvertierung oder im Falle des Drucks ab.
		/// </summary>
		[Obsolete("Testphase")]
		void CancelProcessing();

		/// <summary>
		/// Speichert das aktuelle PDF Dokumnt nach PdfA 1b konform.
		/// </summary>
		/// <remarks>
		/// accepted formats: [.\path], ["path"], [path\file.ext]
		/// </remarks>
		/// <param name="newFilename">den neuen PDF Dateinamen</param>
		/// <param name="option">Noch änderbare Dinge werden eingebettet, Alle Inhalte werden in den Cast eingelesen</param>
		/// <param name="convertToLevel">PDF/A-Level in das das Dokument konvertiert werden soll</param>
		/// <param name="outputIntent">Gibt den Farbraum an, den man in der Konvertierung nutzen will. Der Default ist sRGB. </param>
		PDFAConvertResult SaveAsPDFA(
			string newFilename,
			PDFAConvertOption option,
			PDFAConvertLevel convertToLevel,
			OutputIntent outputIntent = OutputIntent.sRGB);

		/// <summary>
		/// Speichert das aktuelle PDF Dokumnt nach PdfA 1b konform.
		/// </summary>
		/// <remarks>
		/// accepted formats: [.\path], ["path"], [path\file.ext]
		/// </remarks>
		/// <param name="newFilename">den neuen PDF Dateinamen</param>
		/// <param name="option">Noch änderbare Dinge werden eingebettet, Alle Inhalte werden in den Cast eingelesen</param>
		/// <param name="outputIntent">Gibt den Farbraum an, den man in der Konvertierung nutzen will. Der Default ist sRGB. </param>
		PDFAConvertResult SaveAsPDFA(string newFilename, PDFAConvertOption option, OutputIntent outputIntent = OutputIntent.sRGB);

		/// <summary>
		/// Speichert das PDF Dokument mit dem aktuellen Namen (Overwrite).
		/// </summary>
		/// <remarks>
		/// </remarks>
		bool Save();

		/// <summary>
		/// Speichert das PDF Dokument mit dem aktuellen Namen (Overwrite).
		/// </summary>
		/// <remarks>
		/// accepted formats: [.\path], ["path"], [path\file.ext]
		/// </remarks>
		/// <param name="option">Noch änderbare Dinge werden eingebettet, Alle Inhalte werden in den Cast eingelesen</param>
		bool Save(SaveOption option);

		/// <summary>
		/// Erzeugt aus einer Menge von Seitennummern ein neues PDF Dokument.
		/// <remarks>
		/// Änderungen an Formularfeldern (z.B. Bearbeiten von Texten in Feldern), die vor dem aktuellen  Speichervorgang gemacht wurden, werden nicht gespeichert!
		/// </remarks>
		///<example>echo $datevpdf->savePages( "C:\\Temp\\test1.pdf", new int[]{ 2,1,3,1,1} );</example>
		/// </summary>
		/// <param name="filename">Der Dateiname, unter dem das PDF Dokument gespeichert werden soll.</param>
		/// <param name="pageNumbers">Die Menge von Seitennummern, die in der angegebenen Seitenreihenfolge in der PDF Datei gespeichert werden sollen.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool SavePages(string filename, int[] pageNumbers);

		/// <summary>
		/// Speichert das PDF Dokument von Seite fromPage bis toPage (inklusive)
		/// <example> echo $datevpdf->SavePages( "C:\\Temp\\test2.pdf", $fromPage, $toPage); </example>
		/// </summary>
		/// <param name="filename">Der Dateiname, unter dem das PDF Dokument gespeichert werden soll.</param>
		/// <param name="fromPage">Die erste Seitennummer, die gespeichert werden soll.</param>
		/// <param name="toPage">Die letzte Seitennummer, die gespeichert werden soll.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool SavePages(string filename, int fromPage, int toPage);

		/// <summary>
		/// Speichert die aktuelle PDF Seite als Image ab.
		/// </summary>
		/// <remarks>accepted formats: [.\path], ["path"], [path\file.ext]</remarks>
		/// <param name="filename">Der Dateiname, unter dem das PDF Dokument gespeichert werden soll.</param>
		/// <param name="pageNumber">Die Nummer der zu speichernden Seite.</param>
		/// <param name="zoomLevel">
		/// Zoomlevel in Prozent bei der das PDF Dokument gerendert werden soll.
		/// Eingaben von weniger als 1 Prozent führen dazu, dass das PDF Dokument auf 1000 Prozent hochskaliert wird.
		/// </param>
		/// <returns></returns>
		bool SavePageAsImage(string filename, int pageNumber, float zoomLevel = 1f);

		/// <summary>
		/// Speichert eine Folge von Seiten des spezifizierten Dokuments als einzelne TIFF Seiten.
		/// </summary>
		/// <remarks>accepted formats: [.\path], ["path"], [path\file.ext]</remarks>
		/// <param name="filename">Der Dateiname, unter dem das PDF Dokument als Tiff gespeichert werden soll.</param>
		/// <param name="fromPage">Die erste Seitennummer, die gespeichert werden soll.</param>
		/// <param name="toPage">Die letzte Seitennummer, die gespeichert werden soll.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool SavePagesAsTiff(string filename, int fromPage, int toPage);
		#endregion

		#region Anzeigen von PDF Dokumenten

		/// <summary>
		/// Fügt ein PDF Dokument in einen PDF OCX Viewer ein.
		/// </summary>
		/// <param name="viewer">GalroVio</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool Attach(GalroVio viewer);

		/// <summary>
		/// Löst das PDF Dokument aus dem geöffneten PDF OCX Viewer.
		/// </summary>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool Detach();
		#endregion

		#region Metadaten

		/// <summary>
		/// Entfernt alle Metadaten aus dem PDF Dokument.
		/// </summary>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool RemoveMetadata();

		/// <summary>
		/// Setzt die Metadaten in dem PDF Dokument
		/// </summary>
		/// <param name="author"> Gibt die Infos zum Autor im Metadatenfeld an(Optional).</param>
		/// <param name="creator"> Gibt die Infos zum Ersteller im Metadatenfeld an(Optional).</param>
		/// <param name="keywords"> Gibt explizite Schlüsselwörter im Metadatenfeld an(Optional).</param>
		/// <param name="producer"> Gibt die Infos zum Hersteller im Metadatenfeld an(Optional).</param>
		/// <param name="subject"> Gibt den Betreff im Metadatenfeld an(Optional).</param>
		/// <param name="title"> Gibt den Titel im Metadatenfeld an(Optional).</param>
		/// <param name="trapped"> Notwendig für PDF/X, muss <c>false</c> sein(Optional).</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool SetMetadata(string author = "", string creator = "", string keywords = "", string producer = "", string subject = "", string title = "", bool trapped = false);

		/// <summary>
		/// Setzt die Metadaten in dem PDF Dokument
		/// </summary>
		/// <param name="newInfo">Das neue <see cref="IPDFMetadata"/> Objekt mit den gewünschten Werten.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool SetMetadata(IPDFMetadata newInfo);

		/// <summary>
		/// Liest die Metadaten aus dem PDF Dokument und liefert sie in einem Metadaten-Objekt.
		/// </summary>
		/// <returns>Liefert ein Objekt vom Typ IPDFMetadata. Wenn ein Fehler auftritt ist dieses Objekt <c>null</c>.</returns>
		IPDFMetadata GetMetadata();

		/// <summary>
		/// Fügt dem bisherigen PDF Dokument einen neuen XMP-Metadatenstream hinzu. 
		/// <remarks>
		/// Der alte Metadatenstream bleibt erhalten. Entfernt man den neuen XMP Metadatenstream aus dem PDF Dokument, dann werden die alten Standardmetadaten in der dokumentinfo wieder sichtbar.
		/// </remarks>
		/// </summary>
		/// <param name="xmpSubstream">Der neue Metadatenstream im XMP Format.</param>
		/// <returns></returns>
		bool AddXmpMetadata(string xmpSubstream);
		#endregion

		#region PDF Dokumente Arbeiten

		/// <summary>
		/// Fügt eine leere Seite vom in der Seitengröße der bisherigen Seite in das PDF Dokument ein.
		/// </summary>
		/// <param name="insertPosition">Die Stelle, nach der die leere Seite eingefügt werden soll.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool AddBlankPage(int insertPosition);

		/// <summary>
		/// Fügt in das aktuelle PDF Dokument eine Teilmenge eines spezifizierten PDF Dokumentes ein.
		/// </summary>
		/// <remarks>
		/// accepted formats: [.\path], ["path"], [path\file.ext]
		/// </remarks>
		/// <param name="filename">Name der einzufügenden PDF Datei</param>
		/// <param name="fromPage">Das erste Dokument, dass in das PDF Dokument eingefügt werden soll.</param>
		/// <param name="toPage">Das letzte Dokument, dass in das PDF einfügt werden soll.</param>
		/// <param name="insertPosition">Die Stelle an der die Dokumente eingefügt werden sollen.</param>
		/// <param name="password">Das Passwort der einzufügenden PDF Datei.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool AddPDF(string filename, int fromPage, int toPage, int insertPosition, SecureString password = null);

		/// <summary>
		/// Fügt in das aktuelle PDF Dokument die durch das Lesezeichen spezifizierten Seiten einer PDF-Datei ein.
		/// </summary>
		/// <remarks>
		/// accepted formats: [.\path], ["path"], [path\file.ext]
		/// </remarks>
		/// <param name="filename">Name der einzufügenden PDF Datei</param>
		/// <param name="outlineItem">Das Lesezeichen, welches die einzufügenden Seiten einer PDF Datei spezifiziert.</param>
		/// <param name="password">Das Passwort der einzufügenden PDF Datei.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool AddPDF(string filename, IPDFOutlineItem outlineItem, SecureString password = null);

		/// <summary>
		/// Fügt in das aktuelle PDF Dokument eine Teilmenge eines im Speicher geladenen PDF Dokumentes ein.
		/// </summary>
		/// <param name="pdfStream">Referenz auf den bisherigen Object- oder Memorystream.</param>
		/// <param name="size">Größe des Streams in Bytes.</param>
		/// <param name="fromPage">Das erste Dokument, dass in das PDF Dokument eingefügt werden soll.</param>
		/// <param name="toPage">Das letzte Dokument, dass in das PDF Dokument eingefügt werden soll.</param>
		/// <param name="insertPosition">Die Stelle an der die Dokumente eingefügt werden sollen.</param>
		/// <param name="password">Das Passwort des PDF Stream Dokuments.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool AddPDF(ref object pdfStream, uint size, int fromPage, int toPage, int insertPosition, SecureString password);

		/// <summary>
		/// Löscht eine Leute aus dem aktuelle PDF Dokument.
		/// </summary>
		/// <param name="fromPage">Das erste Dokument, dass in das PDF Dokument eingefügt werden soll.</param>
		/// <param name="toPage">Das letzte Dokument, dass in das PDF Dokument eingefügt werden soll.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool RemovePage(int fromPage, int toPage);

		/// <summary>
		/// Löscht eine Leute aus dem aktuelle PDF Dokument.
		/// </summary>
		/// <param name="pageNumber">Die zu löschende Seite</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool RemovePage(int pageNumber);

		/// <summary>
		///  Vertauscht die Position zweier Seiten in einem PDF Dokument.
		/// </summary>
		/// <param name="firstPage">Die erste zu vertauschende Seite.</param>
		/// <param name="secondPage">Die zweite zu vertauschende Seite.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool SwapPages(int firstPage, int secondPage);

		/// <summary>
		/// Entfernt die PDF/A Information aus dem Metadatenstream des PDF Dokuments.
		/// </summary>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool RemovePDFAAttribute();

		/// <summary>
		/// Erzeugt ein neues und leeres PDF Dokument anhand der übergebenen Page Information des IPage Objekt und NumberOfPages.
		/// <example> $datevpdf->CreateDocument( PageSize::A4, 2, PageOrientation::Portrait );</example>
		/// <remarks>Sollte CurrentPageInfo auseien, Default ist A4 Format, 1 Seite, Portrait. </remarks>
		///</summary>
		/// <param name="page">Die Seiteninformation der PDF Datei. Kann auch null sein.</param>
		/// <param name="numberOfPages">Anzahl der Seiten</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool CreateDocument(IPage page, int numberOfPages);
		#endregion

		#region Images

		/// <summary>
		/// Erstellt für die übergebene Datei ein neues PDF Dokument mit Seitengröße, Ratio, Orientierung wie das Image.
		/// </summary>
		/// <param name="imageFilename">Der Dateiname des Bildes.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool CreateDocumentFromImage(string imageFilename);

		/// <summary>
		/// Erstellt für die übergebene Datei ein neues PDF Dokument mit vorgegebener Seitengröße, Ratio, Orientierung wie das Image.
		/// </summary>
		/// <param name="imageFilename">Der Dateiname des Bildes.</param>
		/// <param name="page">Die gewünschte Seitengröße (A2, A3, A4, A5, A6)</param>
		/// <param name="ratio">Ein Indikator, wie das Bild auf den Seiten platziert werden soll (Stretched, ZoomIn, Fit)</param>
		bool CreateDocumentFromImage(string imageFilename, IPage page, ImageAspectRatio ratio);

		/// <summary>
		/// Erstellt für die übergebene Datei ein neues PDF Dokument mit Seitengröße, Ratio, Orientierung wie das Image.
		/// </summary>
		/// <param name="image">Das gewünschte Bild.</param>
		/// <remarks>
		/// Platzierung in der Standardgröße PageSize.A4.
		/// </remarks>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool CreateDocumentFromImage(Image image);

		/// <summary>
		/// Erstellt für die übergebene Datei ein neues PDF Dokument mit vorgegebener Seitengröße, Ratio, Orientierung wie das Image.
		/// </summary>
		/// <param name="image">Das gewünschte Bild.</param>
		/// <param name="page">Die gewünschte Seitengröße (A2, A3, A4, A5, A6)</param>
		/// <param name="ratio">Ein Indikator, wie das Bild auf den Seiten platziert werden soll (Stretched, ZoomIn, Fit)</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool CreateDocumentFromImage(Image image, IPage page, ImageAspectRatio ratio);
		#endregion

		#region PDF Dokumente Sicher

		/// <summary>
		/// Lädt das PDF Dokument im Speicher und liefert die Sicherheitseinstellungen des PDF Dokumentes zurück.
		/// </summary>
		/// <returns>Die in Kraft befindlichen Berechtigungen als aktivierte Flags.</returns>
		/// <example>
		///<code>
		///[Flags]
		///enum Permissions
		///{
		///	MODIFY_CONTENT = 8,
		///	ASSEMBLE_DOCUMENT = 256,
		///	EXTRACT_CONTENT = 16,
		///	EXTRACT_SELECTIVELY = 512,
		///	FILL_IN = 32,
		///	MODIFY_ANNOTATIONS = 64,
		///	CAN_PRINT = 4,
		///	CAN_PRINT_FAITHFUL = 2048
		///}
		/// </code>
		/// </example>
		Permissions GetPDFSecuritySettings();

		/// <summary>
		/// Lädt das PDF Dokument im Speicher und setzt die selbst definierten Sicherheitseinstellungen.
		/// </summary>
		/// <param name="securitySettings">Das Objekt, das die gewünschten Sicherheitseinstellungen enthält.</param>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool SetPDFSecuritySettings(IPDFSecuritySettings securitySettings);

		/// <summary>
		/// Lädt das PDF Dokument im Speicher und entfernt die Sicherheitseinstellungen.
		/// </summary>
		/// <returns>true bei Erfolg, ansonsten false</returns>
		bool RemovePDFSecuritySettings();
		#endregion

		#region Drucken

		/// <summary>
		/// Spezifiziert einen Druckjob (Dokument, Seiten, Netzwerkpfad, Druckereinstellungen) im Printmanager und startet diesen.
		/// </summary>
		/// <param name="printSettings">
		/// Ein Set aus Einstellungen für den Printjob, die auf den verwendeten Drucker angepasst sind.
		/// </param>
		/// <remarks>
		/// Setzt voraus, dass vorher ein aktueller PDF Viewer Zustand hergestellt wurde.
		/// Wird nur ein IPDFPrint Objekt übergeben, so wird der aktuell angezeigte Zustand des PDF Viewers zum Druck geschickt.
		/// </remarks>
		bool Print(IPDFPrint printSettings);

		/// <summary>
		/// Erzeugt einen neuen Printjob (auf einen Bildschirm, einen Drucker).
		/// Um diesen zu beenden, ist ein EndPrintJob notwendig.
		/// </summary>
		/// <param name="printerSettings">Druckerdaten</param>
		/// <returns>true, wenn der Druckjob korrekt angelegt wurde</returns>
		bool StartPrintJob(IPDFPrintJobOutput printerSettings);

		/// <summary>
		/// Fügt eine Seite im aktuell laufenden Printjob ein (aktuell eingestellte Größe, Orientierung).
		/// </summary>
		/// <returns></returns>
		bool AddBlankPageToPrintJob();

		/// <summary>
		/// Fügt so viele Seiten ein mit den angegebenen page settings.
		/// </summary>
		/// <param name="pageCount">Zahl der einzufügenden Seiten</param>
		/// <param name="pageSetting">diese bestimmen die default page size etc</param>
		/// <returns></returns>
		bool AddBlankPageToPrintJob(int pageCount, IPage pageSetting);

		/// <summary>
		/// Fügt ein noch nicht geöffnetes PDF-Dokument an den Printjob bzw. das Printjob Object (als Stream bereit gestellt) an und druckt es (verliert die Referenzierung bzw. den Input-Stream).
		/// </summary>
		/// <param name="filename">der Dateipfad</param>
		/// <param name="printJobSettings">Printjob Einstellungen</param>
		/// <returns></returns>
		bool AddDocumentToPrintJob(string filename, IPDFPrintJob printJobSettings = null);

		/// <summary>
		/// Fügt ein noch nicht geöffnetes PDF-Dokument an den Printjob bzw. das Printjob Object (als Stream bereit gestellt) an und druckt es (verliert die Referenzierung bzw. den Input-Stream).
		/// </summary>
		/// <param name="filename">der Dateipfad</param>
		/// <param name="printedPages">Die tatsächlich gedruckte Anzahl von Seiten.</param>
		/// <param name="printJobSettings">Die Druckparameter.</param>
		bool AddDocumentToPrintJob(string filename, out int printedPages, IPDFPrintJob printJobSettings = null);

		/// <summary>
		/// Abschließen des Drucks. Vorher wird der aktuell laufende Printjob im Hintergrund gedruckt.
		/// </summary>
		/// <returns></returns>
		bool EndPrintJob();

		/// <summary>
		/// Bricht einen laufenden Druckvorgang ab
		/// </summary>
		void CancelPrint();
		#endregion

		#region Sonstiges

		/// <summary>
		/// Gibt die Informationen des aktuellen PDF-Dokuments zurück.
		/// </summary>
		[Obsolete("Bitte Property DocumentInfo verwenden")]
		IPDFDocumentInfo GetDocumentInfo();

		/// <summary>
		/// Gibt die Informationen des aktuellen PDF-Dokuments zurück.
		/// </summary>
		/// <param name="filename">Dateiname mit Pfad des zu überprüfenden PDF-Dokuments</param>
		IPDFDocumentInfo GetDocumentInfo(string filename);

		/// <summary>
		/// Gibt die Informationen des aktuellen PDF-Dokuments zurück.
		/// </summary>
		/// <param name="stream">Object Buffer mit dem zu überprüfenden PDF-Dokument</param>
		[Obsolete("Wird nicht unterstützt. Wirft NotImplementedException!")]
		IPDFDocumentInfo GetDocumentInfo(Stream stream);

		/// <summary>
		/// Liefert  Informationen über die angeforderte PDF Seite.
		/// </summary>
		/// <remarks>
		/// Die Information enthalten Papierformat, Anzahl der gedrehten 90 Grad Schritte, Dokumentendrehung. Alle Profile CMYKA usw.
		/// </remarks>
		/// <param name="pageNumber">Die Nummer der Seite</param>
		/// <returns>Die Informationen über die angeforderte PDF Seite.</returns>
		IPage GetPageInfo(int pageNumber);
		#endregion
	}

	#region Enums

	/// <summary>
	/// Bits recording which passwords protect a document. A value can hold both, which is why the
	/// enum is marked Flags.
	/// </summary>
	[Flags]
	public enum EncryptionPasswordType
	{
		/// <summary>
		/// Zero, the empty set: under the standard Enum.HasFlag rule, HasFlag(NotEncrypted) is true
		/// for every value, so test for it with equality.
		/// </summary>
		NotEncrypted = 0,
		UserPasswordEncrypted = 1,
		MasterPasswordEncrypted = 2,
		/// <summary>
		/// 1 + MasterPasswordEncrypted is 1 + 2 = 3, the same as UserPasswordEncrypted |
		/// MasterPasswordEncrypted, so HasFlag on either single member is true for it.
		/// </summary>
		UserAndMasterPasswordEncrypted = 1 + MasterPasswordEncrypted
	}
	#endregion
}
