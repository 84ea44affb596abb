/*
 * Handler signature for the control's PageEdited event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_PageEditedEventHandler(object sender, _IGalmeZoControlEvents_PageEditedEvent e);
}
