using System;
using NorvoFen.Main.Properties;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.UI.Project.PublishingSettings
{
    public partial class TestConnectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestConnectionForm));
            this.loggingControl = new NorvoFen.RuntimeGui.MiscControls.LoggingRichEditUserControl();
            this.testingPanel = new MyPanelControl();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.successPanel = new MyPanelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelFinishtext = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.errorPanel = new MyPanelControl();
            this.errorLabelControl = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonErrorDetails = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.testingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize) (this.testingPanel)).BeginInit();
            this.testingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.successPanel)).BeginInit();
            this.successPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.errorPanel)).BeginInit();
            this.errorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.buttonErrorDetails.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // loggingControl
            // 
            resources.ApplyResources(this.loggingControl, "loggingControl");
            this.loggingControl.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("loggingControl.Appearance.Font")));
            this.loggingControl.Appearance.Options.UseFont = true;
            this.loggingControl.Name = "loggingControl";
            // 
            // testingPanel
            // 
            this.testingPanel.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("testingPanel.Appearance.BackColor")));
            this.testingPanel.Appearance.Options.UseBackColor = true;
            this.testingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.testingPanel.Controls.Add(this.labelControl1);
            this.testingPanel.Controls.Add(this.marqueeProgressBarControl1);
            this.testingPanel.Controls.Add(this.loggingControl);
            resources.ApplyResources(this.testingPanel, "testingPanel");
            this.testingPanel.Name = "testingPanel";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // marqueeProgressBarControl1
            // 
            resources.ApplyResources(this.marqueeProgressBarControl1, "marqueeProgressBarControl1");
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            // 
            // successPanel
            // 
            this.successPanel.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("successPanel.Appearance.BackColor")));
            this.successPanel.Appearance.Options.UseBackColor = true;
            this.successPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.successPanel.Controls.Add(this.pictureBox2);
            this.successPanel.Controls.Add(this.labelFinishtext);
            resources.ApplyResources(this.successPanel, "successPanel");
            this.successPanel.Name = "successPanel";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // labelFinishtext
            // 
            resources.ApplyResources(this.labelFinishtext, "labelFinishtext");
            this.labelFinishtext.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("labelFinishtext.Appearance.Font")));
            this.labelFinishtext.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelFinishtext.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelFinishtext.Name = "labelFinishtext";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // errorPanel
            // 
            this.errorPanel.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("errorPanel.Appearance.BackColor")));
            this.errorPanel.Appearance.Options.UseBackColor = true;
            this.errorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.errorPanel.Controls.Add(this.errorLabelControl);
            this.errorPanel.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.errorPanel, "errorPanel");
            this.errorPanel.Name = "errorPanel";
            // 
            // errorLabelControl
            // 
            resources.ApplyResources(this.errorLabelControl, "errorLabelControl");
            this.errorLabelControl.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("errorLabelControl.Appearance.Font")));
            this.errorLabelControl.Appearance.ForeColor = ((System.Drawing.Color) (resources.GetObject("errorLabelControl.Appearance.ForeColor")));
            this.errorLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.errorLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.errorLabelControl.Name = "errorLabelControl";
            this.errorLabelControl.Tag = "bold";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // buttonErrorDetails
            // 
            this.buttonErrorDetails.AllowAutoWidth = true;
            resources.ApplyResources(this.buttonErrorDetails, "buttonErrorDetails");
            this.buttonErrorDetails.CausesValidation = false;
            this.buttonErrorDetails.Name = "buttonErrorDetails";
            this.buttonErrorDetails.Properties.AllowFocused = false;
            this.buttonErrorDetails.Properties.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("buttonErrorDetails.Properties.Appearance.BackColor")));
            this.buttonErrorDetails.Properties.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonErrorDetails.Properties.Appearance.Font")));
            this.buttonErrorDetails.Properties.Appearance.ForeColor = ((System.Drawing.Color) (resources.GetObject("buttonErrorDetails.Properties.Appearance.ForeColor")));
            this.buttonErrorDetails.Properties.Appearance.Options.UseBackColor = true;
            this.buttonErrorDetails.Properties.Appearance.Options.UseFont = true;
            this.buttonErrorDetails.Properties.Appearance.Options.UseForeColor = true;
            this.buttonErrorDetails.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonErrorDetails.Properties.ReadOnly = true;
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
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // TestConnectionForm
            // 
            this.AcceptButton = this.buttonClose;
            this.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("TestConnectionForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.errorPanel);
            this.Controls.Add(this.successPanel);
            this.Controls.Add(this.testingPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestConnectionForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestFtpConnectionForm_FormClosing);
            this.Load += new EventHandler(this.TestFtpConnectionForm_Load);
            this.Shown += new System.EventHandler(this.TestFtpConnectionForm_Shown);
            ((System.ComponentModel.ISupportInitialize) (this.testingPanel)).EndInit();
            this.testingPanel.ResumeLayout(false);
            this.testingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.successPanel)).EndInit();
            this.successPanel.ResumeLayout(false);
            this.successPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.errorPanel)).EndInit();
            this.errorPanel.ResumeLayout(false);
            this.errorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.buttonErrorDetails.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private NorvoFen.RuntimeGui.MiscControls.LoggingRichEditUserControl loggingControl;
        private MyPanelControl testingPanel;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private MyPanelControl successPanel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonClose;
        private MyPanelControl errorPanel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl errorLabelControl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelFinishtext;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit buttonErrorDetails;
        private System.ComponentModel.BackgroundWorker testingBackgroundWorker;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
