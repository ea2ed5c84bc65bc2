/*
 * Shows the backup configuration, backup creation and backup restore dialogs modally over the
 * given owner window, disposing each form when it closes. A restore reports its chosen project to
 * the caller's callback only when the dialog ends with OK.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Backup
{
    public class BackupUIController
    {
        public static void ConfigureBackups(IWin32Window owner)
        {
            using (var f = new BackupConfigurationForm())
            {
                f.ShowDialog(owner);
            }
        }

        public static void CreateBackup(IWin32Window owner)
        {
            using (var f = new CreateBackupSkinnedWizardForm())
            {
                f.ShowDialog(owner);
            }
        }

        public static void RestoreBackup(IWin32Window owner, NeedLoadProjectDelegate needLoadProject)
        {
            using (var f = new RestoreBackupSkinnedWizardForm())
            {
                var dr = f.ShowDialog(owner);
                // Cancelling, or finishing without a chosen path, leaves the callback uncalled.
                // The null test comes first so that FullName is never read on a null path.
                if (dr == DialogResult.OK && f.ProjectPathToLoad != null && !string.IsNullOrEmpty(f.ProjectPathToLoad.FullName))
                {
                    needLoadProject(f.ProjectPathToLoad);
                }
            }
        }
    }
}
