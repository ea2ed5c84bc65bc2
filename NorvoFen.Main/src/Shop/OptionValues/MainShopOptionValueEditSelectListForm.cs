/*
 * Shows a modal dialog for choosing one value for a shop option from a fixed drop-down list. The
 * caller passes a view model to Initialize before showing the form. On Load, the combo box is
 * filled from the model's drop-down values, the title is set to the option name, and the entry
 * whose key matches the current value is preselected. OK writes the selected key, or null when
 * nothing is selected, back into the model and then calls CheckResetIfDefault. Reset clears the
 * selection and runs the OK path, and a ValidationException keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Shop.OptionValues
{
    public class MainShopOptionValueEditSelectListForm : DevExpressXtraFormBase
    {
        private ShopOptionValueViewModel _model;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
        private FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonReset;
        private MyComboBoxEdit comboBox;
        private FormTopHorizontalLine formTopHorizontalLine;
        private IContainer components = null;

        public MainShopOptionValueEditSelectListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form loads, because the Load-time fill methods read _model
        /// without a null check.
        /// </summary>
        public void Initialize(ShopOptionValueViewModel model)
        {
            _model = model;
            ShopContext shopContext = MainHost.Instance.ShopContext;
            _model.Model.Initialize(shopContext);
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            comboBox.Properties.Items.Clear();
            // The ShopOptionValueDropDownValue objects themselves are stored as items, so
            // selectComboBoxByValue and FillControlsToItem can cast them back and read Key.
            comboBox.Properties.Items.AddRange(_model.Info.DropDownValues.Cast<object>().ToArray());

            if (!string.IsNullOrEmpty(_model.Info.Placeholder))
            {
                comboBox.CueText = _model.Info.Placeholder;
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            Text = _model.Name;
            selectComboBoxByValue(_model.ValueFullIntelli);
        }

        /// <summary>
        /// A null value becomes an empty string and surrounding spaces are trimmed, so " x " is
        /// compared as "x". The first item whose Key matches via EqualsNoCase is selected, and if
        /// none matches the selection is cleared with index -1.
        /// </summary>
        private void selectComboBoxByValue(string value)
        {
            value = (value ?? string.Empty).Trim();

            foreach (ShopOptionValueDropDownValue rawItem in comboBox.Properties.Items)
            {
                if (value.EqualsNoCase(rawItem.Key))
                {
                    comboBox.SelectedItem = rawItem;
                    return;
                }
            }

            comboBox.SelectedIndex = -1;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            ShopContext shopContext = MainHost.Instance.ShopContext;

            // A missing selection makes selectedItem null, so the model's Value is set to null.
            var selectedItem = (ShopOptionValueDropDownValue)comboBox.SelectedItem;
            _model.Model.Value = selectedItem?.Key;
            _model.Model.CheckResetIfDefault(shopContext, false);
        }

        public override void DoUpdateUI(ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // UI updates are skipped in the designer, while the application is exiting, and
            // whenever UuiController declines the request.
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            if (MainHost.Instance.IsExiting)
            {
                return;
            }

            if (UuiController.ShouldProcess(information) == false)
            {
                return;
            }

            base.DoUpdateUI(information);
        }

        private void MainShopOptionValueEditSingleLineHtmlForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
            // The lists must be filled before FillItemToControls, since preselection searches the
            // combo box items.
            InitiallyFillLists();
            FillItemToControls();
            base.PerformUpdateUI(null);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
				// CmdOK carries DialogResult.OK, so it is reset to None to keep the dialog open
				// before the exception is rethrown.
				DialogResult = DialogResult.None;
				throw;
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            using (var wc = new WaitCursor(this, WaitCursorOption.WithApplicationCursorOverride))
            {
                // Clearing the text empties the selection, so the OK path that follows stores a
                // null value.
                comboBox.Text = null;
                CmdOK.PerformClick();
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
        /// Builds the layout and wires the Click handlers for buttonReset and CmdOK and the Load
        /// handler that drives the fill sequence.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MainShopOptionValueEditSelectListForm));
            panel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            comboBox = new MyComboBoxEdit();
            formBottomPanel1 = new FormBottomPanel();
            buttonReset = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)comboBox.Properties).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(comboBox);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 1);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(24);
            panel1.Size = new Size(561, 79);
            panel1.TabIndex = 0;
            // 
            // comboBox
            // 
            comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBox.CueText = null;
            comboBox.DisplayMember = null;
            comboBox.Location = new Point(24, 24);
            comboBox.Name = "comboBox";
            comboBox.Properties.AllowFocused = false;
            comboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            comboBox.Properties.Appearance.Options.UseFont = true;
            comboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            comboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            comboBox.Properties.AutoHeight = false;
            comboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            comboBox.Properties.DropDownRows = 20;
            comboBox.Properties.NullValuePrompt = null;
            comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBox.Size = new Size(513, 30);
            comboBox.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonReset);
            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Controls.Add(CmdOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 80);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(561, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonReset
            // 
            buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonReset.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonReset.Appearance.Options.UseFont = true;
            buttonReset.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonReset.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonReset.ImageOptions.SvgImage");
            buttonReset.InternalCaptionOffset = new Point(0, 0);
            buttonReset.InternalImageOffset = new Point(0, 0);
            buttonReset.Location = new Point(15, 9);
            buttonReset.Name = "buttonReset";
            buttonReset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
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
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            CmdCancel.ImeMode = ImeMode.NoControl;
            CmdCancel.InternalCaptionOffset = new Point(0, 0);
            CmdCancel.InternalImageOffset = new Point(0, 0);
            CmdCancel.Location = new Point(447, 9);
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
            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            CmdOK.ImeMode = ImeMode.NoControl;
            CmdOK.InternalCaptionOffset = new Point(0, 0);
            CmdOK.InternalImageOffset = new Point(0, 0);
            CmdOK.Location = new Point(348, 9);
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
            formTopHorizontalLine.Size = new Size(561, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // MainShopOptionValueEditSelectListForm
            // 
            AcceptButton = CmdOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = CmdCancel;
            ClientSize = new Size(561, 124);
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MainShopOptionValueEditSelectListForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Wert";
            Load += MainShopOptionValueEditSingleLineHtmlForm_Load;
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)comboBox.Properties).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
