/*
 * Field part of GalroVioBase: the GalmeZo control whose settings the wrapper reads and writes.
 */
namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    public partial class GalroVioBase
    {
        private AxNordaRio.AxGalmeZoControl pdfControl;
    }
}
