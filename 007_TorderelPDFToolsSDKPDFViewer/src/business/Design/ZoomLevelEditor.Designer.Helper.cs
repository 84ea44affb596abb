/*
 * Builds the drop-down's fixed layout inside a borderless 224 by 116 client area. The whole page
 * and fit width toggle buttons are stacked at the top, with a track bar and a percentage text box
 * below them. The custom button is docked at the bottom, where 93 plus its 23 pixels fills the
 * height exactly.
 */
using System.ComponentModel; // for new bindings
using System.Drawing; // for new lines
using System.Drawing.Design; // for UITypeEditor
using System.Windows.Forms; // for Design support
using System.Windows.Forms.Design; // for editorService

namespace Torderel.PDFToolsSDK.PDFViewer.business.Design
{
    partial class ZoomLevelEditorForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFitToWidth = new System.Windows.Forms.CheckBox();
            this.cbWholePage = new System.Windows.Forms.CheckBox();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.cbUser = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // cbFitToWidth
            // 
            this.cbFitToWidth.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbFitToWidth.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbFitToWidth.Location = new System.Drawing.Point(0, 23);
            this.cbFitToWidth.Name = "cbFitToWidth";
            this.cbFitToWidth.Size = new System.Drawing.Size(224, 23);
            this.cbFitToWidth.TabIndex = 0;
            this.cbFitToWidth.Text = "Seitenbreite";
            this.cbFitToWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbFitToWidth.UseVisualStyleBackColor = true;
            this.cbFitToWidth.Click += new System.EventHandler(this.FitToWidth_Click);
            // 
            // cbWholePage
            // 
            this.cbWholePage.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbWholePage.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbWholePage.Location = new System.Drawing.Point(0, 0);
            this.cbWholePage.Name = "cbWholePage";
            this.cbWholePage.Size = new System.Drawing.Size(224, 23);
            this.cbWholePage.TabIndex = 1;
            this.cbWholePage.Text = "Ganze Seite";
            this.cbWholePage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbWholePage.UseVisualStyleBackColor = true;
            this.cbWholePage.Click += new System.EventHandler(this.WholePageClick);
            // 
            // trackBar
            // 
            this.trackBar.Location = new System.Drawing.Point(0, 48);
            this.trackBar.Maximum = 1000;
            this.trackBar.MinimumSize = new System.Drawing.Size(136, 45);
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(136, 45);
            this.trackBar.TabIndex = 2;
            this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            // 
            // txtLevel
            // 
            this.txtLevel.Location = new System.Drawing.Point(162, 56);
            this.txtLevel.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(37, 20);
            this.txtLevel.TabIndex = 3;
            this.txtLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
            // 
            // cbUser
            // 
            this.cbUser.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbUser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbUser.Location = new System.Drawing.Point(0, 93);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(224, 23);
            this.cbUser.TabIndex = 4;
            this.cbUser.Text = "Benutzerdefiniert";
            this.cbUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbUser.UseVisualStyleBackColor = true;
            this.cbUser.Click += new System.EventHandler(this.User_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(205, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "%";
            // 
            // ZoomLevelEditorForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(224, 116);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLevel);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.cbFitToWidth);
            this.Controls.Add(this.cbWholePage);
            this.Controls.Add(this.cbUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoomLevelEditorForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CheckBox cbFitToWidth;
        private CheckBox cbWholePage;
        /// <summary>
        /// Ranges from 0 to 1000. Divided by the form's TrackMulti of 100, this gives a factor from
        /// 0 to 10; for example, 150 becomes 1.5.
        /// </summary>
        private TrackBar trackBar;
        private TextBox txtLevel;
        private CheckBox cbUser;
        private Label label1;
    }
}
