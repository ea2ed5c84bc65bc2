namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Reads the page templates of a layout. A template marks an area with the script call
	/// <c>&lt;$=page.area("Name", "Readable name")$&gt;</c> (the readable name may be left out).
	/// </summary>
	public static class PageTemplateFileManager
	{
		private static readonly Regex AreaRegex = new Regex(
			@"<\$=\s*page\.area\(\s*""(?<name>[^""]+)""\s*(,\s*""(?<title>[^""]*)""\s*)?\)\s*\$>",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>The page templates of the project's layout, the default one first; none without a layout.</summary>
		public static PageTemplateInfo[] GetPageTemplateInfos(WebProject project)
		{
			return GetPageTemplateInfos(project.GetLayout(false));
		}

		public static PageTemplateInfo[] GetPageTemplateInfos(Layout layout)
		{
			var folder = layout?.TemplatesFolderPath;
			if (folder == null || !folder.Exists)
			{
				return new PageTemplateInfo[0];
			}

			var defaultFileName = layout.Configuration.DefaultPageTemplate;
			return folder.GetFiles(@"*.html")
				.Select(f => ReadPageTemplateInfo(f, defaultFileName))
				.OrderBy(t => t.GetIsDefault() ? 0 : 1)
				.ThenBy(t => t.FileName, StringComparer.OrdinalIgnoreCase)
				.ToArray();
		}

		/// <summary>
		/// The page template of a page: the layout's default template (pages name no template of
		/// their own yet); an empty one without areas when the layout has no templates.
		/// </summary>
		public static PageTemplateInfo GetPageTemplateInfo(WebPage page)
		{
			var layout = page?.WebProject?.GetLayout(false);
			var infos = GetPageTemplateInfos(layout);
			return infos.FirstOrDefault(t => t.GetIsDefault()) ??
			       infos.FirstOrDefault() ??
			       new PageTemplateInfo(
				       (layout?.TemplatesFolderPath ?? new ZlpDirectoryInfo(System.IO.Path.GetTempPath())).CombineFile(@"index.html"),
				       new PageTemplateAreaInfo[0],
				       null);
		}

		public static PageTemplateInfo ReadPageTemplateInfo(ZlpFileInfo filePath, string defaultFileName)
		{
			var areas = new List<PageTemplateAreaInfo>();
			foreach (Match match in AreaRegex.Matches(filePath.ReadAllText()))
			{
				var name = match.Groups[@"name"].Value.Trim();
				if (areas.All(a => !string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)))
				{
					areas.Add(new PageTemplateAreaInfo(name, match.Groups[@"title"].Value.Trim(), areas.Count));
				}
			}

			return new PageTemplateInfo(filePath, areas.ToArray(), defaultFileName);
		}
	}
}
