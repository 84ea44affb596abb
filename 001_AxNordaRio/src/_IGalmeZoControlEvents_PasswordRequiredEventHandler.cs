/*
 * Handler signature for the control's PasswordRequired event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_PasswordRequiredEventHandler(object sender, _IGalmeZoControlEvents_PasswordRequiredEvent e);
}
