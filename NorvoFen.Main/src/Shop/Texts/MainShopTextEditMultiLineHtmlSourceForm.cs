/*
 * A dialog for editing the multi-language HTML source of a shop text in a syntax-coloring editor.
 * Initialize must run before the form loads, because the Load handler reads the view model and
 * throws while it is still null. Initialize initializes the model with the current shop context
 * and binds the editor to the model's "Value" text through the language switch control. On load,
 * the saved window state is restored and the controls are filled from the model. OK writes the
 * bound texts back into the model, and closing saves the window state.
 */
using DevExpress.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

namespace NorvoFen.Main.Shop.Texts
{
  public class MainShopTextEditMultiLineHtmlSourceForm : DevExpressXtraFormBase
  {
    ShopTextViewModel _model = default!;

    private MyPanelControl panel1;
    private FormBottomPanel formBottomPanel1;
    private MySimpleButton CmdCancel;
    private MySimpleButton CmdOK;
    private MyFormFooterSimpleButton buttonReset;
    private LegalEntitySwitchControl nameLegalEntityControl;
    private BrowserBasedSyntaxColoringEditor textTextBox;
    private FormTopHorizontalLine formTopHorizontalLine;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    public MainShopTextEditMultiLineHtmlSourceForm()
    {
      //
      // The InitializeComponent() call is required for Windows Forms designer support.
      //
      InitializeComponent();
    }

    public void Initialize(ShopTextViewModel model)
    {
      _model = model;

      var project = MainHost.Instance.ShopContext;
      _model.Model.Initialize(project);

      // IgnoreModifyCheck and DisplayKind.Language are passed to the switch control, which then
      // drives what the editor displays.
      nameLegalEntityControl.ConnectWith(new ConnectInformation() { BindingInformation = new ConnectBindingInformation[]
					{
						new ConnectBindingInformation() { BindedControl = this.textTextBox, BindedText = _model.Model.ToMultiLanguageText(project)["Value"] },
					}, DisplayKind = DisplayKind.Language, IgnoreModifyCheck = true });

      // In simple online shop mode the language switch is hidden and the editor grows into its
      // space.
      if (new ShopSettingsController(MainHost.Instance.ShopContext).CalculatedUseSimpleOnlineShop == true)
      {
        nameLegalEntityControl.Visible = false;
        // With the designer sizes, the editor's bottom is 16 + 395 = 411 and the switch's bottom
        // is 417 + 30 = 447, so the editor grows by 36 pixels to a height of 431.
        textTextBox.Height += nameLegalEntityControl.Bottom - textTextBox.Bottom;

        // The hidden switch can no longer get a selection from the user, so its selection-change
        // handling is triggered here once.
        nameLegalEntityControl.SimulateSelectedIndexChanged();
      }
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      this.Text = _model.Name;
    }

    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();

      var project = MainHost.Instance.ShopContext;
      // Bound texts are read back from the switch control and written into the model's language
      // entries.
      _model.Model.FromMultiLanguageText(nameLegalEntityControl.GetBindedTextGroup(true), project);
      // Each language entry is checked against the model and project and may be reset if it holds
      // the default.
      _model.Model.Languages.ForEach(l => l.CheckResetIfDefault(_model.Model, project, true));
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Updates are skipped in the designer, while the application is exiting, or when the update
      // controller rejects the information.
      if (DesignModeHelper.IsDesignMode == true) return;
      if (MainHost.Instance.IsExiting == true) return;
      if (UuiController.ShouldProcess(information) == false) return;

      base.DoUpdateUI(information);
    }

    private void MainShopTextEditMultiLineHtmlSourceForm_Load(object sender, EventArgs e)
    {
      if (DesignModeHelper.IsDesignMode == false)
      {
        // CenterToParent runs after the saved state is restored, so the form keeps the restored
        // size but is always centered on its parent.
        WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
        this.CenterToParent();

        InitiallyFillLists();
        FillItemToControls();
        PerformUpdateUI(null);
      }
    }

    private void CmdOK_Click(object sender, EventArgs e)
    {
      try
      {
        FillControlsToItem();
      }
      catch (NorvoFen.RuntimeBase.App.ValidationException)
      {
        // CmdOK carries DialogResult.OK, so without this the form would close even though
        // validation failed. The exception is then rethrown.
        this.DialogResult = DialogResult.None;
        throw;
      }
    }

    private void buttonReset_Click(object sender, EventArgs e)
    {
      using (new WaitCursor(this, WaitCursorOption.Always))
      {
        // Reset clears every bound text and then clicks OK. The emptied values are written into
        // the model and the dialog closes with OK, unless validation fails.
        nameLegalEntityControl.ClearAll();
        CmdOK.PerformClick();
      }
    }

