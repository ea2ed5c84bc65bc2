namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Operations on one file asset.</summary>
	public class WebFileAssetController
	{
		private readonly WebFileAsset _asset;

		public WebFileAssetController(WebFileAsset asset)
		{
			_asset = asset;
		}

		/// <summary>
		/// A new file asset of <paramref name="destinationWebProject"/> with the asset's values and a
		/// copy of its file: its ObjectID gets the prefix, its category is the one the asset's category
		/// became there. The caller stores it.
		/// </summary>
		public WebFileAsset ImportFileAssetToOtherWebProject(
			string objectIDPrefix,
			WebProject destinationWebProject,
			IDictionary<int, int> oldNewCategoryIDs,
			StoreInformation storeInformation)
		{
			return _asset.CopyToOtherWebProject(destinationWebProject, objectIDPrefix, oldNewCategoryIDs);
		}
	}
}
