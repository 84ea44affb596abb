/*
 * List view used by every view and dialog of the tool; it adds the selection check the views ask
 * before acting on the selected rows.
 */
using System.Windows.Forms;

namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    internal class NativeListView : ListView
    {
        public bool HasSelection()
        {
            return SelectedItems.Count > 0;
        }
    }
}
