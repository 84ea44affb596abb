/*
 * Internal view of an embedded file that can also read and set its creation and modification
 * times.
 */
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles;

namespace Torderel.PDFToolsSDK.PDFDocument.Interface.Content.EmbeddedFiles
{
  internal interface IInternalPDFEmbeddedFile : IPDFEmbeddedFile
  {
    PDFDateTime Creation { get; set; }
    PDFDateTime Modification { get; set; }    
  }
}
