namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>The files of the source code editor the preview web server serves.</summary>
		public ZlpDirectoryInfo SourceEditingFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"SourceEditing").CheckCreate();

		/// <summary>The files of the HTML editor the preview web server serves.</summary>
		public ZlpDirectoryInfo HtmlEditingFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"HtmlEditing").CheckCreate();

		/// <summary>The files around the preview in an external browser (the frame with the device sizes).</summary>
		public ZlpDirectoryInfo ExternalPreviewingFolder => CurrentUserStorageBaseFolderPath.CombineDirectory(@"ExternalPreviewing").CheckCreate();
	}
}
