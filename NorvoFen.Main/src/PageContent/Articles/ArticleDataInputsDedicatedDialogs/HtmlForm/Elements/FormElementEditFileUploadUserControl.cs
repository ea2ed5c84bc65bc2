/*
 * Edits an HTML form element's name and required flag through a small WinForms panel. Initialize
 * copies both values into a text box and a check box, and FillControlsToItem writes them back with
 * the name trimmed. IsValidToStore validates a filled copy. Edits raise NeedUpdatUI so a host can
 * refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements {

  public class FormElementEditFileUploadUserControl : 
    NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IFormElementControl {

    private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit inputRequiredCheckBox;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label1;
    private IContainer components = null;

    public FormElementEditFileUploadUserControl() {
      InitializeComponent();
    }

    public HtmlFormElementModel Element { get; private set; }

    void IFormElementControl.Initialize(WebArticle article,
        HtmlFormElementModel element) {
      // Element must be set before the text box is filled, because setting its text fires
      // nameTextBox_EditValueChanged, which writes to Element.
      Element = element;
      nameTextBox.Text = element.Name;
      inputRequiredCheckBox.Checked = element.IsRequired;
    }

    public override void FillControlsToItem() {
      base.FillControlsToItem();
      coreFillControlsToItem(Element);
    }

    private void coreFillControlsToItem(HtmlFormElementModel element) {
      element.Name = nameTextBox.Text.Trim();
      element.IsRequired = inputRequiredCheckBox.Checked;
    }

    public bool IsValidToStore() {
      // Filling a clone lets the validator see the current inputs without writing the required
      // flag into Element.
      HtmlFormElementModel element = Element.Clone();
      coreFillControlsToItem(element);
      return HtmlFormElementValidator.IsValid(element);
    }

    public event EventHandler NeedUpdatUI;

    private void notifyNeedUpdateUI() {
      // The delegate is copied to a local, so a subscriber leaving between the null check and the
      // call cannot cause a null call.
      EventHandler handler = NeedUpdatUI;
      if(handler != null)
        handler(this, EventArgs.Empty);
    }

    private void nameTextBox_EditValueChanged(object sender, EventArgs e) {
      // The name reaches Element on every edit, while the required flag only reaches it through
      // FillControlsToItem.
      Element.Name = nameTextBox.Text.Trim();
      notifyNeedUpdateUI();
    }

    private void inputRequiredCheckBox_CheckedChanged(object sender, EventArgs e) {
      notifyNeedUpdateUI();
    }

    protected override void Dispose(bool disposing) {
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.nameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
      this.inputRequiredCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
      this.label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
      ((ISupportInitialize)(this.nameTextBox)).BeginInit();
      ((ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
      ((ISupportInitialize)(this.inputRequiredCheckBox.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // nameTextBox
      // 
      this.nameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
      this.nameTextBox.CueText = "Name";
      this.nameTextBox.Location = new Point(88, 0);
      this.nameTextBox.Name = "nameTextBox";
      this.nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.nameTextBox.Properties.Appearance.Options.UseFont = true;
      this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
      this.nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.nameTextBox.Properties.AutoHeight = false;
      this.nameTextBox.Properties.NullValuePrompt = null;
      this.nameTextBox.Size = new Size(195, 30);
      this.nameTextBox.TabIndex = 1;
      this.nameTextBox.EditValueChanged += new EventHandler(this.nameTextBox_EditValueChanged);
      // 
      // inputRequiredCheckBox
      // 
      this.inputRequiredCheckBox.ImeMode = ImeMode.NoControl;
      this.inputRequiredCheckBox.Location = new Point(88, 37);
      this.inputRequiredCheckBox.Name = "inputRequiredCheckBox";
      this.inputRequiredCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.inputRequiredCheckBox.Properties.Appearance.Options.UseFont = true;
      this.inputRequiredCheckBox.Properties.AutoWidth = true;
      this.inputRequiredCheckBox.Properties.Caption = "Eingabe erforderlich";
      this.inputRequiredCheckBox.Size = new Size(144, 19);
      this.inputRequiredCheckBox.TabIndex = 2;
      this.inputRequiredCheckBox.CheckedChanged += new EventHandler(this.inputRequiredCheckBox_CheckedChanged);
      // 
      // label1
      // 
      this.label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.label1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.label1.ImeMode = ImeMode.NoControl;
      this.label1.IsGrayed = false;
      this.label1.Location = new Point(0, 5);
      this.label1.Name = "label1";
      this.label1.Size = new Size(80, 19);
      this.label1.TabIndex = 0;
      this.label1.Text = "Bezeichnung:";
      // 
      // FormElementEditFileUploadUserControl
      // 
      this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
      this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.nameTextBox);
      this.Controls.Add(this.inputRequiredCheckBox);
      this.Controls.Add(this.label1);
      this.Name = "FormElementEditFileUploadUserControl";
      this.Size = new Size(283, 66);
      ((ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
      ((ISupportInitialize)(this.nameTextBox)).EndInit();
      ((ISupportInitialize)(this.inputRequiredCheckBox.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }

}
