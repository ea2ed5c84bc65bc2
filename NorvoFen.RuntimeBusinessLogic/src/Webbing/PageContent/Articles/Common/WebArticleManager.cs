namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The articles of a project: reads them from the [PageItem] table.
	/// </summary>
	public class WebArticleManager
	{
		public WebArticleManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>Whether an article is shown now: active, and today within its begin and end.</summary>
		public static bool IsItemActive(WebArticle article)
		{
			if (article == null || !article.IsActive)
			{
				return false;
			}

			var now = DateTime.Now;
			// The article editor keeps DateTime.MinValue for "no date", as pages do.
			return (!DateTimeHelper.IsDateValid(article.ActiveBegin) || article.ActiveBegin <= now) &&
			       (!DateTimeHelper.IsDateValid(article.ActiveEnd) || now <= article.ActiveEnd);
		}

		/// <summary>
		/// Gives each field of the style (the article's own one for null) that the article has no value
		/// for the field's default value.
		/// </summary>
		public static void FillDefaultValuesFromStyle(WebArticle article, WebArticleStyle style)
		{
			style = style ?? article.GetStyle();
			if (style == null)
			{
				return;
			}

			foreach (var field in style.FieldDefinitions)
			{
				if (string.IsNullOrEmpty(field.Name) || article.Values.ContainsKey(field.Name))
				{
					continue;
				}

				var value = field.Defaults.FirstOrDefault()?.Value?.ValueLazy<object>();
				if (value != null)
				{
					article.Values[field.Name] = value;
				}
			}
		}

		/// <summary>Puts the given values (e.g. of a new article) into the article's fields; null adds none.</summary>
		public static void FillInitialValues(WebArticle article, IDictionary<string, object> values)
		{
			if (values == null)
			{
				return;
			}

			foreach (var pair in values)
			{
				article.Values[pair.Key] = pair.Value;
			}
		}

		/// <summary>Puts the given texts (e.g. the fields of a new article sent by the preview) into the article's fields; null adds none.</summary>
		public static void FillInitialValues(WebArticle article, IDictionary<string, string> values)
		{
			FillInitialValues(article, values?.ToDictionary(p => p.Key, p => (object) p.Value));
		}

		/// <summary>
		/// A page whose article is shown with an item template for PHP pages becomes a PHP page
		/// (and is stored); other pages stay as they are.
		/// </summary>
		public static void CheckChangePageExtensionToMatchItemTemplate(WebArticle article)
		{
			var page = article?.Page;
			var style = article?.GetStyle();
			if (page == null || style == null || page.WantPhp())
			{
				return;
			}

			var templateName = string.IsNullOrEmpty(article.ItemTemplateName) ? style.DefaultItemTemplateName : article.ItemTemplateName;
			var template = style.ItemTemplates.FirstOrDefault(t => string.Equals(t.Name, templateName, StringComparison.OrdinalIgnoreCase));
			if (string.Equals(template?.RequiredPageFileType, @".php", StringComparison.OrdinalIgnoreCase))
			{
				page.FileType = @".php";
				page.Store();
			}
		}

		public WebArticle GetArticleByID(int articleID)
		{
			return readArticles(@"SELECT * FROM [PageItem] WHERE [ID]=@ID",
				new Dictionary<string, object> { { @"@ID", articleID } }).FirstOrDefault();
		}

		public WebArticle GetArticleByObjectID(string objectID)
		{
			return readArticles(@"SELECT * FROM [PageItem] WHERE [ObjectID]=@ObjectID",
				new Dictionary<string, object> { { @"@ObjectID", objectID } }).FirstOrDefault();
		}

		/// <summary>The articles of an article style, in all pages.</summary>
		public List<WebArticle> GetArticlesByArticleStyleName(string styleName)
		{
			return readArticles(@"SELECT * FROM [PageItem] WHERE [StyleName]=@StyleName ORDER BY [PageID], [OrderPosition], [ID]",
				new Dictionary<string, object> { { @"@StyleName", styleName } }).ToList();
		}

		/// <summary>Whether another article than <paramref name="exceptArticleID"/> has the object ID.</summary>
		public bool IsArticleObjectIDInUse(string objectID, int exceptArticleID)
		{
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [PageItem] WHERE [ObjectID]=@ObjectID AND [ID]<>@ID",
				new Dictionary<string, object> { { @"@ObjectID", objectID }, { @"@ID", exceptArticleID } })) > 0;
		}

		/// <summary>The articles with the IDs, in the order of the IDs; missing ones are left out.</summary>
		public List<WebArticle> GetArticlesByIDs(IEnumerable<int> articleIDs)
		{
			return articleIDs.Select(GetArticleByID).Where(a => a != null).ToList();
		}

		/// <summary>The articles of a page by area and position; only the active ones with <paramref name="onlyActive"/>.</summary>
		public List<WebArticle> GetArticles(WebPage page, bool onlyActive)
		{
			return readArticles(
					@"SELECT * FROM [PageItem] WHERE [PageID]=@PageID" + (onlyActive ? @" AND [Active]<>0" : string.Empty) +
					@" ORDER BY [AreaName], [OrderPosition], [ID]",
					new Dictionary<string, object> { { @"@PageID", page.ID } })
				.ToList();
		}

		/// <summary>The highest position of the articles in an area of a page; 0 when it has none.</summary>
		public int GetHighestArticlePosition(WebPage page, string areaName)
		{
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT MAX([OrderPosition]) FROM [PageItem] WHERE [PageID]=@PageID AND [AreaName]=@AreaName",
				new Dictionary<string, object> { { @"@PageID", page.ID }, { @"@AreaName", areaName } }));
		}

		/// <summary>All articles of the project.</summary>
		internal List<WebArticle> GetAllArticles()
		{
			return readArticles(@"SELECT * FROM [PageItem] ORDER BY [ID]", new Dictionary<string, object>()).ToList();
		}

		/// <summary>The articles of a container, paragraph or column (by its ID column), by their position.</summary>
		internal List<WebArticle> GetArticlesWhere(string idColumnName, int id, bool onlyActive)
		{
			return readArticles(
					@"SELECT * FROM [PageItem] WHERE [" + idColumnName + @"]=@ID" + (onlyActive ? @" AND [Active]<>0" : string.Empty) +
					@" ORDER BY [OrderPosition], [ID]",
					new Dictionary<string, object> { { @"@ID", id } })
				.ToList();
		}

		private IEnumerable<WebArticle> readArticles(string sql, Dictionary<string, object> parameters)
		{
			var table = WebProject.Querier.ExecuteTable(sql, parameters);
			foreach (DataRow row in table.Rows)
			{
				var article = new WebArticle(WebProject);
				article.Read(row);
				yield return article;
			}
		}
	}
}
