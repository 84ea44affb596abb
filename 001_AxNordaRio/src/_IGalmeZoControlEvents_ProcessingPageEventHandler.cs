/*
 * Handler signature for the control's ProcessingPage event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_ProcessingPageEventHandler(object sender, _IGalmeZoControlEvents_ProcessingPageEvent e);
}
