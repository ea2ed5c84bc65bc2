using NorvoFen.Main.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomCheckEdit;

namespace NorvoFen.Main.UI.Project.Settings
{
  public partial class WebSettingsTemplateEditForm : DevExpressXtraFormBase
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSettingsTemplateEditForm));
      this.buttonCancel = new MySimpleButton();
      this.buttonOK = new MySimpleButton();
      this.label1 = new MyLabelControl();
      this.label2 = new MyLabelControl();
      this.label3 = new MyLabelControl();
      this.templateFolderTextBox = new MyTextEdit();
      this.outputFolderTextBox = new MyTextEdit();
      this.symbolicNameTextBox = new MyTextEdit();
      this.buttonBrowseTemplateFolder = new MySimpleButton();
      this.isPrimaryTemplateCheckBox = new MyCheckEdit();
      this.usePrimaryTemplateAssetsCheckBox = new MyCheckEdit();
      this.panel1 = new MyPanelControl();
      this.formBottomPanel1 = new FormBottomPanel();
      ((System.ComponentModel.ISupportInitialize)(this.templateFolderTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.outputFolderTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.symbolicNameTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.isPrimaryTemplateCheckBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.usePrimaryTemplateAssetsCheckBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
      this.panel1.SuspendLayout();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
      this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
      this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.WantDrawFocusRectangle = true;
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
      this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
      this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
      this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
      this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
      this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
      this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
      this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
      this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
      this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
      this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
      this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
      this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
      this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
      this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
      this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
      this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
      this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
      this.label3.Name = "label3";
      // 
      // templateFolderTextBox
      // 
      resources.ApplyResources(this.templateFolderTextBox, "templateFolderTextBox");
      this.templateFolderTextBox.Bold = false;
      this.templateFolderTextBox.Name = "templateFolderTextBox";
      this.templateFolderTextBox.Properties.AccessibleDescription = resources.GetString("templateFolderTextBox.Properties.AccessibleDescription");
      this.templateFolderTextBox.Properties.AccessibleName = resources.GetString("templateFolderTextBox.Properties.AccessibleName");
      this.templateFolderTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("templateFolderTextBox.Properties.Appearance.Font")));
      this.templateFolderTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("templateFolderTextBox.Properties.Appearance.GradientMode")));
      this.templateFolderTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("templateFolderTextBox.Properties.Appearance.Image")));
      this.templateFolderTextBox.Properties.Appearance.Options.UseFont = true;
      this.templateFolderTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("templateFolderTextBox.Properties.AutoHeight")));
      this.templateFolderTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("templateFolderTextBox.Properties.Mask.AutoComplete")));
      this.templateFolderTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("templateFolderTextBox.Properties.Mask.BeepOnError")));
      this.templateFolderTextBox.Properties.Mask.EditMask = resources.GetString("templateFolderTextBox.Properties.Mask.EditMask");
      this.templateFolderTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("templateFolderTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.templateFolderTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("templateFolderTextBox.Properties.Mask.MaskType")));
      this.templateFolderTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("templateFolderTextBox.Properties.Mask.PlaceHolder")));
      this.templateFolderTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("templateFolderTextBox.Properties.Mask.SaveLiteral")));
      this.templateFolderTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("templateFolderTextBox.Properties.Mask.ShowPlaceHolders")));
      this.templateFolderTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("templateFolderTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.templateFolderTextBox.Properties.NullValuePrompt = resources.GetString("templateFolderTextBox.Properties.NullValuePrompt");
      this.templateFolderTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("templateFolderTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.templateFolderTextBox.Properties.ReadOnly = true;
      this.templateFolderTextBox.TextChanged += new System.EventHandler(this.templateFolderTextBox_TextChanged);
      // 
      // outputFolderTextBox
      // 
      resources.ApplyResources(this.outputFolderTextBox, "outputFolderTextBox");
      this.outputFolderTextBox.Bold = false;
      this.outputFolderTextBox.Name = "outputFolderTextBox";
      this.outputFolderTextBox.Properties.AccessibleDescription = resources.GetString("outputFolderTextBox.Properties.AccessibleDescription");
      this.outputFolderTextBox.Properties.AccessibleName = resources.GetString("outputFolderTextBox.Properties.AccessibleName");
      this.outputFolderTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("outputFolderTextBox.Properties.Appearance.Font")));
      this.outputFolderTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("outputFolderTextBox.Properties.Appearance.GradientMode")));
      this.outputFolderTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("outputFolderTextBox.Properties.Appearance.Image")));
      this.outputFolderTextBox.Properties.Appearance.Options.UseFont = true;
      this.outputFolderTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("outputFolderTextBox.Properties.AutoHeight")));
      this.outputFolderTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("outputFolderTextBox.Properties.Mask.AutoComplete")));
      this.outputFolderTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("outputFolderTextBox.Properties.Mask.BeepOnError")));
      this.outputFolderTextBox.Properties.Mask.EditMask = resources.GetString("outputFolderTextBox.Properties.Mask.EditMask");
      this.outputFolderTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("outputFolderTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.outputFolderTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("outputFolderTextBox.Properties.Mask.MaskType")));
      this.outputFolderTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("outputFolderTextBox.Properties.Mask.PlaceHolder")));
      this.outputFolderTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("outputFolderTextBox.Properties.Mask.SaveLiteral")));
      this.outputFolderTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("outputFolderTextBox.Properties.Mask.ShowPlaceHolders")));
      this.outputFolderTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("outputFolderTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.outputFolderTextBox.Properties.NullValuePrompt = resources.GetString("outputFolderTextBox.Properties.NullValuePrompt");
      this.outputFolderTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("outputFolderTextBox.Properties.NullValuePromptShowForEmptyValue")));
      // 
      // symbolicNameTextBox
      // 
      resources.ApplyResources(this.symbolicNameTextBox, "symbolicNameTextBox");
      this.symbolicNameTextBox.Bold = false;
      this.symbolicNameTextBox.Name = "symbolicNameTextBox";
      this.symbolicNameTextBox.Properties.AccessibleDescription = resources.GetString("symbolicNameTextBox.Properties.AccessibleDescription");
      this.symbolicNameTextBox.Properties.AccessibleName = resources.GetString("symbolicNameTextBox.Properties.AccessibleName");
      this.symbolicNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("symbolicNameTextBox.Properties.Appearance.Font")));
      this.symbolicNameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("symbolicNameTextBox.Properties.Appearance.GradientMode")));
      this.symbolicNameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("symbolicNameTextBox.Properties.Appearance.Image")));
      this.symbolicNameTextBox.Properties.Appearance.Options.UseFont = true;
      this.symbolicNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("symbolicNameTextBox.Properties.AutoHeight")));
      this.symbolicNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("symbolicNameTextBox.Properties.Mask.AutoComplete")));
      this.symbolicNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("symbolicNameTextBox.Properties.Mask.BeepOnError")));
      this.symbolicNameTextBox.Properties.Mask.EditMask = resources.GetString("symbolicNameTextBox.Properties.Mask.EditMask");
      this.symbolicNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("symbolicNameTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.symbolicNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("symbolicNameTextBox.Properties.Mask.MaskType")));
      this.symbolicNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("symbolicNameTextBox.Properties.Mask.PlaceHolder")));
      this.symbolicNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("symbolicNameTextBox.Properties.Mask.SaveLiteral")));
      this.symbolicNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("symbolicNameTextBox.Properties.Mask.ShowPlaceHolders")));
      this.symbolicNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("symbolicNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.symbolicNameTextBox.Properties.NullValuePrompt = resources.GetString("symbolicNameTextBox.Properties.NullValuePrompt");
      this.symbolicNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("symbolicNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
      // 
      // buttonBrowseTemplateFolder
      // 
      resources.ApplyResources(this.buttonBrowseTemplateFolder, "buttonBrowseTemplateFolder");
      this.buttonBrowseTemplateFolder.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseTemplateFolder.Appearance.Font")));
      this.buttonBrowseTemplateFolder.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonBrowseTemplateFolder.Appearance.GradientMode")));
      this.buttonBrowseTemplateFolder.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseTemplateFolder.Appearance.Image")));
      this.buttonBrowseTemplateFolder.Appearance.Options.UseFont = true;
      this.buttonBrowseTemplateFolder.Name = "buttonBrowseTemplateFolder";
      this.buttonBrowseTemplateFolder.WantDrawFocusRectangle = true;
      this.buttonBrowseTemplateFolder.Click += new System.EventHandler(this.buttonBrowseTemplateFolder_Click);
      // 
      // isPrimaryTemplateCheckBox
      // 
      resources.ApplyResources(this.isPrimaryTemplateCheckBox, "isPrimaryTemplateCheckBox");
      this.isPrimaryTemplateCheckBox.Name = "isPrimaryTemplateCheckBox";
      this.isPrimaryTemplateCheckBox.Properties.AccessibleDescription = resources.GetString("isPrimaryTemplateCheckBox.Properties.AccessibleDescription");
      this.isPrimaryTemplateCheckBox.Properties.AccessibleName = resources.GetString("isPrimaryTemplateCheckBox.Properties.AccessibleName");
      this.isPrimaryTemplateCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("isPrimaryTemplateCheckBox.Properties.Appearance.Font")));
      this.isPrimaryTemplateCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("isPrimaryTemplateCheckBox.Properties.Appearance.GradientMode")));
      this.isPrimaryTemplateCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("isPrimaryTemplateCheckBox.Properties.Appearance.Image")));
      this.isPrimaryTemplateCheckBox.Properties.Appearance.Options.UseFont = true;
      this.isPrimaryTemplateCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("isPrimaryTemplateCheckBox.Properties.AutoHeight")));
      this.isPrimaryTemplateCheckBox.Properties.AutoWidth = true;
      this.isPrimaryTemplateCheckBox.Properties.Caption = resources.GetString("isPrimaryTemplateCheckBox.Properties.Caption");
      this.isPrimaryTemplateCheckBox.Properties.DisplayValueChecked = resources.GetString("isPrimaryTemplateCheckBox.Properties.DisplayValueChecked");
      this.isPrimaryTemplateCheckBox.Properties.DisplayValueGrayed = resources.GetString("isPrimaryTemplateCheckBox.Properties.DisplayValueGrayed");
      this.isPrimaryTemplateCheckBox.Properties.DisplayValueUnchecked = resources.GetString("isPrimaryTemplateCheckBox.Properties.DisplayValueUnchecked");
      this.isPrimaryTemplateCheckBox.CheckedChanged += new System.EventHandler(this.isPrimaryTemplateCheckBox_CheckedChanged);
      // 
      // usePrimaryTemplateAssetsCheckBox
      // 
      resources.ApplyResources(this.usePrimaryTemplateAssetsCheckBox, "usePrimaryTemplateAssetsCheckBox");
      this.usePrimaryTemplateAssetsCheckBox.Name = "usePrimaryTemplateAssetsCheckBox";
      this.usePrimaryTemplateAssetsCheckBox.Properties.AccessibleDescription = resources.GetString("usePrimaryTemplateAssetsCheckBox.Properties.AccessibleDescription");
      this.usePrimaryTemplateAssetsCheckBox.Properties.AccessibleName = resources.GetString("usePrimaryTemplateAssetsCheckBox.Properties.AccessibleName");
      this.usePrimaryTemplateAssetsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("usePrimaryTemplateAssetsCheckBox.Properties.Appearance.Font")));
      this.usePrimaryTemplateAssetsCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usePrimaryTemplateAssetsCheckBox.Properties.Appearance.GradientMode")));
      this.usePrimaryTemplateAssetsCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("usePrimaryTemplateAssetsCheckBox.Properties.Appearance.Image")));
      this.usePrimaryTemplateAssetsCheckBox.Properties.Appearance.Options.UseFont = true;
      this.usePrimaryTemplateAssetsCheckBox.Properties.Appearance.Options.UseTextOptions = true;
      this.usePrimaryTemplateAssetsCheckBox.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.usePrimaryTemplateAssetsCheckBox.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.usePrimaryTemplateAssetsCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("usePrimaryTemplateAssetsCheckBox.Properties.AutoHeight")));
      this.usePrimaryTemplateAssetsCheckBox.Properties.AutoWidth = true;
      this.usePrimaryTemplateAssetsCheckBox.Properties.Caption = resources.GetString("usePrimaryTemplateAssetsCheckBox.Properties.Caption");
      this.usePrimaryTemplateAssetsCheckBox.Properties.DisplayValueChecked = resources.GetString("usePrimaryTemplateAssetsCheckBox.Properties.DisplayValueChecked");
      this.usePrimaryTemplateAssetsCheckBox.Properties.DisplayValueGrayed = resources.GetString("usePrimaryTemplateAssetsCheckBox.Properties.DisplayValueGrayed");
      this.usePrimaryTemplateAssetsCheckBox.Properties.DisplayValueUnchecked = resources.GetString("usePrimaryTemplateAssetsCheckBox.Properties.DisplayValueUnchecked");
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
      this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
      this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
      this.panel1.Appearance.Options.UseBackColor = true;
      this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panel1.Controls.Add(this.usePrimaryTemplateAssetsCheckBox);
      this.panel1.Controls.Add(this.symbolicNameTextBox);
      this.panel1.Controls.Add(this.isPrimaryTemplateCheckBox);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.buttonBrowseTemplateFolder);
      this.panel1.Controls.Add(this.outputFolderTextBox);
      this.panel1.Controls.Add(this.templateFolderTextBox);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Name = "panel1";
      // 
      // formBottomPanel1
      // 
      resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
      this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
      this.formBottomPanel1.Name = "formBottomPanel1";
      // 
      // WebSettingsTemplateEditForm
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WebSettingsTemplateEditForm.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WebSettingsTemplateEditForm.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WebSettingsTemplateEditForm.Appearance.Image")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.formBottomPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WebSettingsTemplateEditForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebSettingsTemplateEditForm_FormClosing);
      this.Load += new System.EventHandler(this.WebSettingsTemplateEditForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.templateFolderTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.outputFolderTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.symbolicNameTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.isPrimaryTemplateCheckBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.usePrimaryTemplateAssetsCheckBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private MySimpleButton buttonCancel;
    private MySimpleButton buttonOK;
    private MyLabelControl label1;
    private MyLabelControl label2;
    private MyLabelControl label3;
    private MyTextEdit templateFolderTextBox;
    private MyTextEdit outputFolderTextBox;
    private MyTextEdit symbolicNameTextBox;
    private MySimpleButton buttonBrowseTemplateFolder;
    private MyCheckEdit isPrimaryTemplateCheckBox;
    private MyCheckEdit usePrimaryTemplateAssetsCheckBox;
    private MyPanelControl panel1;
    private FormBottomPanel formBottomPanel1;
  }
}