    private void MainShopTextEditMultiLineHtmlSourceForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainShopTextEditMultiLineHtmlSourceForm));
      panel1 = new MyPanelControl();
      textTextBox = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.BrowserBasedSyntaxColoringEditor();
      nameLegalEntityControl = new NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl();
      formBottomPanel1 = new FormBottomPanel();
      buttonReset = new MyFormFooterSimpleButton();
      CmdCancel = new MySimpleButton();
      CmdOK = new MySimpleButton();
      formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
      ((System.ComponentModel.ISupportInitialize)panel1).BeginInit();
      panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)textTextBox).BeginInit();
      formBottomPanel1.SuspendLayout();
      SuspendLayout();
      // 
      // panel1
      // 
      panel1.Appearance.BackColor = Color.Transparent;
      panel1.Appearance.Options.UseBackColor = true;
      panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panel1.Controls.Add(textTextBox);
      panel1.Controls.Add(nameLegalEntityControl);
      panel1.Dock = DockStyle.Fill;
      panel1.Location = new Point(0, 1);
      panel1.Name = "panel1";
      panel1.Padding = new Padding(16);
      panel1.Size = new Size(534, 466);
      panel1.TabIndex = 0;
      // 
      // textTextBox
      // 
      textTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      textTextBox.BackColor = Color.FromArgb(210, 210, 210);
      textTextBox.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      textTextBox.Location = new Point(16, 16);
      textTextBox.Name = "textTextBox";
      textTextBox.Padding = new Padding(0);
      textTextBox.Size = new Size(502, 395);
      textTextBox.TabIndex = 0;
      // 
      // nameLegalEntityControl
      // 
      nameLegalEntityControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      nameLegalEntityControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
      nameLegalEntityControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      nameLegalEntityControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      nameLegalEntityControl.Appearance.Options.UseBackColor = true;
      nameLegalEntityControl.Appearance.Options.UseFont = true;
      nameLegalEntityControl.Appearance.Options.UseForeColor = true;
      nameLegalEntityControl.AutoScrollPositionX = 0;
      nameLegalEntityControl.AutoScrollPositionY = 0;
      nameLegalEntityControl.Location = new Point(455, 417);
      nameLegalEntityControl.MaximumSize = new Size(4096, 30);
      nameLegalEntityControl.MinimumSize = new Size(30, 30);
      nameLegalEntityControl.Name = "nameLegalEntityControl";
      nameLegalEntityControl.Size = new Size(63, 30);
      nameLegalEntityControl.TabIndex = 1;
      // 
      // formBottomPanel1
      // 
      formBottomPanel1.Controls.Add(buttonReset);
      formBottomPanel1.Controls.Add(CmdCancel);
      formBottomPanel1.Controls.Add(CmdOK);
      formBottomPanel1.Dock = DockStyle.Bottom;
      formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formBottomPanel1.Location = new Point(0, 467);
      formBottomPanel1.Name = "formBottomPanel1";
      formBottomPanel1.Size = new Size(534, 44);
      formBottomPanel1.TabIndex = 1;
      // 
      // buttonReset
      // 
      buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      buttonReset.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      buttonReset.Appearance.Options.UseFont = true;
      buttonReset.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
      buttonReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      buttonReset.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonReset.ImageOptions.SvgImage");
      buttonReset.InternalCaptionOffset = new Point(0, 0);
      buttonReset.InternalImageOffset = new Point(0, 0);
      buttonReset.Location = new Point(15, 9);
      buttonReset.Name = "buttonReset";
      buttonReset.ShowFocusRectangle = DefaultBoolean.False;
      buttonReset.Size = new Size(26, 26);
      buttonReset.TabIndex = 2;
      buttonReset.TabStop = false;
      buttonReset.ToolTip = "Zurücksetzen";
      buttonReset.Click += buttonReset_Click;
      // 
      // CmdCancel
      // 
      CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      CmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      CmdCancel.Appearance.Options.UseFont = true;
      CmdCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
      CmdCancel.DialogResult = DialogResult.Cancel;
      CmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
      CmdCancel.ImeMode = ImeMode.NoControl;
      CmdCancel.InternalCaptionOffset = new Point(0, 0);
      CmdCancel.InternalImageOffset = new Point(0, 0);
      CmdCancel.Location = new Point(420, 9);
      CmdCancel.Name = "CmdCancel";
      CmdCancel.Size = new Size(93, 26);
      CmdCancel.TabIndex = 1;
      CmdCancel.Text = "ABBRECHEN";
      CmdCancel.WantDrawFocusRectangle = true;
      // 
      // CmdOK
      // 
      CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      CmdOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      CmdOK.Appearance.Options.UseFont = true;
      CmdOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
      CmdOK.AppearanceDisabled.Options.UseForeColor = true;
      CmdOK.DialogResult = DialogResult.OK;
      CmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
      CmdOK.ImeMode = ImeMode.NoControl;
      CmdOK.InternalCaptionOffset = new Point(0, 0);
      CmdOK.InternalImageOffset = new Point(0, 0);
      CmdOK.Location = new Point(321, 9);
      CmdOK.Name = "CmdOK";
      CmdOK.Size = new Size(93, 26);
      CmdOK.TabIndex = 0;
      CmdOK.Text = "OK";
      CmdOK.WantDrawFocusRectangle = true;
      CmdOK.Click += CmdOK_Click;
      // 
      // formTopHorizontalLine
      // 
      formTopHorizontalLine.Dock = DockStyle.Top;
      formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formTopHorizontalLine.Location = new Point(0, 0);
      formTopHorizontalLine.Name = "formTopHorizontalLine";
      formTopHorizontalLine.Size = new Size(534, 1);
      formTopHorizontalLine.TabIndex = 3;
      // 
      // MainShopTextEditMultiLineHtmlSourceForm
      // 
      AcceptButton = CmdOK;
      Appearance.BackColor = Color.FromArgb(250, 250, 250);
      Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = CmdCancel;
      ClientSize = new Size(534, 511);
      Controls.Add(panel1);
      Controls.Add(formBottomPanel1);
      Controls.Add(formTopHorizontalLine);
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new Size(550, 550);
      Name = "MainShopTextEditMultiLineHtmlSourceForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Text";
      FormClosing += MainShopTextEditMultiLineHtmlSourceForm_FormClosing;
      Load += MainShopTextEditMultiLineHtmlSourceForm_Load;
      ((System.ComponentModel.ISupportInitialize)panel1).EndInit();
      panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)textTextBox).EndInit();
      formBottomPanel1.ResumeLayout(false);
      ResumeLayout(false);
    }
    #endregion
  }
}
