/*
 * Shows a dialog with three tab pages for users, groups and LDAP content controls, with a list on
 * the left for switching between the pages. Each lifecycle step of the base form is passed on to
 * the three content controls, always in the order users, groups, LDAP: filling the lists, copying
 * the item into the controls, copying the controls back to the item, and updating the UI. A
 * content control raises NeedUpdateUI to request a form update, and that update then runs down
 * into all three controls. On load the form reads the current user, fills the lists and controls
 * and runs one update. On closing it writes the control values back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.UserManagement.Main
{
    public class UserManagementForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        #region Fields

        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage usersTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage groupsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage ldapTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private MyArrowImageListBoxWithPaddingControl optionsTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupsGroupControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private UserManagementUsersContentControl usersContent;
        private UserManagementGroupsContentControl groupsContent;
        private UserManagementLdapContentControl ldapContent;

        /// <summary>
        /// Keeps its default value until the Load handler assigns the current user from the
        /// project's general settings.
        /// </summary>
        internal WebUser _currentUser { get; set; }

        private IContainer components = null;

        #endregion

        #region Constructors

        public UserManagementForm()
        {
            InitializeComponent();

            // In the designer the content controls are neither wired to the form nor initialized.
            if (!DesignModeHelper.IsDesignMode)
            {
                // A refresh request from any one content control triggers a full form update,
                // which DoUpdateUI then passes to all three content controls, not just the one
                // that asked.
                this.usersContent.NeedUpdateUI += delegate(object a, EventArgs b)
                                                    {
                                                        base.PerformUpdateUI(null);
                                                    };

                this.groupsContent.NeedUpdateUI += delegate(object a, EventArgs b)
                                                    {
                                                        base.PerformUpdateUI(null);
                                                    };
                this.ldapContent.NeedUpdateUI += delegate(object a, EventArgs b)
                                                    {
                                                        base.PerformUpdateUI(null);
                                                    };

                // Runs after the handlers are attached, so a NeedUpdateUI raised during
                // initialization already reaches the form.
                usersContent.Initialize(this);
                groupsContent.Initialize(this);
                ldapContent.Initialize(this);
            }
        }

        #endregion

        #region Methods (overrides)

        /// <summary>
        /// The base class step runs first, then each content control in the fixed order users,
        /// groups, LDAP.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.usersContent.InitiallyFillLists();
            this.groupsContent.InitiallyFillLists();
            this.ldapContent.InitiallyFillLists();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.usersContent.FillItemToControls();
            this.groupsContent.FillItemToControls();
            this.ldapContent.FillItemToControls();
        }

        /// <summary>
        /// Called from FormClosing, so values are written back however the dialog is closed.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            this.usersContent.FillControlsToItem();
            this.groupsContent.FillControlsToItem();
            this.ldapContent.FillControlsToItem();
        }

        /// <summary>
        /// The update is skipped in design mode, while the host is exiting, or when the
        /// controller's ShouldProcess rejects the information. Otherwise the base update runs
        /// first, then each content control updates with null information.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (
                !DesignModeHelper.IsDesignMode &&
                !AppHost.MainHost.Instance.IsExiting &&
                base.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                this.usersContent.PerformUpdateUI(null);
                this.groupsContent.PerformUpdateUI(null);
                this.ldapContent.PerformUpdateUI(null);
            }
        }

        #endregion

        #region Methods (event handlers)

        private void UserManagementForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                this.CenterToParent();

                // Lets the arrow list on the left select the pages of the tab control.
                optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);
                this._currentUser = AppHost.MainHost.Instance.Project.SettingsGeneral.CurrentUser;

                // Lists are filled before the item values are copied into the controls, and a
                // single update follows both steps.
                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI(null);
            }
        }

        private void UserManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.FillControlsToItem();
        }

        #endregion

        #region Methods (helpers)

        /// <summary>
        /// These pass-throughs let code that holds this form reach methods of a single content
        /// control.
        /// </summary>
        public void FillGroupMembersList()
        {
            this.groupsContent.fillGroupMembersList();
        }

        public void FillUsersList()
        {
            this.usersContent.fillUsersList();
        }

        public void doDeleteUsers(MyGridView myGridView)
        {
            this.usersContent.doDeleteUsers(myGridView);
        }

        /// <summary>
        /// Re-runs only the list filling and not FillItemToControls, then updates the UI.
        /// </summary>
        public void Refill()
        {
            this.InitiallyFillLists();
            this.PerformUpdateUI(null);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonOK is both AcceptButton and CancelButton and has DialogResult.Cancel, so Enter and
        /// Escape both close the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.optionsTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.usersTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.usersContent = new UserManagementUsersContentControl();
            this.groupsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupsGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.groupsContent = new UserManagementGroupsContentControl();
            this.ldapTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.ldapContent = new UserManagementLdapContentControl();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((ISupportInitialize)(this.optionsTabPageSelectorControl)).BeginInit();
            ((ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.usersTabPage.SuspendLayout();
            ((ISupportInitialize)(this.myGroupControl2)).BeginInit();
            this.myGroupControl2.SuspendLayout();
            this.groupsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.groupsGroupControl)).BeginInit();
            this.groupsGroupControl.SuspendLayout();
            this.ldapTabPage.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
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
            this.buttonOK.DialogResult = DialogResult.Cancel;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(650, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "SCHLIESSEN";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // optionsTabPageSelectorControl
            // 
            this.optionsTabPageSelectorControl.Dock = DockStyle.Left;
            this.optionsTabPageSelectorControl.Location = new System.Drawing.Point(0, 1);
            this.optionsTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
            this.optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
            this.optionsTabPageSelectorControl.Size = new System.Drawing.Size(139, 517);
            this.optionsTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(139, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.usersTabPage;
            this.tabControl.Size = new System.Drawing.Size(625, 517);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.usersTabPage,
                this.groupsTabPage,
                this.ldapTabPage});
            // 
            // usersTabPage
            // 
            this.usersTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.usersTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.usersTabPage.Controls.Add(this.myGroupControl2);
            this.usersTabPage.Margin = new Padding(0);
            this.usersTabPage.Name = "usersTabPage";
            this.usersTabPage.Size = new System.Drawing.Size(625, 517);
            this.usersTabPage.Text = "Users";
            // 
            // myGroupControl2
            // 
            this.myGroupControl2.Controls.Add(this.usersContent);
            this.myGroupControl2.Dock = DockStyle.Fill;
            this.myGroupControl2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl2.Name = "myGroupControl2";
            this.myGroupControl2.Size = new System.Drawing.Size(625, 517);
            this.myGroupControl2.TabIndex = 2;
            this.myGroupControl2.Text = "Benutzer";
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
            this.usersContent.Size = new System.Drawing.Size(544, 439);
            this.usersContent.TabIndex = 0;
            // 
            // groupsTabPage
            // 
            this.groupsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.groupsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.groupsTabPage.Controls.Add(this.groupsGroupControl);
            this.groupsTabPage.Margin = new Padding(0);
            this.groupsTabPage.Name = "groupsTabPage";
            this.groupsTabPage.Size = new System.Drawing.Size(589, 517);
            this.groupsTabPage.Text = "User groups";
            // 
            // groupsGroupControl
            // 
            this.groupsGroupControl.Controls.Add(this.groupsContent);
            this.groupsGroupControl.Dock = DockStyle.Fill;
            this.groupsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.groupsGroupControl.Name = "groupsGroupControl";
            this.groupsGroupControl.Size = new System.Drawing.Size(589, 517);
            this.groupsGroupControl.TabIndex = 0;
            this.groupsGroupControl.Text = "Gruppen";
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
            this.groupsContent.Size = new System.Drawing.Size(508, 439);
            this.groupsContent.TabIndex = 0;
            // 
            // ldapTabPage
            // 
            this.ldapTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.ldapTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.ldapTabPage.Controls.Add(this.groupControl1);
            this.ldapTabPage.Margin = new Padding(0);
            this.ldapTabPage.Name = "ldapTabPage";
            this.ldapTabPage.Size = new System.Drawing.Size(589, 517);
            this.ldapTabPage.Text = "Active Directory";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.ldapContent);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(589, 517);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "LDAP";
            // 
            // ldapContent
            // 
            this.ldapContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ldapContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ldapContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.ldapContent.Appearance.Options.UseBackColor = true;
            this.ldapContent.Appearance.Options.UseFont = true;
            this.ldapContent.Appearance.Options.UseForeColor = true;
            this.ldapContent.AutoScrollPositionX = 0;
            this.ldapContent.AutoScrollPositionY = 0;
            this.ldapContent.Dock = DockStyle.Fill;
            this.ldapContent.Location = new System.Drawing.Point(40, 37);
            this.ldapContent.Name = "ldapContent";
            this.ldapContent.Size = new System.Drawing.Size(508, 439);
            this.ldapContent.TabIndex = 5;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 518);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(764, 44);
            this.formBottomPanel1.TabIndex = 2;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(764, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // UserManagementForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(764, 562);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.optionsTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(602, 588);
            this.Name = "UserManagementForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Benutzerverwaltung";
            this.FormClosing += new FormClosingEventHandler(this.UserManagementForm_FormClosing);
            this.Load += new EventHandler(this.UserManagementForm_Load);
            ((ISupportInitialize)(this.optionsTabPageSelectorControl)).EndInit();
            ((ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.usersTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.myGroupControl2)).EndInit();
            this.myGroupControl2.ResumeLayout(false);
            this.groupsTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.groupsGroupControl)).EndInit();
            this.groupsGroupControl.ResumeLayout(false);
            this.ldapTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
