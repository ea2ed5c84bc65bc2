/*
 * Saves and restores the window state of page item edit forms in the application's lifetime
 * storage, through two extension methods that do nothing when the form is null or reports that it
 * cannot save and restore window information.
 */
namespace NorvoFen.Main.PageItems.Helper
{
	using System.Windows.Forms;

	using AppHost;

	using EltaTor.Tools.Storage;
	using EltaTor.WinForms.Persistance;

	internal static class PageItemDialogWindowSizePersistanceController
	{
		private static IPersistentPairStorage storage
		{
			get
			{
				return MainHost.Current.ApplicationLifetimeStorage;
			}
		}

		public static void PersistWindowSize(this PageItemEditFormBase form)
		{
			if (form != null && form.CanSaveRestoreWindowInformation)
			{
				WinFormsPersistanceHelper.SaveState(storage, form);
			}
		}

		public static void RestoreWindowSize(this PageItemEditFormBase form)
		{
			if (form != null && form.CanSaveRestoreWindowInformation)
			{
				WinFormsPersistanceHelper.RestoreState(storage, form);
			}
		}
	}
}
