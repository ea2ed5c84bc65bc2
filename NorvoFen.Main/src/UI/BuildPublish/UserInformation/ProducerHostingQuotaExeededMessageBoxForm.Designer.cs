using System.Resources;

using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.BuildPublish.UserInformation
{
    partial class ProducerHostingQuotaExeededMessageBoxForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvoFen.Main.BuildPublish.UserInformation.ProducerHostingQuotaExeededMessageBoxForm));
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonFullDialog = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            this.buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.myLargeHyperLinkEdit1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.myLargeLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonFullDialog);
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonFullDialog
            // 
            this.buttonFullDialog.AllowAutoWidth = true;
            resources.ApplyResources(this.buttonFullDialog, "buttonFullDialog");
            this.buttonFullDialog.CausesValidation = false;
            this.buttonFullDialog.Name = "buttonFullDialog";
            this.buttonFullDialog.Properties.AccessibleDescription = resources.GetString("buttonFullDialog.Properties.AccessibleDescription");
            this.buttonFullDialog.Properties.AccessibleName = resources.GetString("buttonFullDialog.Properties.AccessibleName");
            this.buttonFullDialog.Properties.AllowFocused = false;
            this.buttonFullDialog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.BackColor")));
            this.buttonFullDialog.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFullDialog.Properties.Appearance.Font")));
            this.buttonFullDialog.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.ForeColor")));
            this.buttonFullDialog.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonFullDialog.Properties.Appearance.GradientMode")));
            this.buttonFullDialog.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonFullDialog.Properties.Appearance.Image")));
            this.buttonFullDialog.Properties.Appearance.Options.UseBackColor = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseFont = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseForeColor = true;
            this.buttonFullDialog.Properties.AutoHeight = ((bool)(resources.GetObject("buttonFullDialog.Properties.AutoHeight")));
            this.buttonFullDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonFullDialog.Properties.Caption = resources.GetString("buttonFullDialog.Properties.Caption");
            this.buttonFullDialog.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonFullDialog.Properties.Mask.AutoComplete")));
            this.buttonFullDialog.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.BeepOnError")));
            this.buttonFullDialog.Properties.Mask.EditMask = resources.GetString("buttonFullDialog.Properties.Mask.EditMask");
            this.buttonFullDialog.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.IgnoreMaskBlank")));
            this.buttonFullDialog.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonFullDialog.Properties.Mask.MaskType")));
            this.buttonFullDialog.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonFullDialog.Properties.Mask.PlaceHolder")));
            this.buttonFullDialog.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.SaveLiteral")));
            this.buttonFullDialog.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.ShowPlaceHolders")));
            this.buttonFullDialog.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonFullDialog.Properties.NullValuePrompt = resources.GetString("buttonFullDialog.Properties.NullValuePrompt");
            this.buttonFullDialog.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonFullDialog.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonFullDialog.Properties.ReadOnly = true;
            this.buttonFullDialog.TabStop = false;
            this.buttonFullDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonFullDialog_OpenLink);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonClose.Appearance.GradientMode")));
            this.buttonClose.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Appearance.Image")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myLargeHyperLinkEdit1);
            this.panelControl1.Controls.Add(this.myLargeLabelControl2);
            this.panelControl1.Name = "panelControl1";
            // 
            // myLargeHyperLinkEdit1
            // 
            this.myLargeHyperLinkEdit1.AllowAutoWidth = false;
            resources.ApplyResources(this.myLargeHyperLinkEdit1, "myLargeHyperLinkEdit1");
            this.myLargeHyperLinkEdit1.CausesValidation = false;
            this.myLargeHyperLinkEdit1.Name = "myLargeHyperLinkEdit1";
            this.myLargeHyperLinkEdit1.Properties.AccessibleDescription = resources.GetString("myLargeHyperLinkEdit1.Properties.AccessibleDescription");
            this.myLargeHyperLinkEdit1.Properties.AccessibleName = resources.GetString("myLargeHyperLinkEdit1.Properties.AccessibleName");
            this.myLargeHyperLinkEdit1.Properties.AllowFocused = false;
            this.myLargeHyperLinkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.BackColor")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.Font")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.ForeColor")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.GradientMode")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.Image")));
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.myLargeHyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLargeHyperLinkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("myLargeHyperLinkEdit1.Properties.AutoHeight")));
            this.myLargeHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myLargeHyperLinkEdit1.Properties.Caption = resources.GetString("myLargeHyperLinkEdit1.Properties.Caption");
            this.myLargeHyperLinkEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.AutoComplete")));
            this.myLargeHyperLinkEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.BeepOnError")));
            this.myLargeHyperLinkEdit1.Properties.Mask.EditMask = resources.GetString("myLargeHyperLinkEdit1.Properties.Mask.EditMask");
            this.myLargeHyperLinkEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.myLargeHyperLinkEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.MaskType")));
            this.myLargeHyperLinkEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.PlaceHolder")));
            this.myLargeHyperLinkEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.SaveLiteral")));
            this.myLargeHyperLinkEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.ShowPlaceHolders")));
            this.myLargeHyperLinkEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.myLargeHyperLinkEdit1.Properties.NullValuePrompt = resources.GetString("myLargeHyperLinkEdit1.Properties.NullValuePrompt");
            this.myLargeHyperLinkEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("myLargeHyperLinkEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.myLargeHyperLinkEdit1.Properties.ReadOnly = true;
            this.myLargeHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myLargeHyperLinkEdit1_OpenLink);
            // 
            // myLargeLabelControl2
            // 
            resources.ApplyResources(this.myLargeLabelControl2, "myLargeLabelControl2");
            this.myLargeLabelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLargeLabelControl2.Appearance.DisabledImage")));
            this.myLargeLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLargeLabelControl2.Appearance.Font")));
            this.myLargeLabelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLargeLabelControl2.Appearance.GradientMode")));
            this.myLargeLabelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLargeLabelControl2.Appearance.HoverImage")));
            this.myLargeLabelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLargeLabelControl2.Appearance.Image")));
            this.myLargeLabelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLargeLabelControl2.Appearance.PressedImage")));
            this.myLargeLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLargeLabelControl2.Name = "myLargeLabelControl2";
            // 
            // ProducerHostingQuotaExeededMessageBoxForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProducerHostingQuotaExeededMessageBoxForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ProducerHostingQuotaExeededMessageBoxForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ProducerHostingQuotaExeededMessageBoxForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProducerHostingQuotaExeededMessageBoxForm";
            this.ShowInTaskbar = false;
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private FormBottomPanel formBottomPanel1;
        private MyColoredHyperLinkEdit buttonFullDialog;
        private MySimpleButton buttonClose;
        private MyPanelControl panelControl1;
        private MyHyperLinkEdit myLargeHyperLinkEdit1;
        private MyLargeLabelControl myLargeLabelControl2;
    }
}
