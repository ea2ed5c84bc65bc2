using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;

namespace NorvoFen.Main.Project.PublishingSettings
{
    partial class TestConnectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestConnectionForm));
            this.testingPanel = new MyPanelControl();
            this.labelControl1 = new MyLabelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.successPanel = new MyPanelControl();
            this.labelFinishtext = new MyLabelControl();
            this.buttonClose = new MySimpleButton();
            this.errorPanel = new MyPanelControl();
            this.errorLabelControl = new MyLabelControl();
            this.buttonErrorDetails = new MyColoredHyperLinkEdit();
            this.testingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.formBottomPanel1 = new FormBottomPanel();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            this.mySimpleSvgPictureControl1 = new MySimpleSvgPictureControl();
            this.mySimpleSvgPictureControl2 = new MySimpleSvgPictureControl();
            ((System.ComponentModel.ISupportInitialize)(this.testingPanel)).BeginInit();
            this.testingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.successPanel)).BeginInit();
            this.successPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).BeginInit();
            this.errorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonErrorDetails.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // testingPanel
            // 
            this.testingPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.testingPanel.Appearance.Options.UseBackColor = true;
            this.testingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.testingPanel.Controls.Add(this.labelControl1);
            this.testingPanel.Controls.Add(this.marqueeProgressBarControl1);
            this.testingPanel.Location = new System.Drawing.Point(9, 10);
            this.testingPanel.Name = "testingPanel";
            this.testingPanel.Padding = new System.Windows.Forms.Padding(16);
            this.testingPanel.Size = new System.Drawing.Size(302, 77);
            this.testingPanel.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(19, 44);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(142, 19);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Testen, bitte warten Sie";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(19, 19);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(264, 19);
            this.marqueeProgressBarControl1.TabIndex = 0;
            // 
            // successPanel
            // 
            this.successPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.successPanel.Appearance.Options.UseBackColor = true;
            this.successPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.successPanel.Controls.Add(this.mySimpleSvgPictureControl2);
            this.successPanel.Controls.Add(this.labelFinishtext);
            this.successPanel.Location = new System.Drawing.Point(9, 96);
            this.successPanel.Name = "successPanel";
            this.successPanel.Padding = new System.Windows.Forms.Padding(16);
            this.successPanel.Size = new System.Drawing.Size(302, 77);
            this.successPanel.TabIndex = 0;
            this.successPanel.Visible = false;
            // 
            // labelFinishtext
            // 
            this.labelFinishtext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFinishtext.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelFinishtext.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelFinishtext.Appearance.Options.UseFont = true;
            this.labelFinishtext.Appearance.Options.UseForeColor = true;
            this.labelFinishtext.Appearance.Options.UseTextOptions = true;
            this.labelFinishtext.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelFinishtext.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelFinishtext.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelFinishtext.IsGrayed = false;
            this.labelFinishtext.Location = new System.Drawing.Point(76, 16);
            this.labelFinishtext.Name = "labelFinishtext";
            this.labelFinishtext.Size = new System.Drawing.Size(210, 45);
            this.labelFinishtext.TabIndex = 13;
            this.labelFinishtext.Text = "Verbindungstest erfolgreich.";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.Location = new System.Drawing.Point(212, 9);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(93, 26);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "CANCEL/CLOSE";
            this.buttonClose.WantDrawFocusRectangle = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // errorPanel
            // 
            this.errorPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.errorPanel.Appearance.Options.UseBackColor = true;
            this.errorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.errorPanel.Controls.Add(this.mySimpleSvgPictureControl1);
            this.errorPanel.Controls.Add(this.errorLabelControl);
            this.errorPanel.Location = new System.Drawing.Point(12, 183);
            this.errorPanel.Name = "errorPanel";
            this.errorPanel.Padding = new System.Windows.Forms.Padding(16);
            this.errorPanel.Size = new System.Drawing.Size(302, 77);
            this.errorPanel.TabIndex = 0;
            this.errorPanel.Visible = false;
            // 
            // errorLabelControl
            // 
            this.errorLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorLabelControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.errorLabelControl.Appearance.Options.UseFont = true;
            this.errorLabelControl.Appearance.Options.UseForeColor = true;
            this.errorLabelControl.Appearance.Options.UseTextOptions = true;
            this.errorLabelControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.errorLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.errorLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.errorLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.errorLabelControl.IsGrayed = false;
            this.errorLabelControl.Location = new System.Drawing.Point(75, 16);
            this.errorLabelControl.Name = "errorLabelControl";
            this.errorLabelControl.Size = new System.Drawing.Size(211, 47);
            this.errorLabelControl.TabIndex = 22;
            this.errorLabelControl.Tag = "bold";
            this.errorLabelControl.Text = "<ERROR MESSAGE 1>\r\n<ERROR MESSAGE 2>\r\n<ERROR MESSAGE 3>";
            // 
            // buttonErrorDetails
            // 
            this.buttonErrorDetails.AllowAutoWidth = true;
            this.buttonErrorDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonErrorDetails.CausesValidation = false;
            this.buttonErrorDetails.EditValue = "Details";
            this.buttonErrorDetails.HoverColor = System.Drawing.Color.Empty;
            this.buttonErrorDetails.Location = new System.Drawing.Point(15, 11);
            this.buttonErrorDetails.Name = "buttonErrorDetails";
            this.buttonErrorDetails.Properties.AllowFocused = false;
            this.buttonErrorDetails.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonErrorDetails.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonErrorDetails.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 145, 230);
            this.buttonErrorDetails.Properties.Appearance.Options.UseBackColor = true;
            this.buttonErrorDetails.Properties.Appearance.Options.UseFont = true;
            this.buttonErrorDetails.Properties.Appearance.Options.UseForeColor = true;
            this.buttonErrorDetails.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonErrorDetails.Properties.ReadOnly = true;
            this.buttonErrorDetails.Size = new System.Drawing.Size(63, 24);
            this.buttonErrorDetails.TabIndex = 23;
            this.buttonErrorDetails.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonErrorDetails_OpenLink);
            // 
            // testingBackgroundWorker
            // 
            this.testingBackgroundWorker.WorkerReportsProgress = true;
            this.testingBackgroundWorker.WorkerSupportsCancellation = true;
            this.testingBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.testingBackgroundWorker_DoWork);
            this.testingBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.testingBackgroundWorker_ProgressChanged);
            this.testingBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.testingBackgroundWorker_RunWorkerCompleted);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonErrorDetails);
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 327);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(326, 44);
            this.formBottomPanel1.TabIndex = 7;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(326, 1);
            this.formTopHorizontalLine.TabIndex = 8;
            // 
            // mySimpleSvgPictureControl1
            // 
            this.mySimpleSvgPictureControl1.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.mySimpleSvgPictureControl1.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.mySimpleSvgPictureControl1.Location = new System.Drawing.Point(16, 16);
            this.mySimpleSvgPictureControl1.Name = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl1.Size = new System.Drawing.Size(48, 48);
            this.mySimpleSvgPictureControl1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl1.SvgImage")));
            this.mySimpleSvgPictureControl1.TabIndex = 23;
            this.mySimpleSvgPictureControl1.Text = "mySimpleSvgPictureControl1";
            // 
            // mySimpleSvgPictureControl2
            // 
            this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(16, 16);
            this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(48, 48);
            this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
            this.mySimpleSvgPictureControl2.TabIndex = 14;
            this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl2";
            // 
            // TestConnectionForm
            // 
            this.AcceptButton = this.buttonClose;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(326, 371);
            this.Controls.Add(this.errorPanel);
            this.Controls.Add(this.successPanel);
            this.Controls.Add(this.testingPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestConnectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verbindung testen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestFtpConnectionForm_FormClosing);
            this.Load += new System.EventHandler(this.TestFtpConnectionForm_Load);
            this.Shown += new System.EventHandler(this.TestFtpConnectionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.testingPanel)).EndInit();
            this.testingPanel.ResumeLayout(false);
            this.testingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.successPanel)).EndInit();
            this.successPanel.ResumeLayout(false);
            this.successPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).EndInit();
            this.errorPanel.ResumeLayout(false);
            this.errorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonErrorDetails.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MyPanelControl testingPanel;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private MyPanelControl successPanel;
        private MySimpleButton buttonClose;
        private MyPanelControl errorPanel;
        private MyLabelControl errorLabelControl;
        private MyLabelControl labelFinishtext;
        private MyLabelControl labelControl1;
        private MyColoredHyperLinkEdit buttonErrorDetails;
        private System.ComponentModel.BackgroundWorker testingBackgroundWorker;
        private FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MySimpleSvgPictureControl mySimpleSvgPictureControl2;
        private MySimpleSvgPictureControl mySimpleSvgPictureControl1;
    }
}
