/*
 * Options page that turns task-bar monitoring (TbbGlobalHelper.UseTbb) on or off and lets the user
 * choose which monitored projects to keep. InitiallyFillLists loads the flag and fills the list
 * once from TbbWebProjectHelper.AllProjectsToMonitor, with every entry checked. The checkbox
 * handler checks or unchecks all entries together and calls PerformUpdateUI, so DoUpdateUI enables
 * the list only while the checkbox is set. FillControlsToItem writes the kept paths back, starts
 * or stops the helper process only if the flag changed, and stores the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeTaskBarBuddy;

namespace NorvoFen.Main.Tools.Options
{
    public partial class OptionsOptionsContentControl :
        DevExpressXtraUserControlBase
    {
        private OptionsForm _owner;
        /// <summary>
        /// Flag value at the time the page was filled; FillControlsToItem compares against it so
        /// the process is started or stopped only on a real change, not on every save.
        /// </summary>
        private bool _initialTaskBarBuddyCheckBoxChecked;

        #region Object life & Dispose

        public OptionsOptionsContentControl()
        {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode)
                return;
        }

        public void Initialize(OptionsForm owner)
        {
            _owner = owner;
        }

        #endregion Object life & Dispose

        #region UI Update

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode ||
                MainHost.Instance.IsExiting ||
                !UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Runs on every UI refresh, so the list's enabled state follows the checkbox.
            projectsToIncludeCheckedListBox.Enabled = useTaskBarBuddyCheckEdit.Checked;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            useTaskBarBuddyCheckEdit.Checked = TbbGlobalHelper.UseTbb;
            // Must be captured right after the flag is loaded and before the user can change it,
            // or the change test in FillControlsToItem compares against the wrong baseline.
            _initialTaskBarBuddyCheckBoxChecked = useTaskBarBuddyCheckEdit.Checked;

            checkFillProjectPaths();
        }

        private void checkFillProjectPaths()
        {
            // Fills only while the list is empty, so a repeated call keeps the user's current
            // check marks instead of adding duplicates.
            if (projectsToIncludeCheckedListBox.Items.Count <= 0)
            {
                var items = new List<CheckedListBoxItem>();

                var wph = new WebProjectHelper();

                TbbWebProjectHelper.AllProjectsToMonitor
                    .ForEach(tag =>
                    {
                        var dir = new ZlpFileOrDirectoryInfo(tag);

                        // Value holds the normalized path, Tag the stored string and Description
                        // the display name; FillControlsToItem writes the normalized Value back.
                        var value = WebProjectHelper.NormalizeWebProjectPath(dir);
                        var v = value;

                        var name = wph.IntelliGetWebProjectName(dir);
                        // Falls back to the raw stored string when no project name is found, so
                        // every entry has visible text.
                        if (string.IsNullOrWhiteSpace(name))
                            name = tag;

                        items.Add(new CheckedListBoxItem(v, name, CheckState.Checked, tag));
                    });

                // Sorted case-insensitively by display name, not by path.
                items.Sort((x, y) => x.Description.CompareNoCase(y.Description));

                projectsToIncludeCheckedListBox.Items.AddRange(items.ToArray());
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // If every entry is still checked, the stored list is left as it is; only when at
            // least one entry is unchecked is it replaced by the checked entries' values. Example:
            // three entries with one unchecked store two paths, and turning the checkbox off
            // unchecks all three and stores an empty array.
            if (projectsToIncludeCheckedListBox.Items.Any(clb => clb.CheckState != CheckState.Checked))
            {
                var paths = projectsToIncludeCheckedListBox.Items
                    .Where(clb => clb.CheckState == CheckState.Checked)
                    .Select(clb => clb.Value as string)
                    .ToArray();
                TbbWebProjectHelper.AllProjectsToMonitor = paths;
            }

            if (_initialTaskBarBuddyCheckBoxChecked != useTaskBarBuddyCheckEdit.Checked)
            {
                if (useTaskBarBuddyCheckEdit.Checked)
                    TbbProcessHelper.EnsureStarted();
                else
                    TbbProcessHelper.EnsureStopped();
            }

            // Stored on every save, whether or not it changed.
            TbbGlobalHelper.UseTbb = useTaskBarBuddyCheckEdit.Checked;
        }

        #endregion UI update

        #region design goin wild...

        private void useTaskBarBuddyCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();

            // Turning the checkbox off unchecks every entry and turning it on checks every entry,
            // so individual choices are lost on each toggle.
            if (!useTaskBarBuddyCheckEdit.Checked)
            {
                projectsToIncludeCheckedListBox.Items
                    .ForEach(item => item.CheckState = CheckState.Unchecked);
            }
            else
            {
                projectsToIncludeCheckedListBox.Items
                    .ForEach(item => item.CheckState = CheckState.Checked);
            }
        }

        private void myInfoSmallPictureBox3_Click(object sender, EventArgs e)
        {
            var command = "ProjectsMonitorWithTaskBarBuddy";

            MainHost.Instance.ExecuteOnlineCommand(command);
        }

        #endregion
    }
}
