/*
 * Exports a project's shop to an Excel workbook. Export builds the shop context, fills a
 * categories sheet and then an articles sheet, and checks for cancellation between items and again
 * before saving. It creates the destination folder if needed, then saves. On each sheet the German
 * headers sit in row 1 and data starts in row 2. writeRow places the values in consecutive columns
 * from column 1.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Export.Excel
{
	using System.Collections.Generic;
	using System.Linq;
	using ClosedXML.Excel;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Preview;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.RemoteWebApi;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>What an export of the shop's data to an Excel file needs.</summary>
	public class ShopLocalDataExportInformation
	{
		/// <summary>
		/// May be null, in which case the export cannot be canceled.
		/// </summary>
		public Cancelable Cancelable { get; set; }
		/// <summary>
		/// The workbook file written; its folder is created when missing.
		/// </summary>
		public ZlpFileInfo DestinationFilePath { get; set; }
		public WebProject Project { get; set; }

		/// <summary>For calls to the online shop; the local data are exported without one.</summary>
		public IShopWebApiCallingExecutor ShopWebApiCallingExecutor { get; set; }

		public IPreviewOutputWebServerEnvironment LocalWebServerEnvironment { get; set; }
	}

	/// <summary>
	/// Writes the shop's data as kept in the program to an Excel workbook: one sheet each for the
	/// categories and the articles (one row per article and language, one per variant).
	/// </summary>
	public static class ShopLocalDataExportController
	{
		public static void Export(ShopLocalDataExportInformation information)
		{
			var context = information.Project.CreateShopContext();

			using (var workbook = new XLWorkbook())
			{
				writeCategories(workbook.Worksheets.Add(@"Kategorien"), context, information.Cancelable);
				writeArticles(workbook.Worksheets.Add(@"Artikel"), context, information.Cancelable);

				// Last check before saving, so a cancel at this point leaves no file behind.
				information.Cancelable?.CheckThrowCancel();
				information.DestinationFilePath.Directory.CheckCreate();
				workbook.SaveAs(information.DestinationFilePath.FullName);
			}
		}

		private static void writeCategories(IXLWorksheet sheet, ShopContext context, Cancelable cancelable)
		{
			writeRow(sheet, 1, @"ID", @"Übergeordnete ID", @"Position", @"Aktiv", @"Sprache", @"Name", @"Beschreibung");
			var row = 2;
			// Sorted by parent and then by position, so siblings sit together in their order.
			foreach (var category in new ShopCategoryController(context).GetAll().OrderBy(c => c.ParentId).ThenBy(c => c.OrderPosition))
			{
				cancelable?.CheckThrowCancel();
				// A category with no language entries still gets one row, built from its own Name
				// and Description with no language code.
				var languages = category.Languages.Count > 0
					? category.Languages
					: new List<ShopCategoryLanguageModel> { new ShopCategoryLanguageModel { Name = category.Name, Description = category.Description } };
				foreach (var language in languages)
				{
					// row++ moves to the next free row after each write; a category with three
					// languages fills three consecutive rows with the same id.
					writeRow(sheet, row++, category.Id, category.ParentId, category.OrderPosition, category.IsActive, language.LanguageCode, language.Name, language.Description);
				}
			}
		}

		private static void writeArticles(IXLWorksheet sheet, ShopContext context, Cancelable cancelable)
		{
			writeRow(sheet, 1, @"ID", @"Variante", @"Artikelnummer", @"EAN", @"Aktiv", @"Gewicht", @"Sprache", @"Name", @"Kurzbeschreibung", @"Beschreibung", @"Preis", @"Kategorien");
			var articleController = new ShopArticleController(context);
			var row = 2;
			foreach (var article in articleController.GetAll())
			{
				cancelable?.CheckThrowCancel();
				// Built once per article and repeated on each of its rows, e.g. two categories
				// give "A, B".
				var categories = string.Join(@", ", articleController.GetCategoriesForArticle(article.Id.GetValueOrDefault()).Select(c => c.Name));
				foreach (var language in article.Languages)
				{
					// Article rows leave the variant column (column 2) empty.
					writeRow(sheet, row++, article.Id, null, article.Number, article.Ean, article.IsActive, article.Weight, language.LanguageCode,
						language.Name, language.ShortDescription, language.Description, language.Price, categories);
				}
				foreach (var variant in article.Variants)
				{
					foreach (var language in variant.Languages)
					{
						// A variant row puts its option values, named in the row's language and
						// joined with commas, in the Name column and leaves both descriptions
						// empty.
						var options = string.Join(@", ", variant.OptionValues.Select(v => v.GetLanguage(language.LanguageCode, context, true).Name));
						writeRow(sheet, row++, article.Id, variant.Id, variant.Number, variant.Ean, variant.IsActive, variant.Weight, language.LanguageCode,
							options, null, null, language.Price, categories);
					}
				}
			}
		}

		/// <summary>
		/// Values go into columns 1, 2, 3, … in the order given, so callers must pass them in the
		/// header's order; a null value gives an empty cell.
		/// </summary>
		private static void writeRow(IXLWorksheet sheet, int row, params object[] values)
		{
			for (var i = 0; i < values.Length; i++)
			{
				sheet.Cell(row, i + 1).Value = XLCellValue.FromObject(values[i]);
			}
		}
	}
}
