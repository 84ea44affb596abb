/*
 * The data path views keep each row's DatapathItem in the row's Tag; this reads it back, or null
 * for a row without one.
 */
using System.Windows.Forms;

using TORDEREL.Druckservice.LayoutDBAdministration.Logik;

namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    internal static class ListViewItemExtension
    {
        public static DatapathItem GetDatapathItem(this ListViewItem item)
        {
            return item == null ? null : item.Tag as DatapathItem;
        }
    }
}
