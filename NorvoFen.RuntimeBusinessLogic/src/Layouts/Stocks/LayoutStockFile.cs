namespace NorvoFen.RuntimeBusinessLogic.Layouts.Stocks
{
	using ZetaLongPaths;

	/// <summary>
	/// A file that comes with a layout or variant (in its "Assets" folder). Pages name it by
	/// <see cref="RelativeFilePath"/>, "assets/" and its file name.
	/// </summary>
	public class LayoutStockFile
	{
		public const string RelativeFolderName = @"assets";

		public LayoutStockFile(ZlpFileInfo filePath)
		{
			FilePath = filePath;
		}

		public LayoutStockFile(string filePath)
			: this(new ZlpFileInfo(filePath))
		{
		}

		public ZlpFileInfo FilePath { get; }

		public string FileName => FilePath.Name;

		public string RelativeFilePath => RelativeFolderName + @"/" + FileName;

		/// <summary>The file name of a relative path ("assets/logo.png" gives "logo.png").</summary>
		public static string ParseFileNameFromRelativeFilePath(string relativeFilePath)
		{
			if (string.IsNullOrEmpty(relativeFilePath))
			{
				return relativeFilePath;
			}

			var path = relativeFilePath.Replace('\\', '/');
			return path.Substring(path.LastIndexOf('/') + 1);
		}

		/// <summary>The file of a relative path in an assets folder; null when it is not there.</summary>
		internal static ZlpFileInfo Find(ZlpDirectoryInfo assetsFolderPath, string relativeFilePath)
		{
			var fileName = ParseFileNameFromRelativeFilePath(relativeFilePath);
			if (string.IsNullOrEmpty(fileName))
			{
				return null;
			}

			var file = assetsFolderPath.CombineFile(fileName);
			return file.Exists ? file : null;
		}
	}
}
