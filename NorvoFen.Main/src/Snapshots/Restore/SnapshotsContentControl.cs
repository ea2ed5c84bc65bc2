/*
 * The snapshots of the open project as a picture list (newest first), with buttons to restore or
 * delete the chosen one. Restoring is left to the owner (NeedRestoreSnapshot with the snapshot's
 * folder); deleting asks first and then fills the list again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Snapshots.ListViewing;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Snapshots.Manage;
using ZetaLongPaths;

namespace NorvoFen.Main.Snapshots.Restore
{
    public class SnapshotsContentControl : DevExpressXtraUserControlBase
    {
        private SnapshotsListControl snapshotsListControl;
        private MySimpleButton restoreButton;
        private MySimpleButton deleteButton;

        public SnapshotsContentControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Any change of selection re-evaluates the two buttons.
                snapshotsListControl.SelectionChanged += (sender, e) => PerformUpdateUI(null);
                // A double-click on a list item and the restore button take the same path.
                snapshotsListControl.ItemDoubleClick += (sender, e) => requestRestore();
                restoreButton.Click += (sender, e) => requestRestore();
                deleteButton.Click += (sender, e) => deleteSelected();
            }
        }

        /// <summary>
        /// Raised with the folder of the selected snapshot. Without a subscriber, a restore request
        /// does nothing.
        /// </summary>
        public event EventHandler<NeedRestoreSnapshotEventArgs> NeedRestoreSnapshot;

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            FillGrid();
        }

        /// <summary>Reads the snapshots of the open project again.</summary>
        public void FillGrid()
        {
            var project = MainHost.Instance.Project;
            // With no project, or one that is not loaded, the list is filled with an empty array,
            // which clears it.
            var snapshots = project != null && project.IsLoaded
                ? new SnapshotManagementController(project).GetAllSnapshots()
                : new SnapshotModel[0];

            // selectedViewModel later reads each item's Tag back as a SnapshotGridItemViewModel.
            snapshotsListControl.SetDataSource(snapshots.Select(s => s.ToViewModel().ToImageListViewItem()).ToList());
            PerformUpdateUI(null);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // Both buttons need exactly one selected snapshot.
                var hasSelection = selectedViewModel != null;
                restoreButton.Enabled = hasSelection;
                deleteButton.Enabled = hasSelection;
            }
        }

        /// <summary>
        /// Null when zero or several items are selected, or when the item's Tag is not a
        /// SnapshotGridItemViewModel.
        /// </summary>
        private SnapshotGridItemViewModel selectedViewModel =>
            snapshotsListControl.SelectedItems.Count == 1 ? snapshotsListControl.SelectedItems[0].Tag as SnapshotGridItemViewModel : null;

        private void requestRestore()
        {
            var model = selectedViewModel;
            if (model != null)
            {
                NeedRestoreSnapshot?.Invoke(this, new NeedRestoreSnapshotEventArgs(new ZlpDirectoryInfo(model.FolderPath)));
            }
        }

        private void deleteSelected()
        {
            var model = selectedViewModel;
            if (model == null) return;

            // The default button is No (Button2), so pressing Enter on the question does not
            // delete anything.
            if (MainHost.Instance.MessageBoxShow(this, "Möchten Sie den gewählten Snapshot wirklich löschen?", RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            var management = new SnapshotManagementController(MainHost.Instance.Project);
            // The list holds only view models, so the snapshot is looked up again by folder path,
            // ignoring case. If it is already gone, nothing is deleted.
            var snapshot = management.GetAllSnapshots().FirstOrDefault(s => string.Equals(s.Folder.FullName, model.FolderPath, StringComparison.OrdinalIgnoreCase));
            if (snapshot != null)
            {
                management.DeleteSnapshot(snapshot);
            }

            // Runs after every confirmed delete, even when no matching snapshot was found, so the
            // list matches the disk again.
            FillGrid();
        }

        /// <summary>
        /// The list ends at 12 + 455 = 467, the buttons start at 479 and end at 511, and 523 - 511
        /// = 12; the bottom anchors keep these 12 px gaps when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.snapshotsListControl = new SnapshotsListControl();
            this.restoreButton = new MySimpleButton();
            this.deleteButton = new MySimpleButton();
            this.SuspendLayout();
            // snapshotsListControl
            this.snapshotsListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.snapshotsListControl.Location = new System.Drawing.Point(12, 12);
            this.snapshotsListControl.Name = "snapshotsListControl";
            this.snapshotsListControl.Size = new System.Drawing.Size(666, 455);
            this.snapshotsListControl.TabIndex = 0;
            // restoreButton
            this.restoreButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.restoreButton.Location = new System.Drawing.Point(12, 479);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(160, 32);
            this.restoreButton.TabIndex = 1;
            this.restoreButton.Text = "Wiederherstellen…";
            // deleteButton
            this.deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.deleteButton.Location = new System.Drawing.Point(184, 479);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(120, 32);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.Text = "Löschen";
            // SnapshotsContentControl
            this.Controls.Add(this.snapshotsListControl);
            this.Controls.Add(this.restoreButton);
            this.Controls.Add(this.deleteButton);
            this.Name = "SnapshotsContentControl";
            this.Size = new System.Drawing.Size(690, 523);
            this.ResumeLayout(false);
        }
    }
}
