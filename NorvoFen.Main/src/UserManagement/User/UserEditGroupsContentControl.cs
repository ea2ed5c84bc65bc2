/*
 * Shows every user group from the project's user manager in a read-only grid, grouped by category,
 * with a check-mark column that stands for the edited user's memberships. InitiallyFillLists binds
 * the group rows, FillItemToControls then ticks the rows the user already belongs to, and
 * FillControlsToItem turns the ticks back into add and remove calls on the user. Both fill methods
 * read the user through the owner form, so Initialize has to run before either of them. Focus and
 * tick changes ask for a UI refresh, which DoUpdateUI filters.
 */
namespace NorvoFen.Main.UserManagement.User;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.UserManagement.Group;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeGui.ExtendedGrid;

/// <summary>
/// Panel listing every user group with a check-mark column; ticked rows become the user's
/// memberships when saved back.
/// </summary>
public class UserEditGroupsContentControl : DevExpressXtraUserControlBase {
    /// <summary>
    /// Holds the tick state that the two fill methods read and write by row index.
    /// </summary>
    private readonly GridCheckMarksSelection _selection = new();

    /// <summary>
    /// Guards the check-mark column so it is attached to the view only once, however often the
    /// lists are refilled.
    /// </summary>
    private bool _everAttachedChecks;
    /// <summary>
    /// Stays unset until Initialize runs, and both fill methods dereference it.
    /// </summary>
    private UserEditForm _owner = null!;

    private MyGridControl groupsGridControl;
    private MyGridView groupsGridView;
    private GridColumn categoryGridColumn;
    private GridColumn nameGridColumn;
    private GridColumn roleGridColumn;
    private IContainer? components = null;

    public UserEditGroupsContentControl() {
        InitializeComponent();
        if (!DesignModeHelper.IsDesignMode) {
            // Runs only outside the designer, so the designer can build the control without the
            // runtime grid setup.
            groupsGridView.Init();
        }
    }

    public void Initialize(UserEditForm owner) {
        _owner = owner;
    }

    public override void DoUpdateUI(UpdateUIInformation information) {
        // No base refresh happens in the designer, while the application is exiting, or when the
        // controller rejects the request.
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

        // Attaching twice would add a second check-mark column; the flag keeps refills from doing
        // that.
        if (!_everAttachedChecks) {
            _everAttachedChecks = true;
            _selection.Attach(groupsGridView);
            _selection.CheckMarkColumn.VisibleIndex = 0;
        }

        // With no groups the grid still gets an empty array, so stale rows from an earlier fill
        // never remain.
        List<GroupWrapper> list = [];

        // A null result is treated as having no groups.
        WebUserGroupCollection? allUserGroups = MainHost.Instance.Project.UserManager.GetAllUserGroups();
        if (allUserGroups != null) {
            list.AddRange(allUserGroups.Select(userGroup => new GroupWrapper(userGroup)));
        }

        // The grid is bound to an array copy of the list.
        groupsGridControl.DataSource = list.ToArray();
    }

    public override void FillItemToControls() {
        base.FillItemToControls();

        // Rows are matched by visible row index, so the data source must already be bound and
        // sorted before this runs.
        WebUserGroupCollection groups = _owner.User.Groups;
        // When the user has no groups, no row is ticked.
        if (groups != null && groups.Count > 0) {
            for (int i = 0; i < groupsGridView.RowCount; i++) {
                GroupWrapper? gui = (GroupWrapper?)groupsGridView.GetRow(i);
                if (gui == null)
                    continue;
                // A row is ticked when the user's collection contains that wrapper's group.
                if (groups.Contains(gui.Group)) {
                    _selection.SelectRow(i, true, groupsGridView);
                }
            }
        }
    }

    public override void FillControlsToItem() {
        base.FillControlsToItem();

        // An empty user is stored first, before any group membership is written.
        if (_owner.User.IsEmpty) _owner.User.Store(null);

        // Every listed group is written, so unticking a row removes that membership rather than
        // leaving it untouched.
        for (int i = 0; i < groupsGridView.DataRowCount; i++) {
            GroupWrapper? gui = (GroupWrapper?)groupsGridView.GetRow(i);
            if (gui == null)
                continue;

            // The tick state of each row decides whether that group is added or removed.
            if (_selection.IsRowSelected(i, groupsGridView)) {
                _owner.User.AddToGroup(gui.Group);
            } else {
                _owner.User.RemoveFromGroup(gui.Group);
            }
        }
    }

