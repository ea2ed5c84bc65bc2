/*
 * Edits an ActiveDirectoryImportConfiguration in a tabbed dialog made of five content controls:
 * settings, schema, groups, users and options. Each control is initialized with this form, and its
 * NeedUpdateUI event triggers a refresh of the whole form. When the form is shown, SelectedObject
 * is loaded into the controls, and clicking OK writes the controls back into it. A shared
 * _ignoreUpdateUI flag suppresses refreshes during bulk fills. OK is enabled only while the
 * settings control allows it and the schema control reports valid LDAP settings.
 */
using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.RuntimeBase.DirectoryServices;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;

namespace NorvoFen.Main.UserManagement.Import
{
    public class ActiveDirectoryImportConfigurationEditForm :
        DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// While true, DoUpdateUI does nothing. Bulk fills set it so that NeedUpdateUI events
        /// raised mid-fill do not trigger repeated full refreshes. Callers save and restore the old
        /// value instead of resetting it to false, so nested suppression survives:
        /// FillItemToControls calls FillUserListsAndGroupLists, which restores true, not false.
        /// </summary>
        bool _ignoreUpdateUI = false;

        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private FormBottomPanel formBottomPanel1;
        private MyArrowImageListBoxWithPaddingControl optionsTabPageSelectorControl;
        private MyHelperXtraTabControl xtraTabControl1;
        private MyHelperXtraTabPage settingsTabPage;
        private MyGroupControlForArrowDialogs myGroupControl2;
        private MyHelperXtraTabPage schemaTabPage;
        private MyGroupControlForArrowDialogs myGroupControl1;
        private MyHelperXtraTabPage groupsTabPage;
        private MyGroupControlForArrowDialogs myGroupControl3;
        private MyHelperXtraTabPage usersTabPage;
        private MyGroupControlForArrowDialogs myGroupControl4;
        private MyHelperXtraTabPage importOptionsTabPage;
        private MyGroupControlForArrowDialogs myGroupControl5;
        private FormTopHorizontalLine formTopHorizontalLine;
        private ActiveDirectoryImportSettingsContentControl settingsContent;
        private ActiveDirectoryImportSchemaContentControl schemaContent;
        private ActiveDirectoryImportGroupsContentControl groupsContent;
        private ActiveDirectoryImportUsersContentControl usersContent;
        private ActiveDirectoryImportOptionsContentControl optionsContent;

        public ActiveDirectoryImportConfigurationEditForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Any content control can request a full refresh, because the OK state depends on
                // more than one control.
                settingsContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(); };
                usersContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(); };
                groupsContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(); };
                schemaContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(); };
                optionsContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(); };

                // Handlers are attached before Initialize, so a NeedUpdateUI raised during
                // initialization already reaches the form.
                settingsContent.Initialize(this);
                usersContent.Initialize(this);
                groupsContent.Initialize(this);
                schemaContent.Initialize(this);
                optionsContent.Initialize(this);
            }

        }

        public ActiveDirectoryImportConfiguration SelectedObject { get; set; } = default!;

        /// <summary>
        /// LDAP validity is decided by the schema control alone.
        /// </summary>
        public bool AreLdapSettingsValid  => this.schemaContent.IsValid();

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Refreshes are skipped in the designer and while the application host is exiting.
            if ((!DesignModeHelper.IsDesignMode) && (!AppHost.MainHost.Instance.IsExiting))
            {
                if (base.UuiController.ShouldProcess(information))
                {
                    if (!_ignoreUpdateUI)
                    {
                        base.DoUpdateUI(information);


                        settingsContent.PerformUpdateUI();
                        usersContent.PerformUpdateUI();
                        groupsContent.PerformUpdateUI();
                        schemaContent.PerformUpdateUI();
                        optionsContent.PerformUpdateUI();

                        // This is recomputed on every processed refresh, so a change in either the
                        // settings control or the schema control can enable or disable OK.
                        buttonOK.Enabled = settingsContent.CanOK() && AreLdapSettingsValid;
                    }
                }
            }
        }
        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // With no SelectedObject, the content controls are not filled and keep whatever they
            // show.
            if (SelectedObject != null)
            {
                using (new WaitCursor(this))
                {
                    bool tmp = _ignoreUpdateUI;
                    _ignoreUpdateUI = true;
                    try
                    {
                        settingsContent.FillItemToControls();
                        usersContent.FillItemToControls();
                        groupsContent.FillItemToControls();
                        schemaContent.FillItemToControls();
                        optionsContent.FillItemToControls();

                        // The lists are filled after the schema control has been filled, because
                        // FillUserListsAndGroupLists takes AD from the schema control.
                        FillUserListsAndGroupLists();
                    }
                    finally
                    {
                        // Restored in finally, so an exception in one control's fill cannot leave
                        // refreshes disabled for the rest of the dialog's life.
                        _ignoreUpdateUI = tmp;
                    } // finally
                } // using
            }
        }
        /// <summary>
        /// Controls write back in the same order they were filled; unlike FillItemToControls, there
        /// is no null check of SelectedObject here.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            settingsContent.FillControlsToItem();
            usersContent.FillControlsToItem();
            groupsContent.FillControlsToItem();
            schemaContent.FillControlsToItem();
            optionsContent.FillControlsToItem();
        }

        internal ActiveDirectory AD { get; private set; } = default!;
        internal void FillUserListsAndGroupLists()
        {

            // AD is replaced from the schema control's current state before the group and user
            // lists are refilled.
            this.AD = this.schemaContent.GetAd();
            bool tmp = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                groupsContent.FillGroupList();
                usersContent.FillUserList();
            }
            finally
            {
                _ignoreUpdateUI = tmp;
            } // finally

            // When called from FillItemToControls, the restored flag is still true, so this
            // refresh is ignored. The PerformUpdateUI in the Shown handler then covers it.
            PerformUpdateUI();

        }


        private void ImportActiveDirectoryUsersAndGroupsForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                CenterToParent();
                InitiallyFillLists();
                PerformUpdateUI();

                // Binds the left-hand list box to the tab control after the initial lists and
                // refresh have run.
                this.optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(xtraTabControl1);
            }

        }
        private void ImportActiveDirectoryUsersAndGroupsForm_Shown(object sender, EventArgs e)
        {

            // Filling runs on Shown, after Load, so a SelectedObject assigned before the dialog
            // opens reaches the controls.
            FillItemToControls();
            PerformUpdateUI();
        }

        private void ImportActiveDirectoryUsersAndGroupsForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

            // The button's DialogResult of OK closes the dialog; this handler only copies control
            // values back into SelectedObject beforehand.
            FillControlsToItem();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.xtraTabControl1 = new MyHelperXtraTabControl();
            this.settingsTabPage = new MyHelperXtraTabPage();
            this.myGroupControl2 = new MyGroupControlForArrowDialogs();
            this.settingsContent = new ActiveDirectoryImportSettingsContentControl();
            this.schemaTabPage = new MyHelperXtraTabPage();
            this.myGroupControl1 = new MyGroupControlForArrowDialogs();
            this.schemaContent = new ActiveDirectoryImportSchemaContentControl();
            this.groupsTabPage = new MyHelperXtraTabPage();
            this.myGroupControl3 = new MyGroupControlForArrowDialogs();
            this.groupsContent = new ActiveDirectoryImportGroupsContentControl();
            this.usersTabPage = new MyHelperXtraTabPage();
            this.myGroupControl4 = new MyGroupControlForArrowDialogs();
            this.usersContent = new ActiveDirectoryImportUsersContentControl();
            this.importOptionsTabPage = new MyHelperXtraTabPage();
            this.myGroupControl5 = new MyGroupControlForArrowDialogs();
            this.optionsContent = new ActiveDirectoryImportOptionsContentControl();
            this.optionsTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.settingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).BeginInit();
            this.myGroupControl2.SuspendLayout();
            this.schemaTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
            this.myGroupControl1.SuspendLayout();
            this.groupsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).BeginInit();
            this.myGroupControl3.SuspendLayout();
            this.usersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl4)).BeginInit();
            this.myGroupControl4.SuspendLayout();
            this.importOptionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl5)).BeginInit();
            this.myGroupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTabPageSelectorControl)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(478, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.ImeMode = ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(577, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(176, 1);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.settingsTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(515, 527);
            this.xtraTabControl1.TabIndex = 15;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.settingsTabPage,
            this.schemaTabPage,
            this.groupsTabPage,
            this.usersTabPage,
            this.importOptionsTabPage});
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.settingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.settingsTabPage.Controls.Add(this.myGroupControl2);
            this.settingsTabPage.Margin = new Padding(0);
            this.settingsTabPage.Name = "settingsTabPage";
            this.settingsTabPage.Size = new System.Drawing.Size(515, 527);
            this.settingsTabPage.Text = "User";
            // 
            // myGroupControl2
            // 
            this.myGroupControl2.Controls.Add(this.settingsContent);
            this.myGroupControl2.Dock = DockStyle.Fill;
            this.myGroupControl2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl2.Name = "myGroupControl2";
            this.myGroupControl2.Size = new System.Drawing.Size(515, 527);
            this.myGroupControl2.TabIndex = 22;
            this.myGroupControl2.Text = "Einstellungen";
            // 
            // settingsContent
            // 
            this.settingsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.settingsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.settingsContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.settingsContent.Appearance.Options.UseBackColor = true;
            this.settingsContent.Appearance.Options.UseFont = true;
            this.settingsContent.Appearance.Options.UseForeColor = true;
            this.settingsContent.AutoScrollPositionX = 0;
            this.settingsContent.AutoScrollPositionY = 0;
            this.settingsContent.Dock = DockStyle.Fill;
            this.settingsContent.Location = new System.Drawing.Point(40, 37);
            this.settingsContent.Name = "settingsContent";
            this.settingsContent.Size = new System.Drawing.Size(434, 449);
            this.settingsContent.TabIndex = 2;
            // 
            // schemaTabPage
            // 
            this.schemaTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.schemaTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.schemaTabPage.Controls.Add(this.myGroupControl1);
            this.schemaTabPage.Margin = new Padding(0);
            this.schemaTabPage.Name = "schemaTabPage";
            this.schemaTabPage.Size = new System.Drawing.Size(469, 527);
            this.schemaTabPage.Text = "More options";
            // 
            // myGroupControl1
            // 
            this.myGroupControl1.Controls.Add(this.schemaContent);
            this.myGroupControl1.Dock = DockStyle.Fill;
            this.myGroupControl1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl1.Name = "myGroupControl1";
            this.myGroupControl1.Size = new System.Drawing.Size(469, 527);
            this.myGroupControl1.TabIndex = 22;
            this.myGroupControl1.Text = "Schema";
            // 
            // schemaContent
            // 
            this.schemaContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.schemaContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.schemaContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.schemaContent.Appearance.Options.UseBackColor = true;
            this.schemaContent.Appearance.Options.UseFont = true;
            this.schemaContent.Appearance.Options.UseForeColor = true;
            this.schemaContent.AutoScrollPositionX = 0;
            this.schemaContent.AutoScrollPositionY = 0;
            this.schemaContent.Dock = DockStyle.Fill;
            this.schemaContent.Location = new System.Drawing.Point(40, 37);
            this.schemaContent.Name = "schemaContent";
            this.schemaContent.Size = new System.Drawing.Size(388, 449);
            this.schemaContent.TabIndex = 11;
            // 
            // groupsTabPage
            // 
            this.groupsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.groupsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.groupsTabPage.Controls.Add(this.myGroupControl3);
            this.groupsTabPage.Margin = new Padding(0);
            this.groupsTabPage.Name = "groupsTabPage";
            this.groupsTabPage.Size = new System.Drawing.Size(469, 527);
            this.groupsTabPage.Text = "Groups";
            // 
            // myGroupControl3
            // 
            this.myGroupControl3.Controls.Add(this.groupsContent);
            this.myGroupControl3.Dock = DockStyle.Fill;
            this.myGroupControl3.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl3.Name = "myGroupControl3";
            this.myGroupControl3.Size = new System.Drawing.Size(469, 527);
            this.myGroupControl3.TabIndex = 22;
            this.myGroupControl3.Text = "Gruppen";
            // 
            // groupsContent
            // 
            this.groupsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupsContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.groupsContent.Appearance.Options.UseBackColor = true;
            this.groupsContent.Appearance.Options.UseFont = true;
            this.groupsContent.Appearance.Options.UseForeColor = true;
            this.groupsContent.AutoScrollPositionX = 0;
            this.groupsContent.AutoScrollPositionY = 0;
            this.groupsContent.Dock = DockStyle.Fill;
            this.groupsContent.Location = new System.Drawing.Point(40, 37);
            this.groupsContent.Name = "groupsContent";
            this.groupsContent.Size = new System.Drawing.Size(388, 449);
            this.groupsContent.TabIndex = 0;
            // 
            // usersTabPage
            // 
            this.usersTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.usersTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.usersTabPage.Controls.Add(this.myGroupControl4);
            this.usersTabPage.Margin = new Padding(0);
            this.usersTabPage.Name = "usersTabPage";
            this.usersTabPage.Size = new System.Drawing.Size(469, 527);
            this.usersTabPage.Text = "Information";
            // 
            // myGroupControl4
            // 
            this.myGroupControl4.Controls.Add(this.usersContent);
            this.myGroupControl4.Dock = DockStyle.Fill;
            this.myGroupControl4.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl4.Name = "myGroupControl4";
            this.myGroupControl4.Size = new System.Drawing.Size(469, 527);
            this.myGroupControl4.TabIndex = 22;
            this.myGroupControl4.Text = "Benutzer";
            // 
            // usersContent
            // 
            this.usersContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.usersContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.usersContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.usersContent.Appearance.Options.UseBackColor = true;
            this.usersContent.Appearance.Options.UseFont = true;
            this.usersContent.Appearance.Options.UseForeColor = true;
            this.usersContent.AutoScrollPositionX = 0;
            this.usersContent.AutoScrollPositionY = 0;
            this.usersContent.Dock = DockStyle.Fill;
            this.usersContent.Location = new System.Drawing.Point(40, 37);
            this.usersContent.Name = "usersContent";
            this.usersContent.Size = new System.Drawing.Size(388, 449);
            this.usersContent.TabIndex = 0;
            // 
            // importOptionsTabPage
            // 
            this.importOptionsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.importOptionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.importOptionsTabPage.Controls.Add(this.myGroupControl5);
            this.importOptionsTabPage.Margin = new Padding(0);
            this.importOptionsTabPage.Name = "importOptionsTabPage";
            this.importOptionsTabPage.Size = new System.Drawing.Size(469, 527);
            this.importOptionsTabPage.Text = "myHelperXtraTabPage1";
            // 
            // myGroupControl5
            // 
            this.myGroupControl5.Controls.Add(this.optionsContent);
            this.myGroupControl5.Dock = DockStyle.Fill;
            this.myGroupControl5.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl5.Name = "myGroupControl5";
            this.myGroupControl5.Size = new System.Drawing.Size(469, 527);
            this.myGroupControl5.TabIndex = 23;
            this.myGroupControl5.Text = "Import";
            // 
            // optionsContent
            // 
            this.optionsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.optionsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.optionsContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.optionsContent.Appearance.Options.UseBackColor = true;
            this.optionsContent.Appearance.Options.UseFont = true;
            this.optionsContent.Appearance.Options.UseForeColor = true;
            this.optionsContent.AutoScrollPositionX = 0;
            this.optionsContent.AutoScrollPositionY = 0;
            this.optionsContent.Dock = DockStyle.Fill;
            this.optionsContent.Location = new System.Drawing.Point(40, 37);
            this.optionsContent.Name = "optionsContent";
            this.optionsContent.Size = new System.Drawing.Size(388, 449);
            this.optionsContent.TabIndex = 0;
            // 
            // optionsTabPageSelectorControl
            // 
            this.optionsTabPageSelectorControl.Dock = DockStyle.Left;
            this.optionsTabPageSelectorControl.Location = new System.Drawing.Point(0, 1);
            this.optionsTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
            this.optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
            this.optionsTabPageSelectorControl.Size = new System.Drawing.Size(176, 527);
            this.optionsTabPageSelectorControl.TabIndex = 14;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 528);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(691, 44);
            this.formBottomPanel1.TabIndex = 19;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(691, 1);
            this.formTopHorizontalLine.TabIndex = 20;
            // 
            // ActiveDirectoryImportConfigurationEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(691, 572);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.optionsTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActiveDirectoryImportConfigurationEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Active-Directory-Import-Konfiguration";
            this.FormClosing += new FormClosingEventHandler(this.ImportActiveDirectoryUsersAndGroupsForm_FormClosing);
            this.Load += new EventHandler(this.ImportActiveDirectoryUsersAndGroupsForm_Load);
            this.Shown += new EventHandler(this.ImportActiveDirectoryUsersAndGroupsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.settingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).EndInit();
            this.myGroupControl2.ResumeLayout(false);
            this.schemaTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            this.groupsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).EndInit();
            this.myGroupControl3.ResumeLayout(false);
            this.usersTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl4)).EndInit();
            this.myGroupControl4.ResumeLayout(false);
            this.importOptionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl5)).EndInit();
            this.myGroupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsTabPageSelectorControl)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
