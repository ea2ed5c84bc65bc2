/*
 * Lets the user pick one website user from the project's user groups. On load, InitiallyFillLists
 * binds every group to the left grid while group selection events are muted and preselects one
 * group. handleGroupSelectionChanged then shows the users of the first selected group in the right
 * grid and selects the first one. Every selection or focus change ends in PerformUpdateUI, and
 * DoUpdateUI enables OK only when exactly one data row is selected. The result is User: the chosen
 * user after OK or a double-click, and null after the none button, which also returns OK.
 */
using System;
using DevExpress.XtraGrid.Views.Base;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.UserSelect
{
    public partial class UserSelectForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// While true, handleGroupSelectionChanged leaves the users grid alone, so rows selected in
        /// code during loading do not rebuild it for each row.
        /// </summary>
        bool _ignoreGroupSelectionChange = false;

        public UserSelectForm()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                groupsGridView.Init();
                usersGridView.Init();
            }
        }

        /// <summary>
        /// Cancel has no handler, so User keeps whatever the caller set. Callers tell "none" from
        /// cancel by DialogResult, not by User.
        /// </summary>
        public WebUser User { get; set; }

        /// <summary>
        /// Returns early in the designer, while the application exits, or when UuiController
        /// rejects the request.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            if (MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // IsDataRow keeps group header rows from counting once category grouping is on. Two
            // selected users, or a selected category header, leave OK disabled.
            buttonOK.Enabled = (usersGridView.SelectedRowsCount == 1 &&
                                usersGridView.IsDataRow(usersGridView.GetSelectedRows()[0]));
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            WebUserGroupCollection userGroups =
                MainHost.Instance.Project.UserManager.GetAllUserGroups();

            // The finally block resets the flag even if loading throws, so later group clicks
            // still refresh the users grid.
            _ignoreGroupSelectionChange = true;
            try
            {
                if (userGroups != null)
                {
                    int initiallyUsergroupId = 0;
                    if (this.User != null)
                    {
                        // The user's groups are read in one query as new objects, so they are
                        // matched by ID. The first of userGroups among them is preselected.
                        WebUserGroupCollection memberGroups = this.User.Groups;
                        WebUserGroup firstMemberGroup = userGroups.Find(g => memberGroups.Exists(m => m.ID == g.ID));
                        if (firstMemberGroup != null)
                            initiallyUsergroupId = firstMemberGroup.ID;
                    }

                    groupsGridControl.DataSource = userGroups.ToArray();
                    groupsGridView.RefreshData();
                    // The search runs only for IDs above zero, so it is skipped when User was null
                    // or there are no groups.
                    if (initiallyUsergroupId > 0)
                    {
                        for (int i = 0; i < groupsGridView.RowCount; i++)
                        {
                            int handle = groupsGridView.GetRowHandle(i);
                            WebUserGroup g =
                                (WebUserGroup)groupsGridView.GetRow(handle);
                            if (g != null && g.ID == initiallyUsergroupId)
                            {
                                groupsGridView.SelectRow(handle);
                                break;
                            }
                        }
                    }
                    // Falls back to the first row when nothing was selected, so the users grid is
                    // never filled from an empty selection.
                    if (groupsGridView.RowCount > 0)
                    {
                        if (groupsGridView.SelectedRowsCount <= 0)
                        {
                            int handle = groupsGridView.GetRowHandle(0);
                            groupsGridView.SelectRow(handle);
                        }
                    }

                    // A single category gives a flat list: GroupIndex -1 removes grouping and
                    // hides the column.
                    bool hasCategoryGrouping = (userGroups.CategoryCount > 1);
                    groupCategoryGridColumn.Visible = hasCategoryGrouping;
                    groupCategoryGridColumn.GroupIndex =
                        hasCategoryGrouping ? 0 : -1;
                }
            }
            finally
            {
                _ignoreGroupSelectionChange = false;
            }

            handleGroupSelectionChanged();
        }

        private void UserSelectForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();
            handleGroupSelectionChanged();

            this.PerformUpdateUI(null);
        }

        private void UserSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Multi-select is on, but only the first selected group supplies users. The grid is
        /// cleared first, so a selection with no group or null Users leaves it empty.
        /// </summary>
        private void handleGroupSelectionChanged()
        {
            if (!_ignoreGroupSelectionChange)
            {
                usersGridControl.DataSource = null;
                if (groupsGridView.SelectedRowsCount > 0)
                {
                    WebUserGroup g =
                        (WebUserGroup)groupsGridView.GetRow(groupsGridView.GetSelectedRows()[0]);
                    List<WebUser> users = g != null ? g.Users : null;
                    if (users != null)
                    {
                        usersGridControl.DataSource = users.ToArray();

                        bool hasCategoryGrouping = (users.GetCategoryCount() > 1);
                        userCategoryGridColumn.Visible = hasCategoryGrouping;
                        userCategoryGridColumn.GroupIndex =
                            hasCategoryGrouping ? 0 : -1;
                    }
                }

                if (usersGridView.RowCount > 0)
                {
                    usersGridView.SelectRow(usersGridView.GetRowHandle(0));
                }
            }

            // Runs even while muted, so the OK state still follows the current rows.
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// The update comes first so that Enabled matches the row just double-clicked before
        /// PerformClick runs buttonOK_Click.
        /// </summary>
        private void usersListView_DoubleClick(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
            if (buttonOK.Enabled)
            {
                buttonOK.PerformClick();
            }
        }

        private void buttonNoUser_Click(object sender, EventArgs e)
        {
            User = null;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Depends on DoUpdateUI having enabled OK only for exactly one selected data row. Setting
        /// DialogResult closes the modal form.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            User = (WebUser)usersGridView.GetRow(
                usersGridView.GetSelectedRows()[0]);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Focus and selection changes both rebuild the users grid. Changes made during loading are
        /// muted by the flag.
        /// </summary>
        private void groupsGridView_FocusedRowChanged(
            object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            handleGroupSelectionChanged();
            this.PerformUpdateUI(null);
        }

        private void groupsGridView_SelectionChanged(
            object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            handleGroupSelectionChanged();
            this.PerformUpdateUI(null);
        }

        private void usersGridView_SelectionChanged(
            object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void usersGridView_FocusedRowChanged(
            object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }
    }
}
