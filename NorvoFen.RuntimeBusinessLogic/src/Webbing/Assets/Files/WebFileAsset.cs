namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// A file kept in a project (a download for the website): the imported file is copied into the
	/// project's <see cref="FolderRelative"/> folder under its own name (numbered when the name is taken).
	/// </summary>
	public partial class WebFileAsset : WebAsset
	{
		public static readonly string FolderRelative = Path.Combine(@"Assets", @"Files");

		public WebFileAsset(WebProject webProject)
			: base(webProject, AssetType.File)
		{
		}

		/// <summary>The asset's file in the project; null before it has one.</summary>
		public ZlpFileInfo SourceFilePath => StoredFile;

		public bool FileExists => StoredFile?.Exists ?? false;

		public long FileSize => FileExists ? StoredFile.Length : 0;

		public DateTime FileChangeDate => FileExists ? StoredFile.LastWriteTime : DateTime.MinValue;

		public string FileExtension => Path.GetExtension(FileName ?? string.Empty);

		/// <summary>A file asset is a copy in the project, never a link to a file outside it.</summary>
		public bool IsDynamicallyLinked => false;

		/// <summary>A new file asset of another project with this asset's values and a copy of its file.</summary>
		internal WebFileAsset CopyToOtherWebProject(WebProject destinationWebProject, string objectIDPrefix, IDictionary<int, int> oldNewCategoryIDs)
		{
			var result = new WebFileAsset(destinationWebProject);
			CopyToOtherWebProject(result, objectIDPrefix, oldNewCategoryIDs);
			return result;
		}

		protected override string GetTargetFolderRelative()
		{
			return FolderRelative;
		}

		protected override string GetTargetFileName(ZlpFileInfo sourceFile)
		{
			var folder = WebProject.BaseFolderPath.CombineDirectory(FolderRelative);
			var name = sourceFile.Name;
			for (var number = 2; folder.CombineFile(name).Exists; ++number)
			{
				name = string.Format(@"{0} ({1}){2}", sourceFile.NameWithoutExtension, number, sourceFile.Extension);
			}

			return name;
		}
	}
}
