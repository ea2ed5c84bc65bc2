/*
 * A modal dialog for editing one shop text as HTML per language, with a language switch control
 * bound to a browser-based HTML editor. Initialize must be called with the view model before the
 * form loads, because Load fills the controls from that model. On load the saved window state is
 * restored and the controls are filled. OK writes the per-language texts back into the model and
 * runs each language's default-reset check, while a validation failure keeps the dialog open. The
 * window state is saved again on every close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.Shop.Texts
{
    public class MainShopTextEditMultiLineHtmlForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Set only by Initialize; every fill method reads it, so it must be assigned before Load
        /// runs.
        /// </summary>
        private ShopTextViewModel _model;
        private MyPanelControl panel1;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private BrowserBasedHtmlEditor textTextBox;
        private MyFormFooterSimpleButton buttonReset;
        private LegalEntitySwitchControl nameLegalEntityControl;
        private FormTopHorizontalLine formTopHorizontalLine;
        private IContainer components = null;

        public MainShopTextEditMultiLineHtmlForm()
        {
            InitializeComponent();
        }

        public void Initialize(ShopTextViewModel model)
        {
            _model = model;

            var project = MainHost.Instance.ShopContext;
            _model.Model.Initialize(project);

            // Binds the editor to the model's multi-language "Value" text, with the switch control
            // listing languages.
            nameLegalEntityControl.ConnectWith(new ConnectInformation() {
                IgnoreModifyCheck = true, 
                BindingInformation = new []
                    { new ConnectBindingInformation { BindedControl = textTextBox, BindedText = _model.Model.ToMultiLanguageText(project)["Value"] } },
                DisplayKind = DisplayKind.Language });

            // In simple online shop mode the switch is hidden and the editor grows down to where
            // the switch ended. At designer sizes the editor bottom is 229 and the switch bottom
            // is 262, so the editor gains 33 pixels.
            if (new ShopSettingsController(MainHost.Instance.ShopContext).CalculatedUseSimpleOnlineShop)
            {
                nameLegalEntityControl.Visible = false;
                textTextBox.Height += nameLegalEntityControl.Bottom - textTextBox.Bottom;
                // Fires the selection-change handling by hand, since the hidden switch can no
                // longer be used to pick a language.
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
            // Reads the edited texts of all languages back from the switch control into the model
            // before the reset checks run.
            _model.Model.FromMultiLanguageText(nameLegalEntityControl.GetBindedTextGroup(true), project);
            _model.Model.Languages.ForEach(l => l.CheckResetIfDefault(_model.Model, project, force: true));
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Skips UI updates in the designer, while the application exits, and when the
            // controller declines this update.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        private void MainShopTextEditMultiLineHtmlForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Centering runs after the restore, so it decides the final position.
                WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
                this.CenterToParent();

                this.InitiallyFillLists();
                this.FillItemToControls();
                this.PerformUpdateUI(null);
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();
            }
            catch (ValidationException)
            {
                // Clearing DialogResult overrides the OK button's result so the dialog stays open,
                // and the rethrow passes the error on.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this, WaitCursorOption.Show))
            {
                // Clears every language's text, then clicks OK so the emptied texts are stored and
                // the dialog closes.
                nameLegalEntityControl.ClearAll();
                CmdOK.PerformClick();
            }
        }

        private void MainShopTextEditMultiLineHtmlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including cancel.
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
        }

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
            var resources = new ComponentResourceManager(typeof(MainShopTextEditMultiLineHtmlForm));
            this.panel1 = new MyPanelControl();
            this.nameLegalEntityControl = new LegalEntitySwitchControl();
            this.textTextBox = new BrowserBasedHtmlEditor();
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonReset = new MyFormFooterSimpleButton();
            this.CmdCancel = new MySimpleButton();
            this.CmdOK = new MySimpleButton();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.nameLegalEntityControl);
            this.panel1.Controls.Add(this.textTextBox);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(16);
            this.panel1.Size = new Size(534, 281);
            this.panel1.TabIndex = 0;
            // 
            // nameLegalEntityControl
            // 
            this.nameLegalEntityControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.nameLegalEntityControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.nameLegalEntityControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.nameLegalEntityControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.nameLegalEntityControl.Appearance.Options.UseBackColor = true;
            this.nameLegalEntityControl.Appearance.Options.UseFont = true;
            this.nameLegalEntityControl.Appearance.Options.UseForeColor = true;
            this.nameLegalEntityControl.AutoScrollPositionX = 0;
            this.nameLegalEntityControl.AutoScrollPositionY = 0;
            this.nameLegalEntityControl.Location = new Point(455, 232);
            this.nameLegalEntityControl.MaximumSize = new Size(4096, 30);
            this.nameLegalEntityControl.MinimumSize = new Size(30, 30);
            this.nameLegalEntityControl.Name = "nameLegalEntityControl";
            this.nameLegalEntityControl.Size = new Size(63, 30);
            this.nameLegalEntityControl.TabIndex = 1;
            // 
            // textTextBox
            // 
            this.textTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textTextBox.MinimalEditor = true;
            this.textTextBox.IsModified = false;
            this.textTextBox.Location = new Point(16, 16);
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.Size = new Size(502, 213);
            this.textTextBox.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonReset);
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 282);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(534, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonReset.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonReset.Appearance.Options.UseFont = true;
            this.buttonReset.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonReset.ImageOptions.Location = ImageLocation.MiddleCenter;
            this.buttonReset.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("buttonReset.ImageOptions.SvgImage")));
            this.buttonReset.InternalCaptionOffset = new Point(0, 0);
            this.buttonReset.InternalImageOffset = new Point(0, 0);
            this.buttonReset.Location = new Point(15, 9);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.ShowFocusRectangle = DefaultBoolean.False;
            this.buttonReset.Size = new Size(26, 26);
            this.buttonReset.TabIndex = 2;
            this.buttonReset.TabStop = false;
            this.buttonReset.ToolTip = "Zurücksetzen";
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdCancel.ImeMode = ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new Point(0, 0);
            this.CmdCancel.InternalImageOffset = new Point(0, 0);
            this.CmdCancel.Location = new Point(420, 9);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new Size(93, 26);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "ABBRECHEN";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdOK.ImeMode = ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new Point(0, 0);
            this.CmdOK.InternalImageOffset = new Point(0, 0);
            this.CmdOK.Location = new Point(321, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(534, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // MainShopTextEditMultiLineHtmlForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new Size(534, 326);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(550, 340);
            this.Name = "MainShopTextEditMultiLineHtmlForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Text";
            this.FormClosing += new FormClosingEventHandler(this.MainShopTextEditMultiLineHtmlForm_FormClosing);
            this.Load += new EventHandler(this.MainShopTextEditMultiLineHtmlForm_Load);
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
