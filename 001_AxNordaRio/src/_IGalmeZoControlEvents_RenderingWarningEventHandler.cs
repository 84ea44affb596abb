/*
 * Handler signature for the control's RenderingWarning event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_RenderingWarningEventHandler(object sender, _IGalmeZoControlEvents_RenderingWarningEvent e);
}
