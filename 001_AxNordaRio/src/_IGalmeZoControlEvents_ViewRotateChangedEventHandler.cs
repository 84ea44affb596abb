/*
 * Handler signature for the control's ViewRotateChanged event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_ViewRotateChangedEventHandler(object sender, _IGalmeZoControlEvents_ViewRotateChangedEvent e);
}
