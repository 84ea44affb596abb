/*
 * Creates the viewer wrapper around an existing GalmeZo ActiveX control; GalroVio's
 * constructor calls it.
 */
namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    public class GalroVioFactory
    {
        public static GalroVioBase CreateNewViewer(AxNordaRio.AxGalmeZoControl pdfControl)
        {
            return new GalroVioBase(pdfControl);
        }
    }
}
