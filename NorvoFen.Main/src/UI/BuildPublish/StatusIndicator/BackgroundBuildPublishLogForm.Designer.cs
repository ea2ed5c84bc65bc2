using System;
using System.ComponentModel;

using DevExpress.XtraEditors;

using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.BuildPublish.StatusIndicator {
    public partial class BackgroundBuildPublishLogForm {

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundBuildPublishLogForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.loggingControl = new NorvoFen.RuntimeGui.MiscControls.LoggingRichEditUserControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.CmdClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonClear = new SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClear.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.loggingControl);
            this.panelControl1.Controls.Add(this.progressBar);
            this.panelControl1.Controls.Add(this.progressLabel);
            this.panelControl1.Name = "panelControl1";
            // 
            // loggingControl
            // 
            resources.ApplyResources(this.loggingControl, "loggingControl");
            this.loggingControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("loggingControl.Appearance.Font")));
            this.loggingControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("loggingControl.Appearance.GradientMode")));
            this.loggingControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("loggingControl.Appearance.Image")));
            this.loggingControl.Appearance.Options.UseFont = true;
            this.loggingControl.Name = "loggingControl";
            this.loggingControl.TabStop = false;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.AccessibleDescription = resources.GetString("progressBar.Properties.AccessibleDescription");
            this.progressBar.Properties.AccessibleName = resources.GetString("progressBar.Properties.AccessibleName");
            this.progressBar.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBar.Properties.Appearance.GradientMode")));
            this.progressBar.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressBar.Properties.Appearance.Image")));
            this.progressBar.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBar.Properties.AppearanceDisabled.GradientMode")));
            this.progressBar.Properties.AppearanceDisabled.Image = ((System.Drawing.Image)(resources.GetObject("progressBar.Properties.AppearanceDisabled.Image")));
            this.progressBar.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBar.Properties.AppearanceFocused.GradientMode")));
            this.progressBar.Properties.AppearanceFocused.Image = ((System.Drawing.Image)(resources.GetObject("progressBar.Properties.AppearanceFocused.Image")));
            this.progressBar.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBar.Properties.AppearanceReadOnly.GradientMode")));
            this.progressBar.Properties.AppearanceReadOnly.Image = ((System.Drawing.Image)(resources.GetObject("progressBar.Properties.AppearanceReadOnly.Image")));
            this.progressBar.Properties.AutoHeight = ((bool)(resources.GetObject("progressBar.Properties.AutoHeight")));
            // 
            // progressLabel
            // 
            resources.ApplyResources(this.progressLabel, "progressLabel");
            this.progressLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("progressLabel.Appearance.DisabledImage")));
            this.progressLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressLabel.Appearance.Font")));
            this.progressLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressLabel.Appearance.GradientMode")));
            this.progressLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("progressLabel.Appearance.HoverImage")));
            this.progressLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressLabel.Appearance.Image")));
            this.progressLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("progressLabel.Appearance.PressedImage")));
            this.progressLabel.Name = "progressLabel";
            // 
            // CmdClose
            // 
            resources.ApplyResources(this.CmdClose, "CmdClose");
            this.CmdClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdClose.Appearance.Font")));
            this.CmdClose.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdClose.Appearance.GradientMode")));
            this.CmdClose.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdClose.Appearance.Image")));
            this.CmdClose.Appearance.Options.UseFont = true;
            this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.WantDrawFocusRectangle = true;
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonClear);
            this.formBottomPanel1.Controls.Add(this.CmdClose);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonClear
            // 
            this.buttonClear.AllowAutoWidth = true;
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.CausesValidation = false;
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Properties.AccessibleDescription = resources.GetString("buttonClear.Properties.AccessibleDescription");
            this.buttonClear.Properties.AccessibleName = resources.GetString("buttonClear.Properties.AccessibleName");
            this.buttonClear.Properties.AllowFocused = false;
            this.buttonClear.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonClear.Properties.Appearance.BackColor")));
            this.buttonClear.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClear.Properties.Appearance.Font")));
            this.buttonClear.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonClear.Properties.Appearance.ForeColor")));
            this.buttonClear.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonClear.Properties.Appearance.GradientMode")));
            this.buttonClear.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonClear.Properties.Appearance.Image")));
            this.buttonClear.Properties.Appearance.Options.UseBackColor = true;
            this.buttonClear.Properties.Appearance.Options.UseFont = true;
            this.buttonClear.Properties.Appearance.Options.UseForeColor = true;
            this.buttonClear.Properties.AutoHeight = ((bool)(resources.GetObject("buttonClear.Properties.AutoHeight")));
            this.buttonClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonClear.Properties.Caption = resources.GetString("buttonClear.Properties.Caption");
            this.buttonClear.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonClear.Properties.Mask.AutoComplete")));
            this.buttonClear.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonClear.Properties.Mask.BeepOnError")));
            this.buttonClear.Properties.Mask.EditMask = resources.GetString("buttonClear.Properties.Mask.EditMask");
            this.buttonClear.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonClear.Properties.Mask.IgnoreMaskBlank")));
            this.buttonClear.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonClear.Properties.Mask.MaskType")));
            this.buttonClear.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonClear.Properties.Mask.PlaceHolder")));
            this.buttonClear.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonClear.Properties.Mask.SaveLiteral")));
            this.buttonClear.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonClear.Properties.Mask.ShowPlaceHolders")));
            this.buttonClear.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonClear.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonClear.Properties.NullValuePrompt = resources.GetString("buttonClear.Properties.NullValuePrompt");
            this.buttonClear.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonClear.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonClear.Properties.ReadOnly = true;
            this.buttonClear.TabStop = false;
            this.buttonClear.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonClear_OpenLink);
            // 
            // BackgroundBuildPublishLogForm
            // 
            this.AcceptButton = this.CmdClose;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackgroundBuildPublishLogForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BackgroundBuildPublishLogForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("BackgroundBuildPublishLogForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdClose;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackgroundBuildPublishLogForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackgroundBuildPublishLogForm_FormClosing);
            this.Load += new System.EventHandler(this.BackgroundBuildPublishLogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonClear.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }

}
