/*
 * Shows the properties of the data path in the given row: the values stored in the layout
 * database, the product, the analysed state and the detail lines of the analysis. Read only; the
 * dialog only closes.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    using TORDEREL.Druckservice.LayoutDBAdministration.Logik;

    internal class PropertyDialog : Form
    {
        private readonly NativeListView lvProperties = new NativeListView();
        private readonly TextBox tbDetails = new TextBox();
        private readonly Button btnClose = new Button();

        /// <summary>
        /// The row must carry a DatapathItem in its Tag, because item and item.Analyser are read
        /// without a null check.
        /// </summary>
        public PropertyDialog(ListViewItem selectedItem)
        {
            DatapathItem item = selectedItem.GetDatapathItem();

            lvProperties.Dock = DockStyle.Fill;
            lvProperties.View = View.Details;
            lvProperties.FullRowSelect = true;
            lvProperties.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvProperties.Columns.Add("Eigenschaft", 120);
            lvProperties.Columns.Add("Wert", 360);
            AddProperty("Datenpfad", item.DataPath);
            AddProperty("Komponente", item.ComponentID);
            AddProperty("Anwendung", item.ProductName);
            AddProperty("Ort", item.MachineName);
            AddProperty("Datenpfad-ID", item.DpId);
            // The index is shown with a "Dir" prefix, so an index of 3 reads "Dir3".
            AddProperty("Index", "Dir" + item.Index);
            AddProperty("Status", item.Analyser.StatusInfoShort);

            tbDetails.Dock = DockStyle.Bottom;
            tbDetails.Multiline = true;
            tbDetails.ReadOnly = true;
            tbDetails.Height = 100;
            tbDetails.Font = new Font("Courier New", 9F);
            // The detail lines of the analysis go into a read-only text box in a fixed-width font.
            tbDetails.Text = item.Analyser.StatusInfoDetails;

            btnClose.Text = "Schließen";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.OK;

            // Docked controls are laid out from the last one added, so the button takes the bottom
            // edge, the details box sits above it and the list fills the rest.
            Controls.Add(lvProperties);
            Controls.Add(tbDetails);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            // Return and Escape both act as the close button, so either one closes the dialog with
            // DialogResult.OK.
            CancelButton = btnClose;
            ClientSize = new Size(500, 330);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Eigenschaften des Datenpfades";
        }

        private void AddProperty(string name, string value)
        {
            // A null value shows as an empty cell; the second array element becomes the value
            // column.
            lvProperties.Items.Add(new ListViewItem(new[] { name, value ?? string.Empty }));
        }
    }
}
