/*
 * Loads the permission entries of one page and lists every user group, then every user, as
 * principals. Choosing a principal shows its combined flags in four checkboxes, and ticking a box
 * rebuilds that principal's entry and saves the whole entry list back through the project's
 * permission manager. Changes made from code are kept from saving by _duringFill. The checkboxes
 * stay disabled while no principal is selected.
 */
namespace NorvoFen.Main.Pages.Permissions;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

/// <summary>
/// The permissions tab of the page dialog: every user and group of the project, and for the one
/// selected what it may do on the page. A change is written to the page's permissions at once.
/// </summary>
public class PagePermissionsEditUserControl : DevExpressXtraUserControlBase {
    private WebPage? _elementToEdit;
    /// <summary>
    /// The page's entries as returned by GetPagePermissions; replaced on each fill and edited in
    /// place before every save.
    /// </summary>
    private List<PagePermissionEntry> _entries = [];
    /// <summary>
    /// True only while showSelected sets the checkboxes, so their CheckedChanged events do not
    /// write the shown values back.
    /// </summary>
    private bool _duringFill;

    private MyLabelControl principalsLabel;
    private MyListBoxControl principalsListBox;
    private MyCheckEdit editArticlesCheckBox;
    private MyCheckEdit editPageCheckBox;
    private MyCheckEdit addSubPagesCheckBox;
    private MyCheckEdit deletePageCheckBox;
    private IContainer? components = null;

    public PagePermissionsEditUserControl() {
        InitializeComponent();
    }

    /// <summary>The page whose permissions are edited; setting it fills the lists.</summary>
    public WebPage? ElementToEdit {
        get => _elementToEdit;
        set {
            _elementToEdit = value;
            // For null, an empty page or the designer, the list box and _entries keep the previous
            // page's content.
            if (value != null && !value.IsEmpty && !DesignModeHelper.IsDesignMode) {
                fill();
            }
        }
    }

    public override void DoUpdateUI(UpdateUIInformation information) {
        if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            return;
        base.DoUpdateUI(information);

        // After fill clears and refills the list, nothing is selected, so all four boxes start
        // disabled.
        var selected = principalsListBox.SelectedItem != null;
        editArticlesCheckBox.Enabled = selected;
        editPageCheckBox.Enabled = selected;
        addSubPagesCheckBox.Enabled = selected;
        deletePageCheckBox.Enabled = selected;
    }

    private void fill() {
        var project = _elementToEdit!.WebProject;
        _entries = project.PermissionManager.GetPagePermissions(_elementToEdit.ID);

        principalsListBox.Items.Clear();
        foreach (var group in project.UserManager.GetAllUserGroups()) {
            // Groups carry UserID 0 and users GroupID 0; matching always compares both IDs, so
            // group 5 is (0,5) and user 5 is (5,0) and they never mix.
            principalsListBox.Items.Add(new Principal(0, group.ID, group.Name + " (Gruppe)"));
        }
        foreach (var user in project.UserManager.GetAllUsers(UserRetrieveActiveMode.All)) {
            principalsListBox.Items.Add(new Principal(user.ID, 0, user.NameIntelli + " (Benutzer)"));
        }

        showSelected();
    }

    private UserPagePermission permissionOf(Principal principal) {
        // ORs the flags of every matching entry, e.g. entries with EditPage and DeletePage give
        // EditPage|DeletePage; no entry gives None.
        return _entries.Where(e => e.UserID == principal.UserID && e.GroupID == principal.GroupID)
            .Aggregate(UserPagePermission.None, (current, e) => current | e.Permission);
    }

    private void showSelected() {
        // With no selected principal all four boxes are cleared.
        var permission = principalsListBox.SelectedItem is Principal principal ? permissionOf(principal) : UserPagePermission.None;
        _duringFill = true;
        try {
            editArticlesCheckBox.Checked = permission.HasFlag(UserPagePermission.EditArticles);
            editPageCheckBox.Checked = permission.HasFlag(UserPagePermission.EditPage);
            addSubPagesCheckBox.Checked = permission.HasFlag(UserPagePermission.AddSubPages);
            deletePageCheckBox.Checked = permission.HasFlag(UserPagePermission.DeletePage);
        } finally {
            _duringFill = false;
        }
        PerformUpdateUI();
    }

