/*
 * Holds the standard document information entries of a PDF. Each one is read and written as a
 * string except Trapped, which is a bool. An instance comes from the factory for an opened
 * document.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface is used from within PDFDocument();
  /// the interface can be got from factory with IPDFProcessor.CreatePDFDocument(filename), passed a password or after language processing
  /// </summary>
  public interface IPDFMetadata:IFactoryInterface
  {
    /// <summary>
    /// Unqualified name of the person who created the document.
    /// </summary>
    string Author { get; set; }

    /// <summary>
    /// If the document was converted to PDF from another 
    /// form, the name of the application (for example Microsoft Word) that created the original document from which it was converted.
    /// </summary>
    string Creator { get; set; }

    string Keywords { get; set; }

    /// <summary>
    /// If the document was converted to PDF from another 
    /// form, the name of the application (for example Acrobat Distiller) 
    /// that converted it to PDF.
    /// </summary>
    string Producer { get; set; }

    /// <summary>
    /// Use this dictionary entry to associate a subject with the document.
    /// </summary>
    string Subject { get; set; }

    string Title { get; set; }

    /// <summary>
    /// This is a bool here, whereas the viewer component's ISPDocInfo.Trapped is a string.
    /// </summary>
    bool Trapped { get; set; }
  }
}
