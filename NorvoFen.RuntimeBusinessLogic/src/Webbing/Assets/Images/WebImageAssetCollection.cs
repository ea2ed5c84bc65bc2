/*
 * A plain list of image assets, the form in which GetUsages takes the images to search.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System.Collections.Generic;

	public class WebImageAssetCollection : List<WebImageAsset>
	{
		public WebImageAssetCollection()
		{
		}

		/// <summary>
		/// Starts the list with the given assets, in their order.
		/// </summary>
		public WebImageAssetCollection(IEnumerable<WebImageAsset> assets)
			: base(assets)
		{
		}
	}
}
