/*
 * Internal command contract for document output: a command runs against one document, named by
 * key, and reports whether it made a new file.
 */
using Torderel.PDFToolsSDK.PDFDocument;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput
{
  internal enum Frequency
  {
    Once,
    Enumeration,
    EnumerationPerPage
  }

  internal interface ICommand
  {
    Parameter Parameter { get; }

    /// <returns>
    /// True: Create new file
    /// False: Is no individual Command create normal copy
    /// </returns>
    bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey);
  }
}
