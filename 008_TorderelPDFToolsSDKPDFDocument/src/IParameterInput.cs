/*
 * Base for input parameters, giving read-only access to document info.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public interface IParameterInput
  {
    IPDFDocumentInfo DocumentInfo { get; }
  }
}
