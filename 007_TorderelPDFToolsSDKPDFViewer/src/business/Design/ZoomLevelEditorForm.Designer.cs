using System; // for Math
using System.Drawing; // for Design support
using System.Drawing.Design; // for UITypeEditor
using System.Windows.Forms; // for Design support
using System.Windows.Forms.Design; // for IWindowsFormsEditorService

namespace Torderel.PDFToolsSDK.PDFViewer.business.Design
{
    [System.Diagnostics.DebuggerNonUserCode()]
    public partial class ZoomLevelEditorForm : Form
    {
        // main field

        private IWindowsFormsEditorService editorService;
        private Size maxSize;

        private const float WholePage = (float) ZoomLevel.FitHeight;
        private const float FitToWidth = (float) ZoomLevel.FitWidth;
        private const float TrackMulti = 100;

        private float zoomLevel;

        public float Magnification
        {
            // in:  Zoom Level Property of PDF Viewer

            // out: Zoom Settings to update

            set
            {
                zoomLevel = value;

                float trackValue;
                CheckBox checkedBox;

                if (Math.Abs(zoomLevel - (float) ZoomLevel.FitWidth) == 0)
                {
                    trackValue = 0;
                    checkedBox = cbFitToWidth;
                }
                else if (Math.Abs(zoomLevel - (float) ZoomLevel.FitHeight) == 0)
                {
                    trackValue = 0;
                    checkedBox = cbWholePage;
                }
                else
                {
                    trackValue = zoomLevel;
                    checkedBox = cbUser;
                }

                // update Magnification

                trackBar.Value = (int) (trackValue*TrackMulti);

                // update buttons

                foreach (var checkBox in new[] { cbWholePage, cbFitToWidth, cbUser })
                {
                    checkBox.Checked = checkBox == checkedBox;
                }
            }

            // use Zoom Level to get Magnification
            
            get { return zoomLevel; }
        }

        public IWindowsFormsEditorService EditorService
        {
            set { editorService = value; }

            get { return editorService; }
        }

        public ZoomLevelEditorForm()
        {
            // DESIGNER INITIALIZATION

            InitializeComponent();

            // adjust size - AutoresizeMode.GrowAndShrink can not adjust WinFormsEditorService.DropDownControl()

            maxSize = MaximumSize;

            // othe Settings

            TopLevel = false;

            // Events

            FormClosed += ZoomLevelEditorFormFormClosed;

            // Binding

            var textBoxBinding = new Binding("Text", trackBar, "Value");
            textBoxBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnValidation;
            textBoxBinding.Format += FormatTrackBar;
            textBoxBinding.Parse += ParseTrackBar;

            txtLevel.DataBindings.Add(textBoxBinding);
        }

        private void ZoomLevelEditorFormFormClosed(object sender, FormClosedEventArgs e)
        {
            editorService.CloseDropDown();
        }

        // Property Events

        private void FitToWidth_Click(object sender, System.EventArgs e)
        {
            zoomLevel = (float) ZoomLevel.FitWidth;
            Close();
        }

        private void WholePageClick(object sender, System.EventArgs e)
        {
            zoomLevel = (float) ZoomLevel.FitHeight;
            Close();
        }

        private void User_Click(object sender, System.EventArgs e)
        {
            zoomLevel = trackBar.Value/TrackMulti;
            Close();
        }

        // Track Bar Event

        private void trackBar_ValueChanged(object sender, System.EventArgs e)
        {
            zoomLevel = trackBar.Value/TrackMulti;
        }

        // Text Box Event

        private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // allow digits, control chars and punctuation, so we can use '.' to declare decimels
            if (!char.IsDigit(e.KeyChar)
                && !char.IsControl(e.KeyChar)
                && !char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        // Text Box Binding Event

        private void ParseTrackBar(object sender, ConvertEventArgs e)
        {
            float val;

            if (float.TryParse(e.Value.ToString(), out val))
            {
                e.Value = (int) val;
            }
        }

        private void FormatTrackBar(object sender, ConvertEventArgs e)
        {
            var val = float.Parse(e.Value.ToString());
            e.Value = string.Format("{0:0.00}", val);
        }
    }
}
