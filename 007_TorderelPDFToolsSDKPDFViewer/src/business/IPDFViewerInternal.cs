/*
 * Gives the PDF document library (008) the ActiveX control inside a GalroVio, so a document can be
 * attached to the viewer; GalroVio implements it explicitly.
 */
namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    public interface IPDFViewerInternal
    {
        AxNordaRio.AxGalmeZoControl AxPdfControl { get; }
    }
}
