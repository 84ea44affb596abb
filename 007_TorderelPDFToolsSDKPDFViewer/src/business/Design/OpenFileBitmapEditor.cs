/*
 * Opens a file dialog limited to .bmp files and seeded with the current value. On cancel the value
 * comes back unchanged. Otherwise the chosen path is written to the edited toolbar's
 * ButtonImageFilename and then returned.
 */
using System; // for Argument null exception
using System.ComponentModel; // for ITypeDescriptorContext
using System.Windows.Forms; // for OpenFileDialog
using System.Windows.Forms.Design; // for FileNameEditor

namespace Torderel.PDFToolsSDK.PDFViewer.business.Design
{
    [System.Diagnostics.DebuggerNonUserCode()]
    internal sealed class OpenFileBitmapEditor : FileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // create dialog
            using (var dialog = new OpenFileDialog
            {
                FileName = value.ToString(),
                Filter = @"8-Bit-Bitmap (*.bmp)|*.bmp"
            })
            {
                // open dialog
                if (dialog.ShowDialog() != DialogResult.OK) return value;

                // translate
                value = dialog.FileName;
            }
            // The cast requires the grid's edited object to be a ToolBar.
            var toolBar = (ToolBar) context.Instance;

            // asign
            try
            {
                toolBar.ButtonImageFilename = value.ToString();
            }
            catch
            {
                // If the setter throws for the chosen file, the property is reset to empty, but
                // the chosen path is still returned.
                toolBar.ButtonImageFilename = string.Empty;
            }

            return value;
        }
    }
}
