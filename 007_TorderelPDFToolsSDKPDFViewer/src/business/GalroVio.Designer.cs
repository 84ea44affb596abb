/*
 * Designer part of GalroVio: the hosted GalmeZo control that InitializeComponent creates.
 */
namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    public partial class GalroVio
    {
        private AxNordaRio.AxGalmeZoControl pdfControl;
    }
}
