/*
 * Edits an Active Directory import configuration in a dialog: the Shown handler copies the
 * configuration into the controls, the LDAP fields are used to query the directory for groups and
 * users into two checked lists, and the OK button writes every control back into the
 * configuration. Almost every edit, check or radio change calls PerformUpdateUI, and DoUpdateUI
 * recomputes which lists and buttons are enabled from the current control state. The shared flag
 * _ignoreUpdateUI silences DoUpdateUI while controls are filled in bulk. SelectedObject should be
 * set before the form is shown, because FillItemToControls reads it and FillControlsToItem writes
 * into it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBase.DirectoryServices;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.Main.AppHost;
using EltaTor.WinForms.Common;
using NorvoFen.Main.App;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UserManagement
{
    public class ActiveDirectoryImportConfigurationEditForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Directory accessor built from the text boxes by FillUserListsAndGroupLists; each call
        /// replaces it with a new instance.
        /// </summary>
        private ActiveDirectory _ad;

        /// <summary>
        /// While true, DoUpdateUI returns at once. Fill routines save the previous value and
        /// restore it in finally, so a nested fill inside another fill never clears the outer
        /// suppression early.
        /// </summary>
        private bool _ignoreUpdateUI = false;

        /// <summary>
        /// Configuration shown and edited by the dialog; FillItemToControls reads it and
        /// FillControlsToItem writes into it.
        /// </summary>
        private ActiveDirectoryImportConfiguration _selectedObject;

        private IContainer components = null;
        private MyTextEdit ldapPasswordTextBox;
        private MyTextEdit ldapUserNameTextBox;
        private MyTextEdit ldapBaseDNTextBox;
        private MyTextEdit ldapServerTextBox;
        private MyLabelControl label4;
        private MyLabelControl label3;
        private MyLabelControl label2;
        private MyLabelControl label1;
        private MySimpleButton buttonFillTree;
        private MySimpleButton buttonOK;
        private MyTextEdit loginDomainNameTextBox;
        private MyLabelControl label6;
        private MySimpleButton buttonCheckAllGroups;
        private MySimpleButton buttonCheckNoneGroups;
        private MySimpleButton buttonCheckAllUsers;
        private MySimpleButton buttonCheckNoneUsers;
        private MyCheckEdit radioButtonIncludeGroups;
        private MyCheckEdit radioButtonAllGroups;
        private MyCheckEdit radioButtonIncludeUsers;
        private MyCheckEdit radioButtonAllUsers;
        private MySimpleButton buttonCancel;
        private MyLabelControl label5;
        private MyTextEdit nameTextBox;
        private MyCheckEdit disconnectUsersFromNonMemberGroupsCheckBox;
        private MyCheckEdit deactivateNotFoundUsersCheckBox;
        private MyCheckEdit connectUsersWithGroupsCheckBox;
        private MyCheckEdit radioButtonExcludeGroups;
        private MyCheckEdit radioButtonExcludeUsers;
        private MySimpleButton buttonInsertExampleValues;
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
        private MyCheckedListBoxControl usersListBox;
        private MyCheckedListBoxControl groupsListBox;

        public ActiveDirectoryImportConfigurationEditForm()
        {
            InitializeComponent();
        }

        public ActiveDirectoryImportConfiguration SelectedObject
        {
            get
            {
                return _selectedObject;
            }
            set
            {
                _selectedObject = value;
            }
        }

        /// <summary>
        /// True when both the LDAP server and the base DN are non-blank after trimming; user name
        /// and password may be empty. For example, a server of "   " trims to length 0, so the
        /// result is false.
        /// </summary>
        public bool AreLdapSettingsValid
        {
            get
            {
                return ldapServerTextBox.Text.Trim().Length > 0 &&
                    ldapBaseDNTextBox.Text.Trim().Length > 0;
            }
        }

        /// <summary>
        /// Recomputes enabled states from the controls. Returns early in design mode, while the
        /// host is exiting, when UuiController declines the update, or while a fill routine has set
        /// _ignoreUpdateUI.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }
            if (_ignoreUpdateUI)
            {
                return;
            }

            // The base update runs only after every guard has passed.
            base.DoUpdateUI(information);

            // With "all groups" selected the per-group selection is meaningless, so the list and
            // both check buttons are disabled.
            if (radioButtonAllGroups.Checked)
            {
                buttonCheckAllGroups.Enabled = buttonCheckNoneGroups.Enabled
                    = groupsListBox.Enabled = false;
            }
            else
            {
                groupsListBox.Enabled = true;
                // "All" is enabled only if at least one item is still unchecked, "None" only if at
                // least one is checked. With 5 items and 5 checked, "All" is off and "None" on;
                // with an empty list both are off.
                buttonCheckAllGroups.Enabled = groupsListBox.Items.Count > 0 &&
                    groupsListBox.CheckedItems.Count < groupsListBox.Items.Count;
                buttonCheckNoneGroups.Enabled = groupsListBox.Items.Count > 0 &&
                    groupsListBox.CheckedItems.Count > 0;
            }

            // Same rules as for groups, applied to the user list and its buttons.
            if (radioButtonAllUsers.Checked)
            {
                buttonCheckAllUsers.Enabled = buttonCheckNoneUsers.Enabled
                    = usersListBox.Enabled = false;
            }
            else
            {
                usersListBox.Enabled = true;
                buttonCheckAllUsers.Enabled = usersListBox.Items.Count > 0 &&
                    usersListBox.CheckedItems.Count < usersListBox.Items.Count;
                buttonCheckNoneUsers.Enabled = usersListBox.Items.Count > 0 &&
                    usersListBox.CheckedItems.Count > 0;
            }

            // Name und LDAP-Server angegeben:
            buttonFillTree.Enabled = AreLdapSettingsValid;
            // OK needs a non-blank name in addition to the LDAP server and base DN, so a
            // configuration cannot be confirmed without a name.
            buttonOK.Enabled = nameTextBox.Text.Trim().Length > 0 &&
                AreLdapSettingsValid;
        }

        /// <summary>
        /// Copies _selectedObject into the controls; with no object set only the base method runs.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            if (_selectedObject != null)
            {
                using (new WaitCursor(this))
                {
                    // Keep the caller's flag so it can be restored exactly in finally, even if an
                    // invalid mode throws below.
                    bool ignoreUpdateUI = _ignoreUpdateUI;
                    _ignoreUpdateUI = true;
                    try
                    {
                        // The text boxes must be filled before FillUserListsAndGroupLists, because
                        // that method builds its directory connection from these boxes and not
                        // from _selectedObject.
                        nameTextBox.Text = _selectedObject.Name;
                        ldapServerTextBox.Text = _selectedObject.LdapServer;
                        ldapBaseDNTextBox.Text = _selectedObject.LdapBaseDn;
                        ldapUserNameTextBox.Text = _selectedObject.LdapUserName;
                        ldapPasswordTextBox.Text = _selectedObject.LdapPassword;
                        loginDomainNameTextBox.Text = _selectedObject.LoginDomainName;

                        connectUsersWithGroupsCheckBox.Checked =
                            _selectedObject.ConnectUsersWithGroups;
                        disconnectUsersFromNonMemberGroupsCheckBox.Checked =
                            _selectedObject.DisconnectUsersFromNonMemberGroups;
                        deactivateNotFoundUsersCheckBox.Checked =
                            _selectedObject.DeactivateNotFoundUsers;

                        // Lists are rebuilt from the directory with every item checked; the loops
                        // below then overwrite each item's check state from the saved IDs.
                        FillUserListsAndGroupLists();

                        // Gruppen-Auswahl
                        switch (_selectedObject.ImportGroupMode)
                        {
                            case ActiveDirectoryImportMode.All:
                                radioButtonAllGroups.Checked = true;
                                break;
                            case ActiveDirectoryImportMode.Exclude:
                                radioButtonExcludeGroups.Checked = true;
                                break;
                            case ActiveDirectoryImportMode.Include:
                                radioButtonIncludeGroups.Checked = true;
                                break;
                            default:
                                // An import mode outside All, Exclude and Include aborts loading
                                // with a formatted error that includes the mode value.
                                throw new ZpMainException(string.Format(
                                    Resources.InvalidAdImportGroupMode,
                                    _selectedObject.ImportGroupMode));
                        }
                        // An item is checked exactly when its Guid appears in SelectedGroupIDs.
                        // With saved IDs {A, C} and listed groups A, B, C, the result is A
                        // checked, B unchecked, C checked; a saved ID with no matching item checks
                        // nothing.
                        for (int i = 0; i < groupsListBox.Items.Count; i++)
                        {
                            ADGroupInfo group =
                                (ADGroupInfo)groupsListBox.Items[i].Value;
                            int index = _selectedObject.SelectedGroupIDs.FindIndex(
                                guid => group.Guid == guid);
                            groupsListBox.SetItemChecked(i, index >= 0);
                        }

                        // Benutzer-Auswahl
                        switch (_selectedObject.ImportUserMode)
                        {
                            case ActiveDirectoryImportMode.All:
                                radioButtonAllUsers.Checked = true;
                                break;
                            case ActiveDirectoryImportMode.Exclude:
                                radioButtonExcludeUsers.Checked = true;
                                break;
                            case ActiveDirectoryImportMode.Include:
                                radioButtonIncludeUsers.Checked = true;
                                break;
                            default:
                                throw new ZpMainException(string.Format(
                                    Resources.InvalidADImportUserMode,
                                    _selectedObject.ImportUserMode));
                        }
                        // Same matching for users against SelectedUserIDs.
                        for (int i = 0; i < usersListBox.Items.Count; i++)
                        {
                            ADUserInfo user =
                                (ADUserInfo)usersListBox.Items[i].Value;
                            int index =
                                _selectedObject.SelectedUserIDs.FindIndex(guid => user.Guid == guid);
                            usersListBox.SetItemChecked(i, index >= 0);
                        }

                    }
                    finally
                    {
                        // Restores the saved flag; the Shown handler then calls PerformUpdateUI to
                        // refresh the enabled states.
                        _ignoreUpdateUI = ignoreUpdateUI;
                    }
                }
            }
        }

        /// <summary>
        /// Writes every control back into _selectedObject, which must be set. It runs from the OK
        /// click handler, and OK closes the dialog through its DialogResult.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Name and LDAP text fields are trimmed before saving; the password is stored exactly
            // as typed, spaces included.
            _selectedObject.Name = nameTextBox.Text.Trim();
            _selectedObject.LdapServer = ldapServerTextBox.Text.Trim();
            _selectedObject.LdapBaseDn = ldapBaseDNTextBox.Text.Trim();
            _selectedObject.LdapUserName = ldapUserNameTextBox.Text.Trim();
            _selectedObject.LdapPassword = ldapPasswordTextBox.Text;
            _selectedObject.LoginDomainName = loginDomainNameTextBox.Text.Trim();

            _selectedObject.ConnectUsersWithGroups = connectUsersWithGroupsCheckBox.Checked;
            _selectedObject.DisconnectUsersFromNonMemberGroups =
                disconnectUsersFromNonMemberGroupsCheckBox.Checked;
            _selectedObject.DeactivateNotFoundUsers = deactivateNotFoundUsersCheckBox.Checked;

            // The group radio buttons share one radio group, so normally exactly one is checked;
            // if none is, an exception without a message is thrown.
            if (radioButtonAllGroups.Checked)
            {
                _selectedObject.ImportGroupMode = ActiveDirectoryImportMode.All;
            }
            else if (radioButtonExcludeGroups.Checked)
            {
                _selectedObject.ImportGroupMode = ActiveDirectoryImportMode.Exclude;
            }
            else if (radioButtonIncludeGroups.Checked)
            {
                _selectedObject.ImportGroupMode = ActiveDirectoryImportMode.Include;
            }
            else
            {
                throw new ZpMainException();
            }

            // The user radio buttons form a second, separate radio group with the same rule.
            if (radioButtonAllUsers.Checked)
            {
                _selectedObject.ImportUserMode = ActiveDirectoryImportMode.All;
            }
            else if (radioButtonExcludeUsers.Checked)
            {
                _selectedObject.ImportUserMode = ActiveDirectoryImportMode.Exclude;
            }
            else if (radioButtonIncludeUsers.Checked)
            {
                _selectedObject.ImportUserMode = ActiveDirectoryImportMode.Include;
            }
            else
            {
                throw new ZpMainException();
            }

            // The ID list is rebuilt from checked items only. A previously saved ID whose group is
            // not currently listed, for example because the lists are empty, is not kept after OK.
            _selectedObject.SelectedGroupIDs.Clear();
            foreach (CheckedListBoxItem item in groupsListBox.CheckedItems)
            {
                var group = (ADGroupInfo)item.Value;
                _selectedObject.SelectedGroupIDs.Add(group.Guid);
            }

            // The user IDs are rebuilt the same way from the checked users.
            _selectedObject.SelectedUserIDs.Clear();
            foreach (CheckedListBoxItem item in usersListBox.CheckedItems)
            {
                var user = (ADUserInfo)item.Value;
                _selectedObject.SelectedUserIDs.Add(user.Guid);
            }
        }

        /// <summary>
        /// Queries the directory using the current, possibly unsaved, text box values and refills
        /// both checked lists.
        /// </summary>
        private void FillUserListsAndGroupLists()
        {
            var ch = new ActiveDirectoryConfiguration
            {
                LdapServer = ldapServerTextBox.Text.Trim(),
                LdapBaseDN = ldapBaseDNTextBox.Text.Trim(),
                LdapUserName = ldapUserNameTextBox.Text.Trim(),
                LdapPassword = ldapPasswordTextBox.Text
            };

            // Each call creates a fresh accessor, so edited LDAP settings take effect on the next
            // fill.
            _ad = new ActiveDirectory(ch);

            // Binds the left-hand selector list to the tab control so selecting an entry there
            // switches tab pages.
            optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(
                xtraTabControl1);

            // Clearing and adding items would otherwise trigger UI updates per item, so updates
            // are suppressed until both lists are done.
            bool ignoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                groupsListBox.Items.Clear();
                usersListBox.Items.Clear();

                // Without a server and base DN no query is made and both lists stay empty.
                if (AreLdapSettingsValid)
                {
                    ADGroupInfo[] ads = _ad.GetGroupInfos();
                    ADUserInfo[] aus = _ad.GetUserInfos();

                    // A null result from the directory leaves that list empty instead of failing.
                    if (ads != null)
                    {
                        foreach (ADGroupInfo ad in ads)
                        {
                            // New items start checked, so after a fresh fill every group and user
                            // is selected until the user changes it.
                            var item = new CheckedListBoxItem(ad, true);
                            groupsListBox.Items.Add(item);
                        }
                    }
                    if (aus != null)
                    {
                        foreach (ADUserInfo au in aus)
                        {
                            var item = new CheckedListBoxItem(au, true);
                            usersListBox.Items.Add(item);
                        }
                    }
                }
            }
            finally
            {
                _ignoreUpdateUI = ignoreUpdateUI;
            }

            // One update after the flag is restored makes the buttons reflect the new item counts;
            // inside FillItemToControls the outer flag is still set, so the update there is
            // deferred to the Shown handler.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Load runs before Shown: it centers the dialog, runs InitiallyFillLists and refreshes the
        /// enabled states, but loading the configuration waits for Shown.
        /// </summary>
        private void ImportActiveDirectoryUsersAndGroupsForm_Load(
            object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.CenterToParent();
                InitiallyFillLists();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Loads the configuration into the controls once the form is visible and then refreshes
        /// the enabled states.
        /// </summary>
        private void ImportActiveDirectoryUsersAndGroupsForm_Shown(
            object sender, EventArgs e)
        {
            FillItemToControls();
            PerformUpdateUI(null);
        }

        private void ImportActiveDirectoryUsersAndGroupsForm_FormClosing(
            object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Refills the lists from the current LDAP fields with a wait cursor, since the directory
        /// query can take a while; this discards any manual check states.
        /// </summary>
        private void buttonFillTree_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                FillUserListsAndGroupLists();
            }
        }

        /// <summary>
        /// The explicit update refreshes the "All" and "None" buttons right after the bulk check.
        /// </summary>
        private void buttonCheckAllGroups_Click(object sender, EventArgs e)
        {
            groupsListBox.CheckAll();
            PerformUpdateUI(null);
        }

        private void buttonCheckNoneGroups_Click(object sender, EventArgs e)
        {
            groupsListBox.UnCheckAll();
            PerformUpdateUI(null);
        }

        private void buttonCheckAllUsers_Click(object sender, EventArgs e)
        {
            usersListBox.CheckAll();
            PerformUpdateUI(null);
        }

        private void buttonCheckNoneUsers_Click(object sender, EventArgs e)
        {
            usersListBox.UnCheckAll();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Each radio change refreshes the UI so the matching list and its buttons are enabled or
        /// disabled.
        /// </summary>
        private void radioButtonAllGroups_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void radioButtonDiscreteGroups_CheckedChanged(object sender,
            EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void radioButtonAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void radioButtonDiscreteUsers_CheckedChanged(object sender,
            EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Editing the LDAP fields re-evaluates AreLdapSettingsValid, which gates the fill and OK
        /// buttons.
        /// </summary>
        private void ldapServerTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void ldapBaseDNTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void ldapUserNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void ldapPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void loginDomainNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Saves the control values before the OK DialogResult closes the dialog.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.FillControlsToItem();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void radioButtonExcludeUsers_CheckedChanged(object sender,
            EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void radioButtonExcludeGroups_CheckedChanged(object sender,
            EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Fills server, base DN, user name and login domain from resource strings; the password is
        /// left unchanged. Each assignment raises TextChanged and so refreshes the UI.
        /// </summary>
        private void buttonInsertExampleValues_Click(object sender, EventArgs e)
        {
            ldapServerTextBox.Text = Resources.MyServerNameOrIP;
            ldapBaseDNTextBox.Text = Resources.MyDN;
            ldapUserNameTextBox.Text = Resources.MyDomainUser;
            loginDomainNameTextBox.Text = Resources.MyDomain;
        }

        /// <summary>
        /// Checking or unchecking an item refreshes the "All" and "None" buttons.
        /// </summary>
        private void groupsListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void usersListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Disposes the component container when disposing explicitly, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: five tab pages on a fill-docked tab control, a selector list docked
        /// left and an OK and cancel panel at the bottom. Group radios use radio group 1 and user
        /// radios group 2, so each block allows one choice. OK and Cancel are also the form's
        /// accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            radioButtonExcludeGroups = new MyCheckEdit();
            radioButtonIncludeGroups = new MyCheckEdit();
            buttonCheckNoneGroups = new MySimpleButton();
            buttonCheckAllGroups = new MySimpleButton();
            radioButtonAllGroups = new MyCheckEdit();
            radioButtonAllUsers = new MyCheckEdit();
            buttonCheckNoneUsers = new MySimpleButton();
            buttonCheckAllUsers = new MySimpleButton();
            radioButtonExcludeUsers = new MyCheckEdit();
            radioButtonIncludeUsers = new MyCheckEdit();
            buttonInsertExampleValues = new MySimpleButton();
            buttonFillTree = new MySimpleButton();
            ldapPasswordTextBox = new MyTextEdit();
            ldapUserNameTextBox = new MyTextEdit();
            ldapBaseDNTextBox = new MyTextEdit();
            loginDomainNameTextBox = new MyTextEdit();
            ldapServerTextBox = new MyTextEdit();
            label4 = new MyLabelControl();
            label3 = new MyLabelControl();
            label6 = new MyLabelControl();
            label2 = new MyLabelControl();
            label1 = new MyLabelControl();
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            label5 = new MyLabelControl();
            nameTextBox = new MyTextEdit();
            connectUsersWithGroupsCheckBox = new MyCheckEdit();
            disconnectUsersFromNonMemberGroupsCheckBox = new MyCheckEdit();
            deactivateNotFoundUsersCheckBox = new MyCheckEdit();
            xtraTabControl1 = new MyHelperXtraTabControl();
            settingsTabPage = new MyHelperXtraTabPage();
            myGroupControl2 = new MyGroupControlForArrowDialogs();
            schemaTabPage = new MyHelperXtraTabPage();
            myGroupControl1 = new MyGroupControlForArrowDialogs();
            groupsTabPage = new MyHelperXtraTabPage();
            myGroupControl3 = new MyGroupControlForArrowDialogs();
            groupsListBox = new MyCheckedListBoxControl();
            usersTabPage = new MyHelperXtraTabPage();
            myGroupControl4 = new MyGroupControlForArrowDialogs();
            usersListBox = new MyCheckedListBoxControl();
            importOptionsTabPage = new MyHelperXtraTabPage();
            myGroupControl5 = new MyGroupControlForArrowDialogs();
            optionsTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
            formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)radioButtonExcludeGroups.Properties).BeginInit();
            ((ISupportInitialize)radioButtonIncludeGroups.Properties).BeginInit();
            ((ISupportInitialize)radioButtonAllGroups.Properties).BeginInit();
            ((ISupportInitialize)radioButtonAllUsers.Properties).BeginInit();
            ((ISupportInitialize)radioButtonExcludeUsers.Properties).BeginInit();
            ((ISupportInitialize)radioButtonIncludeUsers.Properties).BeginInit();
            ((ISupportInitialize)ldapPasswordTextBox.Properties).BeginInit();
            ((ISupportInitialize)ldapUserNameTextBox.Properties).BeginInit();
            ((ISupportInitialize)ldapBaseDNTextBox.Properties).BeginInit();
            ((ISupportInitialize)loginDomainNameTextBox.Properties).BeginInit();
            ((ISupportInitialize)ldapServerTextBox.Properties).BeginInit();
            ((ISupportInitialize)nameTextBox.Properties).BeginInit();
            ((ISupportInitialize)connectUsersWithGroupsCheckBox.Properties).BeginInit();
            ((ISupportInitialize)disconnectUsersFromNonMemberGroupsCheckBox.Properties).BeginInit();
            ((ISupportInitialize)deactivateNotFoundUsersCheckBox.Properties).BeginInit();
            ((ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            settingsTabPage.SuspendLayout();
            ((ISupportInitialize)myGroupControl2).BeginInit();
            myGroupControl2.SuspendLayout();
            schemaTabPage.SuspendLayout();
            ((ISupportInitialize)myGroupControl1).BeginInit();
            myGroupControl1.SuspendLayout();
            groupsTabPage.SuspendLayout();
            ((ISupportInitialize)myGroupControl3).BeginInit();
            myGroupControl3.SuspendLayout();
            ((ISupportInitialize)groupsListBox).BeginInit();
            usersTabPage.SuspendLayout();
            ((ISupportInitialize)myGroupControl4).BeginInit();
            myGroupControl4.SuspendLayout();
            ((ISupportInitialize)usersListBox).BeginInit();
            importOptionsTabPage.SuspendLayout();
            ((ISupportInitialize)myGroupControl5).BeginInit();
            myGroupControl5.SuspendLayout();
            ((ISupportInitialize)optionsTabPageSelectorControl).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // radioButtonExcludeGroups
            // 
            radioButtonExcludeGroups.ImeMode = ImeMode.NoControl;
            radioButtonExcludeGroups.Location = new Point(31, 115);
            radioButtonExcludeGroups.Name = "radioButtonExcludeGroups";
            radioButtonExcludeGroups.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButtonExcludeGroups.Properties.Appearance.Options.UseFont = true;
            radioButtonExcludeGroups.Properties.AutoWidth = true;
            radioButtonExcludeGroups.Properties.Caption = "Folgende Gruppen ausschließen";
            radioButtonExcludeGroups.Properties.CheckStyle = CheckStyles.Radio;
            radioButtonExcludeGroups.Properties.RadioGroupIndex = 1;
            radioButtonExcludeGroups.Size = new Size(218, 19);
            radioButtonExcludeGroups.TabIndex = 2;
            radioButtonExcludeGroups.TabStop = false;
            radioButtonExcludeGroups.CheckedChanged += new EventHandler(radioButtonExcludeGroups_CheckedChanged);
            // 
            // radioButtonIncludeGroups
            // 
            radioButtonIncludeGroups.ImeMode = ImeMode.NoControl;
            radioButtonIncludeGroups.Location = new Point(31, 89);
            radioButtonIncludeGroups.Name = "radioButtonIncludeGroups";
            radioButtonIncludeGroups.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButtonIncludeGroups.Properties.Appearance.Options.UseFont = true;
            radioButtonIncludeGroups.Properties.AutoWidth = true;
            radioButtonIncludeGroups.Properties.Caption = "Folgende Gruppen einschließen";
            radioButtonIncludeGroups.Properties.CheckStyle = CheckStyles.Radio;
            radioButtonIncludeGroups.Properties.RadioGroupIndex = 1;
            radioButtonIncludeGroups.Size = new Size(215, 19);
            radioButtonIncludeGroups.TabIndex = 1;
            radioButtonIncludeGroups.TabStop = false;
            radioButtonIncludeGroups.CheckedChanged += new EventHandler(radioButtonDiscreteGroups_CheckedChanged);
            // 
            // buttonCheckNoneGroups
            // 
            buttonCheckNoneGroups.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCheckNoneGroups.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCheckNoneGroups.Appearance.Options.UseFont = true;
            buttonCheckNoneGroups.Location = new Point(372, 466);
            buttonCheckNoneGroups.Name = "buttonCheckNoneGroups";
            buttonCheckNoneGroups.Size = new Size(65, 28);
            buttonCheckNoneGroups.TabIndex = 5;
            buttonCheckNoneGroups.Text = "Keine";
            buttonCheckNoneGroups.WantDrawFocusRectangle = true;
            buttonCheckNoneGroups.Click += new EventHandler(buttonCheckNoneGroups_Click);
            // 
            // buttonCheckAllGroups
            // 
            buttonCheckAllGroups.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCheckAllGroups.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCheckAllGroups.Appearance.Options.UseFont = true;
            buttonCheckAllGroups.Location = new Point(301, 466);
            buttonCheckAllGroups.Name = "buttonCheckAllGroups";
            buttonCheckAllGroups.Size = new Size(65, 28);
            buttonCheckAllGroups.TabIndex = 4;
            buttonCheckAllGroups.Text = "Alle";
            buttonCheckAllGroups.WantDrawFocusRectangle = true;
            buttonCheckAllGroups.Click += new EventHandler(buttonCheckAllGroups_Click);
            // 
            // radioButtonAllGroups
            // 
            radioButtonAllGroups.Location = new Point(31, 63);
            radioButtonAllGroups.Name = "radioButtonAllGroups";
            radioButtonAllGroups.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButtonAllGroups.Properties.Appearance.Options.UseFont = true;
            radioButtonAllGroups.Properties.AutoWidth = true;
            radioButtonAllGroups.Properties.Caption = "Alle Gruppen";
            radioButtonAllGroups.Properties.CheckStyle = CheckStyles.Radio;
            radioButtonAllGroups.Properties.RadioGroupIndex = 1;
            radioButtonAllGroups.Size = new Size(103, 19);
            radioButtonAllGroups.TabIndex = 0;
            radioButtonAllGroups.TabStop = false;
            radioButtonAllGroups.CheckedChanged += new EventHandler(radioButtonAllGroups_CheckedChanged);
            // 
            // radioButtonAllUsers
            // 
            radioButtonAllUsers.ImeMode = ImeMode.NoControl;
            radioButtonAllUsers.Location = new Point(31, 63);
            radioButtonAllUsers.Name = "radioButtonAllUsers";
            radioButtonAllUsers.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButtonAllUsers.Properties.Appearance.Options.UseFont = true;
            radioButtonAllUsers.Properties.AutoWidth = true;
            radioButtonAllUsers.Properties.Caption = "Alle Benutzer";
            radioButtonAllUsers.Properties.CheckStyle = CheckStyles.Radio;
            radioButtonAllUsers.Properties.RadioGroupIndex = 2;
            radioButtonAllUsers.Size = new Size(103, 19);
            radioButtonAllUsers.TabIndex = 0;
            radioButtonAllUsers.TabStop = false;
            radioButtonAllUsers.CheckedChanged += new EventHandler(radioButtonAllUsers_CheckedChanged);
            // 
            // buttonCheckNoneUsers
            // 
            buttonCheckNoneUsers.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCheckNoneUsers.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCheckNoneUsers.Appearance.Options.UseFont = true;
            buttonCheckNoneUsers.Location = new Point(372, 466);
            buttonCheckNoneUsers.Name = "buttonCheckNoneUsers";
            buttonCheckNoneUsers.Size = new Size(65, 28);
            buttonCheckNoneUsers.TabIndex = 5;
            buttonCheckNoneUsers.Text = "Keine";
            buttonCheckNoneUsers.WantDrawFocusRectangle = true;
            buttonCheckNoneUsers.Click += new EventHandler(buttonCheckNoneUsers_Click);
            // 
            // buttonCheckAllUsers
            // 
            buttonCheckAllUsers.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCheckAllUsers.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCheckAllUsers.Appearance.Options.UseFont = true;
            buttonCheckAllUsers.Location = new Point(301, 466);
            buttonCheckAllUsers.Name = "buttonCheckAllUsers";
            buttonCheckAllUsers.Size = new Size(65, 28);
            buttonCheckAllUsers.TabIndex = 4;
            buttonCheckAllUsers.Text = "Alle";
            buttonCheckAllUsers.WantDrawFocusRectangle = true;
            buttonCheckAllUsers.Click += new EventHandler(buttonCheckAllUsers_Click);
            // 
            // radioButtonExcludeUsers
            // 
            radioButtonExcludeUsers.ImeMode = ImeMode.NoControl;
            radioButtonExcludeUsers.Location = new Point(31, 115);
            radioButtonExcludeUsers.Name = "radioButtonExcludeUsers";
            radioButtonExcludeUsers.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButtonExcludeUsers.Properties.Appearance.Options.UseFont = true;
            radioButtonExcludeUsers.Properties.AutoWidth = true;
            radioButtonExcludeUsers.Properties.Caption = "Folgende Benutzer ausschließen";
            radioButtonExcludeUsers.Properties.CheckStyle = CheckStyles.Radio;
            radioButtonExcludeUsers.Properties.RadioGroupIndex = 2;
            radioButtonExcludeUsers.Size = new Size(218, 19);
            radioButtonExcludeUsers.TabIndex = 2;
            radioButtonExcludeUsers.TabStop = false;
            radioButtonExcludeUsers.CheckedChanged += new EventHandler(radioButtonExcludeUsers_CheckedChanged);
            // 
            // radioButtonIncludeUsers
            // 
            radioButtonIncludeUsers.ImeMode = ImeMode.NoControl;
            radioButtonIncludeUsers.Location = new Point(31, 89);
            radioButtonIncludeUsers.Name = "radioButtonIncludeUsers";
            radioButtonIncludeUsers.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButtonIncludeUsers.Properties.Appearance.Options.UseFont = true;
            radioButtonIncludeUsers.Properties.AutoWidth = true;
            radioButtonIncludeUsers.Properties.Caption = "Folgende Benutzer einschließen";
            radioButtonIncludeUsers.Properties.CheckStyle = CheckStyles.Radio;
            radioButtonIncludeUsers.Properties.RadioGroupIndex = 2;
            radioButtonIncludeUsers.Size = new Size(215, 19);
            radioButtonIncludeUsers.TabIndex = 1;
            radioButtonIncludeUsers.TabStop = false;
            radioButtonIncludeUsers.CheckedChanged += new EventHandler(radioButtonDiscreteUsers_CheckedChanged);
            // 
            // buttonInsertExampleValues
            // 
            buttonInsertExampleValues.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonInsertExampleValues.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonInsertExampleValues.Appearance.Options.UseFont = true;
            buttonInsertExampleValues.ImeMode = ImeMode.NoControl;
            buttonInsertExampleValues.Location = new Point(493, 167);
            buttonInsertExampleValues.Name = "buttonInsertExampleValues";
            buttonInsertExampleValues.Size = new Size(150, 28);
            buttonInsertExampleValues.TabIndex = 10;
            buttonInsertExampleValues.Text = "&Beispielwerte setzen";
            buttonInsertExampleValues.WantDrawFocusRectangle = true;
            buttonInsertExampleValues.Click += new EventHandler(buttonInsertExampleValues_Click);
            // 
            // buttonFillTree
            // 
            buttonFillTree.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonFillTree.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonFillTree.Appearance.Options.UseFont = true;
            buttonFillTree.Location = new Point(331, 466);
            buttonFillTree.Name = "buttonFillTree";
            buttonFillTree.Size = new Size(106, 28);
            buttonFillTree.TabIndex = 11;
            buttonFillTree.Text = "&Listen füllen";
            buttonFillTree.WantDrawFocusRectangle = true;
            buttonFillTree.Click += new EventHandler(buttonFillTree_Click);
            // 
            // ldapPasswordTextBox
            // 
            ldapPasswordTextBox.CueText = null;
            ldapPasswordTextBox.Location = new Point(170, 174);
            ldapPasswordTextBox.Name = "ldapPasswordTextBox";
            ldapPasswordTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ldapPasswordTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            ldapPasswordTextBox.Properties.Appearance.Options.UseFont = true;
            ldapPasswordTextBox.Properties.Appearance.Options.UseForeColor = true;
            ldapPasswordTextBox.Properties.AutoHeight = false;
            ldapPasswordTextBox.Properties.NullValuePrompt = null;
            ldapPasswordTextBox.Properties.PasswordChar = '●';
            ldapPasswordTextBox.Size = new Size(163, 30);
            ldapPasswordTextBox.TabIndex = 7;
            ldapPasswordTextBox.TextChanged += new EventHandler(ldapPasswordTextBox_TextChanged);
            // 
            // ldapUserNameTextBox
            // 
            ldapUserNameTextBox.CueText = null;
            ldapUserNameTextBox.Location = new Point(170, 137);
            ldapUserNameTextBox.Name = "ldapUserNameTextBox";
            ldapUserNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ldapUserNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            ldapUserNameTextBox.Properties.Appearance.Options.UseFont = true;
            ldapUserNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            ldapUserNameTextBox.Properties.AutoHeight = false;
            ldapUserNameTextBox.Properties.NullValuePrompt = null;
            ldapUserNameTextBox.Size = new Size(163, 30);
            ldapUserNameTextBox.TabIndex = 5;
            ldapUserNameTextBox.TextChanged += new EventHandler(ldapUserNameTextBox_TextChanged);
            // 
            // ldapBaseDNTextBox
            // 
            ldapBaseDNTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ldapBaseDNTextBox.CueText = null;
            ldapBaseDNTextBox.Location = new Point(170, 100);
            ldapBaseDNTextBox.Name = "ldapBaseDNTextBox";
            ldapBaseDNTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ldapBaseDNTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            ldapBaseDNTextBox.Properties.Appearance.Options.UseFont = true;
            ldapBaseDNTextBox.Properties.Appearance.Options.UseForeColor = true;
            ldapBaseDNTextBox.Properties.AutoHeight = false;
            ldapBaseDNTextBox.Properties.NullValuePrompt = null;
            ldapBaseDNTextBox.Size = new Size(267, 30);
            ldapBaseDNTextBox.TabIndex = 3;
            ldapBaseDNTextBox.TextChanged += new EventHandler(ldapBaseDNTextBox_TextChanged);
            // 
            // loginDomainNameTextBox
            // 
            loginDomainNameTextBox.CueText = null;
            loginDomainNameTextBox.Location = new Point(170, 211);
            loginDomainNameTextBox.Name = "loginDomainNameTextBox";
            loginDomainNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            loginDomainNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            loginDomainNameTextBox.Properties.Appearance.Options.UseFont = true;
            loginDomainNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            loginDomainNameTextBox.Properties.AutoHeight = false;
            loginDomainNameTextBox.Properties.NullValuePrompt = null;
            loginDomainNameTextBox.Size = new Size(163, 30);
            loginDomainNameTextBox.TabIndex = 9;
            loginDomainNameTextBox.TextChanged += new EventHandler(loginDomainNameTextBox_TextChanged);
            // 
            // ldapServerTextBox
            // 
            ldapServerTextBox.CueText = null;
            ldapServerTextBox.Location = new Point(170, 63);
            ldapServerTextBox.Name = "ldapServerTextBox";
            ldapServerTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ldapServerTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            ldapServerTextBox.Properties.Appearance.Options.UseFont = true;
            ldapServerTextBox.Properties.Appearance.Options.UseForeColor = true;
            ldapServerTextBox.Properties.AutoHeight = false;
            ldapServerTextBox.Properties.NullValuePrompt = null;
            ldapServerTextBox.Size = new Size(163, 30);
            ldapServerTextBox.TabIndex = 1;
            ldapServerTextBox.TextChanged += new EventHandler(ldapServerTextBox_TextChanged);
            // 
            // label4
            // 
            label4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label4.IsGrayed = false;
            label4.Location = new Point(31, 179);
            label4.Name = "label4";
            label4.Size = new Size(102, 19);
            label4.TabIndex = 6;
            label4.Text = "LDAP-&Kennwort:";
            // 
            // label3
            // 
            label3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label3.IsGrayed = false;
            label3.Location = new Point(31, 142);
            label3.Name = "label3";
            label3.Size = new Size(131, 19);
            label3.TabIndex = 4;
            label3.Text = "LDAP-B&enutzername:";
            // 
            // label6
            // 
            label6.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label6.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label6.IsGrayed = false;
            label6.Location = new Point(31, 216);
            label6.Name = "label6";
            label6.Size = new Size(107, 19);
            label6.TabIndex = 8;
            label6.Text = "Anmeldedomäne:";
            // 
            // label2
            // 
            label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label2.IsGrayed = false;
            label2.Location = new Point(31, 105);
            label2.Name = "label2";
            label2.Size = new Size(99, 19);
            label2.TabIndex = 2;
            label2.Text = "LDAP-&Basis-DN:";
            // 
            // label1
            // 
            label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label1.IsGrayed = false;
            label1.Location = new Point(31, 68);
            label1.Name = "label1";
            label1.Size = new Size(81, 19);
            label1.TabIndex = 0;
            label1.Text = "LDAP-&Server:";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(486, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 28);
            buttonOK.TabIndex = 5;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.Location = new Point(584, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 28);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // label5
            // 
            label5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label5.IsGrayed = false;
            label5.Location = new Point(31, 68);
            label5.Name = "label5";
            label5.Size = new Size(39, 19);
            label5.TabIndex = 0;
            label5.Text = "&Name:";
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.CueText = null;
            nameTextBox.Location = new Point(78, 63);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Size = new Size(302, 30);
            nameTextBox.TabIndex = 1;
            nameTextBox.TextChanged += new EventHandler(nameTextBox_TextChanged);
            // 
            // connectUsersWithGroupsCheckBox
            // 
            connectUsersWithGroupsCheckBox.ImeMode = ImeMode.NoControl;
            connectUsersWithGroupsCheckBox.Location = new Point(31, 63);
            connectUsersWithGroupsCheckBox.Name = "connectUsersWithGroupsCheckBox";
            connectUsersWithGroupsCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            connectUsersWithGroupsCheckBox.Properties.Appearance.Options.UseFont = true;
            connectUsersWithGroupsCheckBox.Properties.AutoWidth = true;
            connectUsersWithGroupsCheckBox.Properties.Caption = "Benutzer mit Gruppen wie in Active Directory verbinden";
            connectUsersWithGroupsCheckBox.Size = new Size(364, 19);
            connectUsersWithGroupsCheckBox.TabIndex = 0;
            // 
            // disconnectUsersFromNonMemberGroupsCheckBox
            // 
            disconnectUsersFromNonMemberGroupsCheckBox.ImeMode = ImeMode.NoControl;
            disconnectUsersFromNonMemberGroupsCheckBox.Location = new Point(31, 119);
            disconnectUsersFromNonMemberGroupsCheckBox.Name = "disconnectUsersFromNonMemberGroupsCheckBox";
            disconnectUsersFromNonMemberGroupsCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            disconnectUsersFromNonMemberGroupsCheckBox.Properties.Appearance.Options.UseFont = true;
            disconnectUsersFromNonMemberGroupsCheckBox.Properties.AutoWidth = true;
            disconnectUsersFromNonMemberGroupsCheckBox.Properties.Caption = "Benutzer aus nicht mehr verbundenen Gruppen entfernen";
            disconnectUsersFromNonMemberGroupsCheckBox.Size = new Size(378, 19);
            disconnectUsersFromNonMemberGroupsCheckBox.TabIndex = 2;
            // 
            // deactivateNotFoundUsersCheckBox
            // 
            deactivateNotFoundUsersCheckBox.Location = new Point(31, 91);
            deactivateNotFoundUsersCheckBox.Name = "deactivateNotFoundUsersCheckBox";
            deactivateNotFoundUsersCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            deactivateNotFoundUsersCheckBox.Properties.Appearance.Options.UseFont = true;
            deactivateNotFoundUsersCheckBox.Properties.AutoWidth = true;
            deactivateNotFoundUsersCheckBox.Properties.Caption = "Benutzer deaktivieren, die nicht mehr in Active Directory sind";
            deactivateNotFoundUsersCheckBox.Size = new Size(395, 19);
            deactivateNotFoundUsersCheckBox.TabIndex = 1;
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            xtraTabControl1.Location = new Point(222, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = settingsTabPage;
            xtraTabControl1.Size = new Size(469, 528);
            xtraTabControl1.TabIndex = 15;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
            {
                settingsTabPage,
                schemaTabPage,
                groupsTabPage,
                usersTabPage,
                importOptionsTabPage
            });
            // 
            // settingsTabPage
            // 
            settingsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            settingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            settingsTabPage.Controls.Add(myGroupControl2);
            settingsTabPage.Margin = new Padding(0);
            settingsTabPage.Name = "settingsTabPage";
            settingsTabPage.Size = new Size(412, 528);
            settingsTabPage.Text = "User";
            // 
            // myGroupControl2
            // 
            myGroupControl2.Controls.Add(nameTextBox);
            myGroupControl2.Controls.Add(label5);
            myGroupControl2.Dock = DockStyle.Fill;
            myGroupControl2.Location = new Point(0, 0);
            myGroupControl2.Name = "myGroupControl2";
            myGroupControl2.Size = new Size(412, 528);
            myGroupControl2.TabIndex = 22;
            myGroupControl2.Text = "Einstellungen";
            // 
            // schemaTabPage
            // 
            schemaTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            schemaTabPage.Appearance.PageClient.Options.UseBackColor = true;
            schemaTabPage.Controls.Add(myGroupControl1);
            schemaTabPage.Margin = new Padding(0);
            schemaTabPage.Name = "schemaTabPage";
            schemaTabPage.Size = new Size(469, 528);
            schemaTabPage.Text = "More options";
            // 
            // myGroupControl1
            // 
            myGroupControl1.Controls.Add(ldapServerTextBox);
            myGroupControl1.Controls.Add(label6);
            myGroupControl1.Controls.Add(buttonFillTree);
            myGroupControl1.Controls.Add(label3);
            myGroupControl1.Controls.Add(label2);
            myGroupControl1.Controls.Add(buttonInsertExampleValues);
            myGroupControl1.Controls.Add(label4);
            myGroupControl1.Controls.Add(label1);
            myGroupControl1.Controls.Add(loginDomainNameTextBox);
            myGroupControl1.Controls.Add(ldapPasswordTextBox);
            myGroupControl1.Controls.Add(ldapBaseDNTextBox);
            myGroupControl1.Controls.Add(ldapUserNameTextBox);
            myGroupControl1.Dock = DockStyle.Fill;
            myGroupControl1.Location = new Point(0, 0);
            myGroupControl1.Name = "myGroupControl1";
            myGroupControl1.Size = new Size(469, 528);
            myGroupControl1.TabIndex = 22;
            myGroupControl1.Text = "Schema";
            // 
            // groupsTabPage
            // 
            groupsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            groupsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            groupsTabPage.Controls.Add(myGroupControl3);
            groupsTabPage.Margin = new Padding(0);
            groupsTabPage.Name = "groupsTabPage";
            groupsTabPage.Size = new Size(469, 528);
            groupsTabPage.Text = "Groups";
            // 
            // myGroupControl3
            // 
            myGroupControl3.Controls.Add(groupsListBox);
            myGroupControl3.Controls.Add(radioButtonExcludeGroups);
            myGroupControl3.Controls.Add(radioButtonAllGroups);
            myGroupControl3.Controls.Add(buttonCheckAllGroups);
            myGroupControl3.Controls.Add(radioButtonIncludeGroups);
            myGroupControl3.Controls.Add(buttonCheckNoneGroups);
            myGroupControl3.Dock = DockStyle.Fill;
            myGroupControl3.Location = new Point(0, 0);
            myGroupControl3.Name = "myGroupControl3";
            myGroupControl3.Size = new Size(469, 528);
            myGroupControl3.TabIndex = 22;
            myGroupControl3.Text = "Gruppen";
            // 
            // groupsListBox
            // 
            groupsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupsListBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsListBox.Appearance.Options.UseFont = true;
            groupsListBox.Location = new Point(56, 141);
            groupsListBox.Name = "groupsListBox";
            groupsListBox.Size = new Size(381, 318);
            groupsListBox.TabIndex = 63;
            groupsListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(groupsListBox_ItemCheck);
            // 
            // usersTabPage
            // 
            usersTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            usersTabPage.Appearance.PageClient.Options.UseBackColor = true;
            usersTabPage.Controls.Add(myGroupControl4);
            usersTabPage.Margin = new Padding(0);
            usersTabPage.Name = "usersTabPage";
            usersTabPage.Size = new Size(469, 528);
            usersTabPage.Text = "Information";
            // 
            // myGroupControl4
            // 
            myGroupControl4.Controls.Add(usersListBox);
            myGroupControl4.Controls.Add(radioButtonAllUsers);
            myGroupControl4.Controls.Add(buttonCheckNoneUsers);
            myGroupControl4.Controls.Add(radioButtonExcludeUsers);
            myGroupControl4.Controls.Add(radioButtonIncludeUsers);
            myGroupControl4.Controls.Add(buttonCheckAllUsers);
            myGroupControl4.Dock = DockStyle.Fill;
            myGroupControl4.Location = new Point(0, 0);
            myGroupControl4.Name = "myGroupControl4";
            myGroupControl4.Size = new Size(469, 528);
            myGroupControl4.TabIndex = 22;
            myGroupControl4.Text = "Benutzer";
            // 
            // usersListBox
            // 
            usersListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            usersListBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersListBox.Appearance.Options.UseFont = true;
            usersListBox.Location = new Point(56, 141);
            usersListBox.Name = "usersListBox";
            usersListBox.Size = new Size(381, 318);
            usersListBox.TabIndex = 62;
            usersListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(usersListBox_ItemCheck);
            // 
            // importOptionsTabPage
            // 
            importOptionsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            importOptionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            importOptionsTabPage.Controls.Add(myGroupControl5);
            importOptionsTabPage.Margin = new Padding(0);
            importOptionsTabPage.Name = "importOptionsTabPage";
            importOptionsTabPage.Size = new Size(469, 528);
            importOptionsTabPage.Text = "myHelperXtraTabPage1";
            // 
            // myGroupControl5
            // 
            myGroupControl5.Controls.Add(connectUsersWithGroupsCheckBox);
            myGroupControl5.Controls.Add(deactivateNotFoundUsersCheckBox);
            myGroupControl5.Controls.Add(disconnectUsersFromNonMemberGroupsCheckBox);
            myGroupControl5.Dock = DockStyle.Fill;
            myGroupControl5.Location = new Point(0, 0);
            myGroupControl5.Name = "myGroupControl5";
            myGroupControl5.Size = new Size(469, 528);
            myGroupControl5.TabIndex = 23;
            myGroupControl5.Text = "Import";
            // 
            // optionsTabPageSelectorControl
            // 
            optionsTabPageSelectorControl.Dock = DockStyle.Left;
            optionsTabPageSelectorControl.Location = new Point(0, 0);
            optionsTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
            optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
            optionsTabPageSelectorControl.Size = new Size(222, 528);
            optionsTabPageSelectorControl.TabIndex = 14;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 528);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(691, 44);
            formBottomPanel1.TabIndex = 19;
            // 
            // ActiveDirectoryImportConfigurationEditForm
            // 
            this.AcceptButton = buttonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = buttonCancel;
            this.ClientSize = new Size(691, 572);
            this.Controls.Add(xtraTabControl1);
            this.Controls.Add(optionsTabPageSelectorControl);
            this.Controls.Add(formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActiveDirectoryImportConfigurationEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Active-Directory-Import-Konfiguration";
            this.FormClosing += new FormClosingEventHandler(ImportActiveDirectoryUsersAndGroupsForm_FormClosing);
            this.Load += new EventHandler(ImportActiveDirectoryUsersAndGroupsForm_Load);
            this.Shown += new EventHandler(ImportActiveDirectoryUsersAndGroupsForm_Shown);
            ((ISupportInitialize)radioButtonExcludeGroups.Properties).EndInit();
            ((ISupportInitialize)radioButtonIncludeGroups.Properties).EndInit();
            ((ISupportInitialize)radioButtonAllGroups.Properties).EndInit();
            ((ISupportInitialize)radioButtonAllUsers.Properties).EndInit();
            ((ISupportInitialize)radioButtonExcludeUsers.Properties).EndInit();
            ((ISupportInitialize)radioButtonIncludeUsers.Properties).EndInit();
            ((ISupportInitialize)ldapPasswordTextBox.Properties).EndInit();
            ((ISupportInitialize)ldapUserNameTextBox.Properties).EndInit();
            ((ISupportInitialize)ldapBaseDNTextBox.Properties).EndInit();
            ((ISupportInitialize)loginDomainNameTextBox.Properties).EndInit();
            ((ISupportInitialize)ldapServerTextBox.Properties).EndInit();
            ((ISupportInitialize)nameTextBox.Properties).EndInit();
            ((ISupportInitialize)connectUsersWithGroupsCheckBox.Properties).EndInit();
            ((ISupportInitialize)disconnectUsersFromNonMemberGroupsCheckBox.Properties).EndInit();
            ((ISupportInitialize)deactivateNotFoundUsersCheckBox.Properties).EndInit();
            ((ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            settingsTabPage.ResumeLayout(false);
            ((ISupportInitialize)myGroupControl2).EndInit();
            myGroupControl2.ResumeLayout(false);
            myGroupControl2.PerformLayout();
            schemaTabPage.ResumeLayout(false);
            ((ISupportInitialize)myGroupControl1).EndInit();
            myGroupControl1.ResumeLayout(false);
            myGroupControl1.PerformLayout();
            groupsTabPage.ResumeLayout(false);
            ((ISupportInitialize)myGroupControl3).EndInit();
            myGroupControl3.ResumeLayout(false);
            myGroupControl3.PerformLayout();
            ((ISupportInitialize)groupsListBox).EndInit();
            usersTabPage.ResumeLayout(false);
            ((ISupportInitialize)myGroupControl4).EndInit();
            myGroupControl4.ResumeLayout(false);
            myGroupControl4.PerformLayout();
            ((ISupportInitialize)usersListBox).EndInit();
            importOptionsTabPage.ResumeLayout(false);
            ((ISupportInitialize)myGroupControl5).EndInit();
            myGroupControl5.ResumeLayout(false);
            myGroupControl5.PerformLayout();
            ((ISupportInitialize)optionsTabPageSelectorControl).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
