/*
 * Runs a dialog for managing the users, user groups, group memberships and Active Directory import
 * configurations of the web project reached through MainHost.Instance. On load it binds the tab
 * selector, caches the logged-in user, fills the three lists and the LDAP text boxes, then
 * refreshes button states. Each change is made through a modal editor or confirmation box,
 * persisted with Store or Delete, and followed by refilling the affected grid and calling
 * PerformUpdateUI, which recomputes which buttons are enabled in DoUpdateUI from the selection
 * counts. The grids are bound to arrays of UserWrapper or GroupWrapper, and handlers cast rows
 * back to these wrappers to reach the underlying WebUser or WebUserGroup. Closing the form trims
 * the LDAP server and base DN fields, writes them back to the general settings and stores those
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

namespace NorvoFen.Main.UserManagement
{
    /// <summary>
    /// Modal dialog that holds no data model of its own; every list is read from and written
    /// straight to the web project's user manager and general settings.
    /// </summary>
    public class UserManagementForm : DevExpressXtraFormBase
    {
      #region Fields (8) 

        /// <summary>
        /// Logged-in user, taken from the settings on Load; the delete and remove handlers compare
        /// each row's SamName with it so that this user is skipped. It stays null until Load has
        /// run.
        /// </summary>
        private WebUser _currentUser;
        /// <summary>
        /// Disposed in Dispose, but only when it is not null.
        /// </summary>
        private IContainer components;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonNewUser;
        private MySimpleButton buttonEditUser;
        private MySimpleButton buttonDeleteUser;
        private MySimpleButton buttonNewGroup;
        private MySimpleButton buttonEditGroup;
        private MySimpleButton buttonDeleteGroup;
        private MySimpleButton buttonImport;
        private MyLabelControl label1;
        private MyLabelControl label2;
        private MySimpleButton buttonEditGroupMember;
        private MySimpleButton buttonDeleteGroupMember;
        private MySimpleButton buttonAddExistingUser;
        private MySimpleButton buttonRemoveUserFromGroup;
        private MyLabelControl label5;
        private MyTextEdit ldapBaseDNTextBox;
        private MyTextEdit ldapServerTextBox;
        private MyLabelControl label3;
        private MyLabelControl label4;
        private MySimpleButton buttonNewConfiguration;
        private MySimpleButton buttonDeleteConfiguration;
        private MySimpleButton buttonEditConfiguration;
        private MySimpleButton buttonCloneConfiguration;
        private MyHelperXtraTabControl tabControl;
        private MyHelperXtraTabPage usersTabPage;
        private MyHelperXtraTabPage groupsTabPage;
        private MyHelperXtraTabPage ldapTabPage;
        private FormBottomPanel formBottomPanel1;
        private MyArrowImageListBoxWithPaddingControl optionsTabPageSelectorControl;
        private MyGroupControlForArrowDialogs groupControl1;
        private MyGroupControlForArrowDialogs myGroupControl2;
        private MyGroupControlForArrowDialogs groupsGroupControl;
        private MyGridControl usersGridControl;
        private MyGridView usersGridView;
        private GridColumn categoryGridColumn;
        private GridColumn nameGridColumn;
        private GridColumn loginNameGridColumn;
        private GridColumn emailGridColumn;
        private MyGridControl groupMembersGridControl;
        private MyGridView groupMembersGridView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private MyGridControl groupsGridControl;
        private MyGridView groupsGridView;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn roleGridColumn;
        private MyListBoxControl ldapConfigurationListBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MyPanelControl myPanelControl1;
        private MyPanelControl myPanelControl2;

      #endregion Fields 

      #region Constructors (1) 

        public UserManagementForm()
        {
            InitializeComponent();

            // The grid views' Init calls run only outside the designer, just like the Load logic
            // further down.
            if (DesignMode == false)
            {
                usersGridView.Init();
                groupsGridView.Init();
                groupMembersGridView.Init();
            }
        }

      #endregion Constructors 

      #region Methods (25) 

        /// <summary>
        /// Fills the three lists (users, groups, LDAP configurations) after the base class has
        /// filled its own. It is called once on Load and again after an Active Directory import.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            fillUsersList();
            fillGroupsList();
            fillLdapConfigurations();
        }

        /// <summary>
        /// Copies the LDAP server and base DN from the project's general settings into the two text
        /// boxes; this is the reverse of FillControlsToItem.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            ldapServerTextBox.Text = MainHost.Instance.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapServer;
            ldapBaseDNTextBox.Text = MainHost.Instance.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapBaseDn;
        }

        /// <summary>
        /// Writes the trimmed text box values back to the settings and persists them at once with
        /// Store. FormClosing calls this on every close, and the only button sets
        /// DialogResult.Cancel, so edits to these fields are saved whichever way the dialog is
        /// closed.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            MainHost.Instance.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapServer = ldapServerTextBox.Text.Trim();
            MainHost.Instance.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapBaseDn = ldapBaseDNTextBox.Text.Trim();

            MainHost.Instance.WebProject.SettingsGeneral.Store();
        }

        /// <summary>
        /// Recomputes button states from the current selection. The guard skips this work in the
        /// designer, while the host is exiting, or when the UUI controller filters out the update.
        /// Edit buttons need exactly one selected row and delete buttons need at least one, so with
        /// two users selected Edit is disabled and Delete is enabled.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode == false &&
                MainHost.Instance.IsExiting == false &&
                UuiController.ShouldProcess(information) == true)
            {
                base.DoUpdateUI(information);

                buttonEditGroup.Enabled = groupsGridView.SelectedRowsCount == 1;
                buttonDeleteGroup.Enabled = groupsGridView.SelectedRowsCount > 0;

                buttonEditGroupMember.Enabled = groupMembersGridView.SelectedRowsCount == 1;
                buttonDeleteGroupMember.Enabled = groupMembersGridView.SelectedRowsCount > 0;

                // Adding existing users needs at least one selected group; removing needs at least
                // one selected member row.
                buttonAddExistingUser.Enabled = groupsGridView.SelectedRowsCount > 0;
                buttonRemoveUserFromGroup.Enabled = groupMembersGridView.SelectedRowsCount > 0;


                buttonEditUser.Enabled = usersGridView.SelectedRowsCount == 1;
                buttonDeleteUser.Enabled = usersGridView.SelectedRowsCount > 0;

                // Import, edit and clone all cast ldapConfigurationListBox.SelectedItem, so they
                // are enabled only for a single selection; delete accepts one or more.
                buttonImport.Enabled = buttonEditConfiguration.Enabled = buttonCloneConfiguration.Enabled = 
                    ldapConfigurationListBox.SelectedItems.Count == 1;
                buttonDeleteConfiguration.Enabled = ldapConfigurationListBox.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Loads every user, active or not (UserRetrieveActiveMode.All), and wraps each for the
        /// grid. A null result binds an empty array, so the grid is cleared rather than left
        /// showing stale rows.
        /// </summary>
        private void fillUsersList()
        {
            var users = MainHost.Instance.WebProject.UserManager.GetAllUsers(UserRetrieveActiveMode.All);
            List<UserWrapper> wrapperList = new List<UserWrapper>();
            if (users != null)
            {
                wrapperList.AddRange(users.Select(user => new UserWrapper(user)));
            }
            usersGridControl.DataSource = wrapperList.ToArray();
        }

        /// <summary>
        /// Same pattern as fillUsersList for groups: a null collection gives an empty grid.
        /// </summary>
        private void fillGroupsList()
        {
            WebUserGroupCollection groups = MainHost.Instance.WebProject.UserManager.GetAllUserGroups();
            List<GroupWrapper> wrapperList = new List<GroupWrapper>();
            if (groups != null)
            {
                wrapperList.AddRange(groups.Select(group => new GroupWrapper(group)));
            }

            groupsGridControl.DataSource = wrapperList.ToArray();
        }

        /// <summary>
        /// Rebuilds the list box from scratch. The items are the configuration objects themselves,
        /// which is why the edit, clone, delete and import handlers can cast SelectedItem straight
        /// to ActiveDirectoryImportConfiguration.
        /// </summary>
        private void fillLdapConfigurations()
        {
            var configurations = MainHost.Instance.WebProject.SettingsGeneral.ActiveDirectoryImportConfigurations;
            ldapConfigurationListBox.Items.Clear();
            if (configurations != null)
            {
                foreach (var configuration in configurations)
                {
                    ldapConfigurationListBox.Items.Add(configuration);
                }
            }
        }

        /// <summary>
        /// Shows members only when exactly one group is selected; with no groups or several
        /// selected, the members grid is bound to an empty array. Members come from the selected
        /// group's Users, and a null Users also yields an empty grid.
        /// </summary>
        private void fillGroupMembersList()
        {
            List<UserWrapper> wrapperList = new List<UserWrapper>();
            if (groupsGridView.SelectedRowsCount == 1)
            {
                GroupWrapper groupWrapper = (GroupWrapper)groupsGridView.GetRow(groupsGridView.GetSelectedRows()[0]);
                WebUserGroup group = groupWrapper.Group;
                IEnumerable<WebUser> users = group.Users;
                if (users != null)
                {
                    wrapperList.AddRange(users.Select(user => new UserWrapper(user)));
                }
            }

            groupMembersGridControl.DataSource = wrapperList.ToArray();
        }

        /// <summary>
        /// The order matters: _currentUser must be set before any delete handler can run, the lists
        /// and text boxes are filled next, and PerformUpdateUI(null) comes last so the buttons
        /// start out matching the initial (empty) selection.
        /// </summary>
        private void UserManagementForm_Load(object sender, EventArgs e)
        {
            if (DesignMode == false)
            {
                CenterToParent();

                optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);
                _currentUser = MainHost.Instance.WebProject.SettingsGeneral.CurrentUser;

                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Persists the LDAP server and base DN on every close, including closing with Esc or the
        /// window's close box.
        /// </summary>
        private void UserManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FillControlsToItem();
        }

        /// <summary>
        /// Refreshes the button states first, so the double-click opens the editor only when the
        /// Edit button's rule (exactly one selected user) holds.
        /// </summary>
        private void usersListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
            if (buttonEditUser.Enabled == true)
            {
                buttonEditUser.PerformClick();
            }
        }

        private void userGroupsListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
            if (buttonEditGroup.Enabled == true)
            {
                buttonEditGroup.PerformClick();
            }
        }

        /// <summary>
        /// The new WebUser exists only in memory until the editor returns OK; on cancel it is never
        /// stored.
        /// </summary>
        private void buttonNewUser_Click(object sender, EventArgs e)
        {
            WebUser newUser = new WebUser(MainHost.Instance.WebProject);
            using (UserEditForm editForm = new UserEditForm())
            {
                editForm.User = newUser;
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    newUser.Store();
                    fillUsersList();
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Edits a clone so that cancelling leaves the original untouched. On OK the clone's data
        /// is copied back with StoreInformation.All and stored. Both the users grid and the members
        /// grid are refilled because the same user can appear in each.
        /// </summary>
        private void buttonEditUser_Click(object sender, EventArgs e)
        {
            UserWrapper userWrapper;
            WebUser origUser;
            // Takes the first selected row; DoUpdateUI enables this button only when exactly one
            // row is selected.
            userWrapper = (UserWrapper)usersGridView.GetRow(usersGridView.GetSelectedRows()[0]);
            origUser = userWrapper.User;

            WebUser editUser = (WebUser)origUser.Clone(origUser.WebProject, StoreInformation.All);
            using (UserEditForm editForm = new UserEditForm())
            {
                editForm.User = editUser;
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    origUser.CopyFrom(editUser, StoreInformation.All);
                    origUser.Store();
                    fillUsersList();
                    fillGroupMembersList();
                    PerformUpdateUI(null);
                }
            }
        }

        private void buttonDeleteUser_Click(object sender, EventArgs e)
        {
            doDeleteUsers(usersGridView);
        }

        /// <summary>
        /// Shared by the users grid and the group-members grid; in both cases it deletes the user
        /// account itself, not just a membership. The confirmation defaults to No (Button2). Rows
        /// matching the logged-in user are skipped and reported in a warning after the loop. The
        /// lists are refilled only when at least one user was actually deleted.
        /// </summary>
        private void doDeleteUsers(MyGridView gridView)
        {
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.Str_UIUserManagement_ConfirmDeleteUser,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, Resources.SR_DeleteUser)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                bool containsCurrentUser = false;
                bool didDelete = false;

                // Every selected row is processed before any refill, because rebinding the
                // DataSource would change which rows the handles point to.
                foreach (int rowIndex in gridView.GetSelectedRows())
                {
                    UserWrapper userWrapper = (UserWrapper)gridView.GetRow(rowIndex);
                    // The names are compared ordinally and case-insensitively, so a current user
                    // "ADMIN" matches a row "admin" (Compare returns 0) and that row is skipped.
                    if (String.Compare(_currentUser.SamName, userWrapper.User.SamName, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        didDelete = true;

                        userWrapper.User.Delete();
                    }
                    else
                    {
                        containsCurrentUser = true;
                    }
                }

                if (didDelete == true)
                {
                    fillUsersList();
                    fillGroupMembersList();
                }

                // The button states are refreshed even when nothing was deleted, for example when
                // only the current user was selected.
                PerformUpdateUI(null);
                if (containsCurrentUser == true)
                {
                    MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_CannotRemoveCurrentUser,
                            RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Same store-only-on-OK flow as buttonNewUser_Click, here for a WebUserGroup.
        /// </summary>
        private void buttonNewUserGroup_Click(object sender, EventArgs e)
        {
            WebUserGroup newGroup = new WebUserGroup(MainHost.Instance.WebProject);
            using (UserGroupEditForm editGroupForm = new UserGroupEditForm())
            {
                editGroupForm.UserGroup = newGroup;
                if (editGroupForm.ShowDialog(this) == DialogResult.OK)
                {
                    newGroup.Store();
                    fillGroupsList();
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Edits a clone of the single selected group and copies it back with StoreInformation.All
        /// only on OK. Unlike the user clone, Clone here takes no project argument.
        /// </summary>
        private void buttonEditUserGroup_Click(object sender, EventArgs e)
        {
            GroupWrapper groupWrapper = (GroupWrapper)groupsGridView.GetRow(groupsGridView.GetSelectedRows()[0]);
            WebUserGroup origGroup = groupWrapper.Group;
            WebUserGroup editGroup = origGroup.Clone(StoreInformation.All) as WebUserGroup;

            using (UserGroupEditForm editGroupForm = new UserGroupEditForm())
            {
                editGroupForm.UserGroup = editGroup;
                if (editGroupForm.ShowDialog(this) == DialogResult.OK)
                {
                    origGroup.CopyFrom(editGroup, StoreInformation.All);

                    origGroup.Store();
                    fillGroupsList();
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// A first pass over the selection checks for members and permissions. If any selected
        /// group has users or permissions, nothing is deleted. The users warning takes precedence,
        /// so a group with both gets only the "remove the users first" message.
        /// </summary>
        private void buttonDeleteUserGroup_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                bool hasUser = false;
                bool hasPermission = false;

                foreach (int rowIndex in groupsGridView.GetSelectedRows())
                {
                    GroupWrapper groupWrapper = (GroupWrapper)groupsGridView.GetRow(rowIndex);
                    if (groupWrapper.Group.HasUsers == true)
                    {
                        hasUser = true;
                    }

                    if (groupWrapper.Group.HasPermissions == true)
                    {
                        hasPermission = true;
                    }

                    // Once both flags are set no later group can change the outcome, so the scan
                    // stops early.
                    if (hasUser == true && hasPermission == true)
                    {
                        break;
                    }
                }

                if (hasUser == true)
                {
                    MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_RemoveTheUsersFirstThenTryAgain,
                        RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (hasPermission == true)
                {
                    MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_RemoveThePermissionsFirstThenTryAgain,
                        RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = Resources.Str_UIUserManagement_ConfirmDeleteUserGroup,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }
                    .SetButtonText(DialogResult.Yes, Resources.SR_DeleteGroups)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
                {
                    // After confirmation every selected group is deleted in one pass, and then the
                    // groups grid is rebound.
                    foreach (int rowIndex in groupsGridView.GetSelectedRows())
                    {
                        GroupWrapper groupWrapper = (GroupWrapper)groupsGridView.GetRow(rowIndex);
                        groupWrapper.Group.Delete();
                    }

                    fillGroupsList();
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Same clone, edit and copy-back flow as buttonEditUser_Click, but starts from the members
        /// grid and uses the CopyFrom overload without a StoreInformation argument. Both grids are
        /// refilled afterwards.
        /// </summary>
        private void buttonEditGroupMember_Click(object sender, EventArgs e)
        {
            UserWrapper userWrapper = (UserWrapper)groupMembersGridView.GetRow(groupMembersGridView.GetSelectedRows()[0]);
            WebUser origUser = userWrapper.User;
            WebUser editUser = origUser.Clone(origUser.WebProject, StoreInformation.All) as WebUser;

            using (UserEditForm editForm = new UserEditForm())
            {
                editForm.User = editUser;
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    origUser.CopyFrom(editUser);
                    origUser.Store();
                    fillGroupMembersList();
                    fillUsersList();
                    PerformUpdateUI(null);
                }
            }
        }

        private void buttonDeleteGroupMember_Click(object sender, EventArgs e)
        {
            // Deletes the selected member accounts entirely, through the same path as the users
            // tab.
            doDeleteUsers(groupMembersGridView);
        }

        private void userGroupMembersListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
            if (buttonEditGroupMember.Enabled == true)
            {
                buttonEditGroupMember.PerformClick();
            }
        }

        /// <summary>
        /// Collects the WebUserGroup behind each selected group row and hands them to the selection
        /// form. On OK, every chosen user is added to every selected group, so 2 users and 3 groups
        /// give 6 AddToGroup calls. The members grid is refilled only if at least one user was
        /// chosen.
        /// </summary>
        private void buttonAddExistingUser_Click(object sender, EventArgs e)
        {
            using (UserSelectionForm form = new UserSelectionForm())
            {
                var selectedUserGroups = new WebUserGroupCollection();
                selectedUserGroups.AddRange(groupsGridView.GetSelectedRows().Select(item => (GroupWrapper)groupsGridView.GetRow(item)).Select(userGroup => userGroup.Group));
                form.Initialize(selectedUserGroups);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    WebUser[] users = form.SelectedUsers.ToArray();
                    if (users.Any() == true)
                    {
                        foreach (WebUser user in users)
                        {
                            foreach (WebUserGroup group in selectedUserGroups)
                            {
                                user.AddToGroup(group);
                            }
                        }
                        fillGroupMembersList();
                    }
                    // Control.Update only repaints the form; it does not recompute button states
                    // the way PerformUpdateUI does.
                    Update();
                }
            }
        }

        /// <summary>
        /// Removes each selected member from each selected group, skipping the logged-in user,
        /// after a confirmation that defaults to No. The members grid has rows only when exactly
        /// one group was selected at its last refill, so the outer loop normally covers that one
        /// group. The user accounts themselves are kept.
        /// </summary>
        private void buttonRemoveUserFromGroup_Click(object sender, EventArgs e)
        {
            DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.Str_UIUserManagement_ConfirmRemoveUsersFromGroup,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, Resources.SR_RemoveUsers)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (result == DialogResult.Yes)
            {
                using (new WaitCursor(this))
                {
                    bool containsCurrentUser = false;
                    bool didDelete = false;

                    foreach (int groupRowIndex in groupsGridView.GetSelectedRows())
                    {
                        GroupWrapper groupWrapper = (GroupWrapper)groupsGridView.GetRow(groupRowIndex);
                        foreach (int rowIndex in groupMembersGridView.GetSelectedRows())
                        {
                            UserWrapper userWrapper = (UserWrapper)groupMembersGridView.GetRow(rowIndex);
                            if (String.Compare(_currentUser.SamName, userWrapper.User.SamName, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                didDelete = true;

                                // Only the membership is removed; the WebUser itself is neither
                                // stored nor deleted here.
                                groupWrapper.Group.RemoveUser(userWrapper.User);
                            }
                            else
                            {
                                containsCurrentUser = true;
                            }
                        }
                    }

                    if (didDelete == true)
                    {
                        fillGroupMembersList();
                    }

                    PerformUpdateUI(null);
                    if (containsCurrentUser == true)
                    {
                        MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_CannotRemoveCurrentUser,
                            RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// FactoryNewConfiguration creates an object that is not yet in the collection. It is added
        /// to its OwningCollection and the settings are stored only when the editor returns OK, so
        /// cancelling leaves no trace.
        /// </summary>
        private void buttonNewConfiguration_Click(object sender, EventArgs e)
        {
            using (ActiveDirectoryImportConfigurationEditForm editForm = new ActiveDirectoryImportConfigurationEditForm())
            {
                editForm.SelectedObject = MainHost.Instance.WebProject.SettingsGeneral.ActiveDirectoryImportConfigurations.FactoryNewConfiguration();
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    editForm.SelectedObject.OwningCollection.Add(editForm.SelectedObject);
                    editForm.SelectedObject.OwningCollection.WebProject.SettingsGeneral.Store();
                    fillLdapConfigurations();
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Passes the selected configuration object itself, not a copy, to the editor, and stores
        /// the general settings and rebuilds the list only when the editor returns OK.
        /// </summary>
        private void buttonEditConfiguration_Click(object sender, EventArgs e)
        {
            var configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;
            using (ActiveDirectoryImportConfigurationEditForm editForm = new ActiveDirectoryImportConfigurationEditForm())
            {
                editForm.SelectedObject = configuration;
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    configuration.OwningCollection.WebProject.SettingsGeneral.Store();
                    fillLdapConfigurations();
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Clones without opening a dialog. The copy's name is built with the Resources.CopyOf
        /// format string, the copy is added to the same owning collection, and the settings are
        /// stored at once.
        /// </summary>
        private void buttonCloneConfiguration_Click(object sender, EventArgs e)
        {
            var configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;

            var clonedConfiguration = (ActiveDirectoryImportConfiguration)configuration.Clone();
            clonedConfiguration.Name = string.Format(Resources.CopyOf, clonedConfiguration.Name);

            configuration.OwningCollection.Add(clonedConfiguration);

            clonedConfiguration.OwningCollection.WebProject.SettingsGeneral.Store();

            fillLdapConfigurations();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Works on SelectedItem, the single configuration the list box reports, and deletes it
        /// only after a confirmation that defaults to No.
        /// </summary>
        private void buttonDeleteConfiguration_Click(object sender, EventArgs e)
        {
            var configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;

            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.SR_UserManagementForm_buttonDeleteConfigurationClick_ConfirmDelete,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, Resources.SR_DeleteConfiguration)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                configuration.Delete();
                fillLdapConfigurations();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// The configuration is captured on the UI thread before the background worker starts. Once
        /// the progress object's using block has ended, all three lists are reloaded so that
        /// imported users and groups become visible.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            ActiveDirectoryImportConfiguration configuration = (ActiveDirectoryImportConfiguration)ldapConfigurationListBox.SelectedItem;

            using (var progress = new BackgroundWorkerLongProgressGui(
                new BackgroundWorkerLongProgressGuiParameters
                {
                    Worker = (s, args) =>
                    {
                        // The sender is the BackgroundWorkerLongProgress; its cancelable token is
                        // passed to the import so that the progress dialog's cancel can stop it.
                        var b = (BackgroundWorkerLongProgress)s;
                        MainHost.Instance.WebProject.UserManager.ImportFromActiveDirectory(configuration, b.GetCancelable(), StoreInformation.All);
                    },
                    RunWorkerCompleted = (s, args) =>
                    {
                        // The success message appears only when the import neither failed nor was
                        // cancelled; neither of those outcomes shows a message here.
                        if (args.Error == null && args.Cancelled == false)
                        {
                            MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_SuccessfullyImported, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    },
                    CancellationMode = ProgressCancellationMode.Cancelable
                }))
            {
            }

            InitiallyFillLists();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Same guard as the other double-click handlers: editing opens only when exactly one
        /// configuration is selected.
        /// </summary>
        private void configurationsListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
            if (buttonEditConfiguration.Enabled == true)
            {
                buttonEditConfiguration.PerformClick();
            }
        }

        /// <summary>
        /// The list box has no grid selection events, so this handler keeps the configuration
        /// buttons in step with the selection.
        /// </summary>
        private void ldapConfigurationListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }





        #region GridView 

        #region Users 

        /// <summary>
        /// Colours inactive users red. Color.Empty leaves active rows in the grid's default colour.
        /// </summary>
        private void usersGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            UserWrapper userWrapper = (UserWrapper)usersGridView.GetRow(e.RowHandle);
            e.Appearance.ForeColor = userWrapper.User.IsActive ? Color.Empty : Color.Red;
        }

        private void usersGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void usersGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        #endregion Users 

        #region Groups 

        private void groupsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GroupWrapper groupWrapper = (GroupWrapper)groupsGridView.GetRow(e.RowHandle);
            e.Appearance.ForeColor = groupWrapper.Group.IsActive ? Color.Empty : Color.Red;
        }

        /// <summary>
        /// Changing the focused group also rebuilds the members grid, which depends on there being
        /// exactly one selected group.
        /// </summary>
        private void groupsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
            fillGroupMembersList();
        }

        /// <summary>
        /// Refills the members grid whenever the set of selected groups changes, for example
        /// emptying it when a second group is added to the selection.
        /// </summary>
        private void groupsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
            fillGroupMembersList();
        }

        #endregion Groups 

        #region Group Members 

        /// <summary>
        /// Uses the same red-for-inactive rule as the users grid.
        /// </summary>
        private void groupMembersGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            UserWrapper userWrapper = (UserWrapper)groupMembersGridView.GetRow(e.RowHandle);
            e.Appearance.ForeColor = userWrapper.User.IsActive ? Color.Empty : Color.Red;
        }

        private void groupMembersGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void groupMembersGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        #endregion Group Members 

        #endregion GridView 

        #region Designer 

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form release the
        /// controls.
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
        /// Designer-generated layout. All three grids sort ascending by the Category field with
        /// GroupCount = 1, so rows are grouped by category and GroupFormat "{1}" shows only the
        /// group value. Rows are read-only and allow multi-select. buttonOK returns
        /// DialogResult.Cancel and serves as both AcceptButton and CancelButton, so Enter and Esc
        /// both close the dialog and trigger FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            groupsGridControl = new MyGridControl();
            groupsGridView = new MyGridView();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            roleGridColumn = new GridColumn();
            buttonNewGroup = new MySimpleButton();
            buttonDeleteGroup = new MySimpleButton();
            buttonEditGroup = new MySimpleButton();
            groupMembersGridControl = new MyGridControl();
            groupMembersGridView = new MyGridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            buttonAddExistingUser = new MySimpleButton();
            buttonDeleteGroupMember = new MySimpleButton();
            buttonRemoveUserFromGroup = new MySimpleButton();
            buttonEditGroupMember = new MySimpleButton();
            label2 = new MyLabelControl();
            buttonOK = new MySimpleButton();
            buttonNewUser = new MySimpleButton();
            buttonEditUser = new MySimpleButton();
            buttonDeleteUser = new MySimpleButton();
            label5 = new MyLabelControl();
            ldapBaseDNTextBox = new MyTextEdit();
            ldapServerTextBox = new MyTextEdit();
            label3 = new MyLabelControl();
            label4 = new MyLabelControl();
            buttonNewConfiguration = new MySimpleButton();
            buttonCloneConfiguration = new MySimpleButton();
            buttonDeleteConfiguration = new MySimpleButton();
            buttonEditConfiguration = new MySimpleButton();
            label1 = new MyLabelControl();
            buttonImport = new MySimpleButton();
            optionsTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
            tabControl = new MyHelperXtraTabControl();
            usersTabPage = new MyHelperXtraTabPage();
            myGroupControl2 = new MyGroupControlForArrowDialogs();
            usersGridControl = new MyGridControl();
            usersGridView = new MyGridView();
            categoryGridColumn = new GridColumn();
            nameGridColumn = new GridColumn();
            loginNameGridColumn = new GridColumn();
            emailGridColumn = new GridColumn();
            groupsTabPage = new MyHelperXtraTabPage();
            groupsGroupControl = new MyGroupControlForArrowDialogs();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            myPanelControl1 = new MyPanelControl();
            myPanelControl2 = new MyPanelControl();
            ldapTabPage = new MyHelperXtraTabPage();
            groupControl1 = new MyGroupControlForArrowDialogs();
            ldapConfigurationListBox = new MyListBoxControl();
            formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)groupsGridControl).BeginInit();
            ((ISupportInitialize)groupsGridView).BeginInit();
            ((ISupportInitialize)groupMembersGridControl).BeginInit();
            ((ISupportInitialize)groupMembersGridView).BeginInit();
            ((ISupportInitialize)ldapBaseDNTextBox).BeginInit();
            ((ISupportInitialize)ldapBaseDNTextBox.Properties).BeginInit();
            ((ISupportInitialize)ldapServerTextBox).BeginInit();
            ((ISupportInitialize)ldapServerTextBox.Properties).BeginInit();
            ((ISupportInitialize)optionsTabPageSelectorControl).BeginInit();
            ((ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            usersTabPage.SuspendLayout();
            ((ISupportInitialize)myGroupControl2).BeginInit();
            myGroupControl2.SuspendLayout();
            ((ISupportInitialize)usersGridControl).BeginInit();
            ((ISupportInitialize)usersGridView).BeginInit();
            groupsTabPage.SuspendLayout();
            ((ISupportInitialize)groupsGroupControl).BeginInit();
            groupsGroupControl.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)myPanelControl1).BeginInit();
            myPanelControl1.SuspendLayout();
            ((ISupportInitialize)myPanelControl2).BeginInit();
            myPanelControl2.SuspendLayout();
            ldapTabPage.SuspendLayout();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)ldapConfigurationListBox).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // groupsGridControl
            // 
            groupsGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupsGridControl.Location = new Point(0, 0);
            groupsGridControl.MainView = groupsGridView;
            groupsGridControl.Name = "groupsGridControl";
            groupsGridControl.Size = new Size(430, 241);
            groupsGridControl.TabIndex = 0;
            groupsGridControl.ViewCollection.AddRange(new BaseView[] { groupsGridView });
            // 
            // groupsGridView
            // 
            groupsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupsGridView.BorderStyle = BorderStyles.Simple;
            groupsGridView.Columns.AddRange(new GridColumn[] { gridColumn5, gridColumn6, roleGridColumn });
            groupsGridView.FocusRectStyle = DrawFocusRectStyle.None;
            groupsGridView.GridControl = groupsGridControl;
            groupsGridView.GroupCount = 1;
            groupsGridView.GroupFormat = "{1}";
            groupsGridView.Name = "groupsGridView";
            groupsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            groupsGridView.OptionsBehavior.Editable = false;
            groupsGridView.OptionsCustomization.AllowColumnMoving = false;
            groupsGridView.OptionsCustomization.AllowFilter = false;
            groupsGridView.OptionsCustomization.AllowGroup = false;
            groupsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            groupsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            groupsGridView.OptionsSelection.MultiSelect = true;
            groupsGridView.OptionsSelection.UseIndicatorForSelection = false;
            groupsGridView.OptionsView.EnableAppearanceEvenRow = true;
            groupsGridView.OptionsView.EnableAppearanceOddRow = true;
            groupsGridView.OptionsView.ShowGroupPanel = false;
            groupsGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            groupsGridView.OptionsView.ShowIndicator = false;
            groupsGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            groupsGridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(gridColumn5, ColumnSortOrder.Ascending) });
            groupsGridView.RowCellStyle += groupsGridView_RowCellStyle;
            groupsGridView.SelectionChanged += groupsGridView_SelectionChanged;
            groupsGridView.FocusedRowChanged += groupsGridView_FocusedRowChanged;
            groupsGridView.DoubleClick += userGroupsListView_DoubleClick;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Category";
            gridColumn5.FieldName = "Category";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 2;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Name";
            gridColumn6.FieldName = "Name";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 0;
            gridColumn6.Width = 41;
            // 
            // roleGridColumn
            // 
            roleGridColumn.Caption = "Rolle";
            roleGridColumn.FieldName = "Role";
            roleGridColumn.Name = "roleGridColumn";
            roleGridColumn.OptionsColumn.FixedWidth = true;
            roleGridColumn.Visible = true;
            roleGridColumn.VisibleIndex = 1;
            roleGridColumn.Width = 150;
            // 
            // buttonNewGroup
            // 
            buttonNewGroup.AllowGlyphSkinning = DefaultBoolean.True;
            buttonNewGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonNewGroup.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonNewGroup.Appearance.Options.UseFont = true;
            buttonNewGroup.InternalCaptionOffset = new Point(0, 0);
            buttonNewGroup.InternalImageOffset = new Point(0, 0);
            buttonNewGroup.Location = new Point(438, 0);
            buttonNewGroup.Name = "buttonNewGroup";
            buttonNewGroup.Size = new Size(93, 28);
            buttonNewGroup.TabIndex = 1;
            buttonNewGroup.Text = "&Neu";
            buttonNewGroup.WantDrawFocusRectangle = true;
            buttonNewGroup.Click += buttonNewUserGroup_Click;
            // 
            // buttonDeleteGroup
            // 
            buttonDeleteGroup.AllowGlyphSkinning = DefaultBoolean.True;
            buttonDeleteGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonDeleteGroup.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonDeleteGroup.Appearance.Options.UseFont = true;
            buttonDeleteGroup.InternalCaptionOffset = new Point(0, 0);
            buttonDeleteGroup.InternalImageOffset = new Point(0, 0);
            buttonDeleteGroup.Location = new Point(438, 70);
            buttonDeleteGroup.Name = "buttonDeleteGroup";
            buttonDeleteGroup.Size = new Size(93, 28);
            buttonDeleteGroup.TabIndex = 3;
            buttonDeleteGroup.Text = "&Löschen";
            buttonDeleteGroup.WantDrawFocusRectangle = true;
            buttonDeleteGroup.Click += buttonDeleteUserGroup_Click;
            // 
            // buttonEditGroup
            // 
            buttonEditGroup.AllowGlyphSkinning = DefaultBoolean.True;
            buttonEditGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonEditGroup.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonEditGroup.Appearance.Options.UseFont = true;
            buttonEditGroup.InternalCaptionOffset = new Point(0, 0);
            buttonEditGroup.InternalImageOffset = new Point(0, 0);
            buttonEditGroup.Location = new Point(438, 35);
            buttonEditGroup.Name = "buttonEditGroup";
            buttonEditGroup.Size = new Size(93, 28);
            buttonEditGroup.TabIndex = 2;
            buttonEditGroup.Text = "&Bearbeiten";
            buttonEditGroup.WantDrawFocusRectangle = true;
            buttonEditGroup.Click += buttonEditUserGroup_Click;
            // 
            // groupMembersGridControl
            // 
            groupMembersGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupMembersGridControl.Location = new Point(0, 22);
            groupMembersGridControl.MainView = groupMembersGridView;
            groupMembersGridControl.Name = "groupMembersGridControl";
            groupMembersGridControl.Size = new Size(430, 148);
            groupMembersGridControl.TabIndex = 1;
            groupMembersGridControl.ViewCollection.AddRange(new BaseView[] { groupMembersGridView });
            // 
            // groupMembersGridView
            // 
            groupMembersGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            groupMembersGridView.BorderStyle = BorderStyles.Simple;
            groupMembersGridView.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4 });
            groupMembersGridView.FocusRectStyle = DrawFocusRectStyle.None;
            groupMembersGridView.GridControl = groupMembersGridControl;
            groupMembersGridView.GroupCount = 1;
            groupMembersGridView.GroupFormat = "{1}";
            groupMembersGridView.Name = "groupMembersGridView";
            groupMembersGridView.OptionsBehavior.AutoExpandAllGroups = true;
            groupMembersGridView.OptionsBehavior.Editable = false;
            groupMembersGridView.OptionsCustomization.AllowColumnMoving = false;
            groupMembersGridView.OptionsCustomization.AllowFilter = false;
            groupMembersGridView.OptionsCustomization.AllowGroup = false;
            groupMembersGridView.OptionsCustomization.AllowQuickHideColumns = false;
            groupMembersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            groupMembersGridView.OptionsSelection.MultiSelect = true;
            groupMembersGridView.OptionsSelection.UseIndicatorForSelection = false;
            groupMembersGridView.OptionsView.EnableAppearanceEvenRow = true;
            groupMembersGridView.OptionsView.EnableAppearanceOddRow = true;
            groupMembersGridView.OptionsView.ShowGroupPanel = false;
            groupMembersGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            groupMembersGridView.OptionsView.ShowIndicator = false;
            groupMembersGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            groupMembersGridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(gridColumn1, ColumnSortOrder.Ascending) });
            groupMembersGridView.RowCellStyle += groupMembersGridView_RowCellStyle;
            groupMembersGridView.SelectionChanged += groupMembersGridView_SelectionChanged;
            groupMembersGridView.FocusedRowChanged += groupMembersGridView_FocusedRowChanged;
            groupMembersGridView.DoubleClick += userGroupMembersListView_DoubleClick;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Category";
            gridColumn1.FieldName = "Category";
            gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Name";
            gridColumn2.FieldName = "Name";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 50;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Anmeldename";
            gridColumn3.FieldName = "LoginName";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "E-Mail";
            gridColumn4.FieldName = "EMail";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 50;
            // 
            // buttonAddExistingUser
            // 
            buttonAddExistingUser.AllowGlyphSkinning = DefaultBoolean.True;
            buttonAddExistingUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonAddExistingUser.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonAddExistingUser.Appearance.Options.UseFont = true;
            buttonAddExistingUser.InternalCaptionOffset = new Point(0, 0);
            buttonAddExistingUser.InternalImageOffset = new Point(0, 0);
            buttonAddExistingUser.Location = new Point(438, 92);
            buttonAddExistingUser.Name = "buttonAddExistingUser";
            buttonAddExistingUser.Size = new Size(93, 28);
            buttonAddExistingUser.TabIndex = 4;
            buttonAddExistingUser.Text = "&Hinzufügen";
            buttonAddExistingUser.WantDrawFocusRectangle = true;
            buttonAddExistingUser.Click += buttonAddExistingUser_Click;
            // 
            // buttonDeleteGroupMember
            // 
            buttonDeleteGroupMember.AllowGlyphSkinning = DefaultBoolean.True;
            buttonDeleteGroupMember.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonDeleteGroupMember.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonDeleteGroupMember.Appearance.Options.UseFont = true;
            buttonDeleteGroupMember.InternalCaptionOffset = new Point(0, 0);
            buttonDeleteGroupMember.InternalImageOffset = new Point(0, 0);
            buttonDeleteGroupMember.Location = new Point(438, 57);
            buttonDeleteGroupMember.Name = "buttonDeleteGroupMember";
            buttonDeleteGroupMember.Size = new Size(93, 28);
            buttonDeleteGroupMember.TabIndex = 3;
            buttonDeleteGroupMember.Text = "L&öschen";
            buttonDeleteGroupMember.WantDrawFocusRectangle = true;
            buttonDeleteGroupMember.Click += buttonDeleteGroupMember_Click;
            // 
            // buttonRemoveUserFromGroup
            // 
            buttonRemoveUserFromGroup.AllowGlyphSkinning = DefaultBoolean.True;
            buttonRemoveUserFromGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonRemoveUserFromGroup.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonRemoveUserFromGroup.Appearance.Options.UseFont = true;
            buttonRemoveUserFromGroup.InternalCaptionOffset = new Point(0, 0);
            buttonRemoveUserFromGroup.InternalImageOffset = new Point(0, 0);
            buttonRemoveUserFromGroup.Location = new Point(438, 127);
            buttonRemoveUserFromGroup.Name = "buttonRemoveUserFromGroup";
            buttonRemoveUserFromGroup.Size = new Size(93, 28);
            buttonRemoveUserFromGroup.TabIndex = 5;
            buttonRemoveUserFromGroup.Text = "E&ntfernen";
            buttonRemoveUserFromGroup.WantDrawFocusRectangle = true;
            buttonRemoveUserFromGroup.Click += buttonRemoveUserFromGroup_Click;
            // 
            // buttonEditGroupMember
            // 
            buttonEditGroupMember.AllowGlyphSkinning = DefaultBoolean.True;
            buttonEditGroupMember.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonEditGroupMember.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonEditGroupMember.Appearance.Options.UseFont = true;
            buttonEditGroupMember.InternalCaptionOffset = new Point(0, 0);
            buttonEditGroupMember.InternalImageOffset = new Point(0, 0);
            buttonEditGroupMember.Location = new Point(438, 22);
            buttonEditGroupMember.Name = "buttonEditGroupMember";
            buttonEditGroupMember.Size = new Size(93, 28);
            buttonEditGroupMember.TabIndex = 2;
            buttonEditGroupMember.Text = "B&earbeiten";
            buttonEditGroupMember.WantDrawFocusRectangle = true;
            buttonEditGroupMember.Click += buttonEditGroupMember_Click;
            // 
            // label2
            // 
            label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label2.IsGrayed = false;
            label2.Location = new Point(0, 0);
            label2.Name = "label2";
            label2.Size = new Size(279, 19);
            label2.TabIndex = 0;
            label2.Text = "&Mitglieder der ausgewählten Benutzergruppe:";
            // 
            // buttonOK
            // 
            buttonOK.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.Cancel;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(657, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 28);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "Schließen";
            buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonNewUser
            // 
            buttonNewUser.AllowGlyphSkinning = DefaultBoolean.True;
            buttonNewUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonNewUser.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonNewUser.Appearance.Options.UseFont = true;
            buttonNewUser.InternalCaptionOffset = new Point(0, 0);
            buttonNewUser.InternalImageOffset = new Point(0, 0);
            buttonNewUser.Location = new Point(464, 63);
            buttonNewUser.Name = "buttonNewUser";
            buttonNewUser.Size = new Size(93, 28);
            buttonNewUser.TabIndex = 1;
            buttonNewUser.Text = "&Neu";
            buttonNewUser.WantDrawFocusRectangle = true;
            buttonNewUser.Click += buttonNewUser_Click;
            // 
            // buttonEditUser
            // 
            buttonEditUser.AllowGlyphSkinning = DefaultBoolean.True;
            buttonEditUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonEditUser.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonEditUser.Appearance.Options.UseFont = true;
            buttonEditUser.InternalCaptionOffset = new Point(0, 0);
            buttonEditUser.InternalImageOffset = new Point(0, 0);
            buttonEditUser.Location = new Point(464, 98);
            buttonEditUser.Name = "buttonEditUser";
            buttonEditUser.Size = new Size(93, 28);
            buttonEditUser.TabIndex = 2;
            buttonEditUser.Text = "&Bearbeiten";
            buttonEditUser.WantDrawFocusRectangle = true;
            buttonEditUser.Click += buttonEditUser_Click;
            // 
            // buttonDeleteUser
            // 
            buttonDeleteUser.AllowGlyphSkinning = DefaultBoolean.True;
            buttonDeleteUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonDeleteUser.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonDeleteUser.Appearance.Options.UseFont = true;
            buttonDeleteUser.InternalCaptionOffset = new Point(0, 0);
            buttonDeleteUser.InternalImageOffset = new Point(0, 0);
            buttonDeleteUser.Location = new Point(464, 133);
            buttonDeleteUser.Name = "buttonDeleteUser";
            buttonDeleteUser.Size = new Size(93, 28);
            buttonDeleteUser.TabIndex = 3;
            buttonDeleteUser.Text = "&Löschen";
            buttonDeleteUser.WantDrawFocusRectangle = true;
            buttonDeleteUser.Click += buttonDeleteUser_Click;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label5.ImeMode = ImeMode.NoControl;
            label5.IsGrayed = false;
            label5.Location = new Point(31, 66);
            label5.Name = "label5";
            label5.Size = new Size(213, 19);
            label5.TabIndex = 0;
            label5.Text = "Authentifizieren von Benutzern via:";
            // 
            // ldapBaseDNTextBox
            // 
            ldapBaseDNTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ldapBaseDNTextBox.CueText = null;
            ldapBaseDNTextBox.Location = new Point(166, 125);
            ldapBaseDNTextBox.Name = "ldapBaseDNTextBox";
            ldapBaseDNTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ldapBaseDNTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            ldapBaseDNTextBox.Properties.Appearance.Options.UseFont = true;
            ldapBaseDNTextBox.Properties.Appearance.Options.UseForeColor = true;
            ldapBaseDNTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            ldapBaseDNTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            ldapBaseDNTextBox.Properties.AutoHeight = false;
            ldapBaseDNTextBox.Properties.NullValuePrompt = null;
            ldapBaseDNTextBox.Size = new Size(396, 30);
            ldapBaseDNTextBox.TabIndex = 4;
            // 
            // ldapServerTextBox
            // 
            ldapServerTextBox.CueText = null;
            ldapServerTextBox.Location = new Point(166, 88);
            ldapServerTextBox.Name = "ldapServerTextBox";
            ldapServerTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ldapServerTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            ldapServerTextBox.Properties.Appearance.Options.UseFont = true;
            ldapServerTextBox.Properties.Appearance.Options.UseForeColor = true;
            ldapServerTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            ldapServerTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            ldapServerTextBox.Properties.AutoHeight = false;
            ldapServerTextBox.Properties.NullValuePrompt = null;
            ldapServerTextBox.Size = new Size(185, 30);
            ldapServerTextBox.TabIndex = 2;
            // 
            // label3
            // 
            label3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label3.ImeMode = ImeMode.NoControl;
            label3.IsGrayed = false;
            label3.Location = new Point(59, 130);
            label3.Name = "label3";
            label3.Size = new Size(99, 19);
            label3.TabIndex = 3;
            label3.Text = "LDAP-&Basis-DN:";
            // 
            // label4
            // 
            label4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label4.ImeMode = ImeMode.NoControl;
            label4.IsGrayed = false;
            label4.Location = new Point(59, 93);
            label4.Name = "label4";
            label4.Size = new Size(81, 19);
            label4.TabIndex = 1;
            label4.Text = "LDAP-&Server:";
            // 
            // buttonNewConfiguration
            // 
            buttonNewConfiguration.AllowGlyphSkinning = DefaultBoolean.True;
            buttonNewConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonNewConfiguration.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonNewConfiguration.Appearance.Options.UseFont = true;
            buttonNewConfiguration.ImeMode = ImeMode.NoControl;
            buttonNewConfiguration.InternalCaptionOffset = new Point(0, 0);
            buttonNewConfiguration.InternalImageOffset = new Point(0, 0);
            buttonNewConfiguration.Location = new Point(469, 197);
            buttonNewConfiguration.Name = "buttonNewConfiguration";
            buttonNewConfiguration.Size = new Size(93, 28);
            buttonNewConfiguration.TabIndex = 7;
            buttonNewConfiguration.Text = "&Neu";
            buttonNewConfiguration.WantDrawFocusRectangle = true;
            buttonNewConfiguration.Click += buttonNewConfiguration_Click;
            // 
            // buttonCloneConfiguration
            // 
            buttonCloneConfiguration.AllowGlyphSkinning = DefaultBoolean.True;
            buttonCloneConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCloneConfiguration.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCloneConfiguration.Appearance.Options.UseFont = true;
            buttonCloneConfiguration.ImeMode = ImeMode.NoControl;
            buttonCloneConfiguration.InternalCaptionOffset = new Point(0, 0);
            buttonCloneConfiguration.InternalImageOffset = new Point(0, 0);
            buttonCloneConfiguration.Location = new Point(469, 302);
            buttonCloneConfiguration.Name = "buttonCloneConfiguration";
            buttonCloneConfiguration.Size = new Size(93, 28);
            buttonCloneConfiguration.TabIndex = 10;
            buttonCloneConfiguration.Text = "&Kopieren";
            buttonCloneConfiguration.WantDrawFocusRectangle = true;
            buttonCloneConfiguration.Click += buttonCloneConfiguration_Click;
            // 
            // buttonDeleteConfiguration
            // 
            buttonDeleteConfiguration.AllowGlyphSkinning = DefaultBoolean.True;
            buttonDeleteConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonDeleteConfiguration.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonDeleteConfiguration.Appearance.Options.UseFont = true;
            buttonDeleteConfiguration.ImeMode = ImeMode.NoControl;
            buttonDeleteConfiguration.InternalCaptionOffset = new Point(0, 0);
            buttonDeleteConfiguration.InternalImageOffset = new Point(0, 0);
            buttonDeleteConfiguration.Location = new Point(469, 267);
            buttonDeleteConfiguration.Name = "buttonDeleteConfiguration";
            buttonDeleteConfiguration.Size = new Size(93, 28);
            buttonDeleteConfiguration.TabIndex = 9;
            buttonDeleteConfiguration.Text = "&Löschen";
            buttonDeleteConfiguration.WantDrawFocusRectangle = true;
            buttonDeleteConfiguration.Click += buttonDeleteConfiguration_Click;
            // 
            // buttonEditConfiguration
            // 
            buttonEditConfiguration.AllowGlyphSkinning = DefaultBoolean.True;
            buttonEditConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonEditConfiguration.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonEditConfiguration.Appearance.Options.UseFont = true;
            buttonEditConfiguration.ImeMode = ImeMode.NoControl;
            buttonEditConfiguration.InternalCaptionOffset = new Point(0, 0);
            buttonEditConfiguration.InternalImageOffset = new Point(0, 0);
            buttonEditConfiguration.Location = new Point(469, 232);
            buttonEditConfiguration.Name = "buttonEditConfiguration";
            buttonEditConfiguration.Size = new Size(93, 28);
            buttonEditConfiguration.TabIndex = 8;
            buttonEditConfiguration.Text = "&Bearbeiten";
            buttonEditConfiguration.WantDrawFocusRectangle = true;
            buttonEditConfiguration.Click += buttonEditConfiguration_Click;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            label1.IsGrayed = false;
            label1.Location = new Point(31, 175);
            label1.Name = "label1";
            label1.Size = new Size(149, 19);
            label1.TabIndex = 5;
            label1.Text = "Import-&Konfigurationen:";
            // 
            // buttonImport
            // 
            buttonImport.AllowGlyphSkinning = DefaultBoolean.True;
            buttonImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonImport.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonImport.Appearance.Options.UseFont = true;
            buttonImport.InternalCaptionOffset = new Point(0, 0);
            buttonImport.InternalImageOffset = new Point(0, 0);
            buttonImport.Location = new Point(469, 456);
            buttonImport.Name = "buttonImport";
            buttonImport.Size = new Size(93, 28);
            buttonImport.TabIndex = 11;
            buttonImport.Text = "&Importieren";
            buttonImport.WantDrawFocusRectangle = true;
            buttonImport.Click += buttonImport_Click;
            // 
            // optionsTabPageSelectorControl
            // 
            optionsTabPageSelectorControl.Dock = DockStyle.Left;
            optionsTabPageSelectorControl.Location = new Point(0, 0);
            optionsTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
            optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
            optionsTabPageSelectorControl.Size = new Size(175, 518);
            optionsTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(175, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = usersTabPage;
            tabControl.Size = new Size(589, 518);
            tabControl.TabIndex = 1;
            tabControl.TabPages.AddRange(new XtraTabPage[] { usersTabPage, groupsTabPage, ldapTabPage });
            // 
            // usersTabPage
            // 
            usersTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            usersTabPage.Appearance.PageClient.Options.UseBackColor = true;
            usersTabPage.Controls.Add(myGroupControl2);
            usersTabPage.Margin = new Padding(0);
            usersTabPage.Name = "usersTabPage";
            usersTabPage.Size = new Size(589, 518);
            usersTabPage.Text = "Users";
            // 
            // myGroupControl2
            // 
            myGroupControl2.Controls.Add(usersGridControl);
            myGroupControl2.Controls.Add(buttonNewUser);
            myGroupControl2.Controls.Add(buttonEditUser);
            myGroupControl2.Controls.Add(buttonDeleteUser);
            myGroupControl2.Dock = DockStyle.Fill;
            myGroupControl2.Location = new Point(0, 0);
            myGroupControl2.Name = "myGroupControl2";
            myGroupControl2.Size = new Size(589, 518);
            myGroupControl2.TabIndex = 2;
            myGroupControl2.Text = "Benutzer";
            // 
            // usersGridControl
            // 
            usersGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            usersGridControl.Location = new Point(31, 63);
            usersGridControl.MainView = usersGridView;
            usersGridControl.Name = "usersGridControl";
            usersGridControl.Size = new Size(425, 416);
            usersGridControl.TabIndex = 4;
            usersGridControl.ViewCollection.AddRange(new BaseView[] { usersGridView });
            // 
            // usersGridView
            // 
            usersGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            usersGridView.BorderStyle = BorderStyles.Simple;
            usersGridView.Columns.AddRange(new GridColumn[] { categoryGridColumn, nameGridColumn, loginNameGridColumn, emailGridColumn });
            usersGridView.FocusRectStyle = DrawFocusRectStyle.None;
            usersGridView.GridControl = usersGridControl;
            usersGridView.GroupCount = 1;
            usersGridView.GroupFormat = "{1}";
            usersGridView.Name = "usersGridView";
            usersGridView.OptionsBehavior.AutoExpandAllGroups = true;
            usersGridView.OptionsBehavior.Editable = false;
            usersGridView.OptionsCustomization.AllowColumnMoving = false;
            usersGridView.OptionsCustomization.AllowFilter = false;
            usersGridView.OptionsCustomization.AllowGroup = false;
            usersGridView.OptionsCustomization.AllowQuickHideColumns = false;
            usersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            usersGridView.OptionsSelection.MultiSelect = true;
            usersGridView.OptionsSelection.UseIndicatorForSelection = false;
            usersGridView.OptionsView.EnableAppearanceEvenRow = true;
            usersGridView.OptionsView.EnableAppearanceOddRow = true;
            usersGridView.OptionsView.ShowGroupPanel = false;
            usersGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            usersGridView.OptionsView.ShowIndicator = false;
            usersGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            usersGridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(categoryGridColumn, ColumnSortOrder.Ascending) });
            usersGridView.RowCellStyle += usersGridView_RowCellStyle;
            usersGridView.SelectionChanged += usersGridView_SelectionChanged;
            usersGridView.FocusedRowChanged += usersGridView_FocusedRowChanged;
            usersGridView.DoubleClick += usersListView_DoubleClick;
            // 
            // categoryGridColumn
            // 
            categoryGridColumn.Caption = "Category";
            categoryGridColumn.FieldName = "Category";
            categoryGridColumn.Name = "categoryGridColumn";
            // 
            // nameGridColumn
            // 
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 0;
            nameGridColumn.Width = 50;
            // 
            // loginNameGridColumn
            // 
            loginNameGridColumn.Caption = "Anmeldename";
            loginNameGridColumn.FieldName = "LoginName";
            loginNameGridColumn.Name = "loginNameGridColumn";
            loginNameGridColumn.Visible = true;
            loginNameGridColumn.VisibleIndex = 1;
            loginNameGridColumn.Width = 50;
            // 
            // emailGridColumn
            // 
            emailGridColumn.Caption = "E-Mail";
            emailGridColumn.FieldName = "EMail";
            emailGridColumn.Name = "emailGridColumn";
            emailGridColumn.Visible = true;
            emailGridColumn.VisibleIndex = 2;
            emailGridColumn.Width = 50;
            // 
            // groupsTabPage
            // 
            groupsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            groupsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            groupsTabPage.Controls.Add(groupsGroupControl);
            groupsTabPage.Margin = new Padding(0);
            groupsTabPage.Name = "groupsTabPage";
            groupsTabPage.Size = new Size(594, 518);
            groupsTabPage.Text = "User groups";
            // 
            // groupsGroupControl
            // 
            groupsGroupControl.Controls.Add(tableLayoutPanel1);
            groupsGroupControl.Dock = DockStyle.Fill;
            groupsGroupControl.Location = new Point(0, 0);
            groupsGroupControl.Name = "groupsGroupControl";
            groupsGroupControl.Size = new Size(594, 518);
            groupsGroupControl.TabIndex = 0;
            groupsGroupControl.Text = "Gruppen";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(myPanelControl1, 0, 0);
            tableLayoutPanel1.Controls.Add(myPanelControl2, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(31, 63);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel1.Size = new Size(531, 423);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // myPanelControl1
            // 
            myPanelControl1.Appearance.BackColor = Color.Transparent;
            myPanelControl1.Appearance.Options.UseBackColor = true;
            myPanelControl1.BorderStyle = BorderStyles.NoBorder;
            myPanelControl1.Controls.Add(groupsGridControl);
            myPanelControl1.Controls.Add(buttonNewGroup);
            myPanelControl1.Controls.Add(buttonEditGroup);
            myPanelControl1.Controls.Add(buttonDeleteGroup);
            myPanelControl1.Dock = DockStyle.Fill;
            myPanelControl1.Location = new Point(0, 0);
            myPanelControl1.Name = "myPanelControl1";
            myPanelControl1.Padding = new Padding(0, 0, 0, 9);
            myPanelControl1.Size = new Size(531, 253);
            myPanelControl1.TabIndex = 49;
            // 
            // myPanelControl2
            // 
            myPanelControl2.Appearance.BackColor = Color.Transparent;
            myPanelControl2.Appearance.Options.UseBackColor = true;
            myPanelControl2.BorderStyle = BorderStyles.NoBorder;
            myPanelControl2.Controls.Add(groupMembersGridControl);
            myPanelControl2.Controls.Add(label2);
            myPanelControl2.Controls.Add(buttonAddExistingUser);
            myPanelControl2.Controls.Add(buttonEditGroupMember);
            myPanelControl2.Controls.Add(buttonDeleteGroupMember);
            myPanelControl2.Controls.Add(buttonRemoveUserFromGroup);
            myPanelControl2.Dock = DockStyle.Fill;
            myPanelControl2.Location = new Point(0, 253);
            myPanelControl2.Name = "myPanelControl2";
            myPanelControl2.Size = new Size(531, 170);
            myPanelControl2.TabIndex = 50;
            // 
            // ldapTabPage
            // 
            ldapTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            ldapTabPage.Appearance.PageClient.Options.UseBackColor = true;
            ldapTabPage.Controls.Add(groupControl1);
            ldapTabPage.Margin = new Padding(0);
            ldapTabPage.Name = "ldapTabPage";
            ldapTabPage.Size = new Size(594, 518);
            ldapTabPage.Text = "Active Directory";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(ldapConfigurationListBox);
            groupControl1.Controls.Add(buttonNewConfiguration);
            groupControl1.Controls.Add(label5);
            groupControl1.Controls.Add(label4);
            groupControl1.Controls.Add(buttonImport);
            groupControl1.Controls.Add(ldapBaseDNTextBox);
            groupControl1.Controls.Add(label1);
            groupControl1.Controls.Add(buttonCloneConfiguration);
            groupControl1.Controls.Add(label3);
            groupControl1.Controls.Add(ldapServerTextBox);
            groupControl1.Controls.Add(buttonEditConfiguration);
            groupControl1.Controls.Add(buttonDeleteConfiguration);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Location = new Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(594, 518);
            groupControl1.TabIndex = 2;
            groupControl1.Text = "LDAP";
            // 
            // ldapConfigurationListBox
            // 
            ldapConfigurationListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ldapConfigurationListBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ldapConfigurationListBox.Appearance.Options.UseFont = true;
            ldapConfigurationListBox.Location = new Point(31, 197);
            ldapConfigurationListBox.Name = "ldapConfigurationListBox";
            ldapConfigurationListBox.Size = new Size(430, 287);
            ldapConfigurationListBox.TabIndex = 6;
            ldapConfigurationListBox.WantDisabledBorder = false;
            ldapConfigurationListBox.SelectedIndexChanged += ldapConfigurationListBox_SelectedIndexChanged;
            ldapConfigurationListBox.DoubleClick += configurationsListView_DoubleClick;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 518);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(764, 44);
            formBottomPanel1.TabIndex = 2;
            // 
            // UserManagementForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonOK;
            ClientSize = new Size(764, 562);
            Controls.Add(tabControl);
            Controls.Add(optionsTabPageSelectorControl);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(602, 588);
            Name = "UserManagementForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Benutzerverwaltung";
            FormClosing += UserManagementForm_FormClosing;
            Load += UserManagementForm_Load;
            ((ISupportInitialize)groupsGridControl).EndInit();
            ((ISupportInitialize)groupsGridView).EndInit();
            ((ISupportInitialize)groupMembersGridControl).EndInit();
            ((ISupportInitialize)groupMembersGridView).EndInit();
            ((ISupportInitialize)ldapBaseDNTextBox.Properties).EndInit();
            ((ISupportInitialize)ldapBaseDNTextBox).EndInit();
            ((ISupportInitialize)ldapServerTextBox.Properties).EndInit();
            ((ISupportInitialize)ldapServerTextBox).EndInit();
            ((ISupportInitialize)optionsTabPageSelectorControl).EndInit();
            ((ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            usersTabPage.ResumeLayout(false);
            ((ISupportInitialize)myGroupControl2).EndInit();
            myGroupControl2.ResumeLayout(false);
            ((ISupportInitialize)usersGridControl).EndInit();
            ((ISupportInitialize)usersGridView).EndInit();
            groupsTabPage.ResumeLayout(false);
            ((ISupportInitialize)groupsGroupControl).EndInit();
            groupsGroupControl.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)myPanelControl1).EndInit();
            myPanelControl1.ResumeLayout(false);
            ((ISupportInitialize)myPanelControl2).EndInit();
            myPanelControl2.ResumeLayout(false);
            myPanelControl2.PerformLayout();
            ldapTabPage.ResumeLayout(false);
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((ISupportInitialize)ldapConfigurationListBox).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Designer 



      #endregion Methods 
    }
}
