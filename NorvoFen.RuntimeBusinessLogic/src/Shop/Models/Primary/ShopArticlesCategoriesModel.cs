namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	/// <summary>That an article stands in a category, and at which position there.</summary>
	public class ShopArticlesCategoriesModel
	{
		public int? Id { get; set; }
		public int ArticleId { get; set; }
		public int CategoryId { get; set; }
		public int OrderPosition { get; set; }
	}
}
