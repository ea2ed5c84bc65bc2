/*
 * Edits the core options of a shop settings model: stock management, ordering at zero stock, the
 * help-menu flag and the reCAPTCHA key pair. Initialize must run before either fill method,
 * because both read _model.CoreModel without a null check. FillItemToControls copies the model
 * into the check boxes and text boxes. FillControlsToItem copies them back and then validates.
 * Toggling some check boxes triggers a UI refresh through the base class, while the info icons and
 * the link open online help commands or the stock dashboard.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

#endregion

namespace NorvoFen.Main.Shop.Settings
{
    public class ShopSettingsMainCoreOptionsControl : DevExpressXtraUserControlBase
    {
        #region Fields

        /// <summary>
        /// Set only by Initialize; the fill methods write to the object the caller passed in, so
        /// the caller sees the changes without any copy being returned.
        /// </summary>
        private ShopEnrichedSettingsModel _model;
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit useStockCheckBox;
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit showHelpMenuCheckEdit;
        private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit allowOrdersWithZeroInStockCheckEdit;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit manageStockOnlineLinkLabel;
        private ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
        private ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl1;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit recaptchaWebsiteKeyTextBox;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit recaptchaSecretKeyTextBox;
        private ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl3;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Constructors and Destructors

        public ShopSettingsMainCoreOptionsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods and Operators

        public void Initialize(ShopEnrichedSettingsModel model)
        {
            this._model = model;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The base runs first, then every control value is written. Key text is trimmed, so " abc
        /// " is stored as "abc". ValidateItem runs last so that it sees the new values.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _model.CoreModel.UseStockManagement = useStockCheckBox.Checked;
            _model.CoreModel.AllowOrdersWithZeroInStock = allowOrdersWithZeroInStockCheckEdit.Checked;
            _model.CoreModel.ShowHelpMenu = showHelpMenuCheckEdit.Checked;
            _model.CoreModel.ReCaptchaWebsiteKey = recaptchaWebsiteKeyTextBox.Text.Trim();
            _model.CoreModel.ReCaptchaSecretKey = recaptchaSecretKeyTextBox.Text.Trim();
            ValidateItem();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            // Key text is assigned as stored, untrimmed; trimming happens only on the way back to
            // the model.
            useStockCheckBox.Checked = _model.CoreModel.UseStockManagement;
            allowOrdersWithZeroInStockCheckEdit.Checked = _model.CoreModel.AllowOrdersWithZeroInStock;
            showHelpMenuCheckEdit.Checked = _model.CoreModel.ShowHelpMenu;
            recaptchaWebsiteKeyTextBox.Text = _model.CoreModel.ReCaptchaWebsiteKey;
            recaptchaSecretKeyTextBox.Text = _model.CoreModel.ReCaptchaSecretKey;
        }

        public override void ValidateItem()
        {
            base.ValidateItem();
        }

        /// <summary>
        /// Always true; this panel never blocks storing.
        /// </summary>
        public bool CanStore
        {
            get { return true; }
        }

        /// <summary>
        /// Marks the UI as needing an update and then performs it at once, passing null as the
        /// update information.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        public override void DoUpdateUI(ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Skips the update in the designer, while the host is exiting, or when the controller
            // declines this information; only otherwise does the base handle it.
            if (ExtendedControls.Core.DesignModeHelper.IsDesignMode || AppHost.MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);
        }

        /// <summary>
        /// Shared by useStockCheckBox and showHelpMenuCheckEdit. The zero-stock check box has no
        /// CheckedChanged handler, so toggling it triggers no refresh.
        /// </summary>
        private void useStockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Wired to mySimpleSvgPictureControl2, the icon beside the stock check box.
        /// </summary>
        private void myInfoSmallPictureBox2_Click(object sender, EventArgs e)
        {
            AppHost.MainHost.Instance.ExecuteOnlineCommand("ShopUseInventoryManagement");
        }

        private void manageStockOnlineLinkLabel_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Marking the event handled skips the editor's default link opening, so only the
            // dashboard is shown.
            e.Handled = true;
            Dashboard.ShopDashboardShower.ShowDashboard(Dashboard.ShopDashboardShower.Mode.StockManagement);
        }

        /// <summary>
        /// Wired to mySimpleSvgPictureControl1, the icon beside the zero-stock check box.
        /// </summary>
        private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
        {
            AppHost.MainHost.Instance.ExecuteOnlineCommand("ShopArticleAllowOrderingWhenZeroInStock");
        }

        /// <summary>
        /// Wired to mySimpleSvgPictureControl3, the icon beside the reCAPTCHA label.
        /// </summary>
        private void mySimpleSvgPictureControl3_Click(object sender, EventArgs e)
        {
            AppHost.MainHost.Instance.ExecuteOnlineCommand("ShopReCaptcha");
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopSettingsMainCoreOptionsControl));
            this.useStockCheckBox = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.showHelpMenuCheckEdit = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.allowOrdersWithZeroInStockCheckEdit = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.myLabelControl3 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.manageStockOnlineLinkLabel = new ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            this.mySimpleSvgPictureControl2 = new ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            this.mySimpleSvgPictureControl1 = new ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            this.recaptchaWebsiteKeyTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl4 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl2 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.recaptchaSecretKeyTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.mySimpleSvgPictureControl3 = new ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            ((System.ComponentModel.ISupportInitialize)(this.useStockCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showHelpMenuCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowOrdersWithZeroInStockCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageStockOnlineLinkLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaWebsiteKeyTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaWebsiteKeyTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaSecretKeyTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaSecretKeyTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // useStockCheckBox
            // 
            this.useStockCheckBox.Location = new System.Drawing.Point(0, 0);
            this.useStockCheckBox.Name = "useStockCheckBox";
            this.useStockCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.useStockCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.useStockCheckBox.Properties.Appearance.Options.UseFont = true;
            this.useStockCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this.useStockCheckBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.useStockCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.useStockCheckBox.Properties.AutoWidth = true;
            this.useStockCheckBox.Properties.Caption = "&Lagerbestand führen";
            this.useStockCheckBox.Size = new System.Drawing.Size(151, 19);
            this.useStockCheckBox.TabIndex = 0;
            this.useStockCheckBox.CheckedChanged += new System.EventHandler(this.useStockCheckBox_CheckedChanged);
            // 
            // showHelpMenuCheckEdit
            // 
            this.showHelpMenuCheckEdit.Location = new System.Drawing.Point(0, 52);
            this.showHelpMenuCheckEdit.Name = "showHelpMenuCheckEdit";
            this.showHelpMenuCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.showHelpMenuCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.showHelpMenuCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.showHelpMenuCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.showHelpMenuCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.showHelpMenuCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.showHelpMenuCheckEdit.Properties.AutoWidth = true;
            this.showHelpMenuCheckEdit.Properties.Caption = "&Hilfe-Link in Server-Backend anzeigen";
            this.showHelpMenuCheckEdit.Size = new System.Drawing.Size(254, 19);
            this.showHelpMenuCheckEdit.TabIndex = 6;
            this.showHelpMenuCheckEdit.CheckedChanged += new System.EventHandler(this.useStockCheckBox_CheckedChanged);
            // 
            // allowOrdersWithZeroInStockCheckEdit
            // 
            this.allowOrdersWithZeroInStockCheckEdit.Location = new System.Drawing.Point(0, 26);
            this.allowOrdersWithZeroInStockCheckEdit.Name = "allowOrdersWithZeroInStockCheckEdit";
            this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.allowOrdersWithZeroInStockCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.allowOrdersWithZeroInStockCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.allowOrdersWithZeroInStockCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.allowOrdersWithZeroInStockCheckEdit.Properties.AutoWidth = true;
            this.allowOrdersWithZeroInStockCheckEdit.Properties.Caption = "&Bestellung bei Lagerbestand 0 standardmäßig zulassen";
            this.allowOrdersWithZeroInStockCheckEdit.Size = new System.Drawing.Size(359, 19);
            this.allowOrdersWithZeroInStockCheckEdit.TabIndex = 4;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(189, 0);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(12, 19);
            this.myLabelControl3.TabIndex = 2;
            this.myLabelControl3.Text = "→";
            // 
            // manageStockOnlineLinkLabel
            // 
            this.manageStockOnlineLinkLabel.AllowAutoWidth = true;
            this.manageStockOnlineLinkLabel.CausesValidation = false;
            this.manageStockOnlineLinkLabel.EditValue = "Online verwalten";
            this.manageStockOnlineLinkLabel.HoverColor = System.Drawing.Color.Empty;
            this.manageStockOnlineLinkLabel.Location = new System.Drawing.Point(202, -2);
            this.manageStockOnlineLinkLabel.Name = "manageStockOnlineLinkLabel";
            this.manageStockOnlineLinkLabel.Properties.AllowFocused = false;
            this.manageStockOnlineLinkLabel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.manageStockOnlineLinkLabel.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.manageStockOnlineLinkLabel.Properties.Appearance.Options.UseBackColor = true;
            this.manageStockOnlineLinkLabel.Properties.Appearance.Options.UseFont = true;
            this.manageStockOnlineLinkLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.manageStockOnlineLinkLabel.Properties.ReadOnly = true;
            this.manageStockOnlineLinkLabel.Size = new System.Drawing.Size(111, 24);
            this.manageStockOnlineLinkLabel.TabIndex = 3;
            this.manageStockOnlineLinkLabel.TabStop = false;
            this.manageStockOnlineLinkLabel.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.manageStockOnlineLinkLabel_OpenLink);
            // 
            // mySimpleSvgPictureControl2
            // 
            this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySimpleSvgPictureControl2.DrawImageSize = new System.Drawing.Size(0, 0);
            this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(159, 2);
            this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
            this.mySimpleSvgPictureControl2.TabIndex = 1;
            this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl2.Click += new System.EventHandler(this.myInfoSmallPictureBox2_Click);
            // 
            // mySimpleSvgPictureControl1
            // 
            this.mySimpleSvgPictureControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySimpleSvgPictureControl1.DrawImageSize = new System.Drawing.Size(0, 0);
            this.mySimpleSvgPictureControl1.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.mySimpleSvgPictureControl1.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.mySimpleSvgPictureControl1.Location = new System.Drawing.Point(367, 28);
            this.mySimpleSvgPictureControl1.Name = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl1.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl1.SvgImage")));
            this.mySimpleSvgPictureControl1.TabIndex = 5;
            this.mySimpleSvgPictureControl1.Text = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl1.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
            // 
            // recaptchaWebsiteKeyTextBox
            // 
            this.recaptchaWebsiteKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.recaptchaWebsiteKeyTextBox.Location = new System.Drawing.Point(159, 126);
            this.recaptchaWebsiteKeyTextBox.Name = "recaptchaWebsiteKeyTextBox";
            this.recaptchaWebsiteKeyTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.recaptchaWebsiteKeyTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.recaptchaWebsiteKeyTextBox.Properties.Appearance.Options.UseFont = true;
            this.recaptchaWebsiteKeyTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.recaptchaWebsiteKeyTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.recaptchaWebsiteKeyTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.recaptchaWebsiteKeyTextBox.Properties.AutoHeight = false;
            this.recaptchaWebsiteKeyTextBox.Properties.MaxLength = 255;
            this.recaptchaWebsiteKeyTextBox.Properties.NullValuePrompt = null;
            this.recaptchaWebsiteKeyTextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.recaptchaWebsiteKeyTextBox.Size = new System.Drawing.Size(331, 30);
            this.recaptchaWebsiteKeyTextBox.TabIndex = 10;
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl4.Appearance.Options.UseFont = true;
            this.myLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(0, 95);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(73, 19);
            this.myLabelControl4.TabIndex = 7;
            this.myLabelControl4.Text = "reCAPTCHA";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(22, 131);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(105, 19);
            this.myLabelControl1.TabIndex = 9;
            this.myLabelControl1.Text = "Websiteschlüssel:";
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(22, 168);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(120, 19);
            this.myLabelControl2.TabIndex = 11;
            this.myLabelControl2.Text = "Geheimer Schlüssel:";
            // 
            // recaptchaSecretKeyTextBox
            // 
            this.recaptchaSecretKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.recaptchaSecretKeyTextBox.Location = new System.Drawing.Point(159, 163);
            this.recaptchaSecretKeyTextBox.Name = "recaptchaSecretKeyTextBox";
            this.recaptchaSecretKeyTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.recaptchaSecretKeyTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.recaptchaSecretKeyTextBox.Properties.Appearance.Options.UseFont = true;
            this.recaptchaSecretKeyTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.recaptchaSecretKeyTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.recaptchaSecretKeyTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.recaptchaSecretKeyTextBox.Properties.AutoHeight = false;
            this.recaptchaSecretKeyTextBox.Properties.MaxLength = 255;
            this.recaptchaSecretKeyTextBox.Properties.NullValuePrompt = null;
            this.recaptchaSecretKeyTextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.recaptchaSecretKeyTextBox.Size = new System.Drawing.Size(331, 30);
            this.recaptchaSecretKeyTextBox.TabIndex = 12;
            // 
            // mySimpleSvgPictureControl3
            // 
            this.mySimpleSvgPictureControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySimpleSvgPictureControl3.DrawImageSize = new System.Drawing.Size(0, 0);
            this.mySimpleSvgPictureControl3.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.mySimpleSvgPictureControl3.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.mySimpleSvgPictureControl3.Location = new System.Drawing.Point(84, 97);
            this.mySimpleSvgPictureControl3.Name = "mySimpleSvgPictureControl3";
            this.mySimpleSvgPictureControl3.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl3.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl3.SvgImage")));
            this.mySimpleSvgPictureControl3.TabIndex = 8;
            this.mySimpleSvgPictureControl3.Text = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl3.Click += new System.EventHandler(this.mySimpleSvgPictureControl3_Click);
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.recaptchaSecretKeyTextBox);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.recaptchaWebsiteKeyTextBox);
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.mySimpleSvgPictureControl3);
            this.Controls.Add(this.mySimpleSvgPictureControl1);
            this.Controls.Add(this.mySimpleSvgPictureControl2);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.manageStockOnlineLinkLabel);
            this.Controls.Add(this.allowOrdersWithZeroInStockCheckEdit);
            this.Controls.Add(this.showHelpMenuCheckEdit);
            this.Controls.Add(this.useStockCheckBox);
            this.Name = "ShopSettingsMainCoreOptionsControl";
            this.Size = new System.Drawing.Size(515, 208);
            ((System.ComponentModel.ISupportInitialize)(this.useStockCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showHelpMenuCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowOrdersWithZeroInStockCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageStockOnlineLinkLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaWebsiteKeyTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaWebsiteKeyTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaSecretKeyTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recaptchaSecretKeyTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
