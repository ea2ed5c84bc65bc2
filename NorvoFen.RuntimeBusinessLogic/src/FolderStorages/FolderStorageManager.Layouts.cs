namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>The user's layouts (downloaded or kept for all projects), one sub folder each.</summary>
		public ZlpDirectoryInfo GlobalLayoutsFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Layouts").CheckCreate();

		/// <summary>The user's article styles (widgets), one sub folder each.</summary>
		public ZlpDirectoryInfo WidgetsFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Widgets").CheckCreate();

		/// <summary>The layouts the setup put beside the program's files (with their tags, "layout-tags.txt").</summary>
		public ZlpDirectoryInfo InjectedLayoutFolder => Layouts.Scopes.FolderScopeController.ProductLayoutsFolder;
	}
}
