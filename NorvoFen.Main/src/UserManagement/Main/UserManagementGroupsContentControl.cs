/*
 * Runs the groups tab of the user management window. An upper grid lists all groups and a lower
 * grid lists the members of the selected group, with buttons to create, edit and delete groups and
 * to edit, delete or remove members. Initialize must pass the owning form, whose current user,
 * user list refill and delete routine the member buttons use. Selection changes in either grid
 * call PerformUpdateUI, which enables the buttons by how many rows are selected. Selection or
 * focus changes in the groups grid also reload the members grid.
 */
namespace NorvoFen.Main.UserManagement.Main;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UserManagement.Group;
using NorvoFen.Main.UserManagement.User;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

/// <summary>
/// The groups tab of the user management: the groups with new, edit and delete, and the members
/// of the selected group with edit, delete and remove from the group.
/// </summary>
public class UserManagementGroupsContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Set by Initialize; the member buttons reach the current user, the users list and the delete
    /// routine through it.
    /// </summary>
    private UserManagementForm _owner = null!;

    private MyGridControl groupsGridControl;
    private MyGridView groupsGridView;
    private GridColumn groupNameGridColumn;
    private GridColumn groupDescriptionGridColumn;
    private MyGridControl groupMembersGridControl;
    private MyGridView groupMembersGridView;
    private GridColumn memberNameGridColumn;
    private GridColumn memberLoginNameGridColumn;
    private MySimpleButton buttonNewGroup;
    private MySimpleButton buttonEditGroup;
    private MySimpleButton buttonDeleteGroup;
    private MySimpleButton buttonEditGroupMember;
    private MySimpleButton buttonDeleteGroupMember;
    private MySimpleButton buttonRemoveUserFromGroup;
    private IContainer? components = null;

    public UserManagementGroupsContentControl() {
        InitializeComponent();
        if (!DesignModeHelper.IsDesignMode) {
            groupsGridView.Init();
            groupMembersGridView.Init();
        }
    }

    public void Initialize(UserManagementForm owner) {
        _owner = owner;
    }

    public override void DoUpdateUI(UpdateUIInformation information) {
        if (DesignModeHelper.IsDesignMode)
            return;
        if (MainHost.Instance.IsExiting)
            return;
        if (!UuiController.ShouldProcess(information))
            return;
        base.DoUpdateUI(information);

        // Edit needs exactly one selected row, Delete any positive count. For example, two
        // selected groups enable Delete but not Edit.
        buttonEditGroup.Enabled = groupsGridView.SelectedRowsCount == 1;
        buttonDeleteGroup.Enabled = groupsGridView.SelectedRowsCount > 0;

        // The member buttons follow the same counts, applied to the members grid.
        buttonEditGroupMember.Enabled = groupMembersGridView.SelectedRowsCount == 1;
        buttonDeleteGroupMember.Enabled = groupMembersGridView.SelectedRowsCount > 0;
        buttonRemoveUserFromGroup.Enabled = groupMembersGridView.SelectedRowsCount > 0;
    }

    public override void InitiallyFillLists() {
        base.InitiallyFillLists();
        // Groups are filled first, because the members list reads the groups grid's selection.
        fillGroupsList();
        fillGroupMembersList();
    }

    private void fillGroupsList() {
        WebUserGroupCollection groups = MainHost.Instance.Project.UserManager.GetAllUserGroups();
        List<GroupWrapper> wrapperList = [];
        // A null collection from the user manager leaves an empty grid.
        if (groups != null) {
            wrapperList.AddRange(groups.Select(group => new GroupWrapper(group)));
        }

        groupsGridControl.DataSource = wrapperList.ToArray();
    }

    /// <summary>
    /// Members are shown only when exactly one group is selected. With none or several selected,
    /// the grid is emptied.
    /// </summary>
    public void fillGroupMembersList() {
        List<UserWrapper> wrapperList = [];
        if (groupsGridView.SelectedRowsCount == 1) {
            // GetSelectedRows yields row handles; here the single handle is turned back into its
            // wrapper.
            var groupWrapper = (GroupWrapper)groupsGridView.GetRow(groupsGridView.GetSelectedRows()[0]);
            IEnumerable<WebUser> users = groupWrapper.Group.Users;
            if (users != null) {
                wrapperList.AddRange(users.Select(user => new UserWrapper(user)));
            }
        }

        groupMembersGridControl.DataSource = wrapperList.ToArray();
    }

    private void buttonNewGroup_Click(object? sender, EventArgs e) {
        // The group is created fresh and handed to the dialog. It is stored here only if the
        // dialog returns OK.
        var newGroup = new WebUserGroup(MainHost.Instance.Project);
        using var editGroupForm = new UserGroupEditForm();
        editGroupForm.UserGroup = newGroup;
        if (editGroupForm.ShowDialog(this) == DialogResult.OK) {
            // Both lists are then reloaded so the stored group appears, and the members grid
            // matches the new selection state.
            newGroup.Store();
            fillGroupsList();
            fillGroupMembersList();
            NotifyNeedUpdateUI();
        }
    }

    /// <summary>
    /// The dialog writes its values into the group only when OK is pressed, so the listed group
    /// itself is edited and stored.
    /// </summary>
    private void buttonEditGroup_Click(object? sender, EventArgs e) {
        // Only reached with exactly one group selected: the button is enabled only then, and a
        // double click checks that state first.
        var groupWrapper = (GroupWrapper)groupsGridView.GetRow(groupsGridView.GetSelectedRows()[0]);
        using var editGroupForm = new UserGroupEditForm();
        editGroupForm.UserGroup = groupWrapper.Group;
        if (editGroupForm.ShowDialog(this) == DialogResult.OK) {
            groupWrapper.Group.Store();
        }

        // The lists are reloaded whether or not OK was pressed.
        fillGroupsList();
        fillGroupMembersList();
        NotifyNeedUpdateUI();
    }

    private void buttonDeleteGroup_Click(object? sender, EventArgs e) {
        using (new WaitCursor(this)) {
            // The selected groups are collected once, before any message box, so the checks and
            // the delete loop work on the same list.
            var groups = groupsGridView.GetSelectedRows().Select(row => ((GroupWrapper)groupsGridView.GetRow(row)).Group).ToList();

            // Deletion is refused as a whole if any selected group still has users, or after that,
            // permissions. Nothing is deleted in either case.
            if (groups.Any(group => group.HasUsers)) {
                MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_RemoveTheUsersFirstThenTryAgain,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (groups.Any(group => group.HasPermissions)) {
                MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_RemoveThePermissionsFirstThenTryAgain,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // No is the default button, so pressing Enter cancels the delete.
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                        Owner = this,
                        Text = Resources.Str_UIUserManagement_ConfirmDeleteUserGroup,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }
                    .SetButtonText(DialogResult.Yes, Resources.SR_DeleteGroups)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
                foreach (var group in groups) {
                    group.Delete();
                }

                fillGroupsList();
                fillGroupMembersList();
                NotifyNeedUpdateUI();
            }
        }
    }

    private void buttonEditGroupMember_Click(object? sender, EventArgs e) {
        var userWrapper = (UserWrapper)groupMembersGridView.GetRow(groupMembersGridView.GetSelectedRows()[0]);
        WebUser origUser = userWrapper.User;
        // The user is edited as a clone, so a cancelled dialog leaves the listed object untouched.
        // On OK the clone's values are copied back and the original is stored.
        WebUser editUser = origUser.Clone(origUser.WebProject, StoreInformation.All);

        using var editForm = new UserEditForm();
        editForm.User = editUser;
        if (editForm.ShowDialog(this) == DialogResult.OK) {
            origUser.CopyFrom(editUser);
            origUser.Store();
            fillGroupMembersList();
            // The owning form's users list is refilled as well, besides the members grid.
            _owner.FillUsersList();
            NotifyNeedUpdateUI();
        }
    }

    private void buttonDeleteGroupMember_Click(object? sender, EventArgs e) {
        // Deleting the selected members is handed to the owning form, with the members grid passed
        // as the source of the selection.
        _owner.doDeleteUsers(groupMembersGridView);
    }

    private void buttonRemoveUserFromGroup_Click(object? sender, EventArgs e) {
        DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                Owner = this,
                Text = Resources.Str_UIUserManagement_ConfirmRemoveUsersFromGroup,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }
            .SetButtonText(DialogResult.Yes, Resources.SR_RemoveUsers)
            .SetButtonText(DialogResult.No, Resources.SR_Cancel));

        if (result == DialogResult.Yes) {
            using (new WaitCursor(this)) {
                bool containsCurrentUser = false;
                bool didDelete = false;

                // Each selected group is paired with each selected member. The members grid only
                // has rows while exactly one group is selected, so in practice only one group is
                // involved.
                foreach (int groupRowIndex in groupsGridView.GetSelectedRows()) {
                    var groupWrapper = (GroupWrapper)groupsGridView.GetRow(groupRowIndex);
                    foreach (int rowIndex in groupMembersGridView.GetSelectedRows()) {
                        var userWrapper = (UserWrapper)groupMembersGridView.GetRow(rowIndex);
                        // The signed-in user is matched by SamName ignoring case and is never
                        // removed. For example, "Admin" equals "admin", so that row is skipped and
                        // a warning follows the loop.
                        if (string.Compare(_owner._currentUser.SamName, userWrapper.User.SamName, StringComparison.OrdinalIgnoreCase) != 0) {
                            didDelete = true;
                            groupWrapper.Group.RemoveUser(userWrapper.User);
                        } else {
                            containsCurrentUser = true;
                        }
                    }
                }

                // The members list is reloaded only if at least one removal happened.
                if (didDelete) {
                    fillGroupMembersList();
                }

                NotifyNeedUpdateUI();
                // The warning comes after the refresh, so the remaining members are already shown
                // behind it.
                if (containsCurrentUser) {
                    MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_CannotRemoveCurrentUser,
                        RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }

    /// <summary>
    /// PerformUpdateUI first brings Edit's enabled state up to date, so a double click opens the
    /// editor only when exactly one group is selected.
    /// </summary>
    private void groupsGridControl_DoubleClick(object? sender, EventArgs e) {
        PerformUpdateUI();
        if (buttonEditGroup.Enabled) {
            buttonEditGroup.PerformClick();
        }
    }

    /// <summary>
    /// Same pattern for members: a double click edits only when exactly one member is selected.
    /// </summary>
    private void groupMembersGridControl_DoubleClick(object? sender, EventArgs e) {
        PerformUpdateUI();
        if (buttonEditGroupMember.Enabled) {
            buttonEditGroupMember.PerformClick();
        }
    }

    private void groupsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        PerformUpdateUI();
        fillGroupMembersList();
    }

    /// <summary>
    /// Focus changes reload the members just as selection changes do, so the lower grid follows
    /// either kind of move.
    /// </summary>
    private void groupsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
        PerformUpdateUI();
        fillGroupMembersList();
    }

    private void groupMembersGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        PerformUpdateUI();
    }

    /// <summary>
    /// Inactive groups and users are drawn in red.
    /// </summary>
    private void groupsGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
        var gw = (GroupWrapper?)groupsGridView.GetRow(e.RowHandle);
        // Color.Empty keeps the default text color for active groups.
        if (gw != null) e.Appearance.ForeColor = gw.Group.IsActive ? Color.Empty : Color.Red;
    }

    private void groupMembersGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
        var uw = (UserWrapper?)groupMembersGridView.GetRow(e.RowHandle);
        if (uw != null) e.Appearance.ForeColor = uw.User.IsActive ? Color.Empty : Color.Red;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Every button sits at x 399, anchored to the top right, so only the y position, the tab index
    /// and the handler differ. For example, the member buttons start at y 220, level with the top
    /// of the members grid.
    /// </summary>
    private static MySimpleButton makeButton(string name, string text, int y, int tabIndex, EventHandler click) {
        var button = new MySimpleButton {
            Anchor = AnchorStyles.Top | AnchorStyles.Right,
            Location = new Point(399, y),
            Name = name,
            Size = new Size(109, 26),
            TabIndex = tabIndex,
            Text = text
        };
        button.Click += click;
        return button;
    }

    /// <summary>
    /// The groups grid stretches only horizontally, while the members grid below it also grows
    /// downward with the panel.
    /// </summary>
    private void InitializeComponent() {
        groupsGridControl = new MyGridControl();
        groupsGridView = new MyGridView();
        groupNameGridColumn = new GridColumn();
        groupDescriptionGridColumn = new GridColumn();
        groupMembersGridControl = new MyGridControl();
        groupMembersGridView = new MyGridView();
        memberNameGridColumn = new GridColumn();
        memberLoginNameGridColumn = new GridColumn();
        buttonNewGroup = makeButton("buttonNewGroup", "&Neu", 0, 1, buttonNewGroup_Click);
        buttonEditGroup = makeButton("buttonEditGroup", "&Bearbeiten", 32, 2, buttonEditGroup_Click);
        buttonDeleteGroup = makeButton("buttonDeleteGroup", "&Löschen", 64, 3, buttonDeleteGroup_Click);
        buttonEditGroupMember = makeButton("buttonEditGroupMember", "B&earbeiten", 220, 5, buttonEditGroupMember_Click);
        buttonDeleteGroupMember = makeButton("buttonDeleteGroupMember", "L&öschen", 252, 6, buttonDeleteGroupMember_Click);
        buttonRemoveUserFromGroup = makeButton("buttonRemoveUserFromGroup", "E&ntfernen", 284, 7, buttonRemoveUserFromGroup_Click);
        ((ISupportInitialize)groupsGridControl).BeginInit();
        ((ISupportInitialize)groupsGridView).BeginInit();
        ((ISupportInitialize)groupMembersGridControl).BeginInit();
        ((ISupportInitialize)groupMembersGridView).BeginInit();
        SuspendLayout();

        groupsGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupsGridControl.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridControl.Location = new Point(0, 0);
        groupsGridControl.MainView = groupsGridView;
        groupsGridControl.Name = "groupsGridControl";
        groupsGridControl.Size = new Size(389, 200);
        groupsGridControl.TabIndex = 0;
        groupsGridControl.ViewCollection.AddRange(new BaseView[] { groupsGridView });
        groupsGridControl.DoubleClick += groupsGridControl_DoubleClick;

        groupsGridView.Columns.AddRange(new[] { groupNameGridColumn, groupDescriptionGridColumn });
        groupsGridView.EmptyText = "Keine Elemente";
        groupsGridView.Name = "groupsGridView";
        groupsGridView.OptionsBehavior.Editable = false;
        groupsGridView.OptionsSelection.MultiSelect = true;
        groupsGridView.OptionsView.ShowGroupPanel = false;
        groupsGridView.OptionsView.ShowIndicator = false;
        groupsGridView.RowCellStyle += groupsGridView_RowCellStyle;
        groupsGridView.SelectionChanged += groupsGridView_SelectionChanged;
        groupsGridView.FocusedRowChanged += groupsGridView_FocusedRowChanged;

        groupNameGridColumn.Caption = "Name";
        groupNameGridColumn.FieldName = "Name";
        groupNameGridColumn.Name = "groupNameGridColumn";
        groupNameGridColumn.Visible = true;
        groupNameGridColumn.VisibleIndex = 0;

        groupDescriptionGridColumn.Caption = "Beschreibung";
        groupDescriptionGridColumn.FieldName = "Description";
        groupDescriptionGridColumn.Name = "groupDescriptionGridColumn";
        groupDescriptionGridColumn.Visible = true;
        groupDescriptionGridColumn.VisibleIndex = 1;

        groupMembersGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        groupMembersGridControl.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupMembersGridControl.Location = new Point(0, 220);
        groupMembersGridControl.MainView = groupMembersGridView;
        groupMembersGridControl.Name = "groupMembersGridControl";
        groupMembersGridControl.Size = new Size(389, 219);
        groupMembersGridControl.TabIndex = 4;
        groupMembersGridControl.ViewCollection.AddRange(new BaseView[] { groupMembersGridView });
        groupMembersGridControl.DoubleClick += groupMembersGridControl_DoubleClick;

        groupMembersGridView.Columns.AddRange(new[] { memberNameGridColumn, memberLoginNameGridColumn });
        groupMembersGridView.EmptyText = "Keine Elemente";
        groupMembersGridView.Name = "groupMembersGridView";
        groupMembersGridView.OptionsBehavior.Editable = false;
        groupMembersGridView.OptionsSelection.MultiSelect = true;
        groupMembersGridView.OptionsView.ShowGroupPanel = false;
        groupMembersGridView.OptionsView.ShowIndicator = false;
        groupMembersGridView.RowCellStyle += groupMembersGridView_RowCellStyle;
        groupMembersGridView.SelectionChanged += groupMembersGridView_SelectionChanged;

        memberNameGridColumn.Caption = "Name";
        memberNameGridColumn.FieldName = "Name";
        memberNameGridColumn.Name = "memberNameGridColumn";
        memberNameGridColumn.Visible = true;
        memberNameGridColumn.VisibleIndex = 0;

        memberLoginNameGridColumn.Caption = "Anmeldename";
        memberLoginNameGridColumn.FieldName = "LoginName";
        memberLoginNameGridColumn.Name = "memberLoginNameGridColumn";
        memberLoginNameGridColumn.Visible = true;
        memberLoginNameGridColumn.VisibleIndex = 1;

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(groupsGridControl);
        Controls.Add(groupMembersGridControl);
        Controls.Add(buttonNewGroup);
        Controls.Add(buttonEditGroup);
        Controls.Add(buttonDeleteGroup);
        Controls.Add(buttonEditGroupMember);
        Controls.Add(buttonDeleteGroupMember);
        Controls.Add(buttonRemoveUserFromGroup);
        Name = "UserManagementGroupsContentControl";
        Size = new Size(508, 439);
        ((ISupportInitialize)groupsGridControl).EndInit();
        ((ISupportInitialize)groupsGridView).EndInit();
        ((ISupportInitialize)groupMembersGridControl).EndInit();
        ((ISupportInitialize)groupMembersGridView).EndInit();
        ResumeLayout(false);
    }
}
