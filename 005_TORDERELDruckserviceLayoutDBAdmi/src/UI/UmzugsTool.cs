/*
 * Lets the user move data paths from one computer name to another. The constructor fixes the
 * working set: either the given items or every item the loader holds. On load, the distinct
 * machine names of that set fill the left box. Known machine names fill the right box, partly
 * later through a background lookup. Choosing an old name lists its paths; the rename button
 * rewrites network paths, sets the new name, saves each item, restarts its state analysis and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORDEREL.Druckservice.LayoutDBAdministration.Logik;

namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    internal class UmzugsTool : Form
    {
        public UmzugsTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When items are passed in, the old-name box is disabled, so only a name preselected on
        /// load can be chosen. A null or empty collection falls back to all items the loader holds
        /// at this moment.
        /// </summary>
        public UmzugsTool(ICollection<DatapathItem> selectedItems) : this()
        {
            items = selectedItems;
            if (selectedItems == null || selectedItems.Count == 0)
            {
                items = DatapathLoader.Instance.AvailableItems.Values;
            }
            else
            {
                cbExistingNames.Enabled = false;
            }
        }

        /// <summary>
        /// Collects each machine name once, comparing case-sensitively. If exactly one name
        /// results, it is preselected, which fires the selection handler and fills the list view.
        /// Example: A, B, A gives two entries and no preselection.
        /// </summary>
        private void UmzugsTool_Load(object sender, EventArgs e)
        {
            List<string> slist = new List<string>();
            foreach (DatapathItem item in items)
            {
                if (!slist.Contains(item.MachineName))
                {
                    slist.Add(item.MachineName);
                }
            }
            cbExistingNames.Items.AddRange(slist.ToArray());
            if (slist.Count == 1)
            {
                cbExistingNames.SelectedIndex = 0;
            }

            // This adds only the names known right away; names from the central configuration are
            // added later by the background delegate.
            List<string> machineNames = GetAllAvailableMachineNames();
            cbNewName.Items.AddRange(machineNames.ToArray());
        }

        /// <summary>
        /// Does anything only when an old name is selected and a new name is non-empty and differs
        /// ordinally from it, so a change in case alone counts as a new name. Otherwise the form
        /// stays open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (cbExistingNames.SelectedItem is string oldName &&
                !string.IsNullOrEmpty(oldName) &&
                !string.IsNullOrEmpty(cbNewName.Text) &&
                string.CompareOrdinal(oldName, cbNewName.Text) != 0)
            {
                foreach (DatapathItem item in items)
                {
                    // Items still Unloaded are skipped and keep their old machine name; matching
                    // here is ordinal and case-sensitive.
                    if (item.Analyser.State != PathState.Unloaded &&
                        string.Compare(item.MachineName, oldName, StringComparison.Ordinal) == 0)
                    {
                        if (item.Analyser.IsNetworkPath)
                        {
                            // Only the exact server segment is swapped, case-sensitively. Example:
                            // a path starting with two backslashes, then OLD and a backslash, gets
                            // NEW in that place.
                            item.DataPath = item.DataPath.Replace(@"\\" + oldName + @"\", @"\\" + cbNewName.Text + @"\");
                        }
                        // LoadStateAsynchron runs LoadState on a pool thread at the same time as the
                        // two lines below, not after them.
                        item.LoadStateAsynchron();
                        item.MachineName = cbNewName.Text;
                        item.SaveToDatabase();
                    }
                }
                this.Close();
            }
        }

        /// <summary>
        /// Rebuilds the rows for the chosen name, ignoring case. Width -1 makes the path column fit
        /// its longest entry, so it is set only when rows exist.
        /// </summary>
        private void cbExistingNames_SelectedValueChanged(object sender, EventArgs e)
        {
            listView.Items.Clear();
            if (cbExistingNames.SelectedItem is string machineName)
            {
                foreach (DatapathItem item in items)
                {
                    if (string.Compare(item.MachineName, machineName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        ListViewItem lvi = GetNewListViewItem(item);
                        listView.Items.Add(lvi);
                    }
                }
            }
            if (listView.Items.Count > 0)
            {
                listView.Columns[1].Width = -1;
            }
        }

        private ListViewItem GetNewListViewItem(DatapathItem tag)
        {
            ListViewItem item = new ListViewItem(tag.MachineName);
            item.Tag = tag;
            item.SubItems.Add(tag.DataPath);
            item.Font = new Font("Tahoma", 8f, FontStyle.Regular);

            SetItemStyle(item);
            return item;
        }

        /// <summary>
        /// Maps the analyser state to an image key from imageList and a text colour; states not
        /// listed keep the row defaults.
        /// </summary>
        private void SetItemStyle(ListViewItem item)
        {
            if (item != null && item.Tag is DatapathItem tag)
            {
                switch (tag.Analyser.State)
                {
                    case PathState.Unreachable:
                        item.ImageKey = "folderWhite";
                        item.ForeColor = Color.Gray;
                        break;
                    case PathState.Unloaded:
                        item.ImageKey = "refresh";
                        item.ForeColor = Color.Silver;
                        break;
                    case PathState.Registered:
                        item.ImageKey = "folder";
                        item.ForeColor = Color.Black;
                        break;
                    case PathState.Invalid:
                        item.ImageKey = "folderGray";
                        item.ForeColor = Color.Black;
                        break;
                    case PathState.Error:
                        item.ImageKey = "folderError";
                        item.ForeColor = Color.Maroon;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns this computer's name plus each loaded item's machine name, once each and sorted.
        /// If a central configuration server is configured, a pool-thread delegate reads all
        /// inventory machines and adds the ones not in this list to cbNewName afterwards.
        /// </summary>
        private List<String> GetAllAvailableMachineNames()
        {
            List<string> names = new List<string>();
            names.Add(Environment.MachineName);
            foreach (DatapathItem item in DatapathLoader.Instance.AvailableItems.Values)
            {
                if (!names.Contains(item.MachineName))
                {
                    names.Add(item.MachineName);
                }
            }

            new Action(() =>
            {
                if (CdbAccess.Instance.ConfigDB.IsCentralConfigurationServerConfigured)
                {
                    var centralConfig = CdbAccess.Instance.ConfigDB.GetCentralConfiguration();
                    var elements = centralConfig.Inventory.GetMachines(Torderel.ConfigDB.CentralConfiguration.ConfigInventoryMachineRole.All);
                    List<string> mNames = new List<string>();
                    foreach (var element in elements)
                    {
                        if(!names.Contains(element.MachineName))
                        {
                            mNames.Add(element.MachineName);
                        }
                    }
                    mNames.Sort();
                    Action action = () =>
                     {
                         cbNewName.Items.AddRange(mNames.ToArray());
                     };
                    // Invoke runs the update on the UI thread and blocks this worker until it has
                    // done so.
                    this.Invoke(action);
                }
            }).BeginInvoke(null, null);

            names.Sort();
            return names;
        }

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbExistingNames = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.cbNewName = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.listView = new TORDEREL.Druckservice.LayoutDBAdministration.UI.NativeListView();
            this.chMachine = new System.Windows.Forms.ColumnHeader();
            this.chPath = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbExistingNames
            // 
            this.cbExistingNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExistingNames.FormattingEnabled = true;
            this.cbExistingNames.Location = new System.Drawing.Point(11, 39);
            this.cbExistingNames.Name = "cbExistingNames";
            this.cbExistingNames.Size = new System.Drawing.Size(197, 21);
            this.cbExistingNames.Sorted = true;
            this.cbExistingNames.TabIndex = 0;
            this.cbExistingNames.SelectedValueChanged += new System.EventHandler(this.cbExistingNames_SelectedValueChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(281, 86);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(122, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "Umbenennen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Vorhandenen Namen auswählen:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(233, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Wunschnamen vergeben:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(214, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "->";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.listView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.cbNewName);
            this.splitContainer.Panel2.Controls.Add(this.cbExistingNames);
            this.splitContainer.Panel2.Controls.Add(this.label3);
            this.splitContainer.Panel2.Controls.Add(this.label2);
            this.splitContainer.Panel2.Controls.Add(this.button2);
            this.splitContainer.Panel2.Controls.Add(this.button1);
            this.splitContainer.Panel2.Controls.Add(this.label1);
            this.splitContainer.Size = new System.Drawing.Size(545, 350);
            this.splitContainer.SplitterDistance = 220;
            this.splitContainer.TabIndex = 6;
            // 
            // cbNewName
            // 
            this.cbNewName.FormattingEnabled = true;
            this.cbNewName.Location = new System.Drawing.Point(236, 39);
            this.cbNewName.Name = "cbNewName";
            this.cbNewName.Size = new System.Drawing.Size(197, 21);
            this.cbNewName.Sorted = true;
            this.cbNewName.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(409, 86);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(122, 28);
            this.button2.TabIndex = 2;
            this.button2.Text = "Schließen";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += (s, e) => this.Close();
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMachine,
            this.chPath});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Enabled = false;
            this.listView.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView.ForeColor = System.Drawing.Color.Black;
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(541, 216);
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 5;
            this.listView.TileSize = new System.Drawing.Size(3, 3);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // chMachine
            // 
            this.chMachine.Text = "Computername";
            this.chMachine.Width = 109;
            // 
            // chPath
            // 
            this.chPath.Text = "Betroffene Datenpfade";
            this.chPath.Width = 360;
            // 
            // UmzugsTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 350);
            this.Controls.Add(this.splitContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UmzugsTool";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datenpfade umziehen ...";
            this.Load += new System.EventHandler(this.UmzugsTool_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComboBox cbExistingNames;
        private Button button1;
        private Label label1;
        /// <summary>
        /// Working set fixed by the constructor; both the name lists and the rename loop iterate
        /// it.
        /// </summary>
        private readonly ICollection<DatapathItem> items;
        private Label label2;
        private Label label3;
        private ColumnHeader chMachine;
        private ColumnHeader chPath;
        private SplitContainer splitContainer;
        private ComboBox cbNewName;
        public ImageList imageList;
        public NativeListView listView;
        private Button button2;
    }
}
