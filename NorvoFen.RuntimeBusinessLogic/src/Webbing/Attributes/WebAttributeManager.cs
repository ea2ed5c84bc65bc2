namespace NorvoFen.RuntimeBusinessLogic.Webbing.Attributes
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Reads and sets the attributes of a project. What counts for a page: its own attribute,
	/// else the nearest entailed one of the pages above it, else the global one, else the
	/// template attribute of that name (<see cref="TemplateAttributes"/>).
	/// </summary>
	public class WebAttributeManager
	{
		private Dictionary<string, string> _globalValueCache;

		public WebAttributeManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>The attributes the layout brings; their IDs are their positions here, from 1.</summary>
		public List<WebAttribute> TemplateAttributes { get; } = new List<WebAttribute>();

		/// <summary>The global attributes stored in the project.</summary>
		public List<WebAttribute> GetAttributes()
		{
			return read(@"[PageID]=0", new Dictionary<string, object>());
		}

		/// <summary>The attributes stored on a page.</summary>
		public List<WebAttribute> GetAttributes(WebPage page)
		{
			return read(@"[PageID]=@PageID", new Dictionary<string, object> { { @"@PageID", page.ID } });
		}

		/// <summary>The attributes stored on a page in a category (all of them for null).</summary>
		public List<WebAttribute> GetAttributes(WebPage page, string categoryName)
		{
			return categoryName == null
				? GetAttributes(page)
				: GetAttributes(page).Where(a => string.Equals(a.CategoryName, categoryName, StringComparison.OrdinalIgnoreCase)).ToList();
		}

		/// <summary>The attributes of all pages, by name.</summary>
		public List<WebAttribute> GetAllPageAttributes()
		{
			return read(@"[PageID]>0", new Dictionary<string, object>());
		}

		public WebAttribute GetAttributeByID(int id)
		{
			return read(@"[ID]=@ID", new Dictionary<string, object> { { @"@ID", id } }).FirstOrDefault();
		}

		public WebAttribute GetTemplateAttributeByID(int id)
		{
			return id >= 1 && id <= TemplateAttributes.Count ? TemplateAttributes[id - 1] : null;
		}

		public WebAttribute GetTemplateAttributeByName(string name)
		{
			return TemplateAttributes.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The global attribute of the name, else the template attribute.</summary>
		public WebAttribute GetAttributeByName(string name)
		{
			return GetAttributes().FirstOrDefault(a => sameName(a.Name, name)) ?? GetTemplateAttributeByName(name);
		}

		/// <summary>The attribute of the name that counts for the page.</summary>
		public WebAttribute GetAttributeByName(WebPage page, string name)
		{
			return GetAllCumulatedEffectiveAttributes(page).FirstOrDefault(a => sameName(a.Name, name));
		}

		/// <summary>The attributes that count for the project: the global ones and the template ones not set globally.</summary>
		public List<WebAttribute> GetAllCumulatedEffectiveAttributes()
		{
			return cumulate(new[] { GetAttributes() });
		}

		/// <summary>The attributes that count for a page, one per name.</summary>
		public List<WebAttribute> GetAllCumulatedEffectiveAttributes(WebPage page)
		{
			var levels = new List<List<WebAttribute>> { GetAttributes(page) };
			for (var parent = page.ParentPage; parent != null; parent = parent.ParentPage)
			{
				levels.Add(GetAttributes(parent).Where(a => a.Entail).ToList());
			}

			levels.Add(GetAttributes());
			return cumulate(levels);
		}

		/// <summary>The attribute of the same name that the page gets from above (a page above it, the project, the layout).</summary>
		public WebAttribute GetSimilarEntailedAttributeForPage(WebPage page, WebAttribute attribute)
		{
			var parent = page.ParentPage;
			var fromAbove = parent == null ? GetAllCumulatedEffectiveAttributes() : GetAllCumulatedEffectiveAttributes(parent);
			return fromAbove.FirstOrDefault(a => sameName(a.Name, attribute.Name) && (a.ID != attribute.ID || a.IsTemplateAttribute != attribute.IsTemplateAttribute));
		}

		public string[] GetDistinctCategories()
		{
			return distinctCategories(GetAllCumulatedEffectiveAttributes());
		}

		/// <summary>The categories of the attributes that count for the page; those of the project for null.</summary>
		public string[] GetDistinctCategories(WebPage page)
		{
			return distinctCategories(page == null ? GetAllCumulatedEffectiveAttributes() : GetAllCumulatedEffectiveAttributes(page));
		}

		/// <summary>The value of the global attribute of the name; null when there is none.</summary>
		public string GetAttributeValueByName(string name)
		{
			return GetAttributeByName(name)?.Value;
		}

		/// <summary>
		/// The value of a global attribute, or <paramref name="defaultValue"/> when none is set (or it is
		/// empty and <paramref name="defaultWhenEmpty"/>); with <paramref name="includeTemplate"/> the
		/// layout's template attribute counts as well.
		/// </summary>
		public string GetGlobalAttribute(string name, string defaultValue, bool includeTemplate, bool defaultWhenEmpty)
		{
			var attribute = GetAttributes().FirstOrDefault(a => sameName(a.Name, name)) ??
			                (includeTemplate ? GetTemplateAttributeByName(name) : null);
			var value = attribute?.Value;
			return value == null || (defaultWhenEmpty && value.Length == 0) ? defaultValue : value;
		}

		/// <summary>As <see cref="GetGlobalAttribute"/>, kept in memory until an attribute is stored.</summary>
		public string GetCachedGlobalAttribute(string name, string defaultValue, bool includeTemplate, bool defaultWhenEmpty)
		{
			var cache = _globalValueCache ?? (_globalValueCache = new Dictionary<string, string>());
			var key = name + @"|" + defaultValue + @"|" + includeTemplate + @"|" + defaultWhenEmpty;
			if (!cache.TryGetValue(key, out var value))
			{
				cache[key] = value = GetGlobalAttribute(name, defaultValue, includeTemplate, defaultWhenEmpty);
			}

			return value;
		}

		/// <summary>Sets and stores a global attribute (a new one when there is none of the name).</summary>
		public void SetGlobalAttribute(string name, string value, StoreInformation storeInformation = null)
		{
			var attribute = GetAttributes().FirstOrDefault(a => sameName(a.Name, name)) ??
			                new WebAttribute(WebProject) { Name = name, CategoryName = WebAttribute.StandardCategoryName };
			attribute.Value = value;
			attribute.Store(storeInformation ?? StoreInformation.All);
		}

		/// <summary>Sets a global attribute only when its value differs; true when it was stored.</summary>
		public bool SetGlobalAttributeIfModified(string name, string value, string uiName = null, StoreInformation storeInformation = null)
		{
			var attribute = GetAttributes().FirstOrDefault(a => sameName(a.Name, name));
			if (attribute != null && attribute.Value == value)
			{
				return false;
			}

			attribute = attribute ?? new WebAttribute(WebProject) { Name = name, UIName = uiName, CategoryName = WebAttribute.StandardCategoryName };
			attribute.Value = value;
			attribute.Store(storeInformation ?? StoreInformation.All);
			return true;
		}

		internal void ForgetCache()
		{
			_globalValueCache = null;
		}

		private List<WebAttribute> cumulate(IEnumerable<List<WebAttribute>> levels)
		{
			var result = new List<WebAttribute>();
			foreach (var attribute in levels.SelectMany(l => l).Concat(TemplateAttributes))
			{
				if (!result.Any(a => sameName(a.Name, attribute.Name)))
				{
					result.Add(attribute);
				}
			}

			return result.OrderBy(a => a.Name, StringComparer.OrdinalIgnoreCase).ToList();
		}

		private static string[] distinctCategories(IEnumerable<WebAttribute> attributes)
		{
			return attributes.Select(a => a.CategoryName).Where(c => !string.IsNullOrEmpty(c))
				.Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(c => c, StringComparer.OrdinalIgnoreCase).ToArray();
		}

		private static bool sameName(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		private List<WebAttribute> read(string condition, IDictionary<string, object> parameters)
		{
			var result = new List<WebAttribute>();
			foreach (DataRow row in WebProject.Querier.ExecuteTable(
				         @"SELECT * FROM [Attribute] WHERE " + condition + @" ORDER BY [Name], [ID]", parameters).Rows)
			{
				var attribute = new WebAttribute(WebProject);
				attribute.Read(row);
				result.Add(attribute);
			}

			return result;
		}
	}
}
