/*
 * Lets the group edit dialog pick the group's members from a grid of all users, where a check-mark
 * column decides membership. InitiallyFillLists attaches that column once and loads every user,
 * active or not, as the rows. FillItemToControls then ticks the rows whose user ID belongs to the
 * group. FillControlsToItem stores a group that is still new, then adds each ticked user to the
 * group and removes each unticked one. The lists must therefore be filled before the item is
 * copied in, or there are no rows to tick.
 */
namespace NorvoFen.Main.UserManagement.Group;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.UserManagement.User;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeGui.ExtendedGrid;

/// <summary>
/// Panel listing every user with a check-mark column; ticked rows become the group's members
/// when saved back.
/// </summary>
public class UserGroupMemberContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Owns the check-mark column and the tick state of each row, which both fill methods read and
    /// write.
    /// </summary>
    private readonly GridCheckMarksSelection _selection = new();

    /// <summary>
    /// Guards the check-mark column so it is attached to the view only once.
    /// </summary>
    private bool _everAttachedChecks;
    /// <summary>
    /// Set by Initialize; the fill methods use it to reach the edited group.
    /// </summary>
    private UserGroupEditForm _owner = null!;

    private MyGridControl usersGridControl;
    private MyGridView usersGridView;
    private GridColumn nameGridColumn;
    private GridColumn loginNameGridColumn;
    private GridColumn emailGridColumn;
    private IContainer? components = null;

    public UserGroupMemberContentControl() {
        InitializeComponent();
        // The grid's runtime setup is skipped in the designer, where the host application is not
        // running.
        if (!DesignModeHelper.IsDesignMode) {
            usersGridView.Init();
        }
    }

    public void Initialize(UserGroupEditForm owner) {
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
    }

    public override void InitiallyFillLists() {
        base.InitiallyFillLists();

        if (!_everAttachedChecks) {
            _everAttachedChecks = true;
            _selection.Attach(usersGridView);
            // Index 0 puts the ticks to the left of the Name column, which has index 1.
            _selection.CheckMarkColumn.VisibleIndex = 0;
        }

        List<UserWrapper> list = [];
        // All includes inactive users; the row style handler draws them in red. A null result
        // leaves the grid empty.
        WebUserCollection? allUsers = MainHost.Instance.Project.UserManager.GetAllUsers(UserRetrieveActiveMode.All);
        if (allUsers != null) {
            list.AddRange(allUsers.Select(user => new UserWrapper(user)));
        }

        usersGridControl.DataSource = list.ToArray();
    }

    public override void FillItemToControls() {
        base.FillItemToControls();

        // Members are matched by ID, since the group's users are read as new objects.
        var memberIDs = new HashSet<int>(_owner.UserGroup.Users.Select(user => user.ID));
        // If the lists were not filled first, RowCount is 0 and no row gets ticked.
        for (int i = 0; i < usersGridView.RowCount; i++) {
            UserWrapper? uw = (UserWrapper?)usersGridView.GetRow(i);
            if (uw != null && memberIDs.Contains(uw.User.ID)) {
                _selection.SelectRow(i, true, usersGridView);
            }
        }
    }

    public override void FillControlsToItem() {
        base.FillControlsToItem();

        // A new group is stored first, so the memberships have its ID.
        if (_owner.UserGroup.IsEmpty) _owner.UserGroup.Store();

        // Every listed user is visited, not only changed ones. A member who stays ticked gets
        // AddToGroup again, and every unticked user gets RemoveFromGroup, whether or not they were
        // a member.
        for (int i = 0; i < usersGridView.RowCount; i++) {
            UserWrapper? uw = (UserWrapper?)usersGridView.GetRow(i);
            if (uw == null)
                continue;

            if (_selection.IsRowSelected(i, usersGridView)) {
                uw.User.AddToGroup(_owner.UserGroup);
            } else {
                uw.User.RemoveFromGroup(_owner.UserGroup);
            }
        }
    }

    /// <summary>
    /// Ticking a row changes the selection, so the UI is refreshed right away.
    /// </summary>
    private void usersGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        PerformUpdateUI();
    }

    /// <summary>
    /// Inactive users are drawn in red.
    /// </summary>
    private void usersGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
        UserWrapper? uw = (UserWrapper?)usersGridView.GetRow(e.RowHandle);
        // Color.Empty leaves the grid's default text color on active users.
        if (uw != null) e.Appearance.ForeColor = uw.User.IsActive ? Color.Empty : Color.Red;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        usersGridControl = new MyGridControl();
        usersGridView = new MyGridView();
        nameGridColumn = new GridColumn();
        loginNameGridColumn = new GridColumn();
        emailGridColumn = new GridColumn();
        ((ISupportInitialize)usersGridControl).BeginInit();
        ((ISupportInitialize)usersGridView).BeginInit();
        SuspendLayout();

        usersGridControl.Dock = DockStyle.Fill;
        usersGridControl.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        usersGridControl.MainView = usersGridView;
        usersGridControl.Name = "usersGridControl";
        usersGridControl.TabIndex = 0;
        usersGridControl.ViewCollection.AddRange(new BaseView[] { usersGridView });

        usersGridView.Columns.AddRange(new[] { nameGridColumn, loginNameGridColumn, emailGridColumn });
        usersGridView.EmptyText = "Keine Elemente";
        usersGridView.Name = "usersGridView";
        usersGridView.OptionsBehavior.Editable = false;
        usersGridView.OptionsSelection.MultiSelect = true;
        usersGridView.OptionsView.ShowGroupPanel = false;
        usersGridView.OptionsView.ShowIndicator = false;
        usersGridView.RowCellStyle += usersGridView_RowCellStyle;
        usersGridView.SelectionChanged += usersGridView_SelectionChanged;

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

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(usersGridControl);
        Name = "UserGroupMemberContentControl";
        Size = new Size(343, 303);
        ((ISupportInitialize)usersGridControl).EndInit();
        ((ISupportInitialize)usersGridView).EndInit();
        ResumeLayout(false);
    }
}
