#nullable disable
namespace NorvoFen.Main.UserManagement;

using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;

partial class UserEditForm
{
    private IContainer components;
    private MySimpleButton buttonOK;
    private MyCheckEdit isActiveCheckBox;
    private MyTextEdit passwordTextBox;
    private MyTextEdit samNameTextBox;
    private MyLabelControl label2;
    private MyLabelControl label1;
    private MyTextEdit domainNameTextBox;
    private MyLabelControl label6;
    private MyCheckEdit isActiveDirectoryCheckBox;
    private MyLabelControl label4;
    private MyTextEdit emailTextBox;
    private MyLabelControl adGuidLabel;
    private MyLabelControl idLabel;
    private MyLabelControl label9;
    private MyLabelControl label5;
    private MyLabelControl label10;
    private MyTextEdit nameTextBox;
    private MySimpleButton buttonCancel;
    private MyLabelControl label11;
    private MyHelperXtraTabControl xtraTabControl1;
    private MyHelperXtraTabPage userTabPage;
    private MyHelperXtraTabPage optionsTabPage;
    private MyHelperXtraTabPage groupsTabPage;
    private MyHelperXtraTabPage informationTabPage;
    private MyComboBoxEdit categoryComboBox;
    private FormBottomPanel formBottomPanel1;
    private MyArrowImageListBoxWithPaddingControl optionsTabPageSelectorControl;
    private MyGroupControlForArrowDialogs myGroupControl4;
    private MyGroupControlForArrowDialogs myGroupControl3;
    private MyGroupControlForArrowDialogs myGroupControl2;
    private MyGroupControlForArrowDialogs myGroupControl1;
    private MyGridControl groupsGridControl;
    private MyGridView groupsGridView;
    private GridColumn nameGridColumn;
    private GridColumn roleGridColumn;
    private GridColumn categoryGridColumn;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        this.domainNameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.label6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.samNameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.passwordTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.categoryComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
        this.label10 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.label11 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.nameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.emailTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.isActiveCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
        this.isActiveDirectoryCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
        this.adGuidLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.idLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.label9 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.label5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        this.optionsTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
        this.xtraTabControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
        this.userTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
        this.myGroupControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
        this.optionsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
        this.myGroupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
        this.groupsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
        this.myGroupControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
        this.groupsGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
        this.groupsGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
        this.categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.roleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.informationTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
        this.myGroupControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
        this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
        ((System.ComponentModel.ISupportInitialize)(this.domainNameTextBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.domainNameTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.samNameTextBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.samNameTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.emailTextBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.emailTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.isActiveDirectoryCheckBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsTabPageSelectorControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
        this.xtraTabControl1.SuspendLayout();
        this.userTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).BeginInit();
        this.myGroupControl2.SuspendLayout();
        this.optionsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
        this.myGroupControl1.SuspendLayout();
        this.groupsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).BeginInit();
        this.myGroupControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupsGridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupsGridView)).BeginInit();
        this.informationTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl4)).BeginInit();
        this.myGroupControl4.SuspendLayout();
        this.formBottomPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonOK
        // 
        this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.buttonOK.Appearance.Options.UseFont = true;
        this.buttonOK.DialogResult = DialogResult.OK;
        this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
        this.buttonOK.Location = new System.Drawing.Point(376, 8);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Size = new System.Drawing.Size(93, 28);
        this.buttonOK.TabIndex = 0;
        this.buttonOK.Text = "OK";
        this.buttonOK.WantDrawFocusRectangle = true;
        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        // 
        // domainNameTextBox
        // 
        this.domainNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.domainNameTextBox.CueText = null;
        this.domainNameTextBox.Location = new System.Drawing.Point(130, 100);
        this.domainNameTextBox.Name = "domainNameTextBox";
        this.domainNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.domainNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))),
            ((int)(((byte)(67)))));
        this.domainNameTextBox.Properties.Appearance.Options.UseFont = true;
        this.domainNameTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.domainNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(189)))),
            ((int)(((byte)(191)))), ((int)(((byte)(193)))));
        this.domainNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.domainNameTextBox.Properties.AutoHeight = false;
        this.domainNameTextBox.Properties.NullValuePrompt = null;
        this.domainNameTextBox.Size = new System.Drawing.Size(243, 30);
        this.domainNameTextBox.TabIndex = 3;
        this.domainNameTextBox.TextChanged += new System.EventHandler(this.domainNameTextBox_TextChanged);
        // 
        // label6
        // 
        this.label6.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label6.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label6.IsGrayed = false;
        this.label6.Location = new System.Drawing.Point(31, 105);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(55, 19);
        this.label6.TabIndex = 2;
        this.label6.Text = "&Domäne:";
        // 
        // samNameTextBox
        // 
        this.samNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.samNameTextBox.CueText = null;
        this.samNameTextBox.Location = new System.Drawing.Point(130, 63);
        this.samNameTextBox.Name = "samNameTextBox";
        this.samNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.samNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))),
            ((int)(((byte)(67)))));
        this.samNameTextBox.Properties.Appearance.Options.UseFont = true;
        this.samNameTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.samNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(189)))),
            ((int)(((byte)(191)))), ((int)(((byte)(193)))));
        this.samNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.samNameTextBox.Properties.AutoHeight = false;
        this.samNameTextBox.Properties.NullValuePrompt = null;
        this.samNameTextBox.Size = new System.Drawing.Size(243, 30);
        this.samNameTextBox.TabIndex = 1;
        this.samNameTextBox.TextChanged += new System.EventHandler(this.samNameTextBox_TextChanged);
        // 
        // label1
        // 
        this.label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label1.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label1.IsGrayed = false;
        this.label1.Location = new System.Drawing.Point(31, 68);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(91, 19);
        this.label1.TabIndex = 0;
        this.label1.Text = "&Anmeldename:";
        // 
        // label2
        // 
        this.label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label2.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label2.IsGrayed = false;
        this.label2.Location = new System.Drawing.Point(31, 142);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(62, 19);
        this.label2.TabIndex = 4;
        this.label2.Text = "&Kennwort:";
        // 
        // passwordTextBox
        // 
        this.passwordTextBox.Anchor =
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.passwordTextBox.CueText = null;
        this.passwordTextBox.Location = new System.Drawing.Point(130, 137);
        this.passwordTextBox.Name = "passwordTextBox";
        this.passwordTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.passwordTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))),
            ((int)(((byte)(67)))));
        this.passwordTextBox.Properties.Appearance.Options.UseFont = true;
        this.passwordTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.passwordTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(189)))),
            ((int)(((byte)(191)))), ((int)(((byte)(193)))));
        this.passwordTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.passwordTextBox.Properties.AutoHeight = false;
        this.passwordTextBox.Properties.NullValuePrompt = null;
        this.passwordTextBox.Properties.PasswordChar = '●';
        this.passwordTextBox.Size = new System.Drawing.Size(243, 30);
        this.passwordTextBox.TabIndex = 5;
        this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
        // 
        // categoryComboBox
        // 
        this.categoryComboBox.Anchor =
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.categoryComboBox.CueText = null;
        this.categoryComboBox.Location = new System.Drawing.Point(100, 215);
        this.categoryComboBox.Name = "categoryComboBox";
        this.categoryComboBox.Properties.AllowFocused = false;
        this.categoryComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.categoryComboBox.Properties.Appearance.Options.UseFont = true;
        this.categoryComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(189)))),
            ((int)(((byte)(191)))), ((int)(((byte)(193)))));
        this.categoryComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.categoryComboBox.Properties.AutoHeight = false;
        this.categoryComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(
            ButtonPredefines.Combo) });
        this.categoryComboBox.Properties.DropDownRows = 20;
        this.categoryComboBox.Properties.NullValuePrompt = null;
        this.categoryComboBox.Size = new System.Drawing.Size(273, 30);
        this.categoryComboBox.TabIndex = 7;
        // 
        // label10
        // 
        this.label10.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label10.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label10.IsGrayed = false;
        this.label10.Location = new System.Drawing.Point(31, 136);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(39, 19);
        this.label10.TabIndex = 2;
        this.label10.Text = "&Name:";
        // 
        // label11
        // 
        this.label11.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label11.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label11.IsGrayed = false;
        this.label11.Location = new System.Drawing.Point(31, 220);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(61, 19);
        this.label11.TabIndex = 6;
        this.label11.Text = "&Kategorie:";
        // 
        // label4
        // 
        this.label4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label4.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label4.IsGrayed = false;
        this.label4.Location = new System.Drawing.Point(31, 171);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(42, 19);
        this.label4.TabIndex = 4;
        this.label4.Text = "&E-Mail:";
        // 
        // nameTextBox
        // 
        this.nameTextBox.Anchor =
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.nameTextBox.CueText = null;
        this.nameTextBox.Location = new System.Drawing.Point(100, 129);
        this.nameTextBox.Name = "nameTextBox";
        this.nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))),
            ((int)(((byte)(67)))));
        this.nameTextBox.Properties.Appearance.Options.UseFont = true;
        this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(189)))),
            ((int)(((byte)(191)))), ((int)(((byte)(193)))));
        this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.nameTextBox.Properties.AutoHeight = false;
        this.nameTextBox.Properties.NullValuePrompt = null;
        this.nameTextBox.Size = new System.Drawing.Size(273, 30);
        this.nameTextBox.TabIndex = 3;
        this.nameTextBox.TextChanged += new System.EventHandler(this.emailTextBox_TextChanged);
        // 
        // emailTextBox
        // 
        this.emailTextBox.Anchor =
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.emailTextBox.CueText = null;
        this.emailTextBox.Location = new System.Drawing.Point(100, 166);
        this.emailTextBox.Name = "emailTextBox";
        this.emailTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.emailTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))),
            ((int)(((byte)(67)))));
        this.emailTextBox.Properties.Appearance.Options.UseFont = true;
        this.emailTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.emailTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(189)))),
            ((int)(((byte)(191)))), ((int)(((byte)(193)))));
        this.emailTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.emailTextBox.Properties.AutoHeight = false;
        this.emailTextBox.Properties.NullValuePrompt = null;
        this.emailTextBox.Size = new System.Drawing.Size(273, 30);
        this.emailTextBox.TabIndex = 5;
        this.emailTextBox.TextChanged += new System.EventHandler(this.emailTextBox_TextChanged);
        // 
        // isActiveCheckBox
        // 
        this.isActiveCheckBox.Location = new System.Drawing.Point(31, 63);
        this.isActiveCheckBox.Name = "isActiveCheckBox";
        this.isActiveCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.isActiveCheckBox.Properties.Appearance.Options.UseFont = true;
        this.isActiveCheckBox.Properties.AutoWidth = true;
        this.isActiveCheckBox.Properties.Caption = "Benutzer ist aktiv und kann sich anmelden";
        this.isActiveCheckBox.Size = new System.Drawing.Size(281, 19);
        this.isActiveCheckBox.TabIndex = 0;
        this.isActiveCheckBox.CheckedChanged += new System.EventHandler(this.isActiveCheckBox_CheckedChanged);
        // 
        // isActiveDirectoryCheckBox
        // 
        this.isActiveDirectoryCheckBox.Location = new System.Drawing.Point(31, 89);
        this.isActiveDirectoryCheckBox.Name = "isActiveDirectoryCheckBox";
        this.isActiveDirectoryCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F,
            FontStyle.Regular, GraphicsUnit.Pixel);
        this.isActiveDirectoryCheckBox.Properties.Appearance.Options.UseFont = true;
        this.isActiveDirectoryCheckBox.Properties.AutoWidth = true;
        this.isActiveDirectoryCheckBox.Properties.Caption =
            "Benutzer wird via Active Directory autentifiziert";
        this.isActiveDirectoryCheckBox.Size = new System.Drawing.Size(309, 19);
        this.isActiveDirectoryCheckBox.TabIndex = 1;
        this.isActiveDirectoryCheckBox.CheckedChanged += new System.EventHandler(this.isActiveDirectoryCheckBox_CheckedChanged);
        // 
        // adGuidLabel
        // 
        this.adGuidLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.adGuidLabel.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.adGuidLabel.IsGrayed = false;
        this.adGuidLabel.Location = new System.Drawing.Point(101, 91);
        this.adGuidLabel.Name = "adGuidLabel";
        this.adGuidLabel.Size = new System.Drawing.Size(113, 19);
        this.adGuidLabel.TabIndex = 1;
        this.adGuidLabel.Text = "<PLACEHOLDER>";
        // 
        // idLabel
        // 
        this.idLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.idLabel.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.idLabel.IsGrayed = false;
        this.idLabel.Location = new System.Drawing.Point(101, 66);
        this.idLabel.Name = "idLabel";
        this.idLabel.Size = new System.Drawing.Size(113, 19);
        this.idLabel.TabIndex = 1;
        this.idLabel.Text = "<PLACEHOLDER>";
        // 
        // label9
        // 
        this.label9.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label9.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label9.IsGrayed = false;
        this.label9.Location = new System.Drawing.Point(31, 91);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(62, 19);
        this.label9.TabIndex = 1;
        this.label9.Text = "AD-GUID:";
        // 
        // label5
        // 
        this.label5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.label5.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.label5.IsGrayed = false;
        this.label5.Location = new System.Drawing.Point(31, 66);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(17, 19);
        this.label5.TabIndex = 1;
        this.label5.Text = "ID:";
        // 
        // buttonCancel
        // 
        this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.buttonCancel.Appearance.Options.UseFont = true;
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
        this.buttonCancel.Location = new System.Drawing.Point(474, 8);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(93, 28);
        this.buttonCancel.TabIndex = 1;
        this.buttonCancel.Text = "Abbrechen";
        this.buttonCancel.WantDrawFocusRectangle = true;
        // 
        // optionsTabPageSelectorControl
        // 
        this.optionsTabPageSelectorControl.Dock = DockStyle.Left;
        this.optionsTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
        this.optionsTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
        this.optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
        this.optionsTabPageSelectorControl.Size = new System.Drawing.Size(176, 382);
        this.optionsTabPageSelectorControl.TabIndex = 0;
        // 
        // xtraTabControl1
        // 
        this.xtraTabControl1.Dock = DockStyle.Fill;
        this.xtraTabControl1.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.xtraTabControl1.Location = new System.Drawing.Point(176, 0);
        this.xtraTabControl1.Name = "xtraTabControl1";
        this.xtraTabControl1.SelectedTabPage = this.userTabPage;
        this.xtraTabControl1.Size = new System.Drawing.Size(405, 382);
        this.xtraTabControl1.TabIndex = 1;
        this.xtraTabControl1.TabPages.AddRange(
            new DevExpress.XtraTab.XtraTabPage[] { this.userTabPage, this.optionsTabPage, this.groupsTabPage, this.informationTabPage });
        // 
        // userTabPage
        // 
        this.userTabPage.Appearance.PageClient.BackColor = Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))),
            ((int)(((byte)(239)))));
        this.userTabPage.Appearance.PageClient.Options.UseBackColor = true;
        this.userTabPage.Controls.Add(this.myGroupControl2);
        this.userTabPage.Margin = new Padding(0);
        this.userTabPage.Name = "userTabPage";
        this.userTabPage.Size = new System.Drawing.Size(405, 382);
        this.userTabPage.Text = "User";

        this.myGroupControl2.Controls.Add(this.domainNameTextBox);
        this.myGroupControl2.Controls.Add(this.label1);
        this.myGroupControl2.Controls.Add(this.label6);
        this.myGroupControl2.Controls.Add(this.samNameTextBox);
        this.myGroupControl2.Controls.Add(this.label2);
        this.myGroupControl2.Controls.Add(this.passwordTextBox);
        this.myGroupControl2.Dock = DockStyle.Fill;
        this.myGroupControl2.Location = new System.Drawing.Point(0, 0);
        this.myGroupControl2.Name = "myGroupControl2";
        this.myGroupControl2.Size = new System.Drawing.Size(405, 382);
        this.myGroupControl2.TabIndex = 22;
        this.myGroupControl2.Text = "Benutzer";
        // 
        // optionsTabPage
        // 
        this.optionsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))),
            ((int)(((byte)(239)))));
        this.optionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
        this.optionsTabPage.Controls.Add(this.myGroupControl1);
        this.optionsTabPage.Margin = new Padding(0);
        this.optionsTabPage.Name = "optionsTabPage";
        this.optionsTabPage.Size = new System.Drawing.Size(405, 382);
        this.optionsTabPage.Text = "More options";

        this.myGroupControl1.Controls.Add(this.categoryComboBox);
        this.myGroupControl1.Controls.Add(this.isActiveCheckBox);
        this.myGroupControl1.Controls.Add(this.emailTextBox);
        this.myGroupControl1.Controls.Add(this.label10);
        this.myGroupControl1.Controls.Add(this.nameTextBox);
        this.myGroupControl1.Controls.Add(this.isActiveDirectoryCheckBox);
        this.myGroupControl1.Controls.Add(this.label4);
        this.myGroupControl1.Controls.Add(this.label11);
        this.myGroupControl1.Dock = DockStyle.Fill;
        this.myGroupControl1.Location = new System.Drawing.Point(0, 0);
        this.myGroupControl1.Name = "myGroupControl1";
        this.myGroupControl1.Size = new System.Drawing.Size(405, 382);
        this.myGroupControl1.TabIndex = 22;
        this.myGroupControl1.Text = "Optionen";
        // 
        // groupsTabPage
        // 
        this.groupsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))),
            ((int)(((byte)(239)))));
        this.groupsTabPage.Appearance.PageClient.Options.UseBackColor = true;
        this.groupsTabPage.Controls.Add(this.myGroupControl3);
        this.groupsTabPage.Margin = new Padding(0);
        this.groupsTabPage.Name = "groupsTabPage";
        this.groupsTabPage.Size = new System.Drawing.Size(405, 382);
        this.groupsTabPage.Text = "Groups";
        // 
        // myGroupControl3
        // 
        this.myGroupControl3.Controls.Add(this.groupsGridControl);
        this.myGroupControl3.Dock = DockStyle.Fill;
        this.myGroupControl3.Location = new System.Drawing.Point(0, 0);
        this.myGroupControl3.Name = "myGroupControl3";
        this.myGroupControl3.Size = new System.Drawing.Size(405, 382);
        this.myGroupControl3.TabIndex = 22;
        this.myGroupControl3.Text = "Gruppen";
        // 
        // groupsGridControl
        // 
        this.groupsGridControl.Dock = DockStyle.Fill;
        this.groupsGridControl.Location = new System.Drawing.Point(31, 63);
        this.groupsGridControl.MainView = this.groupsGridView;
        this.groupsGridControl.Name = "groupsGridControl";
        this.groupsGridControl.Size = new System.Drawing.Size(342, 287);
        this.groupsGridControl.TabIndex = 4;
        this.groupsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.groupsGridView });
        // 
        // groupsGridView
        // 
        this.groupsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular,
            GraphicsUnit.Pixel);
        this.groupsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.groupsGridView.Columns.AddRange(new GridColumn[] { this.categoryGridColumn, this.nameGridColumn, this.roleGridColumn });
        this.groupsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        this.groupsGridView.GridControl = this.groupsGridControl;
        this.groupsGridView.GroupCount = 1;
        this.groupsGridView.GroupFormat = "{1}";
        this.groupsGridView.Name = "groupsGridView";
        this.groupsGridView.OptionsBehavior.AutoExpandAllGroups = true;
        this.groupsGridView.OptionsBehavior.Editable = false;
        this.groupsGridView.OptionsCustomization.AllowColumnMoving = false;
        this.groupsGridView.OptionsCustomization.AllowFilter = false;
        this.groupsGridView.OptionsCustomization.AllowGroup = false;
        this.groupsGridView.OptionsCustomization.AllowQuickHideColumns = false;
        this.groupsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.groupsGridView.OptionsSelection.MultiSelect = true;
        this.groupsGridView.OptionsSelection.UseIndicatorForSelection = false;
        this.groupsGridView.OptionsView.EnableAppearanceEvenRow = true;
        this.groupsGridView.OptionsView.EnableAppearanceOddRow = true;
        this.groupsGridView.OptionsView.ShowGroupPanel = false;
        this.groupsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
        this.groupsGridView.OptionsView.ShowIndicator = false;
        this.groupsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
        this.groupsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.categoryGridColumn,
                DevExpress.Data.ColumnSortOrder.Ascending)});
        this.groupsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.groupsGridView_RowCellStyle);
        this.groupsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.groupsGridView_SelectionChanged);
        this.groupsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.groupsGridView_FocusedRowChanged);
        // 
        // categoryGridColumn
        // 
        this.categoryGridColumn.Caption = "Kategorie";
        this.categoryGridColumn.FieldName = "Category";
        this.categoryGridColumn.Name = "categoryGridColumn";
        this.categoryGridColumn.Visible = true;
        this.categoryGridColumn.VisibleIndex = 2;
        // 
        // nameGridColumn
        // 
        this.nameGridColumn.Caption = "Name";
        this.nameGridColumn.FieldName = "Name";
        this.nameGridColumn.Name = "nameGridColumn";
        this.nameGridColumn.Visible = true;
        this.nameGridColumn.VisibleIndex = 0;
        this.nameGridColumn.Width = 41;
        // 
        // roleGridColumn
        // 
        this.roleGridColumn.Caption = "Rolle";
        this.roleGridColumn.FieldName = "Role";
        this.roleGridColumn.Name = "roleGridColumn";
        this.roleGridColumn.OptionsColumn.FixedWidth = true;
        this.roleGridColumn.Visible = true;
        this.roleGridColumn.VisibleIndex = 1;
        this.roleGridColumn.Width = 150;
        // 
        // informationTabPage
        // 
        this.informationTabPage.Appearance.PageClient.BackColor = Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))),
            ((int)(((byte)(239)))));
        this.informationTabPage.Appearance.PageClient.Options.UseBackColor = true;
        this.informationTabPage.Controls.Add(this.myGroupControl4);
        this.informationTabPage.Margin = new Padding(0);
        this.informationTabPage.Name = "informationTabPage";
        this.informationTabPage.Size = new System.Drawing.Size(405, 382);
        this.informationTabPage.Text = "Information";

        this.myGroupControl4.Controls.Add(this.adGuidLabel);
        this.myGroupControl4.Controls.Add(this.label5);
        this.myGroupControl4.Controls.Add(this.idLabel);
        this.myGroupControl4.Controls.Add(this.label9);
        this.myGroupControl4.Dock = DockStyle.Fill;
        this.myGroupControl4.Location = new System.Drawing.Point(0, 0);
        this.myGroupControl4.Name = "myGroupControl4";
        this.myGroupControl4.Size = new System.Drawing.Size(405, 382);
        this.myGroupControl4.TabIndex = 22;
        this.myGroupControl4.Text = "Infos";
        // 
        // formBottomPanel1
        // 
        this.formBottomPanel1.Controls.Add(this.buttonCancel);
        this.formBottomPanel1.Controls.Add(this.buttonOK);
        this.formBottomPanel1.Dock = DockStyle.Bottom;
        this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.formBottomPanel1.Location = new System.Drawing.Point(0, 382);
        this.formBottomPanel1.Name = "formBottomPanel1";
        this.formBottomPanel1.Size = new System.Drawing.Size(581, 44);
        this.formBottomPanel1.TabIndex = 1;
        // 
        // UserEditForm
        // 
        this.AcceptButton = this.buttonOK;
        this.Appearance.BackColor = Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
        this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
        this.Appearance.Options.UseBackColor = true;
        this.Appearance.Options.UseFont = true;
        this.Appearance.Options.UseForeColor = true;
        this.AutoScaleMode = AutoScaleMode.None;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(581, 426);
        this.Controls.Add(this.xtraTabControl1);
        this.Controls.Add(this.optionsTabPageSelectorControl);
        this.Controls.Add(this.formBottomPanel1);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "UserEditForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Benutzer";
        this.FormClosing += new FormClosingEventHandler(this.userEditForm_FormClosing);
        this.Load += new System.EventHandler(this.userEditForm_Load);
        this.Shown += new System.EventHandler(this.UserEditForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.domainNameTextBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.domainNameTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.samNameTextBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.samNameTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.emailTextBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.emailTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.isActiveCheckBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.isActiveDirectoryCheckBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsTabPageSelectorControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
        this.xtraTabControl1.ResumeLayout(false);
        this.userTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).EndInit();
        this.myGroupControl2.ResumeLayout(false);
        this.myGroupControl2.PerformLayout();
        this.optionsTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
        this.myGroupControl1.ResumeLayout(false);
        this.myGroupControl1.PerformLayout();
        this.groupsTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).EndInit();
        this.myGroupControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupsGridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupsGridView)).EndInit();
        this.informationTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.myGroupControl4)).EndInit();
        this.myGroupControl4.ResumeLayout(false);
        this.myGroupControl4.PerformLayout();
        this.formBottomPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
