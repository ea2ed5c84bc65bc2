namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using System;
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>The folder the program is installed in.</summary>
		public ZlpDirectoryInfo RootInstallationFolder => new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);

		/// <summary>The folder of the log files (as the logging configuration names it, "LogFiles").</summary>
		public ZlpDirectoryInfo LogFilesFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"LogFiles").CheckCreate();

		/// <summary>The article groups downloaded from the online library.</summary>
		public ZlpDirectoryInfo ArticleGroupsFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"ArticleGroups").CheckCreate();

		/// <summary>The branch contents downloaded from the online library.</summary>
		public ZlpDirectoryInfo GlobalBranchesFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Branches").CheckCreate();

		// The folders of the generic packages of the online library (GenericFolderInformation).
		public ZlpDirectoryInfo BoilerplateFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Boilerplate").CheckCreate();

		public ZlpDirectoryInfo InlineEditingFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"InlineEditing").CheckCreate();

		public ZlpDirectoryInfo LayoutEditingFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"LayoutEditing").CheckCreate();

		/// <summary>The shop's files that ship with the program (the new shop's template), in its packaging folder.</summary>
		public ZlpDirectoryInfo ShopFilesFolder => PackagingFolder.CombineDirectory(@"ShopFiles");

		public ZlpDirectoryInfo ServerBackendFilesFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"ServerBackend").CheckCreate();

		public ZlpDirectoryInfo PhpInterpreterFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Php").CheckCreate();

		public ZlpDirectoryInfo ApacheWebServerFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"Apache").CheckCreate();

		public ZlpDirectoryInfo ImageCompressionFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"ImageCompression").CheckCreate();
	}
}
