/*
 * Handler signature for the control's PrintingPage event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_PrintingPageEventHandler(object sender, _IGalmeZoControlEvents_PrintingPageEvent e);
}
