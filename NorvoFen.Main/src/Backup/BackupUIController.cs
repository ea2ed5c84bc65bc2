/*
 * Static entry points that open the backup configuration, create and restore dialogs modally over
 * a given owner, disposing each dialog afterwards.
 */
using System.Windows.Forms;

using NorvoFen.Main.Backup.Configure;
using NorvoFen.Main.Backup.Create;
using NorvoFen.Main.Backup.Restore;

namespace NorvoFen.Main.Backup
{
	public static class BackupUIController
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
				// ProjectPathToLoad may be null. The callback runs only on OK with a non-empty
				// path, and it also receives the wizard's rebuild choice.
				if (dr == DialogResult.OK && string.IsNullOrEmpty(f.ProjectPathToLoad?.FullName) == false)
				{
					needLoadProject(f.ProjectPathToLoad, f.WantRebuild);
				}
			}
		}

	}
}
