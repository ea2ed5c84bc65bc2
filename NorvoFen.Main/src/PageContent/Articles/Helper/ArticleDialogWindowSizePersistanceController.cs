/*
 * Extension methods that save and restore an article edit form's window state in the host's
 * application-lifetime storage, doing nothing for a null form or one whose
 * CanSaveRestoreWindowInformation is false.
 */
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.PageContent.Articles.Helper
{
	/// <summary>
	/// Handles persistance of the bounds of an edit form.
	/// </summary>
	static class ArticleDialogWindowSizePersistanceController
	{
		private static IPersistentPairStorage storage
		{
			get { return MainHost.Instance.ApplicationLifetimeStorage; }
		}

		public static void PersistWindowSize(this ArticleEditFormBase form)
		{
			if (form != null && ( form).CanSaveRestoreWindowInformation)
			{
				WinFormsPersistanceHelper.SaveState(storage, form);
			}
		}

		public static RestoreResult RestoreWindowSize(this ArticleEditFormBase form)
		{
			// A null form or one that opts out gets RestoreResult.Empty, and storage is never
			// touched.
			return form != null && form.CanSaveRestoreWindowInformation ? WinFormsPersistanceHelper.RestoreState(storage, form) : RestoreResult.Empty;
		}
	}
}
