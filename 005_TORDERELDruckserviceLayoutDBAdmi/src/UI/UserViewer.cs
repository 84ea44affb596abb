/*
 * Fills a details list with every user loaded from the database and lets the administrator
 * refresh, copy, rename or delete them. Each list row stores its UserItem in Tag, and every action
 * reads it back from there. Each action writes its change through Save or Delete and then rebuilds
 * the row with UpdateItemStyle. Selection changes switch each toolbar button together with its
 * matching menu item. The context menu is detached on every mouse press and attached again only by
 * a right click while something is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORDEREL.Druckservice.LayoutDBAdministration.Logik;
using TORDEREL.Druckservice.LayoutDBAdministration.Properties;

using Torderel.Assembly;

namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    internal class UserViewer : UserControlEx
    {
        private IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiRename;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiHelp;
        private ImageList imageListCommon;
        private ToolStrip toolStrip1;
        private Panel panel;
        /// <summary>
        /// Every item's Tag holds the UserItem it shows; all handlers cast it back with "as
        /// UserItem".
        /// </summary>
        private NativeListView lvUser;
        private ColumnHeader chUserId;
        private ColumnHeader chUserType;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbRename;
        private ToolStripButton tsbDelete;
        private ColumnHeader chName;
        private ColumnHeader chVorname;

        /// <summary>
        /// Each constructor overwrites this static property with its own image list, so it refers
        /// to the list of the most recently created viewer.
        /// </summary>
        public static ImageList Images { get; private set; }

        public UserViewer()
        {
            InitializeComponent();
            Images = imageListCommon;
        }

        /// <summary>
        /// Runs on Load and also serves as the refresh for the toolbar and F5. Deselecting first
        /// fires ItemSelectionChanged with nothing selected, which disables the actions before the
        /// rows are cleared.
        /// </summary>
        private void UserViewer_Load(object sender, EventArgs e)
        {
            if (lvUser.SelectedItems.Count > 0)
            {
                lvUser.SelectedItems[0].Selected = false;
            }
            lvUser.Items.Clear();

            // This is loaded outside the try block, so if loading throws, the list stays empty.
            var items = UserItem.LoadAllFromDataBase();
            try
            {
                lvUser.SuspendLayout();
                foreach (var userItem in items)
                {
                    ListViewItem item = new ListViewItem(userItem.UserName);
                    item.Tag = userItem;
                    UpdateItemStyle(item);
                    lvUser.Items.Add(item);
                }
            }
            finally
            {
                lvUser.ResumeLayout();
            }
        }

        /// <summary>
        /// Rebuilds one row from its Tag. Clearing the subitems also removes the text cell, so Text
        /// must be set before the three Adds; that order keeps surname, first name and type in
        /// columns 1 to 3.
        /// </summary>
        private void UpdateItemStyle(ListViewItem itemToUpdate)
        {
            UserItem updateTag = itemToUpdate.Tag as UserItem;
            itemToUpdate.SubItems.Clear();
            itemToUpdate.Text = updateTag.UserName;
            string userTyp = updateTag.Type.GetDescription();
            itemToUpdate.SubItems.Add(updateTag.Name);
            itemToUpdate.SubItems.Add(updateTag.Vorname);
            itemToUpdate.SubItems.Add(userTyp);
            // A type not listed here keeps whatever ImageKey the item already had. These keys must
            // match names registered in InitializeComponent.
            switch (updateTag.Type)
            {
                case UserType.WindowsUser:
                    itemToUpdate.ImageKey = "user_old";
                    break;
                case UserType.NukoUser:
                    itemToUpdate.ImageKey = "user";
                    break;
                case UserType.KanzleiUser:
                    itemToUpdate.ImageKey = "userActive";
                    break;
            }
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            UserViewer_Load(sender, e);
        }

        /// <summary>
        /// Works only with exactly one selection. It proposes the source name plus " - Kopie", so
        /// copying "meier" suggests "meier - Kopie". The dialog returns the chosen name in its Tag.
        /// If the dialog is cancelled, nothing is written and no row is added.
        /// </summary>
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            if (lvUser.SelectedItems.Count == 1)
            {
                var itemToCopy = lvUser.SelectedItems[0];
                var userTag = itemToCopy.Tag as UserItem;
                if (userTag != null && userTag.Type != UserType.KanzleiUser)
                {
                    ListViewItem item = new ListViewItem();
                    UserItem userData = new UserItem(new Database.DbItemUser(userTag.UserName + " - Kopie") {});
                    
                    item.Tag = userData;
                    using (RenameUserDialog dialog = new RenameUserDialog(item))
                    {
                        dialog.Text = Properties.Resources.str_CopyUserCaption;
                        if (dialog.ShowDialog(Parent) == DialogResult.OK)
                        {
                            // The new user is saved under the chosen name before CopyTo copies the
                            // source's data into it.
                            userData.UserName = dialog.Tag as string;
                            userData.Save();
                            userTag.CopyTo(userData);
                            UpdateItemStyle(item);
                            lvUser.Items.Add(item);
                            // Moving the selection to the new row fires ItemSelectionChanged again,
                            // which updates the button states for it.
                            itemToCopy.Selected = false;
                            item.Selected = true;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// F2 reaches this method directly, regardless of button state, so the protected-type check
        /// is repeated here. Only the first selected item is renamed.
        /// </summary>
        private void tsmiRename_Click(object sender, EventArgs e)
        {
            if(lvUser.SelectedItems.Count > 0)
            {
                var item = lvUser.SelectedItems[0];
                var userData = item.Tag as UserItem;
                if (userData.Type == UserType.KanzleiUser)
                    return;

                using (RenameUserDialog dialog = new RenameUserDialog(item))
                {
                    if (dialog.ShowDialog(Parent) == DialogResult.OK)
                    {
                        userData.UserName = dialog.Tag as string;
                        userData.Save();
                        UpdateItemStyle(item);
                            
                    }
                }
            }
        }
        /// <summary>
        /// Saves a name edited in place. A blank or whitespace-only label cancels the edit, so the
        /// row keeps its old text and nothing is saved.
        /// </summary>
        private void lvUser_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if(!e.CancelEdit)
            {
                if (!string.IsNullOrWhiteSpace(e.Label))
                {
                    var userData = lvUser.Items[e.Item].Tag as UserItem;
                    userData.UserName = e.Label;
                    userData.Save();
                }
                else
                    e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Also reached from the Delete key, so the type check is repeated. Only the first selected
        /// item is deleted, even when several are selected.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            if (lvUser.SelectedItems.Count > 0)
            {
                var userData = lvUser.SelectedItems[0].Tag as UserItem;
                if (userData.Type == UserType.KanzleiUser)
                    return;

                if (MessageBox.Show(Resources.str_DeleteUser + " " + userData.UserName, Resources.str_DeleteUserCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    userData.Delete();
                    // The row is removed only after Delete returns; if Delete throws, the list is
                    // left unchanged.
                    lvUser.Items.Remove(lvUser.SelectedItems[0]);
                    tsmiCopy.Tag = null;
                }

            }
        }

        private void tsmiHelp_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Together with MouseClick, this means the menu shows only for a right click that ends
        /// with at least one row selected.
        /// </summary>
        private void lvUser_MouseDown(object sender, MouseEventArgs e)
        {
            lvUser.ContextMenuStrip = null;
        }

        private void lvUser_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && lvUser.SelectedItems.Count > 0)
            {
                lvUser.ContextMenuStrip = contextMenuStrip;
            }
        }

        /// <summary>
        /// If any selected row is a protected type, every action is disabled. Copy and rename need
        /// exactly one selected row, delete needs at least one. Example: two ordinary users
        /// selected gives delete enabled, copy and rename disabled.
        /// </summary>
        private void lvUser_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            bool protectedUserSelected = false;
            foreach (ListViewItem item in lvUser.SelectedItems)
            {
                UserItem user = item.Tag as UserItem;
                if (user != null && user.Type == UserType.KanzleiUser)
                {
                    protectedUserSelected = true;
                    break;
                }
            }

            tsbCopy.Enabled = tsmiCopy.Enabled = lvUser.SelectedItems.Count == 1 && !protectedUserSelected;
            tsbRename.Enabled = tsmiRename.Enabled = lvUser.SelectedItems.Count == 1 && !protectedUserSelected;
            tsbDelete.Enabled = tsmiDelete.Enabled = lvUser.SelectedItems.Count > 0 && !protectedUserSelected;
        }

        /// <summary>
        /// Keys call the click handlers directly and so ignore the Enabled state of the buttons.
        /// </summary>
        private void lvUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                tsmiRename_Click(sender, e);
            }
            else if(e.KeyCode == Keys.F5)
            {
                tsbUpdate_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                tsmiDelete_Click(sender, e);
            }
            
        }

        /// <summary>
        /// components owns the image list and context menu, so disposing it releases them with the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The key names set on imageListCommon are the ones UpdateItemStyle looks up; renaming one
        /// leaves rows without an icon.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserViewer));
            imageListCommon = new ImageList(components);
            contextMenuStrip = new ContextMenuStrip(components);
            tsmiCopy = new ToolStripMenuItem();
            tsmiRename = new ToolStripMenuItem();
            tsmiDelete = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiHelp = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            tsbUpdate = new ToolStripButton();
            tsbCopy = new ToolStripButton();
            tsbRename = new ToolStripButton();
            tsbDelete = new ToolStripButton();
            panel = new Panel();
            lvUser = new NativeListView();
            chUserId = new ColumnHeader();
            chName = new ColumnHeader();
            chVorname = new ColumnHeader();
            chUserType = new ColumnHeader();
            contextMenuStrip.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel.SuspendLayout();
            SuspendLayout();
            // 
            // imageListCommon
            // 
            imageListCommon.ImageStream = (ImageListStreamer)resources.GetObject("imageListCommon.ImageStream");
            imageListCommon.TransparentColor = Color.Magenta;
            imageListCommon.Images.SetKeyName(0, "dbs");
            imageListCommon.Images.SetKeyName(1, "monitor");
            imageListCommon.Images.SetKeyName(2, "workspace");
            imageListCommon.Images.SetKeyName(3, "user_old");
            imageListCommon.Images.SetKeyName(4, "user");
            imageListCommon.Images.SetKeyName(5, "network");
            imageListCommon.Images.SetKeyName(6, "allNetwork");
            imageListCommon.Images.SetKeyName(7, "folder");
            imageListCommon.Images.SetKeyName(8, "folderOpen");
            imageListCommon.Images.SetKeyName(9, "folderView");
            imageListCommon.Images.SetKeyName(10, "folderViewOpen");
            imageListCommon.Images.SetKeyName(11, "edit");
            imageListCommon.Images.SetKeyName(12, "export");
            imageListCommon.Images.SetKeyName(13, "cmd");
            imageListCommon.Images.SetKeyName(14, "iconNetDrive");
            imageListCommon.Images.SetKeyName(15, "hardDrive");
            imageListCommon.Images.SetKeyName(16, "iconNetDriveDisconnected");
            imageListCommon.Images.SetKeyName(17, "iconLocalDb");
            imageListCommon.Images.SetKeyName(18, "folderError");
            imageListCommon.Images.SetKeyName(19, "iconError");
            imageListCommon.Images.SetKeyName(20, "folderNew");
            imageListCommon.Images.SetKeyName(21, "db");
            imageListCommon.Images.SetKeyName(22, "refresh");
            imageListCommon.Images.SetKeyName(23, "dbimport");
            imageListCommon.Images.SetKeyName(24, "dbexport");
            imageListCommon.Images.SetKeyName(25, "folderSpecialTask");
            imageListCommon.Images.SetKeyName(26, "folderData");
            imageListCommon.Images.SetKeyName(27, "folderDataLink");
            imageListCommon.Images.SetKeyName(28, "folderDataEmpty");
            imageListCommon.Images.SetKeyName(29, "folderDataGray");
            imageListCommon.Images.SetKeyName(30, "folderDataEmptyDb");
            imageListCommon.Images.SetKeyName(31, "folderGray");
            imageListCommon.Images.SetKeyName(32, "folderGrayOpen");
            imageListCommon.Images.SetKeyName(33, "folderWhite");
            imageListCommon.Images.SetKeyName(34, "folderWhiteOpen");
            imageListCommon.Images.SetKeyName(35, "folderTestOpen");
            imageListCommon.Images.SetKeyName(36, "folderTest");
            imageListCommon.Images.SetKeyName(37, "userActive");
            imageListCommon.Images.SetKeyName(38, "userSystem");
            imageListCommon.Images.SetKeyName(39, "usersOther");
            imageListCommon.Images.SetKeyName(40, "userInactive2");
            imageListCommon.Images.SetKeyName(41, "userInactive");
            imageListCommon.Images.SetKeyName(42, "iconTorderelApp");
            imageListCommon.Images.SetKeyName(43, "iconTorderelApp_dis");
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { tsmiCopy, tsmiRename, tsmiDelete, toolStripSeparator1, tsmiHelp });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new Size(207, 98);
            // 
            // tsmiCopy
            // 
            tsmiCopy.Image = Resources.FI_Kopieren_16x16;
            tsmiCopy.Name = "tsmiCopy";
            tsmiCopy.ShortcutKeyDisplayString = "";
            tsmiCopy.Size = new Size(206, 22);
            tsmiCopy.Text = "Benutzer kopieren ...";
            tsmiCopy.Click += new EventHandler(tsmiCopy_Click);
            // 
            // tsmiRename
            // 
            tsmiRename.Image = Resources.FI_Umbenennen_16x16;
            tsmiRename.Name = "tsmiRename";
            tsmiRename.Size = new Size(206, 22);
            tsmiRename.Text = "Benutzer umbenennen ...";
            tsmiRename.Click += new EventHandler(tsmiRename_Click);
            // 
            // tsmiDelete
            // 
            tsmiDelete.Image = Resources.FI_Loeschen_16x16;
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.ShortcutKeyDisplayString = "Del";
            tsmiDelete.Size = new Size(206, 22);
            tsmiDelete.Text = "Benutzer löschen";
            tsmiDelete.Click += new EventHandler(tsmiDelete_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(203, 6);
            // 
            // tsmiHelp
            // 
            tsmiHelp.Name = "tsmiHelp";
            tsmiHelp.Size = new Size(206, 22);
            tsmiHelp.Text = "Direkthilfe";
            tsmiHelp.Click += new EventHandler(tsmiHelp_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbUpdate, tsbCopy, tsbRename, tsbDelete });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.System;
            toolStrip1.Size = new Size(756, 25);
            toolStrip1.TabIndex = 2;
            toolStrip1.Text = "toolStrip";
            // 
            // tsbUpdate
            // 
            tsbUpdate.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tsbUpdate.Image = Resources.FI_Aktualisieren_16x16;
            tsbUpdate.ImageTransparentColor = Color.Magenta;
            tsbUpdate.Margin = new Padding(4, 1, 0, 2);
            tsbUpdate.Name = "tsbUpdate";
            tsbUpdate.Size = new Size(95, 22);
            tsbUpdate.Text = "Aktualisieren";
            tsbUpdate.ToolTipText = "Datenbank neu einlesen und Liste aktualisieren";
            tsbUpdate.Click += new EventHandler(tsbUpdate_Click);
            // 
            // tsbCopy
            // 
            tsbCopy.Enabled = false;
            tsbCopy.Image = Resources.FI_Kopieren_16x16;
            tsbCopy.ImageTransparentColor = Color.Magenta;
            tsbCopy.Margin = new Padding(2, 1, 0, 2);
            tsbCopy.Name = "tsbCopy";
            tsbCopy.Size = new Size(87, 22);
            tsbCopy.Text = "Kopieren...";
            tsbCopy.ToolTipText = "Eine Kopie des Benutzers anlegen";
            tsbCopy.Click += new EventHandler(tsmiCopy_Click);
            // 
            // tsbRename
            // 
            tsbRename.Enabled = false;
            tsbRename.Image = Resources.FI_Umbenennen_16x16;
            tsbRename.ImageTransparentColor = Color.Magenta;
            tsbRename.Name = "tsbRename";
            tsbRename.Size = new Size(113, 22);
            tsbRename.Text = "Umbenennen...";
            tsbRename.ToolTipText = "Benutzer umbenennen";
            tsbRename.Click += new EventHandler(tsmiRename_Click);
            // 
            // tsbDelete
            // 
            tsbDelete.Enabled = false;
            tsbDelete.Image = Resources.FI_Loeschen_16x16;
            tsbDelete.ImageTransparentColor = Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new Size(72, 22);
            tsbDelete.Text = "Löschen";
            tsbDelete.ToolTipText = "Benutzer entfernen";
            tsbDelete.Click += new EventHandler(tsmiDelete_Click);
            // 
            // panel
            // 
            panel.BorderStyle = BorderStyle.Fixed3D;
            panel.Controls.Add(lvUser);
            panel.Dock = DockStyle.Fill;
            panel.Location = new Point(0, 25);
            panel.Name = "panel";
            panel.Size = new Size(756, 441);
            panel.TabIndex = 3;
            // 
            // lvUser
            // 
            lvUser.BorderStyle = BorderStyle.None;
            lvUser.Columns.AddRange(new ColumnHeader[] { chUserId, chName, chVorname, chUserType });
            lvUser.ContextMenuStrip = contextMenuStrip;
            lvUser.Dock = DockStyle.Fill;
            lvUser.FullRowSelect = true;
            lvUser.Location = new Point(0, 0);
            lvUser.Name = "lvUser";
            lvUser.Size = new Size(752, 437);
            lvUser.SmallImageList = imageListCommon;
            lvUser.TabIndex = 2;
            lvUser.UseCompatibleStateImageBehavior = false;
            lvUser.View = View.Details;
            lvUser.AfterLabelEdit += new LabelEditEventHandler(lvUser_AfterLabelEdit);
            lvUser.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lvUser_ItemSelectionChanged);
            lvUser.KeyDown += new KeyEventHandler(lvUser_KeyDown);
            lvUser.MouseClick += new MouseEventHandler(lvUser_MouseClick);
            lvUser.MouseDown += new MouseEventHandler(lvUser_MouseDown);
            // 
            // chUserId
            // 
            chUserId.Text = "Benutzer";
            chUserId.Width = 140;
            // 
            // chName
            // 
            chName.Text = "Name";
            chName.Width = 80;
            // 
            // chVorname
            // 
            chVorname.Text = "Vorname";
            chVorname.Width = 120;
            // 
            // chUserType
            // 
            chUserType.Text = "Art des Benutzers";
            chUserType.Width = 360;
            // 
            // UserViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel);
            Controls.Add(toolStrip1);
            DoubleBuffered = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "UserViewer";
            Size = new Size(756, 466);
            Load += new EventHandler(UserViewer_Load);
            contextMenuStrip.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
