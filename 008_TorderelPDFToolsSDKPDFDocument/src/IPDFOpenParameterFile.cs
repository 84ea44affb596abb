namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// The container of a document given by its file name
  /// </summary>
  internal interface IPDFOpenParameterFile : IPDFOpenParameter<string>
  {
  }
}
