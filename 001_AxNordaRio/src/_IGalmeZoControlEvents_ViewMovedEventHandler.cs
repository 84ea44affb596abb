/*
 * Handler signature for the control's ViewMoved event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_ViewMovedEventHandler(object sender, _IGalmeZoControlEvents_ViewMovedEvent e);
}
