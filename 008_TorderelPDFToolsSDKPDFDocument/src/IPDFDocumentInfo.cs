/*
 * Read-only facts about one PDF, documented as available without loading the document first. They
 * cover encryption, PDF/A conformance and level, validity, page count, version, permission bits
 * and signatures, with DocumentInfoError naming the kind of error. ITorderelPDFDocument hands it
 * out through DocumentInfo and GetDocumentInfo.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System;

	using Torderel.PDFToolsSDK.PDFException.Basics;

	/// <summary>
	/// Dient zur schnellen Ermittlung von Dokumenteigenschaften ohne das Dokument vorher zu laden.
	/// </summary>
	public interface IPDFDocumentInfo : IFactoryInterface
	{
		/// <summary>
		/// Gibt eine Information zurück, ob das Dokument verschlüsselt ist oder nicht.
		/// <remarks>Gibt false zurück, wenn das Dokument mit einem Master- oder einem UserPasswort verschlüsselt wurde.</remarks>
		/// </summary>
		bool IsEncrypted { get; }

		/// <summary>
		/// Gibt eine Information zurück, ob das Dokument den PDF/A Standard erfüllt.
		/// </summary>
		bool IsPDFA { get; }

		/// <summary>
		/// Gibt eine Information zurück, ob das übergebene Dokument ein valides und nicht korruptes PDF ist.
		/// </summary>
		bool IsValidPDF { get; }

		/// <summary>
		/// Gibt die Anzahl der Seiten des Dokuments zurück.
		/// <remarks>Wird <c>0</c> geliefert, ist das Dokument entweder verschlüsselt oder keine PDF-Datei.</remarks>
		/// </summary>
		int PageCount { get; }

		/// <summary>
		/// Gibt die PDF Version das Dokument zurück
		/// </summary>
		Version PDFVersion { get; }

		/// <summary>
		/// Gibt die Berechtigungen des PDF-Dokuments zurück
		/// </summary>
		int Permissions { get; }

		/// <summary>
		/// Gibt eine Information zurück, ob das Dokument signiert ist/eine oder mehrere Unterschriften enthält oder nicht.
		/// </summary>
		bool IsSigned { get; }

		/// <summary>
		/// Gibt die Art des aufgetretenen Fehlers zurück.
		/// </summary>
		PDFDocumentInfoError DocumentInfoError { get; }

		/// <summary>
		/// Gibt die ISO-Level des PDFA Dokuments zurück. Bei einer nicht PDFA Datei wird undefined im Sinne von unbekannt zurückgegeben.
		/// </summary>
		PDFALevel PDFALevel { get; }

		EncryptionType EncryptionType { get; }
	}
}
