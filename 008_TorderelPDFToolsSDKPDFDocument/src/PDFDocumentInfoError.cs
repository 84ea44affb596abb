/*
 * Unknown is 0 and None is 1, so an unset value reads as Unknown.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum PDFDocumentInfoError
  {
    /* Warning check:
     * if(PDFDocumentInfoError >= Unknown) => if(err > Unknown) => Error= Unknown! */
    Unknown = 0,
    None
  }
}
