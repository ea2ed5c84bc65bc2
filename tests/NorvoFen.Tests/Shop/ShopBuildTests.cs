/*
 * Checks the JSON data files that a build writes for a shop that is switched on. The test sets up
 * one legal entity (de, EUR) and two payment methods, one of them inactive. It adds a shipment
 * cost set for DE with one price-based cost of 4.90, plus an active and an inactive category. It
 * then adds three articles, with Kanne inactive, each linked to both categories. After a build,
 * only the active methods and articles in the active category are expected in the files. Sorting
 * the category by name in descending order and building again must rewrite
 * articles-categories.json with the order reversed.
 */
namespace NorvoFen.Tests.Shop
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.Tests.RuntimeBusinessLogic;
	using NorvoFen.Tests.Scheduler;
	using Xunit;

	/// <summary>The data files of a switched-on shop, as the build writes them below _zpshop/data.</summary>
	public class ShopBuildTests
	{
		[Fact]
		public void BuildWritesTheActivePaymentAndShipmentMethodsAndArticlePlacesAndAgainWhenOnlyTheArticlesOrderChanged()
		{
			using (var site = new SchedulerProject())
			{
				var ctx = site.Project.CreateShopContext();
				// Reads and parses the file each time it is called, so after the second build it
				// sees the rewritten content.
				JArray data(string name) => JArray.Parse(File.ReadAllText(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, "_zpshop", "data", name + ".json")));
				new ShopSettingsController(ctx).WantOnlineShop = true;
				new ShopLegalEntityController(ctx).Store(new ShopLegalEntityModel { LanguageCode = "de", CurrencyCode = "EUR" });
				// The entity is read back after storing it, and the later models are initialized
				// against this stored instance.
				var entity = new ShopLegalEntityController(ctx).GetDefaultEntity();
				var methods = new ShopPaymentMethodController(ctx);
				methods.Store(new ShopPaymentMethodModel { Type = ShopPaymentMethod.Invoice, Name = "Rechnung" }.Initialize(entity, ctx));
				var off = new ShopPaymentMethodModel { Type = ShopPaymentMethod.PayPal, Name = "PayPal" }.Initialize(entity, ctx);
				off.IsActive = false;
				methods.Store(off);
				var set = new ShopShipmentCostSetModel { LegalEntity = entity, Name = "Inland", CountryCodes = { "DE" } };
				new ShopShipmentCostSetController(ctx).Store(set);
				var cost = new ShopShipmentCostModel().Initialize(ShopShipmentCostKind.PriceBased, set, site.Project);
				cost.Amount = 4.90m;
				new ShopShipmentCostController(ctx).Store(cost);
				var category = new ShopCategoryModel().Initialize(ctx, 0);
				new ShopCategoryController(ctx).Store(category);
				var hidden = new ShopCategoryModel().Initialize(ctx, 0);
				hidden.IsActive = false;
				new ShopCategoryController(ctx).Store(hidden);
				var articles = new ShopArticleController(ctx);
				// Collects ids in creation order. The names run Becher, Kanne, Tasse and Kanne is
				// skipped, so this ends up as Becher then Tasse.
				var ids = new List<int?>();
				// Only the places of the written (active) articles in the written categories are written.
				foreach (var name in new[] { "Becher", "Kanne", "Tasse" })
				{
					var article = new ShopArticleModel().Initialize(ctx);
					article.GetLanguage("de", ctx).Name = name;
					article.IsActive = name != "Kanne";
					articles.Store(article);
					// Every article, including Kanne, is linked to the inactive category as well,
					// so only the build's filtering keeps those links out.
					articles.SetCategoriesForArticle(article, new[] { category, hidden });
					if (article.IsActive) ids.Add(article.Id);
				}

				RenderingBuildTests.build(site);

				Assert.Equal(new[] { "Rechnung" }, data("payment-methods").Select(m => (string)m["Name"]));
				Assert.Equal(new[] { "DE" }, data("shipment-cost-sets").Single()["CountryCodes"].Select(c => (string)c));
				Assert.Equal(set.Id, (int)data("shipment-costs").Single()["ShipmentCostSetId"]);
				Assert.Equal(4.90m, (decimal)data("shipment-costs").Single()["Amount"]);
				// Expects one entry per active article in the active category, in creation order:
				// Becher then Tasse.
				Assert.Equal(ids, data("articles-categories").Select(l => (int?)l["ArticleId"]));

				// The articles dialog sorts the category by name, descending: only the articles' order changes.
				articles.SortArticlesForCategory(category, SortArticleType.Name, false);

				// The second build returns the relative paths it wrote, and the sort alone must be
				// enough to make it include this file.
				Assert.Contains("_zpshop/data/articles-categories.json", RenderingBuildTests.build(site));
				// By name descending Tasse comes before Becher, which is the reverse of the
				// collected ids.
				Assert.Equal(ids.AsEnumerable().Reverse(), data("articles-categories").Select(l => (int?)l["ArticleId"]));
			}
		}
	}
}
