/*
 * Handler signature for the control's URIActionClicked event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_URIActionClickedEventHandler(object sender, _IGalmeZoControlEvents_URIActionClickedEvent e);
}
