namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files
{
	using ZetaLongPaths;

	/// <summary>Brings files into a project as file assets.</summary>
	public static class WebFileAssetImportController
	{
		/// <summary>
		/// Makes the asset a copy of the file in the category, named after the file; the file is
		/// copied into the project's folder by the asset's next Store.
		/// </summary>
		public static void PerformFileOperation_Import(WebFileAsset asset, ZlpFileInfo sourceFile, WebAssetCategory category)
		{
			asset.SetSourceFile(sourceFile);
			asset.Name = sourceFile.Name;
			asset.CategoryID = category.ID;
			asset.OrderPosition = category.HighestAssetOrderPosition + 1;
		}
	}
}
