/*
 * Handler signature for the control's EnableUndo event: sender plus event-data object.
 */
namespace AxNordaRio
{
    public delegate void _IGalmeZoControlEvents_EnableUndoEventHandler(object sender, _IGalmeZoControlEvents_EnableUndoEvent e);
}
