/*
 * Windows Forms user control that hosts the GalmeZo ActiveX control over its whole area and passes
 * it to the factory. The factory builds the GalroVioBase that holds all settings. The
 * designer reaches those settings through the expandable PdfControl property, and the raw ActiveX
 * control is reachable only through the explicit IPDFViewerInternal member.
 */
using Torderel.PDFToolsSDK.PDFViewer.business;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;

namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    [ToolboxItem(true)]
    public partial class GalroVio : System.Windows.Forms.UserControl, IGalroVioBase, IPDFViewerInternal
    {
        GalroVioBase pdfControlBase;

        public GalroVio()
            : base()
        {
            // Must run first, because it creates pdfControl, which the factory passes to the
            // wrapper's constructor.
            this.InitializeComponent();
            this.pdfControlBase = GalroVioFactory.CreateNewViewer(this.pdfControl);
        }
    

        /// <summary>
        /// ExpandableObjectConverter shows the wrapper's properties nested under this one in the
        /// property grid, and Content serialization writes those properties out with the form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [DisplayName("GalroVio")]
        public IGalroVio PdfControl 
        {
            get
            {
                return this.pdfControlBase;
            }
        }

        AxNordaRio.AxGalmeZoControl IPDFViewerInternal.AxPdfControl { get { return this.pdfControl; } }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalroVio));
            this.pdfControl = new AxNordaRio.AxGalmeZoControl();
            ((System.ComponentModel.ISupportInitialize)(this.pdfControl)).BeginInit();
            this.SuspendLayout();
            // 
            // pdfControl
            // 
            this.pdfControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfControl.Location = new System.Drawing.Point(0, 0);
            this.pdfControl.Name = "pdfControl";
            this.pdfControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pdfControl.OcxState")));
            this.pdfControl.Size = new System.Drawing.Size(573, 507);
            this.pdfControl.TabIndex = 0;
            // 
            // GalroVio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pdfControl);
            this.Name = "GalroVio";
            this.Size = new System.Drawing.Size(573, 507);
            ((System.ComponentModel.ISupportInitialize)(this.pdfControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
    }
}
