/*
 * Presents a dialog for viewing and editing a WebUser. On Load, the group grid and category list
 * are filled first, and then the user's values are copied into the controls. Every text or check
 * change calls PerformUpdateUI, which re-runs DoUpdateUI to switch the domain and password fields
 * and to gate the OK button. When OK is clicked, FillControlsToItem writes the trimmed values and
 * the checked group rows back into the same WebUser instance. The User property must be set before
 * the form loads.
 */
#nullable disable
namespace NorvoFen.Main.UserManagement;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using AppHost;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using RuntimeBase.App;
using RuntimeBusinessLogic.Webbing.Base;
using RuntimeBusinessLogic.Webbing.UserManagement;
using RuntimeGui.ExtendedGrid;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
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

/// <summary>
///     View/Add/Edit User
/// </summary>
public partial class UserEditForm : DevExpressXtraFormBase
{
    /// <summary>
    /// Ensures the check-mark selection is attached to the grid only once, even if
    /// InitiallyFillLists runs again.
    /// </summary>
    private bool _everAttachedChecks;
    private readonly GridCheckMarksSelection _selection;
    private WebUser _user;

    public UserEditForm()
    {
        // Created before InitializeComponent so it already exists when the designer-wired grid
        // events can fire.
        _selection = new GridCheckMarksSelection();
        InitializeComponent();

        AcceptButton = buttonOK;
        CancelButton = buttonCancel;

        if (DesignMode)
            return;

        // Removes the ID/AD-GUID page from the tabs at runtime, so its labels are filled but not
        // shown.
        xtraTabControl1.TabPages.Remove(informationTabPage);

        groupsGridView.Init();
    }

    public WebUser User
    {
        get => _user;
        set => _user = value;
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
        // Skips the update in the designer, during application exit, or when the controller
        // rejects this update request.
        if (DesignMode || MainHost.Instance.IsExiting || UuiController.ShouldProcess(information) == false)
            return;

        base.DoUpdateUI(information);

        var isActiveDirectory = isActiveDirectoryCheckBox.Checked;

        // Active Directory users get a domain and no password; local users get the reverse.
        domainNameTextBox.Enabled = isActiveDirectory;
        passwordTextBox.Enabled = !isActiveDirectory;

        // OK needs a valid trimmed login name, plus a password only for non-AD users. For example,
        // with AD unchecked and a password of "  ", the trimmed password is empty, so OK stays
        // disabled.
        buttonOK.Enabled = WebUser.IsValidUserName(samNameTextBox.Text.Trim()) &&
                           (isActiveDirectory || string.IsNullOrEmpty(passwordTextBox.Text.Trim()) == false);
    }

    protected override void InitiallyFillLists()
    {
        base.InitiallyFillLists();

        if (_everAttachedChecks == false)
        {
            _everAttachedChecks = true;
            // The check-mark column is added by Attach, so its position can only be set after
            // attaching.
            _selection.Attach(groupsGridView);

            _selection.CheckMarkColumn.VisibleIndex = 0;
        }

        var groups = new List<GroupWrapper>();
        var rGroups = MainHost.Instance.WebProject.UserManager.GetAllUserGroups();

        // If the manager returns null, the grid gets an empty array rather than no data source.
        if (rGroups != null)
            groups.AddRange(rGroups.Select(userGroup => new GroupWrapper(userGroup)));

        groupsGridControl.DataSource = groups.ToArray();

        categoryComboBox.Properties.Items.AddRange(MainHost.Instance.WebProject.UserManager
            .GetAllDistinctUserCategoryNames()
            .Cast<object>()
            .ToArray()
        );
    }


    protected override void FillItemToControls()
    {
        base.FillItemToControls();

        // Dereferences _user directly, so User must be assigned before Load runs.
        samNameTextBox.Text = _user.SamName;
        passwordTextBox.Text = _user.Password;
        domainNameTextBox.Text = _user.DomainName;
        emailTextBox.Text = _user.EMail;
        nameTextBox.Text = _user.Name;
        categoryComboBox.Text = _user.CategoryName;

        isActiveCheckBox.Checked = _user.IsActive;
        isActiveDirectoryCheckBox.Checked = _user.IsActiveDirectoryUser;

        var assignedGroups = _user.Groups;

        // A row gets checked only if its wrapped group is in the user's group list; users with no
        // groups leave every row unchecked.
        if (assignedGroups != null && assignedGroups.Count > 0)
            for (var i = 0; i < groupsGridView.RowCount; i++)
            {
                var gW = (GroupWrapper)groupsGridView.GetRow(i);

                if (gW != null && assignedGroups.Contains(gW.Group))
                    _selection.SelectRow(i, true, groupsGridView);
            }

        idLabel.Text = _user.ID.ToString(CultureInfo.InvariantCulture);
        adGuidLabel.Text = _user.ImportSourceGuid.ToString();
    }

    protected override void FillControlsToItem()
    {
        base.FillControlsToItem();

        // All text fields are trimmed except the category, which is taken exactly as it appears in
        // the combo box.
        _user.SamName = samNameTextBox.Text.Trim();
        _user.Password = passwordTextBox.Text.Trim();
        _user.DomainName = domainNameTextBox.Text.Trim();
        _user.EMail = emailTextBox.Text.Trim();
        _user.Name = nameTextBox.Text.Trim();
        _user.IsActive = isActiveCheckBox.Checked;
        _user.IsActiveDirectoryUser = isActiveDirectoryCheckBox.Checked;
        _user.CategoryName = categoryComboBox.Text;

        // If Validate throws, the group loop below never runs, so memberships stay unchanged.
        _user.Validate(true);

        if (_user.IsEmpty)
            _user.Store(null);

        // Checked rows add the group and unchecked rows remove it, so the grid fully decides
        // membership for the listed groups.
        for (var i = 0; i < groupsGridView.DataRowCount; i++)
        {
            var gW = (GroupWrapper)groupsGridView.GetRow(i);

            if (gW == null)
                continue;

            if (_selection.IsRowSelected(i, groupsGridView))
                _user.AddToGroup(gW.Group);
            else
                _user.RemoveFromGroup(gW.Group);
        }
    }

    private void userEditForm_Load(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            CenterToParent();

            // The lists must be filled before FillItemToControls, because group check marks are
            // matched against grid rows that already exist.
            InitiallyFillLists();
            FillItemToControls();

            optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(xtraTabControl1);

            // Sets the initial enabled states from the loaded values.
            PerformUpdateUI(null);
        }
    }

    private void userEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        try
        {
            FillControlsToItem();
        }
        catch (ValidationException)
        {
            // Clears the OK button's DialogResult so the dialog stays open after a validation
            // failure.
            DialogResult = DialogResult.None;
            throw;
        }
    }

    private void samNameTextBox_TextChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void passwordTextBox_TextChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void domainNameTextBox_TextChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    /// <summary>
    /// The designer also wires nameTextBox to this handler.
    /// </summary>
    private void emailTextBox_TextChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void isActiveCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void isActiveDirectoryCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void groupsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void groupsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void groupsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
        var gW = (GroupWrapper)groupsGridView.GetRow(e.RowHandle);
        // Color.Empty keeps the grid's default color, so only inactive groups are drawn in red.
        e.Appearance.ForeColor = gW.Group.IsActive ? Color.Empty : Color.Red;
    }

    private void UserEditForm_Shown(object sender, EventArgs e)
    {
        // Puts the cursor in the login-name field once the dialog is visible.
        samNameTextBox.Focus();
        samNameTextBox.Select();
    }
}
