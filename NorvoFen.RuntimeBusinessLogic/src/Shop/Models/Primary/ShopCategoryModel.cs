namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>A category's name and description in one language.</summary>
	public class ShopCategoryLanguageModel : ShopLanguageModel
	{
		public string Name { get; set; }
		public string Description { get; set; }

		/// <summary>The title and description search engines show for the page.</summary>
		public string SeoTitle { get; set; }
		public string SeoDescription { get; set; }
	}

	/// <summary>
	/// A category of the shop; categories form a tree (parent id 0 for a root). Its name and
	/// description are kept per language; Name and Description hold those of the default legal entity.
	/// </summary>
	public class ShopCategoryModel : ShopMultiLanguageModel<ShopCategoryLanguageModel>
	{
		public int? Id { get; set; }
		public int ParentId { get; set; }
		public int OrderPosition { get; set; }
		public bool IsActive { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		/// <summary>The category's picture: an image asset of the project by its object id ("oid://...").</summary>
		public string ImageOid { get; set; }

		/// <summary>A new, active category below the given parent, placed after its siblings.</summary>
		public ShopCategoryModel Initialize(ShopContext context, int parentId)
		{
			ParentId = parentId;
			OrderPosition = new ShopCategoryController(context).GetChildCategories(parentId).Select(c => c.OrderPosition).DefaultIfEmpty().Max() + 1;
			IsActive = true;
			return this;
		}
	}
}
