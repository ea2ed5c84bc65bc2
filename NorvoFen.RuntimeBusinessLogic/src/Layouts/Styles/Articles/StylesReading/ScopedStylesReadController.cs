namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesReading
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using ZetaLongPaths;

	/// <summary>Reads the article styles (widgets) of all scopes: the project's, its layout's, the user's.</summary>
	public class ScopedStylesReadController
	{
		private readonly FolderScopeSearchContext _context;

		public ScopedStylesReadController(FolderScopeSearchContext context)
		{
			_context = context;
		}

		/// <summary>
		/// Each style folder (a sub folder with a widget.json) of the style folders, in the order
		/// the scopes are searched. A name found again in a later scope is left out unless
		/// <paramref name="includeHidden"/>; deprecated styles are left out unless
		/// <paramref name="includeDeprecated"/>; with <paramref name="sortByOrderPosition"/> they
		/// come by their order position.
		/// </summary>
		public ReadArticleStyleInformation ReadAllArticleStyles(bool sortByOrderPosition, bool includeHidden, bool includeDeprecated)
		{
			var result = new List<ReadArticleStyleItem>();
			var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (var folder in new FolderScopeSearchHelper(_context).GetFolders(FolderKind.Styles))
			{
				foreach (var styleFolder in folder.FolderPath.GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase))
				{
					var jsonFile = styleFolder.CombineFile(WebArticleStyle.JsonFileName);
					if (!jsonFile.Exists)
					{
						continue;
					}

					var style = WebArticleStyle.ReadFromJsonFile(jsonFile, folder.Scope);
					var isHidden = !names.Add(style.Name);
					if ((isHidden && !includeHidden) || (style.IsDeprecated && !includeDeprecated))
					{
						continue;
					}

					result.Add(new ReadArticleStyleItem(style, folder.Scope, isHidden));
				}
			}

			if (sortByOrderPosition)
			{
				result = result.OrderBy(s => s.Style).ToList();
			}

			return new ReadArticleStyleInformation(result);
		}
	}

	/// <summary>The styles read.</summary>
	public class ReadArticleStyleInformation
	{
		public ReadArticleStyleInformation(List<ReadArticleStyleItem> allStyles)
		{
			AllStyles = allStyles;
		}

		public List<ReadArticleStyleItem> AllStyles { get; }
	}

	/// <summary>A style read, with the scope it was found in.</summary>
	public class ReadArticleStyleItem
	{
		public ReadArticleStyleItem(WebArticleStyle style, FolderScope scope, bool isHidden)
		{
			Style = style;
			Scope = scope;
			IsHidden = isHidden;
		}

		public WebArticleStyle Style { get; }

		public FolderScope Scope { get; }

		/// <summary>Whether a style of the same name in an earlier scope hides it.</summary>
		public bool IsHidden { get; }
	}
}
