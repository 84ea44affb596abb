/*
 * Shows ZoomLevelEditorForm as a drop-down under the property grid entry. The current float is
 * pushed into Magnification, and DropDownControl blocks until the form closes itself through the
 * editor service. The form's Magnification is then returned as the new value.
 */
using System; // for EventArgs
using System.ComponentModel; // for ITypeDescriptorContext
using System.Drawing; // for Size
using System.Drawing.Design; // for UITypeEditor
using System.Windows.Forms; 
using System.Windows.Forms.Design; // for WindowsFormsEditorService

namespace Torderel.PDFToolsSDK.PDFViewer.business.Design
{
    [System.Diagnostics.DebuggerNonUserCode()]
    public class ZoomLevelEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // get DropDownStyle
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // get WindowsFormsEditorService
            var editorService = provider.GetService(typeof (IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without the service no drop-down can be shown, so the incoming value is returned
            // unchanged.
            if (editorService != null)
            {
                // create form
                using (var editorForm = new ZoomLevelEditorForm())
                {
                    // prepare form
                    editorForm.Magnification = (float) value;
                    // Must be set before the drop-down opens, because the form's FormClosed
                    // handler calls CloseDropDown on it.
                    editorForm.EditorService = editorService;
                    // Mono's PropertyGrid never makes the dropped-down control visible.
                    editorForm.Visible = true;

                    // show form
                    editorService.DropDownControl(editorForm);

                    // get size
                    value = editorForm.Magnification;
                }
            }

            return value;
        }
    }
}
