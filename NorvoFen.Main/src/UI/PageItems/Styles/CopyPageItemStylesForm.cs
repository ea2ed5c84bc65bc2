/*
 * Copies page-item article styles and database styles from the currently open web project into
 * other project folders. On load it fills one checkbox list with the open project's user-visible
 * article styles, a second with its database styles, and a third with target folders remembered
 * from the last session; closing the form saves that target list again. Buttons add targets
 * through a project-open dialog or remove the selected one, and Copy loads each checked target as
 * a new web project and copies every checked style into it. Check, selection, mouse-move and
 * key-up events of all three lists call PerformUpdateUI, and DoUpdateUI recomputes which buttons
 * are enabled.
 */
using System;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Project;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;

namespace NorvoFen.Main.UI.PageItems.Styles
{
    public partial class CopyPageItemStylesForm : DevExpressXtraFormBase
    {
        public CopyPageItemStylesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enables Remove only while a target is selected, and Copy only when at least one style in
        /// either list and at least one target are checked. Example: 0 article styles, 2 database
        /// styles and 1 target checked enables Copy, while 3 article styles and no target checked
        /// disables it.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The base update and the button updates run only when the UI-update controller
            // accepts this information object; otherwise nothing changes.
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                CmdRemoveTargetProject.Enabled = TargetProjectsControl.SelectedItems.Count > 0;

