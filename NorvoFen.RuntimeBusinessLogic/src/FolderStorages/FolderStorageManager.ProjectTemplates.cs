namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>The user's project templates (downloaded ones), one sub folder each.</summary>
		public ZlpDirectoryInfo GlobalProjectTemplatesFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"ProjectTemplates").CheckCreate();
	}
}
