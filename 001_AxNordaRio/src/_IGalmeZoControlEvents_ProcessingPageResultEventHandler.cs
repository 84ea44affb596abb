/*
 * Handler signature for the control's ProcessingPageResult event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_ProcessingPageResultEventHandler(object sender, _IGalmeZoControlEvents_ProcessingPageResultEvent e);
}
