/*
 * Shows every user of the project, active or inactive, in a grid whose rows are UserWrapper
 * objects bound by column field names. A new user is stored only after its dialog returns OK.
 * Editing works on a clone that is copied back onto the original only on OK. doDeleteUsers is
 * public so that another grid can reuse the confirm-and-delete logic. After an edit or a delete,
 * both this list and the owner's group members list are refilled. DoUpdateUI enables the buttons
 * from the grid's selected row count, and runs on every selection or focus change.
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
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UserManagement.User;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

/// <summary>
/// The users tab of the user management: every user of the project, with new, edit and delete.
/// </summary>
public class UserManagementUsersContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Set by Initialize. Edit and delete dereference it for the current user and for
    /// FillGroupMembersList.
    /// </summary>
    private UserManagementForm _owner = null!;

    private MyGridControl usersGridControl;
    private MyGridView usersGridView;
    private GridColumn categoryGridColumn;
    private GridColumn nameGridColumn;
    private GridColumn loginNameGridColumn;
    private GridColumn emailGridColumn;
    private MySimpleButton buttonNewUser;
    private MySimpleButton buttonEditUser;
    private MySimpleButton buttonDeleteUser;
    private IContainer? components = null;

    public UserManagementUsersContentControl() {
        InitializeComponent();
        // The grid view's Init is skipped in the designer, where the control has no running host.
        if (!DesignModeHelper.IsDesignMode) {
            usersGridView.Init();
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

        // Edit needs exactly one selected row. Delete accepts any positive number of rows.
        buttonEditUser.Enabled = usersGridView.SelectedRowsCount == 1;
        buttonDeleteUser.Enabled = usersGridView.SelectedRowsCount > 0;
    }

    public override void InitiallyFillLists() {
        base.InitiallyFillLists();
        fillUsersList();
    }

    /// <summary>
    /// UserRetrieveActiveMode.All includes inactive users, whom RowCellStyle draws in red. A null
    /// result becomes an empty array, so the grid shows its EmptyText.
    /// </summary>
    public void fillUsersList() {
        var users = MainHost.Instance.Project.UserManager.GetAllUsers(UserRetrieveActiveMode.All);
        List<UserWrapper> wrapperList = [];
        if (users != null) {
            wrapperList.AddRange(users.Select(user => new UserWrapper(user)));
        }
        usersGridControl.DataSource = wrapperList.ToArray();
    }

    /// <summary>
    /// Deletes the users selected in the given grid (this tab's or the group members' one); the
    /// current user is never deleted.
    /// </summary>
    public void doDeleteUsers(MyGridView gridView) {
        if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                    Owner = this,
                    Text = Resources.Str_UIUserManagement_ConfirmDeleteUser,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, Resources.SR_DeleteUser)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
            // Tracks separately whether anything was removed and whether the current user was
            // among the selection, so the list is refilled and the warning shown independently.
            bool containsCurrentUser = false;
            bool didDelete = false;

            foreach (int rowIndex in gridView.GetSelectedRows()) {
                UserWrapper userWrapper = (UserWrapper)gridView.GetRow(rowIndex);
                // Matches the SAM name ordinally, ignoring case, so "ADMIN" and "admin" both count
                // as the current user and that row is skipped.
                if (string.Compare(_owner._currentUser.SamName, userWrapper.User.SamName, StringComparison.OrdinalIgnoreCase) != 0) {
                    didDelete = true;
                    userWrapper.User.Delete();
                } else {
                    containsCurrentUser = true;
                }
            }

            // The lists are refilled only when at least one user was deleted. Button states are
            // refreshed either way.
            if (didDelete) {
                fillUsersList();
                _owner.FillGroupMembersList();
            }

            NotifyNeedUpdateUI();
            if (containsCurrentUser) {
                MainHost.Instance.MessageBoxShow(this, Resources.Str_UIUserManagement_CannotRemoveCurrentUser,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    private void buttonNewUser_Click(object? sender, EventArgs e) {
        // The new user is built for the project but persisted only on OK. Cancel discards it.
        var newUser = new WebUser(MainHost.Instance.Project);
        using var editForm = new UserEditForm();
        editForm.User = newUser;
        if (editForm.ShowDialog(this) == DialogResult.OK) {
            newUser.Store();
            fillUsersList();
            NotifyNeedUpdateUI();
        }
    }

    private void buttonEditUser_Click(object? sender, EventArgs e) {
        // Takes the first selected row. The button is enabled only when exactly one row is
        // selected.
        var userWrapper = (UserWrapper)usersGridView.GetRow(usersGridView.GetSelectedRows()[0]);
        WebUser origUser = userWrapper.User;

        // The dialog edits a clone, so Cancel leaves the original untouched. On OK the clone's
        // data is copied back and stored.
        WebUser editUser = origUser.Clone(origUser.WebProject, StoreInformation.All);
        using var editForm = new UserEditForm();
        editForm.User = editUser;
        if (editForm.ShowDialog(this) == DialogResult.OK) {
            origUser.CopyFrom(editUser, StoreInformation.All);
            origUser.Store();
            fillUsersList();
            // The group members list is refilled too, because it shows the same users.
            _owner.FillGroupMembersList();
            NotifyNeedUpdateUI();
        }
    }

    private void buttonDeleteUser_Click(object? sender, EventArgs e) {
        doDeleteUsers(usersGridView);
    }

    private void usersGridView_DoubleClick(object? sender, EventArgs e) {
        PerformUpdateUI();
        if (buttonEditUser.Enabled) {
            buttonEditUser.PerformClick();
        }
    }

    private void usersGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        PerformUpdateUI();
    }

    /// <summary>
    /// Focus changes also refresh the buttons, since moving the focused row can change the
    /// selection without raising SelectionChanged.
    /// </summary>
    private void usersGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
        PerformUpdateUI();
    }

    /// <summary>
    /// Inactive users are drawn in red.
    /// </summary>
    private void usersGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
        // GetRow can return null for handles with no data row. Color.Empty restores the default
        // color for active users.
        UserWrapper? uw = (UserWrapper?)usersGridView.GetRow(e.RowHandle);
        if (uw != null) e.Appearance.ForeColor = uw.User.IsActive ? Color.Empty : Color.Red;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The columns' FieldName values bind by name to properties of the row objects, so renaming
    /// such a property needs the matching FieldName changed.
    /// </summary>
    private void InitializeComponent() {
        usersGridControl = new MyGridControl();
        usersGridView = new MyGridView();
        categoryGridColumn = new GridColumn();
        nameGridColumn = new GridColumn();
        loginNameGridColumn = new GridColumn();
        emailGridColumn = new GridColumn();
        buttonNewUser = new MySimpleButton();
        buttonEditUser = new MySimpleButton();
        buttonDeleteUser = new MySimpleButton();
        ((ISupportInitialize)usersGridControl).BeginInit();
        ((ISupportInitialize)usersGridView).BeginInit();
        SuspendLayout();

        usersGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        usersGridControl.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        usersGridControl.Location = new Point(0, 0);
        usersGridControl.MainView = usersGridView;
        usersGridControl.Name = "usersGridControl";
        usersGridControl.Size = new Size(425, 439);
        usersGridControl.TabIndex = 0;
        usersGridControl.ViewCollection.AddRange(new BaseView[] { usersGridView });
        usersGridControl.DoubleClick += usersGridView_DoubleClick;

        usersGridView.Columns.AddRange(new[] { categoryGridColumn, nameGridColumn, loginNameGridColumn, emailGridColumn });
        usersGridView.EmptyText = "Keine Elemente";
        usersGridView.Name = "usersGridView";
        usersGridView.OptionsBehavior.Editable = false;
        usersGridView.OptionsSelection.MultiSelect = true;
        usersGridView.OptionsView.ShowGroupPanel = false;
        usersGridView.OptionsView.ShowIndicator = false;
        usersGridView.RowCellStyle += usersGridView_RowCellStyle;
        usersGridView.SelectionChanged += usersGridView_SelectionChanged;
        usersGridView.FocusedRowChanged += usersGridView_FocusedRowChanged;

        categoryGridColumn.Caption = "Kategorie";
        categoryGridColumn.FieldName = "Category";
        categoryGridColumn.Name = "categoryGridColumn";
        categoryGridColumn.Visible = true;
        categoryGridColumn.VisibleIndex = 0;

        nameGridColumn.Caption = "Name";
        nameGridColumn.FieldName = "Name";
        nameGridColumn.Name = "nameGridColumn";
        nameGridColumn.Visible = true;
        nameGridColumn.VisibleIndex = 1;

        loginNameGridColumn.Caption = "Anmeldename";
        loginNameGridColumn.FieldName = "LoginName";
        loginNameGridColumn.Name = "loginNameGridColumn";
        loginNameGridColumn.Visible = true;
        loginNameGridColumn.VisibleIndex = 2;

        emailGridColumn.Caption = "E-Mail";
        emailGridColumn.FieldName = "EMail";
        emailGridColumn.Name = "emailGridColumn";
        emailGridColumn.Visible = true;
        emailGridColumn.VisibleIndex = 3;

        buttonNewUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonNewUser.Location = new Point(435, 0);
        buttonNewUser.Name = "buttonNewUser";
        buttonNewUser.Size = new Size(109, 26);
        buttonNewUser.TabIndex = 1;
        buttonNewUser.Text = "&Neu";
        buttonNewUser.Click += buttonNewUser_Click;

        buttonEditUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonEditUser.Location = new Point(435, 32);
        buttonEditUser.Name = "buttonEditUser";
        buttonEditUser.Size = new Size(109, 26);
        buttonEditUser.TabIndex = 2;
        buttonEditUser.Text = "&Bearbeiten";
        buttonEditUser.Click += buttonEditUser_Click;

        buttonDeleteUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonDeleteUser.Location = new Point(435, 64);
        buttonDeleteUser.Name = "buttonDeleteUser";
        buttonDeleteUser.Size = new Size(109, 26);
        buttonDeleteUser.TabIndex = 3;
        buttonDeleteUser.Text = "&Löschen";
        buttonDeleteUser.Click += buttonDeleteUser_Click;

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(usersGridControl);
        Controls.Add(buttonNewUser);
        Controls.Add(buttonEditUser);
        Controls.Add(buttonDeleteUser);
        Name = "UserManagementUsersContentControl";
        Size = new Size(544, 439);
        ((ISupportInitialize)usersGridControl).EndInit();
        ((ISupportInitialize)usersGridView).EndInit();
        ResumeLayout(false);
    }
}
