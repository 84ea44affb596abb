/*
 * Shows a dialog where the operator types a printer name or picks one from a list of installed
 * printers plus a default-printer entry. A static constructor builds that list once, and every
 * dialog instance shares it. Each edit of the text box filters the list. Up and Down arrows move
 * focus between the text box and the list. OK, a double-click or Return puts the chosen name in
 * the form's Tag.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration.UI {
	using System;
	using System.Collections.Generic;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	using System.ComponentModel;
	using System.Drawing;

	using TORDEREL.Druckservice.LayoutDBAdministration.Logik;
	using TORDEREL.Druckservice.LayoutDBAdministration.Properties;

	internal class RenamePrinterDlg : Form {

		#region Member und Properties

		/// <summary>
		/// Runs once per process, so printers installed after the first dialog is opened do not
		/// appear in it. The default entry is added last, but the list view's sorting places it
		/// alphabetically.
		/// </summary>
		static RenamePrinterDlg() {

            foreach (string printer in PrinterSettings.InstalledPrinters) {
                ListViewItem lviPrinter = new ListViewItem(printer);
				lviPrinter.Tag = new PrinterItem(printer);
				lviPrinter.ImageKey = @"iconDrucker";
				SystemPrinters.Add(lviPrinter);
            }

			PrinterItem standardPrinter = new PrinterItem(@"Standarddrucker");
			ListViewItem lviStandardPrinter = new ListViewItem(standardPrinter.PrinterName);
			lviStandardPrinter.Tag = standardPrinter;
			lviStandardPrinter.ImageKey = @"iconDrucker";
			SystemPrinters.Add(lviStandardPrinter);
		}

		/// <summary>
		/// Static field initializers run before the static constructor body, so this list exists
		/// even though it is declared below.
		/// </summary>
		private static readonly List<ListViewItem> SystemPrinters = new List<ListViewItem>();

		#endregion

		#region Konstruktoren

		public RenamePrinterDlg() {
			InitializeComponent();

			this.lvPrinterList.Sorting = SortOrder.Ascending;
			this.ShowSystemPrinterInListByUsingFilter();

			this.lvPrinterList.Sort();
		}

		/// <param name="selectedName"></param>
		public RenamePrinterDlg(string selectedName): this() {
			this.tstbNewName.Text = selectedName;
		}

		#endregion

		#region Event-Handling

		private void RenamePrinterDlg_Shown(object sender, EventArgs e) {
			this.tstbNewName.Focus();
		}

		private void ShowSystemPrinterInListByUsingFilter() {

			List<ListViewItem> printersList;

			// Case-insensitive substring match, e.g. typing "hp" keeps "HP LaserJet" because "HP
			// LASERJET" contains "HP".
			if (!string.IsNullOrWhiteSpace(this.tstbNewName.Text)) {
				printersList = new List<ListViewItem>();

				foreach (ListViewItem printer in SystemPrinters) {
					if ((printer.Tag as PrinterItem).PrinterName.ToUpperInvariant().Contains(this.tstbNewName.Text.ToUpperInvariant()))
						printersList.Add(printer);
				}
			} else {
				// Empty or whitespace text shows every printer, using the shared list itself
				// rather than a copy.
				printersList = SystemPrinters;
			}

			this.lvPrinterList.SuspendLayout();
			
			this.lvPrinterList.Items.Clear();

			// A ListViewItem can belong to only one ListView at a time, and these items are shared
			// across dialog instances, so each is detached before being added here.
			foreach (var printer in printersList)
				printer.Remove();

			this.lvPrinterList.Items.AddRange(printersList.ToArray());

			this.lvPrinterList.ResumeLayout();
		}

		private void tsbOk_Click(object sender, EventArgs e) {
			// Callers read the chosen name from Tag after a DialogResult of OK.
			this.Tag = this.tstbNewName.Text;
			this.DialogResult = DialogResult.OK;

			this.Close();
		}

		private void tsbCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;

			this.Close();
		}

		private void tstbNewName_KeyUp(object sender, KeyEventArgs e) {

			// Down with items present moves into the list and selects the first row. Any other key
			// clears the selection, so Return accepts the typed text instead of a stale row.
			if (e.KeyCode == Keys.Down && this.lvPrinterList.Items.Count > 0) {
				this.lvPrinterList.Focus();

				if (this.lvPrinterList.SelectedItems.Count == 0)
					this.lvPrinterList.Items[0].Selected = true;
			} else {
				this.lvPrinterList.SelectedItems.Clear();
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {

			if (keyData == Keys.Escape) {
				this.tsbCancel_Click(this, null);

				return true;
			} else if (keyData == Keys.Return) {
				// Return goes through the double-click path. With one row selected, that row's
				// name replaces the text. Otherwise the typed text is accepted as is.
				this.lvPrinterList_DoubleClick(this, null);

				return true;
			}

			return false;
        }

		private void tstbNewName_TextChanged(object sender, EventArgs e) {

			// TextChanged also fires when the constructor sets the preset name. That list
			// therefore stays unfiltered until the first edit after the dialog is shown.
			if (this.Visible)
				this.ShowSystemPrinterInListByUsingFilter();
		}

		private void lvPrinterList_DoubleClick(object sender, EventArgs e) {
			
			if (this.lvPrinterList.SelectedItems.Count == 1) {
				PrinterItem selectedItem = this.lvPrinterList.SelectedItems[0].Tag as PrinterItem;

				this.tstbNewName.Text = selectedItem.PrinterName;
			}

			this.tsbOk_Click(this, null);
		}

		private void lvPrinterList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
		}

		private void lvPrinterList_KeyDown(object sender, KeyEventArgs e) {
			// Up on the first row hands focus back to the text box, mirroring Down in
			// tstbNewName_KeyUp.
			if (e.KeyCode == Keys.Up && this.lvPrinterList.SelectedIndices.Count == 1 && this.lvPrinterList.SelectedIndices[0] == 0) {
				this.tstbNewName.Focus();
			}
		}

		#endregion

		#region IDisposable

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Von Windows Form Designer generierter Code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

			ComponentResourceManager resources = new ComponentResourceManager(typeof(RenamePrinterDlg));

			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tslNewName = new System.Windows.Forms.ToolStripLabel();
			this.tstbNewName = new System.Windows.Forms.ToolStripTextBox();
			this.tsbOk = new System.Windows.Forms.ToolStripButton();
			this.tsbCancel = new System.Windows.Forms.ToolStripButton();
			this.lvPrinterList = new NativeListView();
			this.chPrinterName = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);

			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();

			// toolStrip1
			this.toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tslNewName, this.tstbNewName, this.tsbOk, this.tsbCancel });
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new Padding(0, 4, 1, 4);
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new Size(494, 33);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip";
			// tslNewName
			this.tslNewName.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.tslNewName.Margin = new Padding(4, 1, 0, 2);
			this.tslNewName.Name = "tslNewName";
			this.tslNewName.Size = new Size(91, 22);
			this.tslNewName.Text = "Druckername:";
			// tstbNewName
			this.tstbNewName.Name = "tstbNewName";
			this.tstbNewName.Size = new Size(186, 25);
			this.tstbNewName.KeyUp += new KeyEventHandler(this.tstbNewName_KeyUp);
			this.tstbNewName.TextChanged += new System.EventHandler(this.tstbNewName_TextChanged);
			// tsbOk
			this.tsbOk.AutoSize = false;
			this.tsbOk.Image = Resources.FI_Ok_16x16;
			this.tsbOk.ImageTransparentColor = Color.Magenta;
			this.tsbOk.Margin = new Padding(4, 1, 0, 2);
			this.tsbOk.Name = "tsbOk";
			this.tsbOk.Size = new Size(98, 22);
			this.tsbOk.Text = "Übernehmen";
			this.tsbOk.Click += new EventHandler(this.tsbOk_Click);
			// tsbCancel
			this.tsbCancel.AutoSize = false;
			this.tsbCancel.Image = Resources.FI_Loeschen_16x16;
			this.tsbCancel.ImageTransparentColor = Color.Magenta;
			this.tsbCancel.Name = "tsbCancel";
			this.tsbCancel.Size = new Size(87, 22);
			this.tsbCancel.Text = "Abbrechen";
			this.tsbCancel.Click += new EventHandler(this.tsbCancel_Click);
			// lvPrinterList
			this.lvPrinterList.BorderStyle = BorderStyle.None;
			this.lvPrinterList.Columns.AddRange(new ColumnHeader[] { this.chPrinterName });
			this.lvPrinterList.Dock = DockStyle.Fill;
			this.lvPrinterList.FullRowSelect = true;
			this.lvPrinterList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvPrinterList.Location = new Point(0, 33);
			this.lvPrinterList.MultiSelect = false;
			this.lvPrinterList.Name = "lvPrinterList";
			this.lvPrinterList.Size = new Size(494, 279);
			this.lvPrinterList.SmallImageList = imageList;
			this.lvPrinterList.TabIndex = 5;
			this.lvPrinterList.UseCompatibleStateImageBehavior = false;
			this.lvPrinterList.View = View.Details;
			this.lvPrinterList.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvPrinterList_ItemSelectionChanged);
			this.lvPrinterList.DoubleClick += new EventHandler(this.lvPrinterList_DoubleClick);
			this.lvPrinterList.KeyDown += new KeyEventHandler(this.lvPrinterList_KeyDown);
			// chPrinterName
			this.chPrinterName.Text = "Auf dem System vorhandene Drucker";
			this.chPrinterName.Width = 360;
			// imageList
			this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = Color.Transparent;
			this.imageList.Images.SetKeyName(0, "iconDrucker");
			// RenamePrinterDlg
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(494, 312);
			this.Controls.Add(this.lvPrinterList);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(510, 350);
			this.Name = "RenamePrinterDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Druckername umbenennen";
			this.Shown += new EventHandler(this.RenamePrinterDlg_Shown);

			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripLabel tslNewName;
		private ToolStripTextBox tstbNewName;
		private ToolStripButton tsbOk;
		private ToolStripButton tsbCancel;
		public NativeListView lvPrinterList;
		private ColumnHeader chPrinterName;
		private ImageList imageList;

		#endregion
	}
}
