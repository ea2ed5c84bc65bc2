namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using System;
	using ZetaLongPaths;

	public partial class FolderStorageManager
	{
		/// <summary>
		/// The content shipped with the program (layouts, templates, settings) in the folder
		/// "Packaging" beside the program; on first start it is copied to the user's storage
		/// when the user may not write to it.
		/// </summary>
		public ZlpDirectoryInfo PackagingFolder => new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).CombineDirectory(@"Packaging");

		/// <summary>The folder of the template editor program (NorvoFenTemplateEditor.exe), among the user's helper programs.</summary>
		public ZlpDirectoryInfo TemplateEditorFolderPath => ApplicationsFolder.CombineDirectory(@"TemplateEditor");

		/// <summary>The folder of the downloaded printing module (the engine that makes PDFs and screenshots of pages).</summary>
		public ZlpDirectoryInfo PrintingModuleFolder => DownloadedDynamicCodeBaseFolderPath.CombineDirectory(@"Printing").CheckCreate();
	}
}
