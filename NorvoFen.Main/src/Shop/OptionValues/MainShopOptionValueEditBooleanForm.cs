/*
 * Modal dialog that edits one boolean shop option value through a check box. After Initialize has
 * bound the view model, the Load handler copies the current value into the check box. OK writes
 * the choice back to the model as the strings "True" or "False". The reset button writes null
 * instead, by setting a flag and then clicking OK itself. A validation error raised while saving
 * keeps the dialog open.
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
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using EltaTor.Common;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Shop.OptionValues
{
    public class MainShopOptionValueEditBooleanForm : DevExpressXtraFormBase
    {
        private ShopOptionValueViewModel _model;
        /// <summary>
        /// Set only by the reset button and cleared by any check box change; while set, saving
        /// stores null instead of a boolean string.
        /// </summary>
        private bool _wantNull;
        private MyPanelControl panel1;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private MyFormFooterSimpleButton buttonReset;
        private MyCheckEdit checkEdit;
        private FormTopHorizontalLine formTopHorizontalLine;
        private IContainer components = null;

        public MainShopOptionValueEditBooleanForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler and saving both
        /// dereference _model.
        /// </summary>
        public void Initialize(ShopOptionValueViewModel model)
        {
            this._model = model;
            ShopContext context = MainHost.Instance.ShopContext;
            _model.Model.Initialize(context);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.Text = _model.Name;
            this.checkEdit.Text = _model.Name;
            this.checkEdit.Checked = ConvertHelper.ToBoolean(_model.ValueFullIntelli);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            ShopContext context = MainHost.Instance.ShopContext;
            // For example, a checked box stores bool.TrueString ("True") and an unchecked one
            // stores "False"; after a reset the value is null.
            _model.Model.Value = _wantNull
                    ? null
                    : (checkEdit.Checked ? bool.TrueString : bool.FalseString);
            _model.Model.CheckResetIfDefault(context, false);
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // UI updates are skipped in design mode and while the host is exiting, and otherwise
            // run only when the controller accepts this update.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
                return;

            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        /// <summary>
        /// Lists are filled before the item values so that controls are populated before values are
        /// copied into them; one UI update then follows.
        /// </summary>
        private void MainShopOptionValueEditSingleLineHtmlForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();
            }
            catch (RuntimeBase.App.ValidationException)
            {
                // Clearing DialogResult stops the OK button's own DialogResult from closing the
                // form, so the user can correct the input; the exception still propagates.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                // The flag must be set before the click so that saving, which runs inside the OK
                // click handler, writes null and the dialog closes with OK.
                this._wantNull = true;
                this.CmdOK.PerformClick();
            }
        }

        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            this._wantNull = false;
            this.PerformUpdateUI(null);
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
        /// OK and Cancel are the form's Accept and Cancel buttons, so Enter runs the same save path
        /// as clicking OK, and Escape cancels.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainShopOptionValueEditBooleanForm));
            this.panel1 = new MyPanelControl();
            this.checkEdit = new MyCheckEdit();
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonReset = new MyFormFooterSimpleButton();
            this.CmdCancel = new MySimpleButton();
            this.CmdOK = new MySimpleButton();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.checkEdit.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.checkEdit);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(24);
            this.panel1.Size = new Size(500, 66);
            this.panel1.TabIndex = 0;
            // 
            // checkEdit
            // 
            this.checkEdit.Location = new Point(24, 24);
            this.checkEdit.Name = "checkEdit";
            this.checkEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.checkEdit.Properties.Appearance.Options.UseFont = true;
            this.checkEdit.Properties.AutoWidth = true;
            this.checkEdit.Properties.Caption = "<LABEL>";
            this.checkEdit.Size = new Size(81, 19);
            this.checkEdit.TabIndex = 0;
            this.checkEdit.CheckedChanged += new EventHandler(this.checkEdit_CheckedChanged);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonReset);
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 67);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(500, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonReset.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonReset.Appearance.Options.UseFont = true;
            this.buttonReset.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonReset.ImageOptions.Location = ImageLocation.MiddleCenter;
            this.buttonReset.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonReset.ImageOptions.SvgImage");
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
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdCancel.ImeMode = ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new Point(0, 0);
            this.CmdCancel.InternalImageOffset = new Point(0, 0);
            this.CmdCancel.Location = new Point(386, 9);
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
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdOK.ImeMode = ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new Point(0, 0);
            this.CmdOK.InternalImageOffset = new Point(0, 0);
            this.CmdOK.Location = new Point(287, 9);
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
            this.formTopHorizontalLine.Size = new Size(500, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // MainShopOptionValueEditBooleanForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new Size(500, 111);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainShopOptionValueEditBooleanForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wert";
            this.Load += new EventHandler(this.MainShopOptionValueEditSingleLineHtmlForm_Load);
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.checkEdit.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
