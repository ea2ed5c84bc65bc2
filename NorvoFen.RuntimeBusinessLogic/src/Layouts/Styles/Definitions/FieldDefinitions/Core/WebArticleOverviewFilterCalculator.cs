namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	using EltaTor.Common;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Builds the SQL filter (WHERE part) and sort (ORDER BY part) of an article overview from the
	/// values its dialog stored under the field name: "DateBegin", "DateEnd", "Area",
	/// "EnhancedPages" ("id~deep;..."; else "Pages"), "SortField", "SortDescending", and the
	/// hand-written "SqlFilter"/"SqlSort" of the dialog's SQL tab, which replace the others when
	/// given and no pages are listed.
	/// </summary>
	public class WebArticleOverviewFilterCalculator
	{
		private readonly WebProject _project;
		private readonly string _name;
		private readonly StringObjectDictionary _values;
		private bool _extendedReset;

		public WebArticleOverviewFilterCalculator(WebProject project, WebStyleFieldDefinitionBase fieldDef, StringObjectDictionary values)
		{
			_project = project;
			_name = fieldDef.Name;
			_values = values;
		}

		/// <summary>The area combo box entry that means "articles of every area".</summary>
		public static string AllAreasName => @"(Alle Bereiche)";

		/// <summary>
		/// From now on only the page lists count: the date range, area and hand-written SQL
		/// (which a plain page selection does not have) are left out of the filter and sort.
		/// </summary>
		public void ResetExtendedFieldDefinitions()
		{
			_extendedReset = true;
		}

		public string GetSqlFilterCode()
		{
			return GetSqlFilterCode(null);
		}

		/// <summary>
		/// The WHERE part without the keyword; empty when nothing is filtered.
		/// </summary>
		/// <param name="columnPrefix">Put before every column name (for example "a."); null for none.</param>
		public string GetSqlFilterCode(string columnPrefix)
		{
			var prefix = columnPrefix ?? string.Empty;
			var pages = readPages();

			if (useHandWritten(pages, @"SqlFilter", out var sqlFilter))
			{
				return sqlFilter;
			}

			var parts = new List<string>();

			if (!_extendedReset)
			{
				var begin = get(@"DateBegin");
				if (DateTimeHelper.IsDateValid(begin))
				{
					parts.Add(string.Format(@"{0}[DateCreated] >= {1}", prefix, formatDate(((DateTime)begin).Date)));
				}

				var end = get(@"DateEnd");
				if (DateTimeHelper.IsDateValid(end))
				{
					parts.Add(string.Format(@"{0}[DateCreated] <= {1}", prefix,
						formatDate(((DateTime)end).Date + new TimeSpan(23, 59, 59))));
				}

				var area = ConvertHelper.ToString(get(@"Area"), string.Empty);
				if (!string.IsNullOrEmpty(area) && area != AllAreasName && area != @"*")
				{
					parts.Add(string.Format(@"{0}[Area]='{1}'", prefix, area.Replace(@"'", @"''")));
				}
			}

			var pageParts = new List<string>();
			foreach (var entry in pages)
			{
				var page = _project.PageManager.GetPageByID(entry.Item1);
				if (page == null)
				{
					continue;
				}

				if (entry.Item2)
				{
					addPagesDeep(page, prefix, pageParts);
				}
				else
				{
					pageParts.Add(string.Format(CultureInfo.InvariantCulture, @"{0}[PageID] = {1}", prefix, page.ID));
				}
			}

			if (pageParts.Count > 0)
			{
				parts.Add(@"( " + string.Join(@" OR ", pageParts) + @" )");
			}

			return string.Join(@" AND ", parts);
		}

		/// <summary>
		/// The ORDER BY part without the keyword, for example "[DateCreated] DESC".
		/// </summary>
		public string GetSqlSortCode()
		{
			if (useHandWritten(readPages(), @"SqlSort", out var sqlSort))
			{
				return sqlSort;
			}

			var field = ConvertHelper.ToString(get(@"SortField"), string.Empty);
			if (string.IsNullOrEmpty(field))
			{
				field = @"DateCreated";
			}

			var code = new StringBuilder();
			code.AppendFormat(@"[{0}]", field);
			if (ConvertHelper.ToBoolean(get(@"SortDescending"), true))
			{
				code.Append(@" DESC");
			}

			return code.ToString();
		}

		/// <summary>The SQL tab's text for the suffix, when it is given and no pages are listed.</summary>
		private bool useHandWritten(List<Tuple<int, bool>> pages, string suffix, out string sql)
		{
			sql = _extendedReset || pages.Count > 0 ? string.Empty : ConvertHelper.ToString(get(suffix), string.Empty).Trim();
			return sql.Length > 0;
		}

		private object get(string suffix)
		{
			return _values != null && _values.TryGetValue(_name + suffix, out var value) ? value : null;
		}

		/// <summary>
		/// The pages with their "with sub-pages" flag: "EnhancedPages" when it holds any entry,
		/// else the plain "Pages" IDs without sub-pages.
		/// </summary>
		private List<Tuple<int, bool>> readPages()
		{
			var result = new List<Tuple<int, bool>>();

			var enhanced = ConvertHelper.ToString(get(@"EnhancedPages"), string.Empty).Split(';');
			foreach (var item in enhanced)
			{
				if (string.IsNullOrEmpty(item))
				{
					continue;
				}

				var pair = item.Split('~');
				result.Add(Tuple.Create(ConvertHelper.ToInt32(pair[0]), pair.Length > 1 && ConvertHelper.ToBoolean(pair[1])));
			}

			if (result.Count == 0)
			{
				foreach (var item in ConvertHelper.ToString(get(@"Pages"), string.Empty).Split(';'))
				{
					if (!string.IsNullOrEmpty(item))
					{
						result.Add(Tuple.Create(ConvertHelper.ToInt32(item), false));
					}
				}
			}

			return result;
		}

		/// <summary>The page when it is active, and all its descendants that are active.</summary>
		private void addPagesDeep(WebPage page, string prefix, List<string> parts)
		{
			if (page.IsActive)
			{
				parts.Add(string.Format(CultureInfo.InvariantCulture, @"{0}[PageID] = {1}", prefix, page.ID));
			}

			foreach (WebPage child in _project.PageManager.GetPageChildPages(page))
			{
				addPagesDeep(child, prefix, parts);
			}
		}

		/// <summary>A date literal as the dialog's example writes it: #MM/dd/yyyy HH:mm:ss#.</summary>
		private static string formatDate(DateTime date)
		{
			return @"#" + date.ToString(@"MM\/dd\/yyyy HH\:mm\:ss", CultureInfo.InvariantCulture) + @"#";
		}
	}
}
