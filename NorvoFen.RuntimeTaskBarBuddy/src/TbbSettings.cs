namespace NorvoFen.RuntimeTaskBarBuddy
{
	using EltaTor.Common;
	using EltaTor.Tools.Storage;
	using NorvoFen.RuntimeApp.AppHost;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using ZetaLongPaths;

	/// <summary>
	/// The settings of the tray companion: the user's settings of the host (which first ask the
	/// command line and the app.config of the running program), and the folder where the main
	/// program leaves its files for the tray companion (the "&lt;port&gt;.&lt;pid&gt;.ipc" files).
	/// </summary>
	public static class TbbSettings
	{
		public static string GetValue(string key, string defaultValue)
		{
			return ConvertHelper.ToString(PersistanceHelper.RestoreValue(RuntimeAppBaseHost.Current.UserPersistentStorage, key, defaultValue), defaultValue);
		}

		public static void SetValue(string key, string value)
		{
			PersistanceHelper.SaveValue(RuntimeAppBaseHost.Current.UserPersistentStorage, key, value);
		}

		public static ZlpDirectoryInfo MiscSettingsFolderPath =>
			((IGlobalFolderEnvironment)RuntimeAppBaseHost.Current).FolderStorageManager.MiscSettingsFolderPath;
	}
}
