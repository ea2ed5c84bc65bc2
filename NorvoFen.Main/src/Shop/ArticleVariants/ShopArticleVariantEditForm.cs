/*
 * Dialog for editing a ShopArticleVariantModel through two child controls: an options panel docked
 * at the top and a core edit control filling the rest. Initialize must run before the form is
 * shown; it passes the model to both children, aligns their first column and sizes or hides the
 * options panel. On Load, lists are filled and the item is copied into the controls. OK copies the
 * controls back to the item, and each child's NeedUpdateUI event re-runs the UI update that
 * enables OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Shop.ArticleVariants {

    public class ShopArticleVariantEditForm : ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase {

        #region ctor and initialization

        public ShopArticleVariantEditForm() {
            InitializeComponent();
        }

        private ShopArticleVariantModel _model;

        public void Initialize(ShopArticleVariantModel model) {
            _model = model;
            editControl.Initialize(model);
            // The options control returns the height it needs; zero or less means it has nothing
            // to show.
            int Y = optionsControl.Initialize(model);

            // Both children start their first column at the larger offset, e.g. 120 and 150 both
            // become 150, so their fields line up.
            int realX = Math.Max(optionsControl.Column1Start, editControl.Column1Start);

            optionsControl.Column1Start = realX;
            editControl.Column1Start = realX;

            if (Y <= 0) {
                optionsControl.Visible = false;
                editControl.HideTopLine();
            } else
                optionsControl.Height = Y;

            if (editControl.ImageControlHeight < 24) {

                // Sicherstellen, dass Dialog passt:
                int areaHeight = Screen.FromControl(this).WorkingArea.Height;

                // With a small image area the form grows by the missing height, e.g.
                // ImageControlHeight 10 gives 86 extra pixels, but never beyond the screen's
                // working area.
                int needPix = 96 - editControl.ImageControlHeight;

                int needHeight = Height + needPix;

                Height = Math.Min(needHeight, areaHeight);
            }
        }

        #endregion
        #region Daten-/Update-/Schlussroutinen

        /// <summary>
        /// Each data step runs the base first, then the options control, then the edit control.
        /// </summary>
        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();

            optionsControl.InitiallyFillLists();
            editControl.InitiallyFillLists();
        }

        protected override void FillItemToControls() {
            base.FillItemToControls();

            optionsControl.FillItemToControls();
            editControl.FillItemToControls();
        }

        protected override void FillControlsToItem() {
            base.FillControlsToItem();

            optionsControl.FillControlsToItem();
            editControl.FillControlsToItem();
        }

        #endregion
        #region Updating

        public override void DoUpdateUI(UpdateUIInformation information) {
            // Skips the update in the designer, while the application is exiting, or when the
            // controller rejects this request.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // OK is enabled only when both children can store their values.
            CmdOK.Enabled = optionsControl.CanStore && editControl.CanStore;
        }

        #endregion
        #region Event handler

        private void ShopArticleVariantEditForm_Load(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode)
                return;

            CenterToParent();

            // Lists are filled before the item is copied in so list-bound fields can pick their
            // values; the final update sets OK's state from the loaded data.
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI(null);
        }

        private void CmdOK_Click(object sender, EventArgs e) {
            try {
                FillControlsToItem();
            } catch (ValidationException) {
                // CmdOK's DialogResult is OK, so resetting it to None keeps the dialog open when
                // validation fails; the exception is still rethrown.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        private void optionsControl_NeedUpdateUI(object sender, System.EventArgs e) {
            PerformUpdateUI(null);
        }

        private void editControl_NeedUpdateUI(object sender, EventArgs e) {
            PerformUpdateUI(null);
        }

        #endregion

        #region Dispose and components

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked controls added later are laid out first, so the top line, info strip and bottom
        /// panel take their edges before panel1 fills the rest.
        /// </summary>
        private void InitializeComponent() {
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            panel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            editControl = new ArticleVariantCoreEditControl();
            optionsControl = new Shop.ArticleVariants.ShopArticleOptionsForVariantEditControl();
            shopLimitedInfoControl1 = new NorvoFen.Main.Shop.Helper.ShopLimitedInfoControl();
            formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Controls.Add(CmdOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 624);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(590, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            CmdCancel.Appearance.Options.UseFont = true;
            CmdCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            CmdCancel.ImeMode = ImeMode.NoControl;
            CmdCancel.InternalCaptionOffset = new Point(0, 0);
            CmdCancel.InternalImageOffset = new Point(0, 0);
            CmdCancel.Location = new Point(476, 9);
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
            CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            CmdOK.ImeMode = ImeMode.NoControl;
            CmdOK.InternalCaptionOffset = new Point(0, 0);
            CmdOK.InternalImageOffset = new Point(0, 0);
            CmdOK.Location = new Point(377, 9);
            CmdOK.Name = "CmdOK";
            CmdOK.Size = new Size(93, 26);
            CmdOK.TabIndex = 0;
            CmdOK.Text = "OK";
            CmdOK.WantDrawFocusRectangle = true;
            CmdOK.Click += new EventHandler(CmdOK_Click);
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(editControl);
            panel1.Controls.Add(optionsControl);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 33);
            panel1.Name = "panel1";
            panel1.Size = new Size(590, 591);
            panel1.TabIndex = 0;
            // 
            // editControl
            // 
            editControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            editControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            editControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            editControl.Appearance.Options.UseBackColor = true;
            editControl.Appearance.Options.UseFont = true;
            editControl.Appearance.Options.UseForeColor = true;
            editControl.AutoScrollPositionX = 0;
            editControl.AutoScrollPositionY = 0;
            editControl.Dock = DockStyle.Fill;
            editControl.Location = new Point(0, 140);
            editControl.Name = "editControl";
            editControl.Padding = new Padding(24);
            editControl.Size = new Size(590, 451);
            editControl.TabIndex = 1;
            editControl.NeedUpdateUI += new EventHandler(editControl_NeedUpdateUI);
            // 
            // optionsControl
            // 
            optionsControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            optionsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            optionsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            optionsControl.Appearance.Options.UseBackColor = true;
            optionsControl.Appearance.Options.UseFont = true;
            optionsControl.Appearance.Options.UseForeColor = true;
            optionsControl.AutoScrollPositionX = 0;
            optionsControl.AutoScrollPositionY = 0;
            optionsControl.Dock = DockStyle.Top;
            optionsControl.Location = new Point(0, 0);
            optionsControl.Name = "optionsControl";
            optionsControl.Padding = new Padding(24);
            optionsControl.Size = new Size(590, 140);
            optionsControl.TabIndex = 0;
            optionsControl.NeedUpdateUI += new EventHandler(optionsControl_NeedUpdateUI);
            // 
            // shopLimitedInfoControl1
            // 
            shopLimitedInfoControl1.BackColor = Color.White;
            shopLimitedInfoControl1.Cursor = Cursors.Hand;
            shopLimitedInfoControl1.Dock = DockStyle.Top;
            shopLimitedInfoControl1.Location = new Point(0, 1);
            shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
            shopLimitedInfoControl1.Size = new Size(590, 32);
            shopLimitedInfoControl1.TabIndex = 2;
            shopLimitedInfoControl1.TabStop = false;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(590, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // ShopArticleVariantEditForm
            // 
            AcceptButton = CmdOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = CmdCancel;
            ClientSize = new Size(590, 668);
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            Controls.Add(shopLimitedInfoControl1);
            Controls.Add(formTopHorizontalLine);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShopArticleVariantEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Variante";
            Load += new EventHandler(ShopArticleVariantEditForm_Load);
            formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
        private ArticleVariantCoreEditControl editControl;
        private Shop.ArticleVariants.ShopArticleOptionsForVariantEditControl optionsControl;
        private Helper.ShopLimitedInfoControl shopLimitedInfoControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;

        #endregion
    }
}
