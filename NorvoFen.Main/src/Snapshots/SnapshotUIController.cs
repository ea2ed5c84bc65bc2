using System.Windows.Forms;
using NorvoFen.Main.Backup;
using NorvoFen.Main.Snapshots.Configure;
using NorvoFen.Main.Snapshots.Create;
using NorvoFen.Main.Snapshots.Restore;

namespace NorvoFen.Main.Snapshots
{
    static class SnapshotUIController
    {
        /// <summary>
        /// Provides static entry points that each open one snapshot dialog modally over the given
        /// owner and dispose it once it closes.
        /// </summary>
        public static void ConfigureSnapshots(IWin32Window owner) {
            using(SnapshotSettingsForm form = new SnapshotSettingsForm()) {
                form.ShowDialog(owner);
            }
        }

        public static bool CreateSnapshot(IWin32Window owner) {
            // The result is read from DidCreate rather than from the dialog result, so a wizard
            // closed by any button reports whether a snapshot was made.
            using (CreateSnapshotWizardForm wizard = new CreateSnapshotWizardForm()) {
                wizard.ShowDialog(owner);
                return wizard.DidCreate;
            }
        }

        public static void ShowSnapshots(IWin32Window owner, NeedLoadProjectDelegate needLoadProject) {
            using (SnapshotsForm form = new SnapshotsForm()) {
                DialogResult result = form.ShowDialog(owner);
                // The callback runs only after OK and with a non-empty path. The null-conditional
                // test also covers a null ProjectPathToLoad. The path and WantRebuild are passed
                // on unchanged.
                if (result == DialogResult.OK && !string.IsNullOrEmpty(form.ProjectPathToLoad?.FullName)) {
                    needLoadProject(form.ProjectPathToLoad, form.WantRebuild);
                }
            }
        }
    }
}
