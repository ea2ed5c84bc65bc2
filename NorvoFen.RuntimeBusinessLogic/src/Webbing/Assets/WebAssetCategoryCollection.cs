/*
 * A plain list of asset categories, such as the child categories a category gets from the asset
 * manager.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets
{
	using System.Collections.Generic;

	public class WebAssetCategoryCollection : List<WebAssetCategory>
	{
		public WebAssetCategoryCollection()
		{
		}

		/// <summary>
		/// Takes the given categories in their order; a null sequence throws ArgumentNullException,
		/// as List's constructor does.
		/// </summary>
		public WebAssetCategoryCollection(IEnumerable<WebAssetCategory> categories)
			: base(categories)
		{
		}
	}
}
