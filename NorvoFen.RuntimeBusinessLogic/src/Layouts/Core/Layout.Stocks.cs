namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;

	public partial class Layout
	{
		/// <summary>The image of the layout's assets that a page names ("assets/logo.png"); null when the layout has none of that name.</summary>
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
