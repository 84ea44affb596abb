/*
 * The password dialog of the print manager: shows the document's file name and asks for its
 * master password; OK hands the typed password back, Cancel leaves it unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Torderel.PDFIntegration.PDFPrintmanager
{
    /// <summary>
    /// The caller sets PdfFileName, shows the dialog and reads MasterPassword when the result is
    /// OK.
    /// </summary>
    public class DocumentsPassword : Form
    {
        private readonly Label fileLabel = new Label { AutoSize = true, Location = new Point(12, 12) };
        /// <summary>
        /// The box masks what is typed, and a preset MasterPassword also appears masked.
        /// </summary>
        private readonly TextBox passwordBox = new TextBox { UseSystemPasswordChar = true, Location = new Point(12, 56), Width = 300 };

        public DocumentsPassword()
        {
            Text = "PDF-Dokument ist geschützt";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(324, 124);
            // Because each button has a DialogResult, a click closes the modal dialog with that
            // result; AcceptButton and CancelButton link them to Return and Escape.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 88) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(237, 88) };
            Controls.AddRange(new Control[] { fileLabel, new Label { Text = "Master-Passwort:", AutoSize = true, Location = new Point(12, 36) }, passwordBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string PdfFileName
        {
            get { return fileLabel.Text; }
            // The text is shown exactly as given.
            set { fileLabel.Text = value; }
        }

        public string MasterPassword
        {
            get { return passwordBox.Text; }
            set { passwordBox.Text = value; }
        }
    }
}
