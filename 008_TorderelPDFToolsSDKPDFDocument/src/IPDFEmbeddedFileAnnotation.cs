/*
 * An embedded file tied to one page, reported by PageNumber.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	public interface IPDFEmbeddedFileAnnotation : IPDFEmbeddedFile
	{
		/// <summary>
		/// Liefert die Seite, zu der diese Annotation gehört.
		/// </summary>
		int PageNumber { get; }
	}
}
