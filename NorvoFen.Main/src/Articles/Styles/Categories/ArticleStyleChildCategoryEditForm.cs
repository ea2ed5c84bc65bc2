/*
 * Edits one WebStyleChildCategory held in _item through four editors and writes the values back
 * only when OK is clicked. Initialize must run before the form is shown, because it copies the
 * item into the controls. Load, and every edit of either name or of the order, go through
 * PerformUpdateUI, and DoUpdateUI enables OK only while both trimmed names are non-empty. Because
 * OK carries DialogResult.OK, its Click handler copies the controls into the item before the
 * dialog closes, while Cancel leaves the item untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

namespace NorvoFen.Main.PageContent.Articles.Styles.Categories
{
    /// <summary>
    /// The class overrides two base hooks, DoUpdateUI, which sets the OK state, and
    /// FillControlsToItem, which writes the editors into _item; the remaining members are wiring
    /// that leads into those two.
    /// </summary>
    public class ArticleStyleChildCategoryEditForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Set only by Initialize. FillControlsToItem writes through it, so it must be non-null
        /// before OK is clicked.
        /// </summary>
        private WebStyleChildCategory _item;
        private IContainer components;
        private MyPanelControl panel1;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private MyLabelControl labelControl9;
        private MyTextEdit uiNameTextEdit;
        private MyLabelControl labelControl11;
        private MySpinEdit orderPositionControl;
        private MyLabelControl myLabelControl1;
        private MyTextEdit internalNameTextExit;
        /// <summary>
        /// Has no change handler, so ticking it does not rerun PerformUpdateUI and never affects
        /// whether OK is enabled; its state reaches the item only through FillControlsToItem.
        /// </summary>
        private MyCheckEdit isDefaultCheckEdit;

        public ArticleStyleChildCategoryEditForm()
        {
            InitializeComponent();
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Skips the work in the designer and while the application is exiting.
            if (!DesignMode && !MainHost.Instance.IsExiting)
            {
                // When ShouldProcess returns false, the method returns before the base update
                // runs, and CmdOK keeps the enabled state it had.
                if (!UuiController.ShouldProcess(information))
                {
                    return;
                }

                base.DoUpdateUI(information);

                // Whitespace-only input counts as empty: "  " trims to length 0 and disables OK,
                // while " a " enables it.
                CmdOK.Enabled = uiNameTextEdit.Text.Trim().Length > 0 && internalNameTextExit.Text.Trim().Length > 0;
            }
        }

        private void PageItemStyleChildCategoryEditForm_Load(object sender, EventArgs e)
        {
            CenterToParent();

            // Runs after the editors hold the loaded values, so OK starts enabled or disabled to
            // match the names Initialize put in.
            PerformUpdateUI(null);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        public void Initialize(WebStyleChildCategory item)
        {
            // The item is read on the following lines without a null check, so passing null throws
            // a NullReferenceException before any editor is filled.
            _item = item;

            uiNameTextEdit.Text = item.UIName;
            // OrderPosition is an int and widens to the decimal Value without loss.
            orderPositionControl.Value = item.OrderPosition;
            internalNameTextExit.Text = item.InternalName;

            isDefaultCheckEdit.Checked = item.IsDefaultChildCategory;
        }

        protected override void FillControlsToItem()
        {
            // The base step runs before any field is written, so whatever it does sees _item still
            // holding its old values.
            base.FillControlsToItem();

            // Names are stored trimmed, so " Foo " is saved as "Foo".
            _item.UIName = uiNameTextEdit.Text.Trim();
            // The spin editor accepts only whole numbers from -10000 to 10000, so the int cast
            // keeps the value unchanged.
            _item.OrderPosition = (int)orderPositionControl.Value;
            // When this is reached through OK, both stored names are non-empty after trimming,
            // because DoUpdateUI enables OK only in that case.
            _item.InternalName = internalNameTextExit.Text.Trim();

            _item.IsDefaultChildCategory = isDefaultCheckEdit.Checked;
        }

        private void uiNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Passes null as the update information, the same value Load uses; that null is what
            // UuiController.ShouldProcess receives.
            PerformUpdateUI(null);
        }

        private void orderPositionControl_EditValueChanged(object sender, EventArgs e)
        {
            // The order value plays no part in the OK test, so this refresh leaves the OK state
            // decided by the two names alone.
            PerformUpdateUI(null);
        }

        private void internalNameTextExit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Releases the designer container's components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false, so the base form always gets its own
            // cleanup call after the container is handled.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the change handlers, the Load handler and the OK click. OK
        /// and Cancel are also the form's accept and cancel buttons, so Enter and Escape act like
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new MyPanelControl();
            this.isDefaultCheckEdit = new MyCheckEdit();
            this.labelControl11 = new MyLabelControl();
            this.orderPositionControl = new MySpinEdit();
            this.myLabelControl1 = new MyLabelControl();
            this.labelControl9 = new MyLabelControl();
            this.internalNameTextExit = new MyTextEdit();
            this.uiNameTextEdit = new MyTextEdit();
            this.formBottomPanel1 = new FormBottomPanel();
            this.CmdCancel = new MySimpleButton();
            this.CmdOK = new MySimpleButton();
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.isDefaultCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.orderPositionControl)).BeginInit();
            ((ISupportInitialize)(this.orderPositionControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.internalNameTextExit)).BeginInit();
            ((ISupportInitialize)(this.internalNameTextExit.Properties)).BeginInit();
            ((ISupportInitialize)(this.uiNameTextEdit)).BeginInit();
            ((ISupportInitialize)(this.uiNameTextEdit.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.isDefaultCheckEdit);
            this.panel1.Controls.Add(this.labelControl11);
            this.panel1.Controls.Add(this.orderPositionControl);
            this.panel1.Controls.Add(this.myLabelControl1);
            this.panel1.Controls.Add(this.labelControl9);
            this.panel1.Controls.Add(this.internalNameTextExit);
            this.panel1.Controls.Add(this.uiNameTextEdit);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(16);
            this.panel1.Size = new Size(357, 161);
            this.panel1.TabIndex = 0;
            // 
            // isDefaultCheckEdit
            // 
            this.isDefaultCheckEdit.Location = new Point(116, 127);
            this.isDefaultCheckEdit.Name = "isDefaultCheckEdit";
            this.isDefaultCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.isDefaultCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.isDefaultCheckEdit.Properties.AutoWidth = true;
            this.isDefaultCheckEdit.Properties.Caption = "Standard-Kategorie";
            this.isDefaultCheckEdit.Size = new Size(142, 19);
            this.isDefaultCheckEdit.TabIndex = 6;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl11.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.labelControl11.IsGrayed = false;
            this.labelControl11.Location = new Point(16, 58);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new Size(74, 19);
            this.labelControl11.TabIndex = 2;
            this.labelControl11.Text = "Reihenfolge:";
            // 
            // orderPositionControl
            // 
            this.orderPositionControl.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.orderPositionControl.Location = new Point(116, 53);
            this.orderPositionControl.Name = "orderPositionControl";
            this.orderPositionControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.orderPositionControl.Properties.Appearance.Options.UseFont = true;
            this.orderPositionControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.orderPositionControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.orderPositionControl.Properties.AutoHeight = false;
            this.orderPositionControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.orderPositionControl.Properties.IsFloatValue = false;
            this.orderPositionControl.Properties.Mask.EditMask = "N00";
            this.orderPositionControl.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.orderPositionControl.Properties.MinValue = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.orderPositionControl.Size = new Size(72, 30);
            this.orderPositionControl.TabIndex = 3;
            this.orderPositionControl.EditValueChanged += new EventHandler(this.orderPositionControl_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new Point(16, 95);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new Size(92, 19);
            this.myLabelControl1.TabIndex = 4;
            this.myLabelControl1.Text = "Interner Name:";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl9.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.labelControl9.IsGrayed = false;
            this.labelControl9.Location = new Point(16, 21);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(59, 19);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "UI-Name:";
            // 
            // internalNameTextExit
            // 
            this.internalNameTextExit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.internalNameTextExit.CueText = null;
            this.internalNameTextExit.Location = new Point(116, 90);
            this.internalNameTextExit.Name = "internalNameTextExit";
            this.internalNameTextExit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.internalNameTextExit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.internalNameTextExit.Properties.Appearance.Options.UseFont = true;
            this.internalNameTextExit.Properties.Appearance.Options.UseForeColor = true;
            this.internalNameTextExit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.internalNameTextExit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.internalNameTextExit.Properties.AutoHeight = false;
            this.internalNameTextExit.Properties.NullValuePrompt = null;
            this.internalNameTextExit.Size = new Size(225, 30);
            this.internalNameTextExit.TabIndex = 5;
            this.internalNameTextExit.EditValueChanged += new EventHandler(this.internalNameTextExit_EditValueChanged);
            // 
            // uiNameTextEdit
            // 
            this.uiNameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiNameTextEdit.CueText = null;
            this.uiNameTextEdit.Location = new Point(116, 16);
            this.uiNameTextEdit.Name = "uiNameTextEdit";
            this.uiNameTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.uiNameTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.uiNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.uiNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.uiNameTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.uiNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.uiNameTextEdit.Properties.AutoHeight = false;
            this.uiNameTextEdit.Properties.NullValuePrompt = null;
            this.uiNameTextEdit.Size = new Size(225, 30);
            this.uiNameTextEdit.TabIndex = 1;
            this.uiNameTextEdit.EditValueChanged += new EventHandler(this.uiNameTextEdit_EditValueChanged);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 161);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(357, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            this.CmdCancel.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.ImeMode = ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new Point(0, 0);
            this.CmdCancel.InternalImageOffset = new Point(0, 0);
            this.CmdCancel.Location = new Point(250, 8);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new Size(93, 28);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "Abbrechen";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.ImeMode = ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new Point(0, 0);
            this.CmdOK.InternalImageOffset = new Point(0, 0);
            this.CmdOK.Location = new Point(152, 8);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new Size(93, 28);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
            // 
            // ArticleStyleChildCategoryEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new Size(357, 205);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArticleStyleChildCategoryEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kategorie bearbeiten";
            this.Load += new EventHandler(this.PageItemStyleChildCategoryEditForm_Load);
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.isDefaultCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.orderPositionControl.Properties)).EndInit();
            ((ISupportInitialize)(this.orderPositionControl)).EndInit();
            ((ISupportInitialize)(this.internalNameTextExit.Properties)).EndInit();
            ((ISupportInitialize)(this.internalNameTextExit)).EndInit();
            ((ISupportInitialize)(this.uiNameTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.uiNameTextEdit)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
