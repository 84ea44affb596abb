/*
 * Handler signature for the control's NavigatorSwitched event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_NavigatorSwitchedEventHandler(object sender, _IGalmeZoControlEvents_NavigatorSwitchedEvent e);
}
