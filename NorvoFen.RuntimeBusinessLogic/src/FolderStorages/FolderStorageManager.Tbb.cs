namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>
		/// The folder of the program's own files beside the settings (logging configuration,
		/// the "&lt;port&gt;.&lt;pid&gt;.ipc" files the main program leaves for the tray companion).
		/// </summary>
		public ZlpDirectoryInfo MiscSettingsFolderPath => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Settings").CheckCreate();
	}
}
