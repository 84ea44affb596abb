/*
 * Builds the main window, where a list on the left offers three management views and selecting one
 * docks its viewer into the right-hand panel. Each list item carries its viewer instance in its
 * Tag. The constructor wires all three viewers' InfoShown and InfoDeleted events to one shared
 * status label, so every view can show or clear the single message there. The viewers are created
 * once, so the same instances are shown again whenever the user switches between views.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration
{
    using System.Windows.Forms;

    using TORDEREL.Druckservice.LayoutDBAdministration.UI;

    /// <summary>
    /// Hauptfenster für Administration.
    /// Der Benutzer kann zwischen Benutzernamen, Druckernamen und Datenpfade administrieren wählen,
    /// Dazu wird pro Benutzergruppe einmal auf den Namen geklickt.
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MainWindow()
        {
            // InitializeComponent must run first, because it creates lvSelect with its three items
            // and the status label that the following lines use.
            InitializeComponent();

            DatabaseViewer dbViewer = new DatabaseViewer();
            dbViewer.InfoShown += this.WriteToStatusStrip;
            dbViewer.InfoDeleted += this.DeleteInfoFromStatusStrip;

            UserViewer userViewer = new UserViewer();
            userViewer.InfoShown += this.WriteToStatusStrip;
            userViewer.InfoDeleted += this.DeleteInfoFromStatusStrip;

            PrinterViewer prntViewer = new PrinterViewer();
            prntViewer.InfoShown += this.WriteToStatusStrip;
            prntViewer.InfoDeleted += this.DeleteInfoFromStatusStrip;

            // Tags are matched to the designer's item order by index: 0 data paths, 1 user names,
            // 2 printer names. Reordering the items in the designer would open the wrong viewer.
            // The selection handler casts these Tags to Control and skips docking when the cast
            // fails.
            this.lvSelect.Items[0].Tag = dbViewer;
            this.lvSelect.Items[1].Tag = userViewer;
            this.lvSelect.Items[2].Tag = prntViewer;

            // Hides the designer's placeholder text, so the status strip starts empty until a view
            // is chosen.
            this.DeleteInfoFromStatusStrip();
        }
        #region Statusstrip

        /// <summary>
        /// Schreibt im Statusstrip im Hauptfenster die Information
        /// </summary>
        /// <param name="icon"> Kategorie der information</param>
        /// <param name="message"> Information</param>
        private void WriteToStatusStrip(InfoIcon icon, string message)
        {
            this.tsslInfoLabel.Text = message;
            // The label shows only the message, while the tooltip prefixes the enum name of the
            // category, e.g. "Info: Datenpfade verwalten".
            this.tsslInfoLabel.ToolTipText = icon + ": " + message;
            this.tsslInfoLabel.Visible = true;
        }

        /// <summary>
        /// Löscht die Information aus Statuslabel
        /// </summary>
        private void DeleteInfoFromStatusStrip()
        {
            this.tsslInfoLabel.Visible = false;
        }

        #endregion Statusstrip

        /// <summary>
        /// ändert das anzuzeigende usercontrol
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvSelect_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged also fires for the item losing selection, and only the newly
            // selected item is handled.
            if (e.IsSelected)
            {
                Control newControl = e.Item.Tag as Control;
                foreach (ListViewItem item in this.lvSelect.Items)
                {
                    // Every item is reset to the list background before the selected one is
                    // highlighted, so exactly one item stays coloured.
                    item.BackColor = this.lvSelect.BackColor;
                }

                e.Item.BackColor = System.Drawing.Color.FromArgb(191, 219, 247);

                if (newControl != null)
                {
                    // do not change if nothing needs to be done
                    if (this.panelContainer.Controls.Count > 0 && this.panelContainer.Controls[0].GetType() == newControl.GetType())
                    {
                        return;
                    }

                    // The panel only ever holds one viewer, which is why the check above looks
                    // only at index 0.
                    this.panelContainer.Controls.Clear();
                    newControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.panelContainer.Controls.Add(newControl);
                }
                
                // Reached only when the view changed or the Tag is not a Control. Reselecting the
                // current view returns early and leaves the status text as it was.
                this.WriteToStatusStrip(InfoIcon.Info, e.Item.Text);
            }
        }
    }
}
