namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>
		/// The folder of helper programs the user was given (e.g. the remote support program that
		/// the online command "RemoteSupport" starts when it is there).
		/// </summary>
		public ZlpDirectoryInfo ApplicationsFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Applications").CheckCreate();

		/// <summary>The cache folder of the embedded browser of the preview.</summary>
		public ZlpDirectoryInfo ChromiumCacheFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"ChromiumCache").CheckCreate();
	}
}
