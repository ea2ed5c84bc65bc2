namespace NorvoFen.RuntimeBusinessLogic.Rendering.Assets
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using Newtonsoft.Json;
	using ZetaLongPaths;

	/// <summary>
	/// A file a widget (article style) brings along for the pages it stands on (a style sheet, a
	/// script, a picture), named in its widget.json ("Assets") relative to the style's folder;
	/// the file name may hold wildcards ("js/*.js").
	/// </summary>
	public class BundleSourceInfo
	{
		/// <summary>The path of the file (or wildcard) relative to <see cref="BaseFolderPath"/>.</summary>
		public string OriginalRelativeFilePath { get; set; }

		/// <summary>How the pages load the file (a layout's asset that pages need at once is bundled into them).</summary>
		public BundleDependencies Dependencies { get; set; }

		/// <summary>The folder of the style the file belongs to; set when the style is read.</summary>
		[JsonIgnore]
		public string BaseFolderPath { get; set; }

		/// <summary>The files the path names: the one file, or those the wildcard matches (by name).</summary>
		public IEnumerable<ZlpFileInfo> GetExpandedSourceFilePaths()
		{
			if (string.IsNullOrEmpty(BaseFolderPath) || string.IsNullOrEmpty(OriginalRelativeFilePath))
			{
				return Enumerable.Empty<ZlpFileInfo>();
			}

			var path = ZlpPathHelper.Combine(BaseFolderPath, OriginalRelativeFilePath.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar));
			var fileName = Path.GetFileName(path);
			if (fileName.IndexOfAny(new[] { '*', '?' }) < 0)
			{
				var file = new ZlpFileInfo(path);
				return file.Exists ? new[] { file } : Enumerable.Empty<ZlpFileInfo>();
			}

			var folder = new DirectoryInfo(Path.GetDirectoryName(path) ?? BaseFolderPath);
			return folder.Exists
				? folder.GetFiles(fileName).OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase).Select(f => new ZlpFileInfo(f.FullName)).ToList()
				: Enumerable.Empty<ZlpFileInfo>();
		}

		public BundleSourceInfo Clone()
		{
			return (BundleSourceInfo)MemberwiseClone();
		}
	}

	/// <summary>How the pages load an asset file ("Dependencies" of its entry in layout.json or widget.json).</summary>
	[Flags]
	public enum BundleDependencies
	{
		None = 0,

		/// <summary>The pages need the file before they show (it is bundled into the page's files).</summary>
		Synchronous = 1
	}
}
