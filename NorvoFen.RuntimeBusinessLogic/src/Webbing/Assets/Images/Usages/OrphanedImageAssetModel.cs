namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages
{
	using System;
	using System.Globalization;
	using EltaTor.Tools.Text;

	/// <summary>A row of the list of images that no page uses: the image, its album path and its file's size and date.</summary>
	public class OrphanedImageAssetModel
	{
		public OrphanedImageAssetModel(WebImageAsset image)
		{
			Image = image;
			FileExists = image.DoesFileExist(ImageFileVersion.Original);
			FileSize = image.GetFileSize(ImageFileVersion.Original);
			FileChangeDate = image.GetFileChangeDate(ImageFileVersion.Original);

			var path = string.Empty;
			for (var category = image.Category; category != null; category = category.Parent)
			{
				path = string.IsNullOrEmpty(path) ? category.UINameIntelligent : category.UINameIntelligent + @" / " + path;
			}

			VisualPath = path;
		}

		public WebImageAsset Image { get; }

		/// <summary>The albums the image is in, from the top one ("Album / Sub-album").</summary>
		public string VisualPath { get; }

		public string Name => Image.Name;

		public bool FileExists { get; }

		public long FileSize { get; }

		public DateTime FileChangeDate { get; }

		public string PrintableFileSize => FileExists ? FileSize.FormatFileSize() : string.Empty;

		public string FormattedFileChangeDate => FileExists ? FileChangeDate.ToString(@"g", CultureInfo.CurrentCulture) : string.Empty;
	}

	public static class OrphanedImageAssetModelExtensions
	{
		public static OrphanedImageAssetModel ToViewModel(this WebImageAsset image)
		{
			return new OrphanedImageAssetModel(image);
		}
	}
}
