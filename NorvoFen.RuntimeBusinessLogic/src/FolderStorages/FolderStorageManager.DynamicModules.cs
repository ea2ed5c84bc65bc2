namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>The modules downloaded from the backend's dynamic code loader, one sub folder each.</summary>
		public ZlpDirectoryInfo DownloadedDynamicCodeBaseFolderPath => CurrentUserStorageBaseFolderPath.CombineDirectory(@"DynamicCode").CheckCreate();
	}
}
