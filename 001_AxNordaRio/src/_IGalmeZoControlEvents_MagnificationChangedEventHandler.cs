/*
 * Handler signature for the control's MagnificationChanged event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_MagnificationChangedEventHandler(object sender, _IGalmeZoControlEvents_MagnificationChangedEvent e);
}
