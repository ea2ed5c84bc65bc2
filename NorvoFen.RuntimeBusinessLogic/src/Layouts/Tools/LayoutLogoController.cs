namespace NorvoFen.RuntimeBusinessLogic.Layouts.Tools
{
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using ZetaLongPaths;

	/// <summary>The logo of a layout variant: a picture in the variant's assets folder.</summary>
	public static class LayoutLogoController
	{
		/// <summary>
		/// Copies the picture into the variant's assets folder as <paramref name="fileNameWithoutExtension"/>
		/// (with the picture's extension, replacing one of that name) and returns its path relative to the layout ("assets/logo.png").
		/// </summary>
		public static string DoCopyImage(Layout layout, LayoutVariant variant, string sourceFilePath, string fileNameWithoutExtension)
		{
			var destination = variant.AssetsFolderPath.CheckCreate().CombineFile(fileNameWithoutExtension + Path.GetExtension(sourceFilePath).ToLowerInvariant());
			File.Copy(sourceFilePath, destination.FullName, true);
			return new LayoutStockImage(destination).RelativeFilePath;
		}
	}
}
