namespace NorvoFen.RuntimeBusinessLogic.Shop.Import
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using ClosedXML.Excel;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>What an import of articles from an Excel file needs.</summary>
	public class ShopLocalDataHeadstartImportInformation
	{
		public Cancelable Cancelable { get; set; }
		public ZlpFileInfo SourceFilePath { get; set; }
		public WebProject Project { get; set; }

		/// <summary>The category the imported articles are put in.</summary>
		public ShopCategoryModel DestinationCategory { get; set; }

		public Action<string> ReportProgress { get; set; }

		/// <summary>Called once the articles start to be stored, after which the import runs to its end.</summary>
		public Action DisableCancel { get; set; }
	}

	/// <summary>
	/// Imports articles from the first sheet of an Excel file (a head start for a new shop): the first
	/// row names the columns ("Artikelnummer", "Name", "Kurzbeschreibung", "Beschreibung", "Preis",
	/// "EAN", "Gewicht"; case ignored), each further row with a name is an article, in the language of
	/// the shop's default legal entity.
	/// </summary>
	public static class ShopLocalDataHeadstartImportController
	{
		public static void Import(StoreInformation storeInformation, ShopLocalDataHeadstartImportInformation information, ref int importCount)
		{
			var context = information.Project.CreateShopContext();
			var articles = read(information, context);

			information.DisableCancel?.Invoke();

			var controller = new ShopArticleController(context);
			foreach (var article in articles)
			{
				information.ReportProgress?.Invoke(string.Format(@"Importiere Artikel {0} von {1}…", importCount + 1, articles.Count));
				controller.Store(article);
				controller.SetCategoriesForArticle(article, controller.GetCategoriesForArticle(article.Id.GetValueOrDefault())
					.Concat(new[] { information.DestinationCategory }).ToArray());
				importCount++;
			}
		}

		private static List<ShopArticleModel> read(ShopLocalDataHeadstartImportInformation information, Infrastructure.ShopContext context)
		{
			var entity = new ShopLegalEntityController(context).GetDefaultEntity();
			var languageCode = entity?.LanguageCode ?? @"de";
			var result = new List<ShopArticleModel>();

			using (var workbook = new XLWorkbook(information.SourceFilePath.FullName))
			{
				var sheet = workbook.Worksheets.First();
				var used = sheet.RangeUsed();
				if (used == null) return result;

				var columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
				foreach (var cell in used.FirstRow().Cells())
				{
					var name = cell.GetString().Trim();
					if (name.Length > 0 && !columns.ContainsKey(name)) columns[name] = cell.Address.ColumnNumber;
				}

				foreach (var row in used.RowsUsed().Skip(1))
				{
					information.Cancelable?.CheckThrowCancel();

					string text(string column) => columns.TryGetValue(column, out var number) ? sheet.Cell(row.RowNumber(), number).GetString().Trim() : string.Empty;
					decimal? number(string column)
					{
						var value = text(column);
						return decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ||
							   decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d)
							? d
							: null;
					}

					var articleName = text(@"Name");
					if (articleName.Length == 0) continue;

					var article = new ShopArticleModel().Initialize(context);
					article.Number = text(@"Artikelnummer");
					article.Ean = text(@"EAN");
					article.Weight = number(@"Gewicht") ?? 0m;
					var language = article.GetLanguage(languageCode, context);
					language.Name = articleName;
					language.ShortDescription = text(@"Kurzbeschreibung");
					language.Description = text(@"Beschreibung");
					language.Price = number(@"Preis");
					result.Add(article);

					information.ReportProgress?.Invoke(string.Format(@"{0} Artikel gelesen…", result.Count));
				}
			}
			return result;
		}
	}
}
