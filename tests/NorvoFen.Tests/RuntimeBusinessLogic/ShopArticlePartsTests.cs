/*
 * Tests the shop editing layer against a real project. The constructor creates a new project in a
 * temporary folder, loads it, and opens a shop context. It also stores an initialised legal
 * entity, and every test works through that context. Each test stores categories and articles
 * through the controllers, then reads them back through other controllers to check what was
 * persisted. Dispose closes the project before deleting the folder.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using ClosedXML.Excel;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Import;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
	using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper.Validation;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The parts of the shop the main program edits: options and variants of articles, sorting, option values, the article import.</summary>
	public sealed class ShopArticlePartsTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// The GUID suffix gives each test instance its own project folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "shop-parts-tests-" + Guid.NewGuid().ToString("N"));
		private readonly WebProject _project;
		private readonly ShopContext _ctx;

		public ShopArticlePartsTests()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Shop Parts", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			_project = new WebProject(new WebProjectContext());
			_project.Load(path);
			_ctx = _project.CreateShopContext();
			new ShopLegalEntityController(_ctx).Store(new ShopLegalEntityModel().Initialize(_ctx));
		}

		/// <summary>
		/// The project created in the constructor is placed under the temporary folder through this
		/// property, so Dispose removes it too.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// The project is closed first so the folder is deleted only after the project has been
			// released.
			_project.Close();
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Name and price are set on the language part of the article. The article is stored before
		/// its category is set, so the category link is made for a stored article. The given
		/// category replaces any others.
		/// </summary>
		private ShopArticleModel storeArticle(string name, decimal price, ShopCategoryModel category)
		{
			var article = new ShopArticleModel().Initialize(_ctx);
			article.GetLanguage(_ctx).Name = name;
			article.GetLanguage(_ctx).Price = price;
			var controller = new ShopArticleController(_ctx);
			controller.Store(article);
			controller.SetCategoriesForArticle(article, new[] { category });
			return article;
		}

		[Fact]
		public void VariantIsStoredWithItsArticleAndChoosesTheArticlesOptionValues()
		{
			var category = new ShopCategoryModel().Initialize(_ctx, 0);
			new ShopCategoryController(_ctx).Store(category);
			var article = storeArticle("Hemd", 20m, category);
			var option = new ShopArticleOptionModel().Initialize(article, _ctx);
			option.GetLanguage(_ctx).Name = "Farbe";
			var red = new ShopArticleOptionValueModel().Initialize(option, _ctx);
			red.GetLanguage(_ctx).Name = "rot";
			// The option and its value exist only in memory until the article is stored again
			// below.
			option.Values.Add(red);
			article.Options.Add(option);
			new ShopArticleController(_ctx).Store(article);

			var variant = new ShopArticleVariantModel().Initialize(article, _ctx);
			// The variant picks the article's own "rot" value object, not a copy.
			variant.OptionValues.Add(red);
			new ShopArticleVariantController(_ctx).Store(variant);

			// Reading the article back rebuilds the links. The variant's Article is the same
			// instance as the article read, and its option value is the same instance found in the
			// article's option list.
			var read = new ShopArticleController(_ctx).GetArticleById(article.Id.Value);
			var readVariant = read.Variants.Single();
			Assert.Equal(variant.Id, readVariant.Id);
			Assert.Same(read, readVariant.Article);
			Assert.Same(read.Options.Single().Values.Single(), readVariant.OptionValues.Single());
			// The view model's Options text lists the chosen values, here just "rot".
			Assert.Equal("rot", readVariant.ToViewModel(_ctx, true).Options);

			new ShopArticleVariantController(_ctx).Delete(readVariant);
			// Deleting the variant leaves a freshly read article with no variants.
			Assert.Empty(new ShopArticleController(_ctx).GetArticleById(article.Id.Value).Variants);
		}

		[Fact]
		public void ArticlesOfCategoryAreSortedByPriceDescending()
		{
			var category = new ShopCategoryModel().Initialize(_ctx, 0);
			new ShopCategoryController(_ctx).Store(category);
			storeArticle("Billig", 5m, category);
			storeArticle("Teuer", 50m, category);
			storeArticle("Mittel", 20m, category);

			// With false the order is descending by price: Teuer (50), Mittel (20), Billig (5).
			new ShopArticleController(_ctx).SortArticlesForCategory(category, SortArticleType.Price, false);

			Assert.Equal(new[] { "Teuer", "Mittel", "Billig" },
				new ShopArticleInListController(_ctx).GetArticlesInCategory(category.Id.Value).Select(a => a.Name).ToArray());
		}

		[Fact]
		public void OptionValueEqualToDefaultIsNotStoredAndOutOfRangeNumberFailsValidation()
		{
			var controller = new ShopOptionValueController(_ctx);
			var perPage = controller.GetAllOptionValues().Single(o => o.Model.Key == "view-articles-per-page");
			// Setting the value to its default and calling CheckResetIfDefault makes the store
			// write nothing. ValueFromDB then reads as null.
			perPage.Model.Value = perPage.Info.DefaultValue;
			perPage.Model.CheckResetIfDefault(_ctx, false);
			controller.Store(perPage.Model);
			Assert.Null(controller.GetAllOptionValues().Single(o => o.Model.Key == "view-articles-per-page").ValueFromDB);
			Assert.False(new ShopOptionValueValidationController(_ctx).Validate(new ShopOptionValueValidationInformation()).HasErrors());

			// "500" is stored and read back unchanged, yet validation reports an error, so storing
			// does not enforce the allowed range.
			perPage.Model.Value = "500";
			controller.Store(perPage.Model);
			Assert.Equal("500", controller.GetValue("view-articles-per-page"));
			Assert.True(new ShopOptionValueValidationController(_ctx).Validate(new ShopOptionValueValidationInformation()).HasErrors());
		}

		[Fact]
		public void ArticlesOfExcelFileAreImportedIntoTheCategory()
		{
			var category = new ShopCategoryModel().Initialize(_ctx, 0);
			new ShopCategoryController(_ctx).Store(category);
			var file = Path.Combine(_folder, "import.xlsx");
			Directory.CreateDirectory(_folder);
			using (var workbook = new XLWorkbook())
			{
				// Row 1 names the columns. Row 2 is a complete article, and row 3 has only a price
				// of 1 and no name.
				var sheet = workbook.Worksheets.Add("Artikel");
				sheet.Cell(1, 1).Value = "Name";
				sheet.Cell(1, 2).Value = "Preis";
				sheet.Cell(1, 3).Value = "Artikelnummer";
				sheet.Cell(2, 1).Value = "Tasse";
				sheet.Cell(2, 2).Value = 7.5;
				sheet.Cell(2, 3).Value = "T-1";
				sheet.Cell(3, 2).Value = 1;
				workbook.SaveAs(file);
			}

			var count = 0;
			ShopLocalDataHeadstartImportController.Import(StoreInformation.All, new ShopLocalDataHeadstartImportInformation
			{
				SourceFilePath = new ZlpFileInfo(file),
				Project = _project,
				DestinationCategory = category
			}, ref count);

			// Only one article is counted, so the nameless row 3 is not imported.
			Assert.Equal(1, count);
			var listed = new ShopArticleInListController(_ctx).GetArticlesInCategory(category.Id.Value).Single();
			Assert.Equal("Tasse", listed.Name);
			// The worksheet's 7.5 arrives as the decimal price 7.5m.
			Assert.Equal(7.5m, listed.Price);
			Assert.Equal("T-1", listed.Number);
		}
	}
}
