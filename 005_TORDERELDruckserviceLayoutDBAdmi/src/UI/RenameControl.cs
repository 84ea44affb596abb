/*
 * Edit part of the rename and copy dialogs for users: a text box for the new name with
 * "Übernehmen" and "Abbrechen". Either button, Return or Escape raises Ready with the result and
 * the text as it stands; the dialog decides what to do with it.
 */
namespace TORDEREL.Druckservice.LayoutDBAdministration.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RenameControl : UserControl
    {
        private readonly Label lblNewName = new Label();
        private readonly TextBox tbNewName = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public event Action<DialogResult, string> Ready;

        public RenameControl()
        {
            lblNewName.Text = "Neuer Benutzername:";
            lblNewName.Location = new Point(12, 16);
            lblNewName.AutoSize = true;
            tbNewName.Location = new Point(12, 40);
            tbNewName.Width = 460;
            tbNewName.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    OnReady(DialogResult.OK);
                else if (e.KeyCode == Keys.Escape)
                    OnReady(DialogResult.Cancel);
            };
            btnOk.Text = "Übernehmen";
            btnOk.Location = new Point(12, 76);
            btnOk.Size = new Size(110, 26);
            btnOk.Click += (s, e) => OnReady(DialogResult.OK);
            btnCancel.Text = "Abbrechen";
            btnCancel.Location = new Point(130, 76);
            btnCancel.Size = new Size(110, 26);
            btnCancel.Click += (s, e) => OnReady(DialogResult.Cancel);
            Controls.AddRange(new Control[] { lblNewName, tbNewName, btnOk, btnCancel });
        }

        public string NewUserName
        {
            get { return tbNewName.Text; }
            set { tbNewName.Text = value; }
        }

        public void SetFocusToTextBox()
        {
            tbNewName.Focus();
            tbNewName.SelectAll();
        }

        private void OnReady(DialogResult result)
        {
            Ready?.Invoke(result, tbNewName.Text);
        }
    }
}
