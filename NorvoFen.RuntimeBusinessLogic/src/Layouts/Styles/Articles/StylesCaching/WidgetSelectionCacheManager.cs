namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesReading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The article styles a project offers for inserting, with their categories, read once and
	/// kept until <see cref="Refill"/>.
	/// </summary>
	public class WidgetSelectionCacheManager
	{
		/// <summary>What <see cref="GetArticleStyleNamesAllowedForPageInArea"/> gives for an area that allows every style.</summary>
		public const string AllStylesName = @"*";

		private readonly WebProject _project;
		private readonly object _lock = new object();
		private List<WebStyleRootCategory> _rootCategories;
		private List<ArticleSelectElementInformation> _styles;

		public WidgetSelectionCacheManager(WebProject project)
		{
			_project = project;
		}

		/// <summary>Forgets what was read; with <paramref name="sync"/> reads it again at once.</summary>
		public void Refill(bool sync)
		{
			lock (_lock)
			{
				_rootCategories = null;
				_styles = null;
			}

			if (sync)
			{
				fill();
			}
		}

		public List<WebStyleRootCategory> GetAllRootStyleCategories()
		{
			fill();
			return _rootCategories;
		}

		/// <summary>The styles that are not deprecated (<paramref name="includeDeprecated"/> for all), by order position.</summary>
		public List<ArticleSelectElementInformation> GetAllStyles(bool includeDeprecated)
		{
			fill();
			return _styles.Where(s => includeDeprecated || !s.ArticleStyle.IsDeprecated).ToList();
		}

		/// <summary>One entry per sub category that holds styles, with its order position.</summary>
		public List<ArticleSelectCategoryInformation> GetAllCategories()
		{
			return GetAllStyles(false)
				.GroupBy(s => s.CategoryInternalName ?? string.Empty, StringComparer.OrdinalIgnoreCase)
				.Select(g => new ArticleSelectCategoryInformation(g.First().CategoryInternalName, g.First().CategoryUIName, g.First().CategoryOrderPosition))
				.OrderBy(c => c.OrderPosition)
				.ToList();
		}

		public List<ArticleSelectElementInformation> GetStylesForRootCategory(WebStyleRootCategory rootCategory)
		{
			return GetAllStyles(false).Where(s => isInRootCategory(s, rootCategory)).ToList();
		}

		public bool HasValidArticleStylesInRootCategory(WebStyleRootCategory rootCategory, string[] validArticleStyleNames)
		{
			return GetStylesForRootCategory(rootCategory).Any(s => validArticleStyleNames.Any(n =>
				n == AllStylesName || string.Equals(n, s.Name, StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>The article groups of the user's article group folder (each a sub folder with an articlegroup.json), by name.</summary>
		public List<ArticleSelectElementInformation> GetAllArticleGroupStyles()
		{
			var folder = _project.Context.GetFolderScopeSearchContext(_project).GlobalFolderEnvironment?.FolderStorageManager.ArticleGroupsFolder;
			if (folder == null || !folder.Exists)
			{
				return new List<ArticleSelectElementInformation>();
			}

			return folder.GetDirectories()
				.Select(d => Webbing.PageContent.Articles.Grouping.ArticleGroup.LoadFromFolder(d.FullName))
				.Where(g => g != null)
				.OrderBy(g => g.UINameIntelligent, StringComparer.CurrentCultureIgnoreCase)
				.Select(g => new ArticleSelectElementInformation(g))
				.ToList();
		}

		public ArticleSelectElementInformation GetStyleByName(string name)
		{
			return GetAllStyles(true).FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The styles whose names, categories or description hold the term, that may stand in the area.</summary>
		public List<ArticleSelectElementInformation> GetAllStylesBySearchTerm(string searchTerm, string areaName)
		{
			var term = (searchTerm ?? string.Empty).Trim();
			return GetAllStyles(false)
				.Where(s => s.IsAllowedForArea(areaName) &&
				            (term.Length == 0 || s.FilterAndSearchKeywords.IndexOf(term, StringComparison.CurrentCultureIgnoreCase) >= 0))
				.ToList();
		}

		/// <summary>
		/// The names of the styles the layout allows in an area of a page ("AreaStyles" of its
		/// layout.json); <see cref="AllStylesName"/> alone for an area it does not restrict.
		/// </summary>
		public string[] GetArticleStyleNamesAllowedForPageInArea(WebPage page, string areaName, bool lowerCase)
		{
			var layout = _project.GetLayout(false);
			if (layout != null && areaName != null &&
			    layout.Configuration.AreaStyles.TryGetValue(areaName, out var names) && names.Count > 0)
			{
				return names.Select(n => lowerCase ? n.ToLowerInvariant() : n).ToArray();
			}

			return new[] { AllStylesName };
		}

		public bool IsArticleStyleAllowedForPageInArea(WebPage page, string areaName, string styleName, bool checkStyleArea)
		{
			var allowed = GetArticleStyleNamesAllowedForPageInArea(page, areaName, false);
			if (!allowed.Any(n => n == AllStylesName || string.Equals(n, styleName, StringComparison.OrdinalIgnoreCase)))
			{
				return false;
			}

			var style = GetStyleByName(styleName);
			return !checkStyleArea || style == null || style.IsAllowedForArea(areaName);
		}

		private static bool isInRootCategory(ArticleSelectElementInformation style, WebStyleRootCategory rootCategory)
		{
			return rootCategory == null
				? string.IsNullOrEmpty(style.RootCategoryInternalName)
				: string.Equals(style.RootCategoryInternalName, rootCategory.InternalName, StringComparison.OrdinalIgnoreCase) ||
				  (rootCategory.IsDefaultCategory && string.IsNullOrEmpty(style.ArticleStyle.RootCategoryInternalName));
		}

		private void fill()
		{
			lock (_lock)
			{
				if (_styles != null)
				{
					return;
				}

				var context = _project.Context.GetFolderScopeSearchContext(_project);
				var categoriesFile = context.GlobalFolderEnvironment?.FolderStorageManager.WidgetsFolder.CombineFile(WebStyleRootCategory.FileName);
				_rootCategories = categoriesFile == null ? new List<WebStyleRootCategory>() : WebStyleRootCategory.ReadAll(categoriesFile, _project);

				_styles = new ScopedStylesReadController(context).ReadAllArticleStyles(true, false, true).AllStyles
					.Select(s =>
					{
						var root = _rootCategories.FirstOrDefault(c => string.Equals(c.InternalName, s.Style.RootCategoryInternalName, StringComparison.OrdinalIgnoreCase));
						var child = root?.ChildCategories.FirstOrDefault(c => string.Equals(c.InternalName, s.Style.ChildCategoryInternalName, StringComparison.OrdinalIgnoreCase));
						return new ArticleSelectElementInformation(s.Style, root, child);
					})
					.ToList();
			}
		}
	}

	/// <summary>A sub category of the widget selection.</summary>
	public class ArticleSelectCategoryInformation
	{
		public ArticleSelectCategoryInformation(string categoryInternalName, string categoryUIName, int orderPosition)
		{
			CategoryInternalName = categoryInternalName;
			CategoryUIName = categoryUIName;
			OrderPosition = orderPosition;
		}

		public string CategoryInternalName { get; }

		public string CategoryUIName { get; }

		public int OrderPosition { get; }
	}
}
