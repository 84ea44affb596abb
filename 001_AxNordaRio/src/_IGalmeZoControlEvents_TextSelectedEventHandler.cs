/*
 * Handler signature for the control's TextSelected event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_TextSelectedEventHandler(object sender, _IGalmeZoControlEvents_TextSelectedEvent e);
}
