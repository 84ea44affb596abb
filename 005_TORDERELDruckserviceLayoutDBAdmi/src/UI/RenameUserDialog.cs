/*
 * Shows a dialog that wraps a rename control for one user row. The constructor seeds the control
 * with the name from the row's UserItem. When the control raises Ready, the dialog closes and
 * returns the new name in Tag.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration.UI {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using TORDEREL.Druckservice.LayoutDBAdministration.Logik;

	internal class RenameUserDialog : Form {

		#region Member und Properties

		public ListViewItem SelectedItem {get; set; }

		#endregion

		#region Konstruktoren

		public RenameUserDialog() {
			this.InitializeComponent();
		}

		/// <param name="selectedItem"></param>
		public RenameUserDialog(ListViewItem selectedItem): this() {
			this.SelectedItem = selectedItem;

			// The item's Tag must hold a UserItem, and the row itself stays available through
			// SelectedItem.
			UserItem selectedUser = selectedItem.Tag as UserItem;

			this.renameUserCtrl.NewUserName = selectedUser.UserName;
			this.renameUserCtrl.Tag = selectedUser;
		}

		#endregion

		#region Event-Handling

		private void RenameUserDialog_Shown(object sender, EventArgs e) {
			this.renameUserCtrl.SetFocusToTextBox();
		}

		/// <param name="res"></param>
		/// <param name="newName"></param>
		private void renameUserCtrl_Ready(DialogResult res, string newName) {
			// An empty or whitespace name always ends as Cancel, whatever result the control
			// reported, and Tag is left unset.
			if (!string.IsNullOrWhiteSpace(newName)) {
				this.DialogResult = res;
				this.Tag = newName;
			} else {
				this.DialogResult = DialogResult.Cancel;
			}

			this.Close();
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

		#region Vom Windows Form-Designer generierte Methoden

		private void InitializeComponent() {

			this.renameUserCtrl = new RenameControl();
			this.SuspendLayout();
            
			this.renameUserCtrl.BorderStyle = BorderStyle.FixedSingle;
			this.renameUserCtrl.Dock = DockStyle.Fill;
			this.renameUserCtrl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.renameUserCtrl.Location = new System.Drawing.Point(0, 0);
			this.renameUserCtrl.Name = "renameUserCtrl";
			this.renameUserCtrl.NewUserName = "";
			this.renameUserCtrl.Size = new System.Drawing.Size(494, 312);
			this.renameUserCtrl.TabIndex = 0;
			this.renameUserCtrl.Ready += new Action<DialogResult, string>(this.renameUserCtrl_Ready);
			// RenameUserDialog
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 312);
			this.Controls.Add(this.renameUserCtrl);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(510, 350);
			this.Name = "RenameUserDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Benutzer umbenennen";
			this.Shown += new System.EventHandler(this.RenameUserDialog_Shown);
			this.ResumeLayout(false);
		}

		#endregion

		#region Member

		private IContainer components;

		private RenameControl renameUserCtrl;

		#endregion
	}
}
