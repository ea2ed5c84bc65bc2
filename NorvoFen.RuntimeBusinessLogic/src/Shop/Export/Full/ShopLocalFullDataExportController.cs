namespace NorvoFen.RuntimeBusinessLogic.Shop.Export.Full
{
	using System.Collections.Generic;
	using EltaTor.Common.IO;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>What a full export of the shop's data to a folder needs.</summary>
	public class ShopLocalFullDataExportInformation
	{
		public Cancelable Cancelable { get; set; }
		public ZlpDirectoryInfo DestinationFolderPath { get; set; }
		public WebProject Project { get; set; }
	}

	/// <summary>
	/// Writes everything of the shop to a folder: a copy of its database and each kind of its data
	/// as a JSON file (settings, legal entities, categories, articles, vouchers, attribute sets,
	/// options, texts), e.g. for a support case or for another program.
	/// </summary>
	public static class ShopLocalFullDataExportController
	{
		public static void Export(ShopLocalFullDataExportInformation information)
		{
			var context = information.Project.CreateShopContext();
			var folder = information.DestinationFolderPath;
			folder.CheckCreate();

			var parts = new List<KeyValuePair<string, System.Func<object>>>
			{
				new KeyValuePair<string, System.Func<object>>(@"settings", () => new ShopSettingsController(context).GetSettings().CoreModel),
				new KeyValuePair<string, System.Func<object>>(@"legal-entities", () => new ShopLegalEntityController(context).GetAll()),
				new KeyValuePair<string, System.Func<object>>(@"categories", () => new ShopCategoryController(context).GetAll()),
				new KeyValuePair<string, System.Func<object>>(@"articles", () => new ShopArticleController(context).GetAll()),
				new KeyValuePair<string, System.Func<object>>(@"discounts", () => new ShopDiscountController(context).GetAll()),
				new KeyValuePair<string, System.Func<object>>(@"attribute-sets", () => new ShopArticleAttributeSetController(context).GetAll()),
				new KeyValuePair<string, System.Func<object>>(@"options", () => new ShopOptionValueController(context).GetAllOptionValues()),
				new KeyValuePair<string, System.Func<object>>(@"texts", () => new ShopTextController(context).GetAll())
			};

			foreach (var part in parts)
			{
				information.Cancelable?.CheckThrowCancel();
				folder.CombineFile(part.Key + @".json").WriteAllText(JsonConvert.SerializeObject(part.Value(), Formatting.Indented));
			}

			information.Cancelable?.CheckThrowCancel();
			var db = new ShopLocalStorageController(context).GetDbFilePath();
			if (db.Exists)
			{
				ShopConnectionPoolGuard.CloseAll();
				db.CopyTo(folder.CombineFile(ShopLocalStorageController.DbFileName), true);
			}
		}
	}
}
