using SolsaRel.Skinning.CustomSpinEdit;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements {
  partial class FormElementEditTextMultiLineUserControl {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElementEditTextMultiLineUserControl));
      this.maxLengthTextBox = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
      this.widthTextBox = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
      this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
      this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.defaultTextBoxMultiLine = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
      this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.inputRequiredCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.maxLengthLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.maxLengthTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultTextBoxMultiLine.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.inputRequiredCheckBox.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // maxLengthTextBox
      // 
      resources.ApplyResources(this.maxLengthTextBox, "maxLengthTextBox");
      this.maxLengthTextBox.Name = "maxLengthTextBox";
      this.maxLengthTextBox.Properties.AccessibleDescription = resources.GetString("maxLengthTextBox.Properties.AccessibleDescription");
      this.maxLengthTextBox.Properties.AccessibleName = resources.GetString("maxLengthTextBox.Properties.AccessibleName");
      this.maxLengthTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxLengthTextBox.Properties.Appearance.Font")));
      this.maxLengthTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("maxLengthTextBox.Properties.Appearance.GradientMode")));
      this.maxLengthTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("maxLengthTextBox.Properties.Appearance.Image")));
      this.maxLengthTextBox.Properties.Appearance.Options.UseFont = true;
      this.maxLengthTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("maxLengthTextBox.Properties.AutoHeight")));
      this.maxLengthTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.maxLengthTextBox.Properties.IsFloatValue = false;
      this.maxLengthTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("maxLengthTextBox.Properties.Mask.AutoComplete")));
      this.maxLengthTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("maxLengthTextBox.Properties.Mask.BeepOnError")));
      this.maxLengthTextBox.Properties.Mask.EditMask = resources.GetString("maxLengthTextBox.Properties.Mask.EditMask");
      this.maxLengthTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("maxLengthTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.maxLengthTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("maxLengthTextBox.Properties.Mask.MaskType")));
      this.maxLengthTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("maxLengthTextBox.Properties.Mask.PlaceHolder")));
      this.maxLengthTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("maxLengthTextBox.Properties.Mask.SaveLiteral")));
      this.maxLengthTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("maxLengthTextBox.Properties.Mask.ShowPlaceHolders")));
      this.maxLengthTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("maxLengthTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.maxLengthTextBox.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.maxLengthTextBox.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.maxLengthTextBox.Properties.NullValuePrompt = resources.GetString("maxLengthTextBox.Properties.NullValuePrompt");
      this.maxLengthTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("maxLengthTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.maxLengthTextBox.EditValueChanged += new System.EventHandler(this.maxLengthTextBox_EditValueChanged);
      // 
      // widthTextBox
      // 
      resources.ApplyResources(this.widthTextBox, "widthTextBox");
      this.widthTextBox.Name = "widthTextBox";
      this.widthTextBox.Properties.AccessibleDescription = resources.GetString("widthTextBox.Properties.AccessibleDescription");
      this.widthTextBox.Properties.AccessibleName = resources.GetString("widthTextBox.Properties.AccessibleName");
      this.widthTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("widthTextBox.Properties.Appearance.Font")));
      this.widthTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("widthTextBox.Properties.Appearance.GradientMode")));
      this.widthTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("widthTextBox.Properties.Appearance.Image")));
      this.widthTextBox.Properties.Appearance.Options.UseFont = true;
      this.widthTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("widthTextBox.Properties.AutoHeight")));
      this.widthTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.widthTextBox.Properties.IsFloatValue = false;
      this.widthTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("widthTextBox.Properties.Mask.AutoComplete")));
      this.widthTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("widthTextBox.Properties.Mask.BeepOnError")));
      this.widthTextBox.Properties.Mask.EditMask = resources.GetString("widthTextBox.Properties.Mask.EditMask");
      this.widthTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("widthTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.widthTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("widthTextBox.Properties.Mask.MaskType")));
      this.widthTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("widthTextBox.Properties.Mask.PlaceHolder")));
      this.widthTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("widthTextBox.Properties.Mask.SaveLiteral")));
      this.widthTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("widthTextBox.Properties.Mask.ShowPlaceHolders")));
      this.widthTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("widthTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.widthTextBox.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.widthTextBox.Properties.NullValuePrompt = resources.GetString("widthTextBox.Properties.NullValuePrompt");
      this.widthTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("widthTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.widthTextBox.EditValueChanged += new System.EventHandler(this.widthTextBox_EditValueChanged);
      // 
      // nameTextBox
      // 
      resources.ApplyResources(this.nameTextBox, "nameTextBox");
      this.nameTextBox.Name = "nameTextBox";
      this.nameTextBox.Properties.AccessibleDescription = resources.GetString("nameTextBox.Properties.AccessibleDescription");
      this.nameTextBox.Properties.AccessibleName = resources.GetString("nameTextBox.Properties.AccessibleName");
      this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
      this.nameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameTextBox.Properties.Appearance.GradientMode")));
      this.nameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameTextBox.Properties.Appearance.Image")));
      this.nameTextBox.Properties.Appearance.Options.UseFont = true;
      this.nameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextBox.Properties.AutoHeight")));
      this.nameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("nameTextBox.Properties.Mask.AutoComplete")));
      this.nameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.BeepOnError")));
      this.nameTextBox.Properties.Mask.EditMask = resources.GetString("nameTextBox.Properties.Mask.EditMask");
      this.nameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.IgnoreMaskBlank")));
      this.nameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("nameTextBox.Properties.Mask.MaskType")));
      this.nameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameTextBox.Properties.Mask.PlaceHolder")));
      this.nameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.SaveLiteral")));
      this.nameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.ShowPlaceHolders")));
      this.nameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
      this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
      this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
      this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_EditValueChanged);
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
      // defaultTextBoxMultiLine
      // 
      resources.ApplyResources(this.defaultTextBoxMultiLine, "defaultTextBoxMultiLine");
      this.defaultTextBoxMultiLine.Name = "defaultTextBoxMultiLine";
      this.defaultTextBoxMultiLine.Properties.AccessibleDescription = resources.GetString("defaultTextBoxMultiLine.Properties.AccessibleDescription");
      this.defaultTextBoxMultiLine.Properties.AccessibleName = resources.GetString("defaultTextBoxMultiLine.Properties.AccessibleName");
      this.defaultTextBoxMultiLine.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultTextBoxMultiLine.Properties.Appearance.Font")));
      this.defaultTextBoxMultiLine.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultTextBoxMultiLine.Properties.Appearance.GradientMode")));
      this.defaultTextBoxMultiLine.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultTextBoxMultiLine.Properties.Appearance.Image")));
      this.defaultTextBoxMultiLine.Properties.Appearance.Options.UseFont = true;
      this.defaultTextBoxMultiLine.Properties.NullValuePrompt = resources.GetString("defaultTextBoxMultiLine.Properties.NullValuePrompt");
      this.defaultTextBoxMultiLine.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("defaultTextBoxMultiLine.Properties.NullValuePromptShowForEmptyValue")));
      this.defaultTextBoxMultiLine.EditValueChanged += new System.EventHandler(this.defaultTextBoxMultiLine_EditValueChanged);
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
      // inputRequiredCheckBox
      // 
      resources.ApplyResources(this.inputRequiredCheckBox, "inputRequiredCheckBox");
      this.inputRequiredCheckBox.Name = "inputRequiredCheckBox";
      this.inputRequiredCheckBox.Properties.AccessibleDescription = resources.GetString("inputRequiredCheckBox.Properties.AccessibleDescription");
      this.inputRequiredCheckBox.Properties.AccessibleName = resources.GetString("inputRequiredCheckBox.Properties.AccessibleName");
      this.inputRequiredCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputRequiredCheckBox.Properties.Appearance.Font")));
      this.inputRequiredCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputRequiredCheckBox.Properties.Appearance.GradientMode")));
      this.inputRequiredCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("inputRequiredCheckBox.Properties.Appearance.Image")));
      this.inputRequiredCheckBox.Properties.Appearance.Options.UseFont = true;
      this.inputRequiredCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("inputRequiredCheckBox.Properties.AutoHeight")));
      this.inputRequiredCheckBox.Properties.AutoWidth = true;
      this.inputRequiredCheckBox.Properties.Caption = resources.GetString("inputRequiredCheckBox.Properties.Caption");
      this.inputRequiredCheckBox.Properties.DisplayValueChecked = resources.GetString("inputRequiredCheckBox.Properties.DisplayValueChecked");
      this.inputRequiredCheckBox.Properties.DisplayValueGrayed = resources.GetString("inputRequiredCheckBox.Properties.DisplayValueGrayed");
      this.inputRequiredCheckBox.Properties.DisplayValueUnchecked = resources.GetString("inputRequiredCheckBox.Properties.DisplayValueUnchecked");
      this.inputRequiredCheckBox.CheckedChanged += new System.EventHandler(this.inputRequiredCheckBox_CheckedChanged);
      // 
      // maxLengthLabel
      // 
      resources.ApplyResources(this.maxLengthLabel, "maxLengthLabel");
      this.maxLengthLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("maxLengthLabel.Appearance.DisabledImage")));
      this.maxLengthLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxLengthLabel.Appearance.Font")));
      this.maxLengthLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("maxLengthLabel.Appearance.GradientMode")));
      this.maxLengthLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("maxLengthLabel.Appearance.HoverImage")));
      this.maxLengthLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("maxLengthLabel.Appearance.Image")));
      this.maxLengthLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("maxLengthLabel.Appearance.PressedImage")));
      this.maxLengthLabel.Name = "maxLengthLabel";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
      this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
      this.label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
      this.label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
      this.label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
      this.label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
      this.label4.Name = "label4";
      // 
      // FormElementEditTextMultiLineUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FormElementEditTextMultiLineUserControl.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("FormElementEditTextMultiLineUserControl.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("FormElementEditTextMultiLineUserControl.Appearance.Image")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.maxLengthTextBox);
      this.Controls.Add(this.widthTextBox);
      this.Controls.Add(this.nameTextBox);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.defaultTextBoxMultiLine);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.inputRequiredCheckBox);
      this.Controls.Add(this.maxLengthLabel);
      this.Controls.Add(this.label4);
      this.Name = "FormElementEditTextMultiLineUserControl";
      ((System.ComponentModel.ISupportInitialize)(this.maxLengthTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultTextBoxMultiLine.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.inputRequiredCheckBox.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private MySpinEdit maxLengthTextBox;
    private MySpinEdit widthTextBox;
    private SolsaRel.Skinning.CustomTextEdit.MyTextEdit nameTextBox;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
    private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit defaultTextBoxMultiLine;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
    private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit inputRequiredCheckBox;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl maxLengthLabel;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
  }
}
