/*
 * Tests the project's shop store by writing data through the shop controllers and reading it back
 * through the same or the list controllers. Each project-based test runs on a fresh project
 * created in its own temporary folder, from which a ShopContext is taken to build the controllers.
 * Many tests close and reload the project between writing and reading, to show the data was kept
 * in the shop database and not only in memory. The test classes act as their own
 * IGlobalFolderEnvironment, so folder storage points at that temporary folder, and Dispose closes
 * the project before removing the folder. The unit price tests call a static calculator and need
 * no project.
 */
namespace NorvoFen.Tests.Shop
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The shop of a project, kept in the shop database in the project folder.</summary>
	public sealed class ShopStoreTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// xUnit builds a new instance for each test method, so every test gets its own uniquely
		/// named folder and no two tests share a shop database.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "shop-tests-" + Guid.NewGuid().ToString("N"));
		private readonly ZlpFileOrDirectoryInfo _path;
		/// <summary>
		/// Not readonly, because reopen replaces it with a freshly loaded project.
		/// </summary>
		private WebProject _project;

		public ShopStoreTests()
		{
			// The new project gets this instance as its global folder environment. Only the
			// project's path is kept, so open can load it again at any time.
			_path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Shop Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			_project = open();
		}

		/// <summary>
		/// A new manager over the per-test folder is built on every access.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// Closes whichever project reopen last placed in the field. The Exists check covers a
			// folder that was never created.
			_project.Close();
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Each load uses a new WebProjectContext, so nothing from an earlier load is carried over
		/// into the new project object.
		/// </summary>
		private WebProject open()
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(_path);
			return project;
		}

		/// <summary>
		/// Callers must switch to the returned context, because the old one belongs to the closed
		/// project. Everything read after this call has to come from what was stored.
		/// </summary>
		private ShopContext reopen()
		{
			_project.Close();
			_project = open();
			return _project.CreateShopContext();
		}

		/// <summary>
		/// A parentId of 0 makes a root category, as the tests use it.
		/// </summary>
		private static ShopCategoryModel storeCategory(ShopContext ctx, string name, int parentId)
		{
			var category = new ShopCategoryModel().Initialize(ctx, parentId);
			category.Name = name;
			new ShopCategoryController(ctx).Store(category);
			return category;
		}

		/// <summary>The shop's legal entity; article names are listed in its language.</summary>
		private static void storeGermanEntity(ShopContext ctx)
		{
			new ShopLegalEntityController(ctx).Store(new ShopLegalEntityModel { LanguageCode = "de", CurrencyCode = "EUR" });
		}

		/// <summary>
		/// The name is set in German to match the entity stored by storeGermanEntity. Under another
		/// language, the listed name would not be this one.
		/// </summary>
		private static ShopArticleModel storeArticle(ShopContext ctx, string name)
		{
			var article = new ShopArticleModel().Initialize(ctx, null);
			article.GetLanguage("de", ctx).Name = name;
			new ShopArticleController(ctx).Store(article);
			return article;
		}

		[Fact]
		public void AShopNeverWrittenIsReadWithoutADatabaseFileUntilItsFirstWrite()
		{
			// The main window reads the shop settings on each update; "Shop einrichten" takes an existing
			// shop.db for a shop filled before.
			var ctx = _project.CreateShopContext();
			// The path is taken before any write, so the test can show that reads alone do not
			// create the file.
			var file = new ShopLocalStorageController(ctx).GetDbFilePath();
			Assert.False(new ShopSettingsController(ctx).WantOnlineShop);
			Assert.Empty(new ShopCategoryInListController(ctx).GetRootCategories());
			Assert.False(file.SafeExists());

			// The first write is what creates the database file.
			new ShopSettingsController(ctx).WantOnlineShop = true;

			Assert.True(file.SafeExists());
			// The value is read back from a reloaded project, so it must have been written to the
			// file.
			Assert.True(new ShopSettingsController(reopen()).WantOnlineShop);
		}

		[Fact]
		public void CategoryWithArticlesIsKeptAcrossCloseAndOpen()
		{
			var ctx = _project.CreateShopContext();
			storeGermanEntity(ctx);
			var shirts = storeCategory(ctx, "Shirts", 0);
			var red = storeArticle(ctx, "Red shirt");
			var blue = storeArticle(ctx, "Blue shirt");
			// The ids are passed blue first, and that order is what the category listing returns
			// after reopening.
			new ShopArticleController(ctx).SetArticlesForCategory(shirts, new[] { blue.Id.Value, red.Id.Value });

			ctx = reopen();

			var category = new ShopCategoryInListController(ctx).GetRootCategories().Single();
			Assert.Equal("Shirts", category.Name);
			// Active was never set, yet a stored category reads back as active.
			Assert.True(category.IsActive);
			Assert.Equal(new[] { "Blue shirt", "Red shirt" },
				new ShopArticleInListController(ctx).GetArticlesInCategory(category.Id).Select(a => a.Name));
			Assert.Equal("Shirts", new ShopArticleController(ctx).GetCategoriesForArticle(red.Id.Value).Single().Name);
		}

		[Fact]
		public void NewCategoryComesAfterItsReorderedSiblingsAcrossCloseAndOpen()
		{
			var ctx = _project.CreateShopContext();
			var a = storeCategory(ctx, "A", 0);
			var b = storeCategory(ctx, "B", 0);
			var categories = new ShopCategoryController(ctx);
			// B dragged above A in the tree, which numbers the roots from 1 (its filter node is row 0).
			categories.StoreOrderPosition(b.Id.Value, 1);
			categories.StoreOrderPosition(a.Id.Value, 2);
			// C is stored after the reordering and is expected to be placed after the highest
			// position among its siblings, so it ends up last.
			storeCategory(ctx, "C", 0);

			Assert.Equal(new[] { "B", "A", "C" }, new ShopCategoryInListController(reopen()).GetRootCategories().Select(c => c.Name));
		}

		[Fact]
		public void PaymentMethodIsStoredWithItsLegalEntityAndDeleted()
		{
			var ctx = _project.CreateShopContext();
			// This entity has no language code; only the currency is set.
			var entity = new ShopLegalEntityModel { CurrencyCode = "EUR" };
			new ShopLegalEntityController(ctx).Store(entity);
			// Initialize ties the method to the entity, so storing the method stores it under that
			// entity.
			var method = new ShopPaymentMethodModel().Initialize(entity, ctx);
			method.Type = ShopPaymentMethod.Invoice;
			method.InvoiceIban = "DE02120300000000202051";
			new ShopPaymentMethodController(ctx).Store(method);

			ctx = reopen();

			var read = new ShopLegalEntityController(ctx).GetLegalEntityById(entity.Id.Value);
			var readMethod = read.PaymentMethods.Single();
			Assert.Equal(ShopPaymentMethod.Invoice, readMethod.Type);
			Assert.Equal("DE02120300000000202051", readMethod.InvoiceIban);
			// Reading the entity sets each payment method's back-reference to the same entity
			// instance, not to a separate copy.
			Assert.Same(read, readMethod.LegalEntity);

			new ShopPaymentMethodController(ctx).Delete(readMethod);
			// The entity is read again after the delete, so the empty list reflects the database
			// and not an object held in memory.
			Assert.Empty(new ShopLegalEntityController(ctx).GetLegalEntityById(entity.Id.Value).PaymentMethods);
		}

		[Fact]
		public void ClonedArticleIsNewArticleInSameCategories()
		{
			var ctx = _project.CreateShopContext();
			storeGermanEntity(ctx);
			var shirts = storeCategory(ctx, "Shirts", 0);
			var red = storeArticle(ctx, "Red shirt");
			new ShopArticleController(ctx).SetArticlesForCategory(shirts, new[] { red.Id.Value });

			// The clone gets its own id but is linked to the same categories. As a result, the
			// category lists the name twice.
			var clone = new ShopArticleCloneController(ctx).CloneArticle(red);

			Assert.NotEqual(red.Id, clone.Id);
			Assert.Equal(new[] { "Red shirt", "Red shirt" },
				new ShopArticleInListController(ctx).GetArticlesInCategory(shirts.Id.Value).Select(a => a.Name));
		}

		[Fact]
		public void DiscountIsStoredAndListedWithItsAmount()
		{
			var ctx = _project.CreateShopContext();
			storeGermanEntity(ctx);
			var discount = new ShopDiscountModel().Initialize(ctx);
			discount.Code = "SUMMER";
			discount.AmountMode = ShopAmountMode.Percentage;
			// The amount is kept per language. In percentage mode, 10 is shown as "10 %".
			discount.GetLanguage("de", ctx).Amount = 10m;
			new ShopDiscountController(ctx).Store(discount);

			var row = new ShopDiscountController(ctx).GetAll().Single().ToViewModel(ctx);
			Assert.Equal("SUMMER", row.Code);
			Assert.Equal("10 %", row.AmountIntelli);
			// No end date was set, so Until is null.
			Assert.Null(row.Until);
		}

		[Fact]
		public void ShipmentCostSetIsReadWithItsCostsAndOtherSetsCountriesCount()
		{
			var ctx = _project.CreateShopContext();
			var entity = new ShopLegalEntityModel { CurrencyCode = "EUR" };
			new ShopLegalEntityController(ctx).Store(entity);
			var sets = new ShopShipmentCostSetController(ctx);
			var germany = new ShopShipmentCostSetModel { LegalEntity = entity, Name = "Inland", CountryCodes = { "DE" } };
			var abroad = new ShopShipmentCostSetModel { LegalEntity = entity, Name = "EU", CountryCodes = { "AT", "FR" } };
			sets.Store(germany);
			sets.Store(abroad);
			// Unlike the other Initialize calls, this one takes the project rather than the shop
			// context.
			var cost = new ShopShipmentCostModel().Initialize(ShopShipmentCostKind.PriceBased, germany, _project);
			cost.Amount = 4.90m;
			new ShopShipmentCostController(ctx).Store(cost);

			var read = sets.GetById(germany.Id.Value);
			Assert.Equal(4.90m, read.ShipmentCosts.Single().Amount);
			Assert.Equal("EUR", read.LegalEntity.CurrencyCode);
			// The id passed in is excluded, so only the other sets of the entity count. Here that
			// means the EU set's AT and FR, and Inland's DE is left out.
			Assert.Equal(new[] { "AT", "FR" }, sets.GetAllUsedCountryCodes(entity, germany.Id.Value));
		}

		[Fact]
		public void DeletingCategoryDeletesSubcategoriesAndTheirArticles()
		{
			var ctx = _project.CreateShopContext();
			var root = storeCategory(ctx, "Clothes", 0);
			var child = storeCategory(ctx, "Shirts", root.Id.Value);
			var other = storeCategory(ctx, "Shoes", 0);
			var shirt = storeArticle(ctx, "Shirt");
			var shoe = storeArticle(ctx, "Shoe");
			var articles = new ShopArticleController(ctx);
			articles.SetArticlesForCategory(child, new[] { shirt.Id.Value });
			articles.SetArticlesForCategory(other, new[] { shoe.Id.Value });

			// Deleting Clothes also removes Shirts and the Shirt article linked there. The
			// separate root Shoes and its article are not touched.
			new ShopCategoryController(ctx).DeleteCategoryById(root.Id.Value);

			Assert.Equal(new[] { "Shoes" }, new ShopCategoryController(ctx).GetAll().Select(c => c.Name));
			Assert.Null(articles.GetArticleById(shirt.Id.Value));
			Assert.NotNull(articles.GetArticleById(shoe.Id.Value));
		}

		[Fact]
		public void NewArticleIsLinkedToItsCategoriesOnlyWhenItIsStored()
		{
			var ctx = _project.CreateShopContext();
			var category = storeCategory(ctx, "Tassen", 0);
			var article = new ShopArticleModel().Initialize(ctx, null);
			var articles = new ShopArticleController(ctx);

			// The article dialog's categories tab of a new article, before OK or Cancel: nothing is stored yet.
			articles.SetCategoriesForArticle(article, new[] { category });
			// GetAll is empty, which shows that setting categories on an unstored article writes
			// nothing.
			Assert.Empty(articles.GetAll());

			articles.Store(article);
			// On Store, the categories set earlier are linked to the article's new id.
			Assert.Equal(category.Id, articles.GetCategoriesForArticle(article.Id.Value).Single().Id);
		}

		[Fact]
		public void SettingCategoriesOfArticleKeepsPositionInKeptCategoryAndAppendsToNewOne()
		{
			var ctx = _project.CreateShopContext();
			storeGermanEntity(ctx);
			var a = storeCategory(ctx, "A", 0);
			var b = storeCategory(ctx, "B", 0);
			var c = storeCategory(ctx, "C", 0);
			var first = storeArticle(ctx, "First");
			var second = storeArticle(ctx, "Second");
			var articles = new ShopArticleController(ctx);
			articles.SetArticlesForCategory(a, new[] { first.Id.Value, second.Id.Value });
			articles.SetArticlesForCategory(b, new[] { second.Id.Value });

			// First keeps A and is added to B. Second keeps A, leaves B and is added to C.
			articles.SetCategoriesForArticle(first, new[] { a, b });
			articles.SetCategoriesForArticle(second, new[] { a, c });

			var inList = new ShopArticleInListController(ctx);
			// A is kept by both articles, so their order there is unchanged.
			Assert.Equal(new[] { "First", "Second" }, inList.GetArticlesInCategory(a.Id.Value).Select(x => x.Name));
			Assert.Equal(new[] { "First" }, inList.GetArticlesInCategory(b.Id.Value).Select(x => x.Name));
			// Second was given one step in B, and first is appended one step above it at two
			// steps. Removing second does not renumber anything, so the highest position stays at
			// two steps.
			Assert.Equal(2 * ShopArticlesCategoriesController.OrderPositionStep, new ShopArticlesCategoriesController(ctx).GetHighestArticleOrderPositionInCategory(b));
			// The categories of second come back as A and C.
			Assert.Equal(new[] { "A", "C" }, articles.GetCategoriesForArticle(second.Id.Value).Select(x => x.Name));
		}

		[Fact]
		public void ShopOnceSwitchedOnIsRememberedAndSecondLegalEntityEndsSimpleShop()
		{
			var ctx = _project.CreateShopContext();
			var settings = new ShopSettingsController(ctx);
			Assert.False(settings.WasEverEnabled);
			settings.WantOnlineShop = true;
			settings.WantOnlineShop = false;
			Assert.False(settings.WantOnlineShop);
			// WasEverEnabled stays true after the shop is switched off again.
			Assert.True(settings.WasEverEnabled);

			new ShopLegalEntityController(ctx).Store(new ShopLegalEntityModel { CurrencyCode = "EUR" });
			// With a single legal entity, the simple shop applies. Storing a second entity turns
			// it off.
			Assert.True(settings.CalculatedUseSimpleOnlineShop);
			new ShopLegalEntityController(ctx).Store(new ShopLegalEntityModel { CurrencyCode = "CHF" });
			Assert.False(settings.CalculatedUseSimpleOnlineShop);
		}
	}

	/// <summary>Texts and prices per language of the legal entities.</summary>
	public sealed class ShopMultiLanguageTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "shop-ml-tests-" + Guid.NewGuid().ToString("N"));
		private readonly WebProject _project;

		public ShopMultiLanguageTests()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Shop Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			_project = new WebProject(new WebProjectContext());
			_project.Load(path);
		}

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			_project.Close();
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void TextsEditedPerLanguageAreKeptAndListedInDefaultEntitysLanguage()
		{
			var ctx = _project.CreateShopContext();
			// The German entity is stored first, and the listing below shows the German name.
			new ShopLegalEntityController(ctx).Store(new ShopLegalEntityModel { LanguageCode = "de", CurrencyCode = "EUR" });
			new ShopLegalEntityController(ctx).Store(new ShopLegalEntityModel { LanguageCode = "en", CurrencyCode = "GBP" });
			var category = new ShopCategoryModel().Initialize(ctx, 0);
			new ShopCategoryController(ctx).Store(category);
			var article = new ShopArticleModel().Initialize(ctx, null);
			// The texts are addressed by field name first, then by language code.
			var texts = article.ToMultiLanguageText(ctx);
			texts["Name"]["de"].Text = "Hemd";
			texts["Name"]["en"].Text = "Shirt";
			texts["Price"]["de"].Text = "12.5"; // as the price field writes it

			// Writes the edited texts back into the article before it is stored.
			article.FromMultiLanguageText(texts, ctx);
			new ShopArticleController(ctx).Store(article);
			new ShopArticleController(ctx).SetArticlesForCategory(category, new[] { article.Id.Value });

			var listed = new ShopArticleInListController(ctx).GetArticlesInCategory(category.Id.Value).Single();
			Assert.Equal("Hemd", listed.Name);
			// The price text "12.5" comes back as the decimal 12.5.
			Assert.Equal(12.5m, listed.Price);
			var read = new ShopArticleController(ctx).GetArticleById(article.Id.Value);
			Assert.Equal("Shirt", read.ToMultiLanguageText()["Name"]["en"].Text);
			// No English price was entered, so the English price stays null instead of taking the
			// German one.
			Assert.Null(read.GetLanguage("en", ctx).Price);
		}
	}

	/// <summary>The unit price (Grundpreis): the price per base quantity.</summary>
	public sealed class ShopGrundpreisTests
	{
		[Fact]
		public void PriceForQuantityIsConvertedToBaseQuantityOfSameGroup()
		{
			// 3.00 EUR for 250 g, scaled to 1 kg, is 3.00 / 250 × 1000 = 12.00 EUR.
			var result = ShopGrundpreisCalculator.CalculateGrundpreis(3.00m, "EUR", 250m, "g", 1m, "kg");

			Assert.Equal(12.00m, result.Value1);
			Assert.Equal("EUR", result.Unit1);
			Assert.Equal(1m, result.Value2);
			Assert.Equal("kg", result.Unit2);
			// 2.50 EUR for 75 cl, scaled to 1 l, is 2.50 / 75 × 100 ≈ 3.333, and the test expects
			// 3.33.
			Assert.Equal(3.33m, ShopGrundpreisCalculator.CalculateGrundpreis(2.50m, "EUR", 75m, "cl", 1m, "l").Value1);
		}

		[Theory]
		[InlineData(250, "g", 1, "l")]
		[InlineData(0, "g", 1, "kg")]
		[InlineData(250, "g", 1, "")]
		public void UnitsOfDifferentGroupsOrNoQuantityGiveEmptyResult(int masse, string masseUnit, int basis, string basisUnit)
		{
			var result = ShopGrundpreisCalculator.CalculateGrundpreis(3m, "EUR", masse, masseUnit, basis, basisUnit);

			Assert.Null(result.Value1);
			// With no value, the formatted text is the empty string rather than null.
			Assert.Equal(string.Empty, result.Formatted);
		}
	}
}
