namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;

	public partial class LayoutVariant
	{
		/// <summary>The image of the variant's assets that a page names; null when the variant has none of that name.</summary>
		public LayoutStockImage GetStockImageByRelativeFilePath(string relativeFilePath)
		{
			var file = LayoutStockFile.Find(AssetsFolderPath, relativeFilePath);
			return file == null ? null : new LayoutStockImage(file);
		}

		public LayoutStockFile GetStockFileByRelativeFilePath(string relativeFilePath)
		{
			var file = LayoutStockFile.Find(AssetsFolderPath, relativeFilePath);
			return file == null ? null : new LayoutStockFile(file);
		}
	}
}
