using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace NorvoFen.Main.UI.Helper.Progress
{
    public partial class ProcessingForm
    {

        /// <summary>
        /// Required by the Windows Form Designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessingForm));
            this.loggingControl = new NorvoFen.RuntimeGui.UI.LoggingRichEditControl();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStartStop = new System.Windows.Forms.Button();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.SuspendLayout();
            // 
            // loggingControl
            // 
            this.loggingControl.AccessibleDescription = null;
            this.loggingControl.AccessibleName = null;
            resources.ApplyResources(this.loggingControl, "loggingControl");
            this.loggingControl.BackColor = System.Drawing.SystemColors.Window;
            this.loggingControl.BackgroundImage = null;
            this.loggingControl.ErrorCount = 0;
            this.loggingControl.Font = null;
            this.loggingControl.MinimumLogLevel = NorvoFen.RuntimeBusinessLogic.Code.Sys.LogLevel.Normal;
            this.loggingControl.Name = "loggingControl";
            this.loggingControl.ReadOnly = true;
            this.loggingControl.WarningCount = 0;
            // 
            // buttonImageList
            // 
            this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
            this.buttonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImageList.Images.SetKeyName(0, "start");
            this.buttonImageList.Images.SetKeyName(1, "stop");
            this.buttonImageList.Images.SetKeyName(2, "more");
            this.buttonImageList.Images.SetKeyName(3, "less");
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonStartStop
            // 
            this.buttonStartStop.AccessibleDescription = null;
            this.buttonStartStop.AccessibleName = null;
            resources.ApplyResources(this.buttonStartStop, "buttonStartStop");
            this.buttonStartStop.BackgroundImage = null;
            this.buttonStartStop.ImageList = this.buttonImageList;
            this.buttonStartStop.Name = "buttonStartStop";
            this.buttonStartStop.UseVisualStyleBackColor = true;
            this.buttonStartStop.Click += new System.EventHandler(this.buttonStartStop_Click);
            // 
            // supportOptionsControl
            // 
            this.supportOptionsControl.AccessibleDescription = null;
            this.supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.BackgroundImage = null;
            this.supportOptionsControl.Font = null;
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // ProcessingForm
            // 
            this.AcceptButton = this.buttonStartStop;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonStartStop);
            this.Controls.Add(this.loggingControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ProcessingForm_Load);
            this.Shown += new System.EventHandler(this.ProcessingForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcessingForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private NorvoFen.RuntimeGui.UI.LoggingRichEditControl loggingControl;
        private System.Windows.Forms.ImageList buttonImageList;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonStartStop;
        private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;

    }
}
