/*
 * Output settings for a document output job; only the duplex flag is held here.
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput
{
    internal class ParameterOutput
    {
        public bool UseDuplex { get; set; }
    }
}
