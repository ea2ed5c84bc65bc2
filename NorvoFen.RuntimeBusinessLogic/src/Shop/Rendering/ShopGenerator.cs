namespace NorvoFen.RuntimeBusinessLogic.Shop.Rendering
{
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;
	using ZetaLongPaths;

	/// <summary>
	/// Where the shop's generated files of one output are made (by the build, and when the shop is
	/// switched on or off): a folder of the project per output.
	/// </summary>
	public class MySimplyShopDummyRenderingCentral
	{
		public MySimplyShopDummyRenderingCentral(ShopContext context, OutputFlavor flavor)
		{
			Context = context;
			Flavor = flavor;
		}

		public ShopContext Context { get; }
		public OutputFlavor Flavor { get; }

		/// <summary>The folder the shop's files for the output are generated in.</summary>
		public ZlpDirectoryInfo GeneratedFilesFolder => Context.Project.BaseFolderPath.CombineDirectory(@"shop-output").CombineDirectory(Flavor.ToString());
	}

	/// <summary>
	/// Generates the files the online shop reads its data from (categories, articles, legal entities with
	/// their payment methods and shipment costs, the articles' places in categories, settings, options and texts) and has the build copy them below "_zpshop/data" of the output.
	/// A shop that is switched off gets none.
	/// </summary>
	public class ShopGenerator
	{
		public const string OutputFolder = @"_zpshop/data";

		private readonly MySimplyShopDummyRenderingCentral _central;
		private readonly OutputFlavor _flavor;
		private readonly RenderEngineParameterInfo _parameter;

		public ShopGenerator(MySimplyShopDummyRenderingCentral central, OutputFlavor flavor, RenderEngineParameterInfo parameter)
		{
			_central = central;
			_flavor = flavor;
			_parameter = parameter;
		}

		/// <param name="force">Also when nothing of the shop changed since the last build of the output.</param>
		public void CheckGenerate(bool force)
		{
			var context = _central.Context;
			if (!new ShopSettingsController(context).WantOnlineShop) return;

			var dirty = new ShopDirtyController(context, true);
			if (!force && !dirty.IsAnythingDirty(_flavor)) return;

			var folder = _central.GeneratedFilesFolder;
			folder.CheckCreate();

			foreach (var part in GetParts(context))
			{
				var file = folder.CombineFile(part.Key + @".json");
				file.WriteAllText(JsonConvert.SerializeObject(part.Value(), Formatting.Indented));
				_parameter.JobsToCopy.Add(new RenderFileOperationJobInfo(context.Project)
				{
					OperationType = FileOperationType.CopyFileNonVersioned,
					RelativePath1 = file.FullName,
					RelativePath2 = OutputFolder + @"/" + file.Name,
					UserReadableName = @"Shop: " + file.Name,
					Date = System.DateTime.Now
				});
			}

			dirty.SetDirty(_flavor, false, ShopDirtyItem.BackDataImport, null);
			dirty.SetDirty(_flavor, false, ShopDirtyItem.SettingsImport, null);
		}

		internal static IEnumerable<KeyValuePair<string, System.Func<object>>> GetParts(ShopContext context)
		{
			yield return new KeyValuePair<string, System.Func<object>>(@"settings", () => new ShopSettingsController(context).GetSettings().CoreModel);
			yield return new KeyValuePair<string, System.Func<object>>(@"legal-entities", () => new ShopLegalEntityController(context).GetAll());
			// Kept beside the legal entities (their lists are not part of an entity's JSON): the active payment methods, and the
			// active shipment cost sets with their active price or weight steps, each naming its legal entity or set.
			System.Func<IEnumerable<ShopShipmentCostSetModel>> sets = () => new ShopLegalEntityController(context).GetAll().SelectMany(e => e.ShipmentCostSets).Where(s => s.IsActive);
			yield return new KeyValuePair<string, System.Func<object>>(@"payment-methods", () => new ShopLegalEntityController(context).GetAll()
				.SelectMany(e => e.PaymentMethods).Where(m => m.IsActive).ToList());
			yield return new KeyValuePair<string, System.Func<object>>(@"shipment-cost-sets", () => sets().ToList());
			yield return new KeyValuePair<string, System.Func<object>>(@"shipment-costs", () => sets().SelectMany(s => s.ShipmentCosts).Where(c => c.IsActive).ToList());
			var categories = new System.Lazy<List<ShopCategoryModel>>(() => new ShopCategoryController(context).GetAll().Where(c => c.IsActive).ToList());
			var articles = new System.Lazy<List<ShopArticleModel>>(() => new ShopArticleController(context).GetAll().Where(a => a.IsActive).ToList());
			yield return new KeyValuePair<string, System.Func<object>>(@"categories", () => categories.Value);
			yield return new KeyValuePair<string, System.Func<object>>(@"articles", () => articles.Value);
			// Which of the written articles stands in which of the written categories, and at which position there.
			yield return new KeyValuePair<string, System.Func<object>>(@"articles-categories", () =>
			{
				var articleIds = articles.Value.Select(a => a.Id).ToList();
				var categoryIds = categories.Value.Select(c => c.Id).ToList();
				return new ShopArticlesCategoriesController(context).GetAll().Where(l => articleIds.Contains(l.ArticleId) && categoryIds.Contains(l.CategoryId)).ToArray();
			});
			yield return new KeyValuePair<string, System.Func<object>>(@"options", () => new ShopOptionValueController(context).GetAllOptionValues()
				.ToDictionary(o => o.Model.Key, o => o.ValueFullIntelli));
			yield return new KeyValuePair<string, System.Func<object>>(@"texts", () => new ShopTextController(context).GetAll());
		}
	}

	/// <summary>The build jobs that copy the shop's generated files of an output into it.</summary>
	public class ShopRenderJobCreationController
	{
		private readonly ShopContext _context;

		public ShopRenderJobCreationController(ShopContext context)
		{
			_context = context;
		}

		/// <param name="central">Where the files were generated; null: the output's usual place.</param>
		/// <param name="onlyExisting">Only for files that were generated already.</param>
		public List<RenderFileOperationJobInfo> GenerateJobs(MySimplyShopDummyRenderingCentral central, StoreInformation storeInformation, bool onlyExisting)
		{
			var jobs = new List<RenderFileOperationJobInfo>();
			foreach (var flavor in storeInformation.OutputFlavorArray)
			{
				var folder = (central ?? new MySimplyShopDummyRenderingCentral(_context, flavor)).GeneratedFilesFolder;
				foreach (var part in ShopGenerator.GetParts(_context))
				{
					var file = folder.CombineFile(part.Key + @".json");
					if (onlyExisting && !file.Exists) continue;
					jobs.Add(new RenderFileOperationJobInfo(_context.Project)
					{
						OperationType = FileOperationType.CopyFileNonVersioned,
						RelativePath1 = file.FullName,
						RelativePath2 = ShopGenerator.OutputFolder + @"/" + file.Name,
						UserReadableName = @"Shop: " + file.Name,
						Date = System.DateTime.Now
					});
				}
			}
			return jobs;
		}
	}
}
