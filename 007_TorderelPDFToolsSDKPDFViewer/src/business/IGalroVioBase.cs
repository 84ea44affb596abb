/*
 * Exposes a read-only IGalroVio instance from whatever object implements it.
 */
namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    public interface IGalroVioBase
    {
        IGalroVio PdfControl { get; }
    }
}
