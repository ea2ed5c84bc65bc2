namespace NorvoFen.RuntimeBusinessLogic.Rendering.Engine
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Web;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Rendering from the layout: a page is its layout's page template, an article its style's item
	/// template. The templates name what they show in script calls <c>&lt;$= ... $&gt;</c>:
	/// <c>page.title</c>, <c>page.menu()</c>, <c>page.area("Name", "Readable name")</c>,
	/// <c>project.title</c>, <c>variant.value("id")</c>; in item templates <c>article.headline</c>
	/// and <c>article.value("Field")</c>. A call the renderer does not know gives nothing.
	/// </summary>
	public partial class RenderEngine
	{
		private static readonly Regex ScriptRegex = new Regex(@"<\$=\s*(?<expr>.*?)\s*\$>", RegexOptions.Singleline | RegexOptions.Compiled);

		private static readonly Regex CallRegex = new Regex(
			@"^(?<object>\w+)\.(?<member>\w+)\s*(\((?<args>.*)\))?$", RegexOptions.Singleline | RegexOptions.Compiled);

		private static readonly Regex ArgumentRegex = new Regex(@"""(?<value>[^""]*)""|'(?<value>[^']*)'", RegexOptions.Compiled);

		/// <summary>The page rendered from its layout's page template; null when the layout has none.</summary>
		public static string RenderPageFromTemplate(WebProject project, WebPage page)
		{
			var template = PageTemplateFileManager.GetPageTemplateInfo(page);
			if (template?.FilePath == null || !template.FilePath.Exists) return null;

			var layout = project.GetLayout(false);
			var variant = project.GetVariant();
			var articles = project.ArticleManager.GetArticles(page, true);

			return ScriptRegex.Replace(template.FilePath.ReadAllText(), m =>
			{
				if (!tryParseCall(m.Groups[@"expr"].Value, out var obj, out var member, out var args)) return string.Empty;

				switch (obj + @"." + member)
				{
					case @"page.title":
						return HttpUtility.HtmlEncode(page.TitleOrName);
					case @"page.menu":
						return renderMenu(project, page);
					case @"page.area":
						return args.Length == 0
							? string.Empty
							: string.Concat(articles
								.Where(a => string.Equals(a.AreaName, args[0], StringComparison.OrdinalIgnoreCase))
								.OrderBy(a => a.OrderPosition)
								.Select(a => RenderArticleFromTemplate(a) + Environment.NewLine));
					case @"project.title":
						return HttpUtility.HtmlEncode(project.SettingsGeneral.Title);
					case @"variant.value":
						return args.Length == 0 ? string.Empty : getVariantValue(layout, variant?.Values, args[0]);
					default:
						return string.Empty;
				}
			});
		}

		/// <summary>The article rendered from its style's item template (its own, else the style's default), in an element named by its anchor.</summary>
		public static string RenderArticleFromTemplate(WebArticle article)
		{
			var style = article.GetStyle();
			var itemTemplate = style?.ItemTemplates.FirstOrDefault(t => string.Equals(t.Name, article.ItemTemplateName, StringComparison.OrdinalIgnoreCase)) ??
			                   style?.ItemTemplates.FirstOrDefault(t => string.Equals(t.Name, style.DefaultItemTemplateName, StringComparison.OrdinalIgnoreCase)) ??
			                   style?.ItemTemplates.FirstOrDefault();
			if (string.IsNullOrEmpty(itemTemplate?.TextCode))
			{
				return RenderArticleHtml(article);
			}

			var html = ScriptRegex.Replace(itemTemplate.TextCode, m =>
			{
				if (!tryParseCall(m.Groups[@"expr"].Value, out var obj, out var member, out var args)) return string.Empty;

				switch (obj + @"." + member)
				{
					case @"article.headline":
						return HttpUtility.HtmlEncode(article.HeadlineInformation?.Text);
					case @"article.value":
						return args.Length == 0 ? string.Empty : getArticleValue(article, args[0]);
					default:
						return string.Empty;
				}
			});

			return @"<div id=""" + RenderingHelper.MakeAnchor(article) + @""">" + Environment.NewLine + html + Environment.NewLine + @"</div>";
		}

		private static bool tryParseCall(string expression, out string obj, out string member, out string[] args)
		{
			var match = CallRegex.Match(expression.Trim());
			obj = match.Groups[@"object"].Value.ToLowerInvariant();
			member = match.Groups[@"member"].Value.ToLowerInvariant();
			args = ArgumentRegex.Matches(match.Groups[@"args"].Value).Cast<Match>().Select(a => a.Groups[@"value"].Value).ToArray();
			return match.Success;
		}

		private static string getArticleValue(WebArticle article, string name)
		{
			var pair = article.Values.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
			return pair.Key == null ? string.Empty : ConvertHelper.ToString(pair.Value, string.Empty);
		}

		internal static string getVariantValue(Layout layout, Dictionary<string, string> values, string uniqueID)
		{
			if (values != null)
			{
				var pair = values.FirstOrDefault(p => string.Equals(p.Key, uniqueID, StringComparison.OrdinalIgnoreCase));
				if (pair.Key != null) return pair.Value;
			}

			return layout?.Configuration.GetItemByUniqueID(uniqueID)?.DefaultValue ?? string.Empty;
		}

		/// <summary>The active, visible top pages of the project as a list of links (the current page marked).</summary>
		private static string renderMenu(WebProject project, WebPage page)
		{
			var manager = project.PageManager;
			var ownPath = GetPageFileRelativePath(page).Replace('\\', '/');
			var toRoot = string.Concat(Enumerable.Repeat(@"../", ownPath.Count(c => c == '/')));

			var html = new StringBuilder(@"<ul>");
			foreach (var item in manager.GetPageChildPages(manager.GetFirstProjectFolder(), PageActiveMode.ActiveOnly, PageVisibleMode.VisibleOnly))
			{
				var href = toRoot + GetPageFileRelativePath(item).Replace('\\', '/');
				html.Append(item.ID == page.ID ? @"<li class=""active"">" : @"<li>");
				html.Append(@"<a href=""" + HttpUtility.HtmlAttributeEncode(href) + @""">" + HttpUtility.HtmlEncode(item.TitleOrName) + @"</a></li>");
			}
			html.Append(@"</ul>");
			return html.ToString();
		}
	}
}