    private void groupsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
        // Moving the focus to another row requests a UI refresh.
        PerformUpdateUI();
    }

    private void groupsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        // Ticking or unticking a row also requests a UI refresh.
        PerformUpdateUI();
    }

    /// <summary>
    /// Inactive groups are drawn in red; Color.Empty keeps the view's default colour for active
    /// ones.
    /// </summary>
    private void groupsGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
        GroupWrapper? gui = (GroupWrapper?)groupsGridView.GetRow(e.RowHandle);
        // The null-forgiving operator assumes every styled row handle resolves to a wrapper.
        e.Appearance.ForeColor = gui!.Group.IsActive ? System.Drawing.Color.Empty : System.Drawing.Color.Red;
    }

    protected override void Dispose(bool disposing) {
        // The designer container is disposed only on an explicit dispose, not from a finalizer.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Groups rows by the category column, with one group level sorted ascending. The "{1}" format
    /// shows only the category value in group rows, and those groups expand automatically. Cells
    /// are not editable, and multi-select is on for the check-mark selection.
    /// </summary>
    private void InitializeComponent() {
        groupsGridControl = new MyGridControl();
        groupsGridView = new MyGridView();
        categoryGridColumn = new GridColumn();
        nameGridColumn = new GridColumn();
        roleGridColumn = new GridColumn();
        ((ISupportInitialize)groupsGridControl).BeginInit();
        ((ISupportInitialize)groupsGridView).BeginInit();
        SuspendLayout();

        groupsGridControl.Dock = DockStyle.Fill;
        groupsGridControl.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridControl.Location = new Point(0, 0);
        groupsGridControl.MainView = groupsGridView;
        groupsGridControl.Name = "groupsGridControl";
        groupsGridControl.Size = new Size(407, 359);
        groupsGridControl.TabIndex = 5;
        groupsGridControl.ViewCollection.AddRange(new BaseView[] { groupsGridView });

        groupsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.Row.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        groupsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        groupsGridView.Columns.AddRange(new[] { categoryGridColumn, nameGridColumn, roleGridColumn });
        groupsGridView.EmptyText = "Keine Elemente";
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
        groupsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
        groupsGridView.OptionsView.ShowIndicator = false;
        groupsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
        groupsGridView.SortInfo.AddRange(new[] {
            new GridColumnSortInfo(categoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)
        });
        groupsGridView.RowCellStyle += groupsGridView_RowCellStyle;
        groupsGridView.SelectionChanged += groupsGridView_SelectionChanged;
        groupsGridView.FocusedRowChanged += groupsGridView_FocusedRowChanged;

        categoryGridColumn.Caption = "Kategorie";
        categoryGridColumn.FieldName = "Category";
        categoryGridColumn.Name = "categoryGridColumn";
        categoryGridColumn.Visible = true;
        categoryGridColumn.VisibleIndex = 2;

        nameGridColumn.Caption = "Name";
        nameGridColumn.FieldName = "Name";
        nameGridColumn.Name = "nameGridColumn";
        nameGridColumn.Visible = true;
        nameGridColumn.VisibleIndex = 0;
        nameGridColumn.Width = 41;

        roleGridColumn.Caption = "Rolle";
        roleGridColumn.FieldName = "Role";
        roleGridColumn.Name = "roleGridColumn";
        roleGridColumn.OptionsColumn.FixedWidth = true;
        roleGridColumn.Visible = true;
        roleGridColumn.VisibleIndex = 1;
        roleGridColumn.Width = 150;

        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(groupsGridControl);
        Name = "UserEditGroupsContentControl";
        Size = new Size(407, 359);
        ((ISupportInitialize)groupsGridControl).EndInit();
        ((ISupportInitialize)groupsGridView).EndInit();
        ResumeLayout(false);
    }
}