    private void permissionCheckBox_CheckedChanged(object? sender, EventArgs e) {
        if (_duringFill || _elementToEdit == null || principalsListBox.SelectedItem is not Principal principal)
            return;

        // Rebuilds the flags from all four boxes, not only the one that changed, so the stored
        // value matches what is shown.
        var permission = UserPagePermission.None;
        if (editArticlesCheckBox.Checked) permission |= UserPagePermission.EditArticles;
        if (editPageCheckBox.Checked) permission |= UserPagePermission.EditPage;
        if (addSubPagesCheckBox.Checked) permission |= UserPagePermission.AddSubPages;
        if (deletePageCheckBox.Checked) permission |= UserPagePermission.DeletePage;

        // Remove then add leaves exactly one entry for the principal, even if several existed;
        // unticking everything stores an entry with None.
        _entries.RemoveAll(entry => entry.UserID == principal.UserID && entry.GroupID == principal.GroupID);
        _entries.Add(new PagePermissionEntry(principal.UserID, principal.GroupID, permission));
        // The full list is written on every single tick.
        _elementToEdit.WebProject.PermissionManager.SetPagePermissions(_elementToEdit.ID, _entries);
    }

    private void principalsListBox_SelectedIndexChanged(object? sender, EventArgs e) {
        showSelected();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private MyCheckEdit makeCheckBox(string name, string caption, int y, int tabIndex) {
        // The four boxes share x 300 and are spaced 30 pixels apart through y, anchored to the top
        // right.
        var checkBox = new MyCheckEdit { Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(300, y), Name = name, Size = new Size(233, 24), TabIndex = tabIndex };
        checkBox.Properties.Caption = caption;
        checkBox.CheckedChanged += permissionCheckBox_CheckedChanged;
        return checkBox;
    }

    private void InitializeComponent() {
        principalsLabel = new MyLabelControl { Location = new Point(0, 0), Name = "principalsLabel", Text = "Benutzer und Gruppen:" };
        principalsListBox = new MyListBoxControl {
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            Location = new Point(0, 25), Name = "principalsListBox", Size = new Size(285, 359), TabIndex = 1
        };
        principalsListBox.SelectedIndexChanged += principalsListBox_SelectedIndexChanged;
        editArticlesCheckBox = makeCheckBox("editArticlesCheckBox", "Artikel bearbeiten", 25, 2);
        editPageCheckBox = makeCheckBox("editPageCheckBox", "Seite bearbeiten", 55, 3);
        addSubPagesCheckBox = makeCheckBox("addSubPagesCheckBox", "Unterseiten anlegen", 85, 4);
        deletePageCheckBox = makeCheckBox("deletePageCheckBox", "Seite löschen", 115, 5);
        SuspendLayout();

        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(principalsLabel);
        Controls.Add(principalsListBox);
        Controls.Add(editArticlesCheckBox);
        Controls.Add(editPageCheckBox);
        Controls.Add(addSubPagesCheckBox);
        Controls.Add(deletePageCheckBox);
        Name = "PagePermissionsEditUserControl";
        Size = new Size(533, 384);
        ResumeLayout(false);
    }

    /// <summary>A user (UserID) or a group (GroupID) in the list.</summary>
    private sealed class Principal {
        public Principal(int userID, int groupID, string text) {
            UserID = userID;
            GroupID = groupID;
            Text = text;
        }

        public int UserID { get; }
        public int GroupID { get; }
        public string Text { get; }

        /// <summary>
        /// The list box shows this text, e.g. "Name (Gruppe)".
        /// </summary>
        public override string ToString() => Text;
    }
}
