/*
 * Handler signature for the control's PageMoved event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_PageMovedEventHandler(object sender, _IGalmeZoControlEvents_PageMovedEvent e);
}
