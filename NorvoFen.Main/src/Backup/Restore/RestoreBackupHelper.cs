/*
 * Builds the callback a restore uses to upgrade a restored project when needed.
 */
using System;
using NorvoFen.Main.ProjectUpgrading;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
using NorvoFen.RuntimeBusinessLogic.Upgrading;
using ZetaLongPaths;

namespace NorvoFen.Main.Backup.Restore
{
	static class RestoreBackupHelper
	{
		public static UpgradeProject GetUpgradeProjectDelegate(System.Windows.Forms.Form form)
		{
			return (fileOrFolderPath) =>
			{
				// The inexpensive MustUpgrade check runs first. When no upgrade is needed, the
				// callback returns false at once.
				MustUgradeResult mur = HighLevelUpgradeController.MustUpgrade(form, fileOrFolderPath, false, () => { }, new LayoutDownloadController(), new WidgetDownloadController());
				if (mur.MustUpgrade == true)
				{
					var rr = false;
					// The upgrade runs synchronously on the form's thread, so rr is already set
					// when it is returned.
					EltaTor.WinForms.Common.FormHelper.SyncOrAsyncInvoke(form, EltaTor.WinForms.Common.AsyncMode.Synchronous, new Action(() =>
					{
						HighLevelUpgradeResult r = HighLevelUpgradeController.CheckUpgradeProjectAndDependencies(form, ref fileOrFolderPath, false, true, () => { }, new LayoutDownloadController(), new WidgetDownloadController(), mur, true, false, null);
						// The callback returns true only when an upgrade result exists and asks
						// for a rebuild.
						rr = (r != null && r.MustRebuild == true);
					}));
					return rr;
				}
				else
				{
					return false;
				}
			};
		}

	}
}
