/*
 * Collects a trimmed name and, only on a manufacturer installation, a colour for saving a layout
 * variant. On load the form centres itself, then runs InitiallyFillLists, FillItemToControls and
 * PerformUpdateUI in that order. Each text change runs PerformUpdateUI again, and the DoUpdateUI
 * override keeps OK disabled while the name is blank. NewName and NewColor expose the result.
 * NewColor is null whenever the colour row was hidden. A separate static helper opens a
 * single-file PNG picker and returns null on cancel.
 */
using System;
using System.Windows.Forms;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomColorEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTextEdit;
using DevExpress.XtraEditors;
using System.Drawing;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.LayoutDesigner.Helper
{
  public class VariantSaveAsForm : DevExpressXtraFormBase
  {
    private System.ComponentModel.IContainer components;
    private MySimpleButton buttonOK;
    private MySimpleButton buttonCancel;
    private MyLabelControl nameLabel;
    private MyTextEdit nameTextBox;
    private MyPanelControl panelControl1;
    private MyColorEdit guiColorEdit;
    private MyLabelControl guiColorLabel;
    private FormBottomPanel formBottomPanel1;

    public VariantSaveAsForm()
    {
      InitializeComponent();
    }

    public void Initialize()
    {
    }

    public bool GlobalClone
    {
      get { return false; }
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);
        //
        // Uebernehmen
        //
        buttonOK.Enabled = !string.IsNullOrEmpty(nameTextBox.Text) && nameTextBox.Text.Trim().Length > 0;
      }
    }

    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();
      //
      if (!MainHost.Current.IsManufacturerInstallation)
      {
        guiColorLabel.Visible = false;
        guiColorEdit.Visible = false;
        //
        int dy = this.guiColorEdit.Top - this.nameTextBox.Top;
        this.Height = this.Height - dy;
      }
    }

    public string NewName
    {
      get { return nameTextBox.Text.Trim(); }
    }

    public Color? NewColor
    {
      get
      {
        // Uses the same check as InitiallyFillLists, so a value left in the hidden editor is never
        // returned.
        if (!MainHost.Current.IsManufacturerInstallation)
        {
          return null;
        }
        //
        return convertColor(guiColorEdit.EditValue);
      }
    }

    /// <summary>
    /// A Color passes through unchanged. A string is parsed by ColorTranslator.FromHtml, so
    /// "#FF0000" gives red. Null gives null, and any other type throws.
    /// </summary>
    private static Color? convertColor(object editValue)
    {
      if (editValue == null)
      {
        return null;
      }
      //
      if (editValue is Color)
      {
        return (Color)editValue;
      }
      else if (editValue is string)
      {
        return ColorTranslator.FromHtml(editValue as string);
      }
      else
      {
        throw new Exception();
      }

    }

    private void CopyLayoutNewNameForm_Load(object sender, EventArgs e)
    {
      this.CenterToParent();
      //
      this.InitiallyFillLists();
      this.FillItemToControls();
      //
      this.PerformUpdateUI(null);
    }

    private void CopyLayoutNewNameForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
      this.PerformUpdateUI(null);
    }

    /// <summary>
    /// Returns null on cancel or an empty file name. CheckFileExists makes the dialog accept only
    /// existing files.
    /// </summary>
    public static ZlpFileInfo BrowseForFile(string initialFolderPath)
    {
      using (OpenFileDialog openDialog = new OpenFileDialog())
      {
        openDialog.Filter = Resources.Str_UIPageItems_ImageFiles + "|*.png";
        openDialog.FilterIndex = 0;
        openDialog.InitialDirectory = initialFolderPath;
        openDialog.CheckFileExists = true;
        openDialog.Multiselect = false;
        //
        if (openDialog.ShowDialog(Form.ActiveForm) == DialogResult.OK)
        {
          //
          if (string.IsNullOrEmpty(openDialog.FileName))
          {
            return null;
          }
          else
          {
            return new ZlpFileInfo(openDialog.FileName);
          }
        }
        else
        {
          return null;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sizes, texts and images come from the form's resources. TextChanged and Load are wired here,
    /// and OK and Cancel become the Accept and Cancel buttons with matching DialogResult values.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariantSaveAsForm));
      this.buttonOK = new MySimpleButton();
      this.buttonCancel = new MySimpleButton();
      this.nameLabel = new MyLabelControl();
      this.nameTextBox = new MyTextEdit();
      this.panelControl1 = new MyPanelControl();
      this.guiColorEdit = new MyColorEdit();
      this.guiColorLabel = new MyLabelControl();
      this.formBottomPanel1 = new FormBottomPanel();
      ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.guiColorEdit.Properties)).BeginInit();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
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
      // nameLabel
      //
      resources.ApplyResources(this.nameLabel, "nameLabel");
      this.nameLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.DisabledImage")));
      this.nameLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameLabel.Appearance.Font")));
      this.nameLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameLabel.Appearance.GradientMode")));
      this.nameLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.HoverImage")));
      this.nameLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.Image")));
      this.nameLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.PressedImage")));
      this.nameLabel.Name = "nameLabel";
      //
      // nameTextBox
      //
      resources.ApplyResources(this.nameTextBox, "nameTextBox");
      this.nameTextBox.Bold = false;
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
      this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
      //
      // panelControl1
      //
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
      this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.guiColorEdit);
      this.panelControl1.Controls.Add(this.guiColorLabel);
      this.panelControl1.Controls.Add(this.nameLabel);
      this.panelControl1.Controls.Add(this.nameTextBox);
      this.panelControl1.Name = "panelControl1";
      //
      // guiColorEdit
      //
      resources.ApplyResources(this.guiColorEdit, "guiColorEdit");
      this.guiColorEdit.Name = "guiColorEdit";
      this.guiColorEdit.Properties.AccessibleDescription = resources.GetString("guiColorEdit.Properties.AccessibleDescription");
      this.guiColorEdit.Properties.AccessibleName = resources.GetString("guiColorEdit.Properties.AccessibleName");
      this.guiColorEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("guiColorEdit.Properties.Appearance.Font")));
      this.guiColorEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("guiColorEdit.Properties.Appearance.GradientMode")));
      this.guiColorEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("guiColorEdit.Properties.Appearance.Image")));
      this.guiColorEdit.Properties.Appearance.Options.UseFont = true;
      this.guiColorEdit.Properties.AutoHeight = ((bool)(resources.GetObject("guiColorEdit.Properties.AutoHeight")));
      this.guiColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("guiColorEdit.Properties.Buttons"))))});
      this.guiColorEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("guiColorEdit.Properties.Mask.AutoComplete")));
      this.guiColorEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("guiColorEdit.Properties.Mask.BeepOnError")));
      this.guiColorEdit.Properties.Mask.EditMask = resources.GetString("guiColorEdit.Properties.Mask.EditMask");
      this.guiColorEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("guiColorEdit.Properties.Mask.IgnoreMaskBlank")));
      this.guiColorEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("guiColorEdit.Properties.Mask.MaskType")));
      this.guiColorEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("guiColorEdit.Properties.Mask.PlaceHolder")));
      this.guiColorEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("guiColorEdit.Properties.Mask.SaveLiteral")));
      this.guiColorEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("guiColorEdit.Properties.Mask.ShowPlaceHolders")));
      this.guiColorEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("guiColorEdit.Properties.Mask.UseMaskAsDisplayFormat")));
      this.guiColorEdit.Properties.NullValuePrompt = resources.GetString("guiColorEdit.Properties.NullValuePrompt");
      this.guiColorEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("guiColorEdit.Properties.NullValuePromptShowForEmptyValue")));
      this.guiColorEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      //
      // guiColorLabel
      //
      resources.ApplyResources(this.guiColorLabel, "guiColorLabel");
      this.guiColorLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("guiColorLabel.Appearance.DisabledImage")));
      this.guiColorLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("guiColorLabel.Appearance.Font")));
      this.guiColorLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("guiColorLabel.Appearance.GradientMode")));
      this.guiColorLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("guiColorLabel.Appearance.HoverImage")));
      this.guiColorLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("guiColorLabel.Appearance.Image")));
      this.guiColorLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("guiColorLabel.Appearance.PressedImage")));
      this.guiColorLabel.Name = "guiColorLabel";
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
      // VariantSaveAsForm
      //
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("VariantSaveAsForm.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("VariantSaveAsForm.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("VariantSaveAsForm.Appearance.Image")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.formBottomPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "VariantSaveAsForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CopyLayoutNewNameForm_FormClosing);
      this.Load += new System.EventHandler(this.CopyLayoutNewNameForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.guiColorEdit.Properties)).EndInit();
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
