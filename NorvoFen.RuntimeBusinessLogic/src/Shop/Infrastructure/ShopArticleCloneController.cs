namespace NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure
{
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopArticleCloneController
	{
		private readonly ShopContext _context;

		public ShopArticleCloneController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>Stores a copy of the article as a new article in the same categories, and returns it.</summary>
		public ShopArticleModel CloneArticle(ShopArticleModel article)
		{
			var clone = JsonConvert.DeserializeObject<ShopArticleModel>(JsonConvert.SerializeObject(article));
			clone.Id = null;

			var controller = new ShopArticleController(_context);
			controller.Store(clone);
			controller.SetCategoriesForArticle(clone, controller.GetCategoriesForArticle(article.Id.GetValueOrDefault()));
			return clone;
		}
	}
}
