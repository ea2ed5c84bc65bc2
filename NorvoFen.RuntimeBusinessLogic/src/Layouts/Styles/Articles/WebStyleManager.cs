namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesReading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The article styles (widgets), their categories and the article groups a project can use:
	/// the styles of all scopes (<see cref="ScopedStylesReadController"/>), the categories of the
	/// user's widgets folder and the groups of the user's article groups folder.
	/// </summary>
	public class WebStyleManager
	{
		private readonly WebProject _project;
		private readonly object _lock = new object();
		private Dictionary<string, WebArticleStyle> _stylesByName;

		public WebStyleManager(WebProject project)
		{
			_project = project;
		}

		/// <summary>The name of the category that shows the styles of every category.</summary>
		public static string AllCategoryName => @"Alle";

		/// <summary>
		/// The styles of all scopes (deprecated ones too), by their order position. A style hidden
		/// by one of the same name in a scope searched earlier comes only with
		/// <paramref name="includeHidden"/>.
		/// </summary>
		public List<WebArticleStyle> GetAllArticleStyles(bool includeHidden = false)
		{
			var read = new ScopedStylesReadController(getSearchContext()).ReadAllArticleStyles(true, includeHidden, true).AllStyles;
			lock (_lock)
			{
				_stylesByName = read.Where(s => !s.IsHidden)
					.GroupBy(s => s.Style.Name, StringComparer.OrdinalIgnoreCase)
					.ToDictionary(g => g.Key, g => g.First().Style, StringComparer.OrdinalIgnoreCase);
			}

			return read.Select(s => s.Style).ToList();
		}

		/// <summary>The style of the name, read again when its file changed; null when no scope has it.</summary>
		public WebArticleStyle GetArticleStyleByName(string name)
		{
			var style = GetArticleStyleByNameCached(name);
			if (style == null)
			{
				// A style added since the styles were read.
				GetAllArticleStyles();
				style = GetArticleStyleByNameCached(name);
			}
			else
			{
				style.CheckReload();
			}

			return style;
		}

		/// <summary>The style of the name as read last (reads all styles once); null when no scope has it.</summary>
		public WebArticleStyle GetArticleStyleByNameCached(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}

			Dictionary<string, WebArticleStyle> styles;
			lock (_lock)
			{
				styles = _stylesByName;
			}

			if (styles == null)
			{
				GetAllArticleStyles();
				lock (_lock)
				{
					styles = _stylesByName;
				}
			}

			return styles.TryGetValue(name, out var style) ? style : null;
		}

		/// <summary>Whether an article of the project has the style.</summary>
		public bool IsArticleStyleUsed(string styleName)
		{
			return DBHelper.ReadFieldInteger(_project.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [PageItem] WHERE [StyleName]=@StyleName",
				new Dictionary<string, object> { { @"@StyleName", styleName } })) > 0;
		}

		/// <summary>The root categories (with their sub categories) of the user's widgets folder, by order position.</summary>
		public List<WebStyleRootCategory> GetCategories()
		{
			var folder = getSearchContext().GlobalFolderEnvironment?.FolderStorageManager.WidgetsFolder;
			return folder == null
				? new List<WebStyleRootCategory>()
				: WebStyleRootCategory.ReadAll(folder.CombineFile(WebStyleRootCategory.FileName), _project);
		}

		/// <summary>Writes the root categories (with their sub categories) to the user's widgets folder; the widget selection reads them anew.</summary>
		public void StoreCategories(IEnumerable<WebStyleRootCategory> categories)
		{
			var folder = getSearchContext().GlobalFolderEnvironment.FolderStorageManager.WidgetsFolder;
			folder.CombineFile(WebStyleRootCategory.FileName).WriteAllText(
				Newtonsoft.Json.JsonConvert.SerializeObject(categories.OrderBy(c => c).ToList(), Newtonsoft.Json.Formatting.Indented));
			_project.WidgetSelectionCacheManager.Refill(false);
		}

		/// <summary>
		/// The article groups of the user's article groups folder (one sub folder each), by name.
		/// A group that lacks files (<see cref="IncompleteArticleGroupHelper"/>) comes only with
		/// <paramref name="includeIncomplete"/>.
		/// </summary>
		public List<ArticleGroup> GetAllArticleGroups(bool includeIncomplete = false)
		{
			var folder = getSearchContext().GlobalFolderEnvironment?.FolderStorageManager.ArticleGroupsFolder;
			if (folder == null || !folder.Exists)
			{
				return new List<ArticleGroup>();
			}

			return folder.GetDirectories()
				.OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase)
				.Select(d => ArticleGroup.LoadFromFolder(d.FullName))
				.Where(g => g != null && (includeIncomplete || !IncompleteArticleGroupHelper.IsArticleGroupIncomplete(g)))
				.ToList();
		}

		/// <summary>The article group of the name (or of the folder name); null when there is none.</summary>
		public ArticleGroup GetArticleGroupByName(string name)
		{
			var groups = GetAllArticleGroups(true);
			return groups.FirstOrDefault(g => string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase)) ??
			       groups.FirstOrDefault(g => string.Equals(g.FolderNameIntelligent, name, StringComparison.OrdinalIgnoreCase));
		}

		private FolderScopeSearchContext getSearchContext()
		{
			return _project.Context.GetFolderScopeSearchContext(_project);
		}
	}
}