                CmdCopy.Enabled =
                    (ArticleStylesControl.CheckedItems.Count > 0 ||
                     DatabaseStylesControl.CheckedItems.Count > 0) &&
                    TargetProjectsControl.CheckedItems.Count > 0;
            }
        }

        /// <summary>
        /// The item shows the project name derived from the path, while Tag keeps the raw path,
        /// which saving, duplicate detection and copying all read back. New items start checked and
        /// selected.
        /// </summary>
        private void AddTarget(string folderPath)
        {
#pragma warning disable CS0612 // Type or member is obsolete
            WebProjectHelper webProjectHelper = new WebProjectHelper();
#pragma warning restore CS0612 // Type or member is obsolete
            ListViewItem listViewItem =
                new ListViewItem(
                    webProjectHelper.IntelliGetWebProjectName(
                        new Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo(folderPath)))
            {
                ImageKey = "project",
                Tag = folderPath,
                Selected = true,
                Checked = true
            };
            TargetProjectsControl.Items.Add(listViewItem);
        }


        /// <summary>
        /// When DesignMode is true, nothing here runs.
        /// </summary>
        private void CopyPageItemStylesForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                PersistanceHelper.RestoreState(this);

                // Runs after RestoreState, so the form is centered over its parent whatever
                // location was restored.
                CenterToParent();

                #region TargetProjectsControl

                // Reads the layout written by CopyStylesForm_FormClosing, which is a count key
                // plus one indexed key per path, for example a count of 2 with Items[0] and
                // Items[1]. A missing count adds no targets.
                object o =
                    PersistanceHelper.RestoreValue(
                        "TargetProjectsControl.Items.Count");

                if (o != null)
                {
                    for (int i = 0; i < Convert.ToInt32(o); i++)
                    {
                        string s = PersistanceHelper.RestoreValue(
                            string.Format(
                                "TargetProjectsControl.Items[{0}]", i))
                            as string;

                        // Missing or non-string entries are skipped, so a shorter list is restored
                        // instead of an error. Every restored target comes back checked because
                        // check state is not saved.
                        if (s != null)
                        {
                            AddTarget(s);
                        }
                    }
                }

                #endregion

                #region ArticleStylesControl

                // Only styles visible to users and applied to page items are listed. Each one
                // starts checked, so Copy takes all of them unless the user unticks some.
                string[] articleStyleNames =
                    MainHost.Current.WebProject.StyleManager.
                        GetAllArticleStyleNames(
                            WebStyleVisibilityKind.VisibleToUsers,
                            WebStyleLookupKind.AppliedToPageItems);

                // A null result leaves the list empty.
                if (articleStyleNames != null)
                {
                    foreach (string styleName in articleStyleNames)
                    {
                        ListViewItem listViewItem = new ListViewItem(styleName);
                        listViewItem.ImageKey = "article-style";
                        listViewItem.Tag = styleName;
                        listViewItem.Checked = true;
                        ArticleStylesControl.Items.Add(listViewItem);
                    }
                }

                #endregion

                #region DatabaseStylesControl

            {
                // Database styles are filtered by visibility only. Like the article styles, each
                // starts checked, and its Tag holds the name that CmdCopy_Click reads.
                string[] styleNames =
                    MainHost.Current.WebProject.StyleManager.
                        GetAllDatabaseStyleNames(
                            WebStyleVisibilityKind.VisibleToUsers);

                if (styleNames != null)
                {
                    foreach (string name in styleNames)
                    {
                        ListViewItem item =
                            new ListViewItem(name);
                        item.ImageKey =
                            "database-style";
                        item.Tag = name;
                        item.Checked = true;
                        DatabaseStylesControl.Items.Add(item);
                        }
                    }

                    #endregion

                    // Column widths are set here because the lists were just filled. The handlers
                    // ignore their arguments, so null is passed.
                    ArticleStylesControl_SizeChanged(null, null);
                    DatabaseStylesControl_SizeChanged(null, null);
                    TargetProjectsControl_SizeChanged(null, null);

                    // Sets the Remove and Copy buttons for the freshly filled lists.
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Saves form state and each target's Tag path in list order, under the keys the Load
        /// handler reads. Check state and the style lists are not saved.
        /// </summary>
        private void CopyStylesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);

            #region TargetProjectsControl

            int index = 0;

            // The count is written first so that restore knows how many indexed keys to read. Keys
            // left over from a longer earlier list lie beyond the count and are never read.
            PersistanceHelper.SaveValue(
                "TargetProjectsControl.Items.Count",
                TargetProjectsControl.Items.Count);

            foreach (ListViewItem listViewItem in
                TargetProjectsControl.Items)
            {
                PersistanceHelper.SaveValue(
                    string.Format(
                        "TargetProjectsControl.Items[{0}]", index),
                    listViewItem.Tag);

                index++;
            }

            #endregion
        }

        /// <summary>
        /// If the chosen path already appears among the targets, the existing item is selected and
        /// no duplicate is added. Paths are compared after lowercasing and trimming, so an existing
        /// C:\Web\Site matches a chosen c:\web\site.
        /// </summary>
        private void CmdAddTargetProject_Click(object sender, EventArgs e)
        {
            using (WebProjectOpenFormNew openForm = new WebProjectOpenFormNew())
            {
                if (openForm.ShowDialog(this) == DialogResult.OK)
                {
                    bool foundItem = false;

                    foreach (ListViewItem listViewItem in
                        TargetProjectsControl.Items)
                    {
                        string targetProjectFolder = listViewItem.Tag as string;

                        if (targetProjectFolder.ToLowerInvariant().Trim()
                            ==
                            openForm.WebFileOrFolderPath.FullName.
                                ToLowerInvariant().Trim())
                        {
                            foundItem = true;
                            listViewItem.Selected = true;
                            break;
                        }
                    }

                    if (!foundItem)
                    {
                        AddTarget(openForm.WebFileOrFolderPath.FullName);
                        PerformUpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first selected item repeatedly, because each removal shrinks SelectedItems;
        /// the loop ends once nothing is selected.
        /// </summary>
        private void CmdRemoveTargetProject_Click(object sender, EventArgs e)
        {
            while (TargetProjectsControl.SelectedItems.Count > 0)
            {
                TargetProjectsControl.Items.Remove(
                    TargetProjectsControl.SelectedItems[0]);
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Collects the checked names once. Then, for every checked target, it opens that folder as
        /// a new web project, copies the article styles and then the database styles from the
        /// current project, and disposes the project before moving to the next target. The success
        /// message appears only after all targets finish. An exception skips the message and
        /// propagates once the finally block has restored the cursor.
        /// </summary>
        private void CmdCopy_Click(object sender, EventArgs e)
        {
            WaitCursor w =
                new WaitCursor(this);

            try
            {
                StringCollection styleNames =
                    new StringCollection();

                foreach (ListViewItem listViewItem in
                    ArticleStylesControl.CheckedItems)
                {
                    styleNames.Add(listViewItem.Tag as string);
                }

                StringCollection databaseStyleNames =
                    new StringCollection();

                foreach (ListViewItem listViewItem in
                    DatabaseStylesControl.CheckedItems)
                {
                    databaseStyleNames.Add(listViewItem.Tag as string);
                }

                foreach (ListViewItem listViewItem in
                    TargetProjectsControl.CheckedItems)
                {
                    string targetProjectFolder =
                        listViewItem.Tag as string;

                    using (WebProject targetWebProject =
                        MainHost.Current.ManufactureNewWebProject())
                    {
                        // The handler is attached before Load so it is in place for any CheckOpen
                        // event raised while the folder loads.
                        targetWebProject.CheckOpen +=
                            new WebProjectCheckOpenEventHandler(
                                targetWebProject_CheckOpen);

                        targetWebProject.Load(
                            new Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo(
                                targetProjectFolder));

                        // Each copy call is skipped when its list is empty. For example, if only
                        // database styles are checked, the article copy is never called.
                        if (styleNames.Count > 0)
                        {
                            targetWebProject.StyleManager.CopyArticleStylesFromWebProject(
                                MainHost.Current.WebProject,
                                styleNames.ToArray());
                        }

                        if (databaseStyleNames.Count > 0)
                        {
                            targetWebProject.StyleManager.CopyDatabaseStylesFromWebProject(
                                MainHost.Current.WebProject,
                                databaseStyleNames.ToArray());
                        }
                    }
                }

                MainHost.Current.MessageBoxShow(
                    this,
                    Resources.Str_UIPageItems_SuccessfullyCopiedStyles,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            finally
            {
                if (w != null)
                    w.Dispose();
            }
        }

        /// <summary>
        /// Sets Success to true for every check raised by a target project, whatever its details.
        /// </summary>
        private static void targetWebProject_CheckOpen(
            object sender,
            WebProjectCheckOpenEventArgs e)
        {
            e.Success = true;
        }

        private void ArticleStylesControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void DatabaseStylesControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void TargetProjectsControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Sizes the single column with the one fraction given, 0.99 of the list; the other two
        /// lists use the same rule.
        /// </summary>
        private void ArticleStylesControl_SizeChanged(object sender, EventArgs e)
        {
            Zeta.EnterpriseLibrary.Windows.Common.FormHelper.
                ResizeListViewColumns(
                    ArticleStylesControl,
                    new double[] { .99 });
        }

        private void DatabaseStylesControl_SizeChanged(object sender, EventArgs e)
        {
            Zeta.EnterpriseLibrary.Windows.Common.FormHelper.
                ResizeListViewColumns(
                    DatabaseStylesControl,
                    new double[] { .99 });
        }

        private void TargetProjectsControl_SizeChanged(object sender, EventArgs e)
        {
            Zeta.EnterpriseLibrary.Windows.Common.FormHelper.
                ResizeListViewColumns(
                    TargetProjectsControl,
                    new double[] { .99 });
        }

        private void TargetProjectsControl_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Mouse movement and key releases also refresh the buttons, so a check or selection change
        /// made with the mouse or keyboard shows up at the next move or key-up.
        /// </summary>
        private void TargetProjectsControl_MouseMove(object sender, MouseEventArgs e)
        {
            PerformUpdateUI();
        }

        private void TargetProjectsControl_KeyUp(object sender, KeyEventArgs e)
        {
            PerformUpdateUI();
        }

        private void ArticleStylesControl_MouseMove(object sender, MouseEventArgs e)
        {
            PerformUpdateUI();
        }

        private void ArticleStylesControl_KeyUp(object sender, KeyEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Checking or unchecking an article style can change whether Copy is enabled.
        /// </summary>
        private void ArticleStylesControl_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            PerformUpdateUI();
        }

        private void DatabaseStylesControl_MouseMove(object sender, MouseEventArgs e)
        {
            PerformUpdateUI();
        }

        private void DatabaseStylesControl_KeyUp(object sender, KeyEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Database style checks count toward the Copy condition in the same way as article style
        /// checks.
        /// </summary>
        private void DatabaseStylesControl_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            PerformUpdateUI();
        }
    }
}
