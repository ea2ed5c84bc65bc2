using System;
using System.IO;
using ZetaLongPaths;

namespace NorvoFen.Main.Assets.Images.GenericSelection
{
	/// <summary>
	/// One picked image: a file on disk, and the image asset it already is or was imported as.
	/// </summary>
	public sealed class GenericImageSelectionResultItem
	{
		public ZlpFileInfo SelectedFilePath { get; set; }

		/// <summary>
		/// The object ID of the project's image asset, or null for a file not (yet) in the project.
		/// </summary>
		public string SelectedImageAssetObjectID { get; set; }

		public string SuggestedFileName { get; set; }

		public bool IsSvg()
		{
			return string.Equals(Path.GetExtension(SelectedFilePath?.FullName ?? string.Empty), @".svg", StringComparison.OrdinalIgnoreCase);
		}
	}
}
