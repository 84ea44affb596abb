/*
 * Lists the printer names stored in the layout database and lets the administrator refresh (F5),
 * rename (F2, through RenamePrinterDlg) or delete (Del) them, like UserViewer does for users. Each
 * row keeps its PrinterItem in Tag. Rows use the image list of the user view (UserViewer.Images),
 * which MainWindow creates first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORDEREL.Druckservice.LayoutDBAdministration.Logik;
using TORDEREL.Druckservice.LayoutDBAdministration.Properties;

namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    internal class PrinterViewer : UserControlEx
    {
        private IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem tsmiRename;
        private ToolStripMenuItem tsmiDelete;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbRename;
        private ToolStripButton tsbDelete;
        private Panel panel;
        private NativeListView lvPrinter;
        private ColumnHeader chPrinter;

        public PrinterViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Deselecting raises ItemSelectionChanged, so the rename and delete buttons are switched
        /// off before the rows are dropped and reread from the database.
        /// </summary>
        private void PrinterViewer_Load(object sender, EventArgs e)
        {
            if (lvPrinter.SelectedItems.Count > 0)
            {
                lvPrinter.SelectedItems[0].Selected = false;
            }
            lvPrinter.Items.Clear();

            // The database is read before layout is suspended; if the read throws, the list stays
            // empty.
            var items = PrinterItem.LoadAllFromDataBase();
            try
            {
                // Layout is suspended while the rows are added, and the finally block resumes it
                // even if an add throws.
                lvPrinter.SuspendLayout();
                foreach (var printerItem in items)
                {
                    // The "workspace" key picks an image from UserViewer.Images, and Tag carries
                    // the PrinterItem that rename and delete read back.
                    lvPrinter.Items.Add(new ListViewItem(printerItem.PrinterName, "workspace") { Tag = printerItem });
                }
            }
            finally
            {
                lvPrinter.ResumeLayout();
            }
        }

        /// <summary>
        /// Refreshing rereads the database through the Load handler.
        /// </summary>
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            PrinterViewer_Load(sender, e);
        }

        /// <summary>
        /// Shared by the context menu item, the toolbar button and F2; it renames only the first
        /// selected row.
        /// </summary>
        private void tsmiRename_Click(object sender, EventArgs e)
        {
            if (lvPrinter.SelectedItems.Count > 0)
            {
                var item = lvPrinter.SelectedItems[0];
                var printerData = item.Tag as PrinterItem;

                using (RenamePrinterDlg dialog = new RenamePrinterDlg(printerData.PrinterName))
                {
                    // The dialog returns the new name in its Tag; Cancel or a blank name changes
                    // nothing.
                    if (dialog.ShowDialog(Parent) == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.Tag as string))
                    {
                        printerData.PrinterName = dialog.Tag as string;
                        printerData.Save();
                        // The row text is changed only after Save has returned.
                        item.Text = printerData.PrinterName;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the menu item, the toolbar button and Del; it acts on the first selected row
        /// and asks before deleting.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            if (lvPrinter.SelectedItems.Count > 0)
            {
                var printerData = lvPrinter.SelectedItems[0].Tag as PrinterItem;

                if (MessageBox.Show(Resources.str_DeletePrinter + " " + printerData.PrinterName, Resources.str_DeletePrinterCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    printerData.Delete();
                    // The row is removed only after Delete has returned.
                    lvPrinter.Items.Remove(lvPrinter.SelectedItems[0]);
                }
            }
        }

        /// <summary>
        /// The menu is removed on every press and attached again only by a right click that leaves
        /// a row selected, so no menu opens without a selection.
        /// </summary>
        private void lvPrinter_MouseDown(object sender, MouseEventArgs e)
        {
            lvPrinter.ContextMenuStrip = null;
        }

        private void lvPrinter_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && lvPrinter.SelectedItems.Count > 0)
            {
                lvPrinter.ContextMenuStrip = contextMenuStrip;
            }
        }

        private void lvPrinter_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Rename needs exactly one selected row, delete one or more.
            tsbRename.Enabled = tsmiRename.Enabled = lvPrinter.SelectedItems.Count == 1;
            tsbDelete.Enabled = tsmiDelete.Enabled = lvPrinter.SelectedItems.Count > 0;
        }

        /// <summary>
        /// The handlers check for a selection themselves, so F2 and Del do nothing when no row is
        /// selected.
        /// </summary>
        private void lvPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                tsmiRename_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                tsbUpdate_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                tsmiDelete_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the context menu strip, which is disposed with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rename and delete start disabled until a row is selected. The panel is added before the
        /// tool strip, so the tool strip docks at the top first and the panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            contextMenuStrip = new ContextMenuStrip(components);
            tsmiRename = new ToolStripMenuItem();
            tsmiDelete = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            tsbUpdate = new ToolStripButton();
            tsbRename = new ToolStripButton();
            tsbDelete = new ToolStripButton();
            panel = new Panel();
            lvPrinter = new NativeListView();
            chPrinter = new ColumnHeader();
            contextMenuStrip.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { tsmiRename, tsmiDelete });
            contextMenuStrip.Name = "contextMenuStrip";
            // 
            // tsmiRename
            // 
            tsmiRename.Image = Resources.FI_Umbenennen_16x16;
            tsmiRename.Name = "tsmiRename";
            tsmiRename.Text = "Drucker umbenennen ...";
            tsmiRename.Click += new EventHandler(tsmiRename_Click);
            // 
            // tsmiDelete
            // 
            tsmiDelete.Image = Resources.FI_Loeschen_16x16;
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.ShortcutKeyDisplayString = "Del";
            tsmiDelete.Text = "Drucker löschen";
            tsmiDelete.Click += new EventHandler(tsmiDelete_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbUpdate, tsbRename, tsbDelete });
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.System;
            toolStrip1.TabIndex = 2;
            // 
            // tsbUpdate
            // 
            tsbUpdate.Image = Resources.FI_Aktualisieren_16x16;
            tsbUpdate.Margin = new Padding(4, 1, 0, 2);
            tsbUpdate.Name = "tsbUpdate";
            tsbUpdate.Text = "Aktualisieren";
            tsbUpdate.ToolTipText = "Datenbank neu einlesen und Liste aktualisieren";
            tsbUpdate.Click += new EventHandler(tsbUpdate_Click);
            // 
            // tsbRename
            // 
            tsbRename.Enabled = false;
            tsbRename.Image = Resources.FI_Umbenennen_16x16;
            tsbRename.Name = "tsbRename";
            tsbRename.Text = "Umbenennen...";
            tsbRename.ToolTipText = "Drucker umbenennen";
            tsbRename.Click += new EventHandler(tsmiRename_Click);
            // 
            // tsbDelete
            // 
            tsbDelete.Enabled = false;
            tsbDelete.Image = Resources.FI_Loeschen_16x16;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Text = "Löschen";
            tsbDelete.ToolTipText = "Drucker entfernen";
            tsbDelete.Click += new EventHandler(tsmiDelete_Click);
            // 
            // panel
            // 
            panel.BorderStyle = BorderStyle.Fixed3D;
            panel.Controls.Add(lvPrinter);
            panel.Dock = DockStyle.Fill;
            panel.Name = "panel";
            panel.TabIndex = 3;
            // 
            // lvPrinter
            // 
            lvPrinter.BorderStyle = BorderStyle.None;
            lvPrinter.Columns.AddRange(new ColumnHeader[] { chPrinter });
            lvPrinter.Dock = DockStyle.Fill;
            lvPrinter.FullRowSelect = true;
            lvPrinter.Name = "lvPrinter";
            lvPrinter.SmallImageList = UserViewer.Images;
            lvPrinter.TabIndex = 2;
            lvPrinter.UseCompatibleStateImageBehavior = false;
            lvPrinter.View = View.Details;
            lvPrinter.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lvPrinter_ItemSelectionChanged);
            lvPrinter.KeyDown += new KeyEventHandler(lvPrinter_KeyDown);
            lvPrinter.MouseClick += new MouseEventHandler(lvPrinter_MouseClick);
            lvPrinter.MouseDown += new MouseEventHandler(lvPrinter_MouseDown);
            // 
            // chPrinter
            // 
            chPrinter.Text = "Drucker";
            chPrinter.Width = 500;
            // 
            // PrinterViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel);
            Controls.Add(toolStrip1);
            DoubleBuffered = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "PrinterViewer";
            Size = new Size(756, 466);
            Load += new EventHandler(PrinterViewer_Load);
            contextMenuStrip.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
