namespace NorvoFen.RuntimeBusinessLogic.Rendering.Engine
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Web;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.OpenGraph;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Rendering from the layout: a page is its layout's page template, an article its style's item
	/// template. The templates name what they show in script calls <c>&lt;$= ... $&gt;</c>:
	/// <c>page.title</c>, <c>page.menu()</c>, <c>page.area("Name", "Readable name")</c>,
	/// <c>project.title</c>, <c>variant.value("id")</c>, in the head <c>page.description</c> and
	/// <c>page.keywords</c> (the page's meta tag, nothing when it has none) and <c>project.favicon</c>
	/// (the link to the website's icon in the output, nothing when none is set), <c>page.ogtitle</c>,
	/// <c>page.ogdescription</c> and <c>page.ogimage</c> (the Open Graph meta tag of the page's value,
	/// else the website's, the picture as its address in the output; nothing when none is set); in item templates
	/// <c>article.headline</c>, <c>article.value("Field")</c> (the style's default when the article has none) and
	/// <c>article.form("Property")</c> (a setting of a form article). An item template repeats the
	/// part between <c>&lt;$ for x in article.items("count field") $&gt;</c> and <c>&lt;$ end $&gt;</c>
	/// for each of a list's entries (<c>x.value("Field")</c> is the entry's value "Field-N"),
	/// <c>article.album("field")</c> for each picture of the album the field names (<c>x.src</c>,
	/// <c>x.name</c>, <c>x.description</c>) and <c>article.formfields()</c> for each field of a form
	/// (<c>x.label</c>, <c>x.input</c>). A picture, file or page that a value names
	/// (<c>oid://image/…</c>) is written as the address of its file in the output, relative to the page; an article as its page's with its anchor.
	/// A call the renderer does not know gives nothing.
	/// </summary>
	public partial class RenderEngine
	{
		private static readonly Regex ScriptRegex = new Regex(@"<\$=\s*(?<expr>.*?)\s*\$>", RegexOptions.Singleline | RegexOptions.Compiled);

		private static readonly Regex CallRegex = new Regex(
			@"^(?<object>\w+)\.(?<member>\w+)\s*(\((?<args>.*)\))?$", RegexOptions.Singleline | RegexOptions.Compiled);

		private static readonly Regex ArgumentRegex = new Regex(@"""(?<value>[^""]*)""|'(?<value>[^']*)'", RegexOptions.Compiled);

		private static readonly Regex LoopRegex = new Regex(
			@"<\$\s*for\s+(?<name>\w+)\s+in\s+(?<expr>.*?)\s*\$>(?<body>.*?)<\$\s*end\s*\$>", RegexOptions.Singleline | RegexOptions.Compiled);

		private static readonly Regex ObjectIDRegex = new Regex(@"oid://(image|file|page|article)/[\w-]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>The page rendered from its layout's page template; null when the layout has none.</summary>
		public static string RenderPageFromTemplate(WebProject project, WebPage page)
		{
			var template = PageTemplateFileManager.GetPageTemplateInfo(page);
			if (template?.FilePath == null || !template.FilePath.Exists) return null;

			var layout = project.GetLayout(false);
			var variant = project.GetVariant();
			var articles = project.ArticleManager.GetArticles(page, true);
			var openGraph = new OpenGraphHelper(project).GetValues(page);

			return renderCalls(template.FilePath.ReadAllText(), (obj, member, args) =>
			{
				switch (obj + @"." + member)
				{
					case @"page.title":
						return HttpUtility.HtmlEncode(page.TitleOrName);
					case @"page.description":
						return metaTag(@"description", page.Description);
					case @"page.keywords":
						return metaTag(@"keywords", page.SeoKeywords);
					case @"page.ogtitle":
						return metaTag(@"og:title", openGraph.Title, @"property");
					case @"page.ogdescription":
						return metaTag(@"og:description", openGraph.Description, @"property");
					case @"page.ogimage":
						var image = project.AssetManager.GetImageAssetByObjectID(openGraph.ImageOid);
						return image == null
							? string.Empty
							: metaTag(@"og:image", getPathToRoot(page) + HttpUtility.UrlPathEncode(RenderFileOperationManager.GetImageOutputRelativePath(image)), @"property");
					case @"page.menu":
						return renderMenu(project, page);
					case @"page.area":
						return args.Length == 0
							? string.Empty
							: string.Concat(orderAsShown(articles
								.Where(a => string.Equals(a.AreaName, args[0], StringComparison.OrdinalIgnoreCase)))
								.Select(a => RenderArticleFromTemplate(a) + Environment.NewLine));
					case @"project.title":
						return HttpUtility.HtmlEncode(project.SettingsGeneral.Title);
					case @"project.favicon":
						var favicon = RenderFileOperationManager.GetFaviconFilePath(project);
						return favicon == null
							? string.Empty
							: @"<link rel=""icon"" href=""" + HttpUtility.HtmlAttributeEncode(getPathToRoot(page) + RenderFileOperationManager.GetFaviconOutputRelativePath(favicon)) + @""" />";
					case @"variant.value":
						return args.Length == 0 ? string.Empty : getVariantValue(layout, variant?.Values, args[0]);
					default:
						return string.Empty;
				}
			});
		}

		/// <summary>The meta tag of the given name (in its name or, for Open Graph, property attribute) with the value as its content; nothing for an empty value.</summary>
		private static string metaTag(string name, string value, string attribute = @"name")
		{
			return string.IsNullOrWhiteSpace(value) ? string.Empty : @"<meta " + attribute + @"=""" + name + @""" content=""" + HttpUtility.HtmlAttributeEncode(value) + @""" />";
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

			var toRoot = article.Page == null ? string.Empty : getPathToRoot(article.Page);
			var html = LoopRegex.Replace(itemTemplate.TextCode, loop =>
			{
				var name = loop.Groups[@"name"].Value.ToLowerInvariant();
				return tryParseCall(loop.Groups[@"expr"].Value, out var obj, out var member, out var args) && obj == @"article"
					? string.Concat(getArticleItems(article, member, args, toRoot).Select(item => renderCalls(loop.Groups[@"body"].Value,
						(o, m, a) => o == name ? item(m, a) : getArticleCall(article, o + @"." + m, a, toRoot))))
					: string.Empty;
			});
			html = renderCalls(html, (obj, member, args) => getArticleCall(article, obj + @"." + member, args, toRoot));

			return articleBoxStart(article) + Environment.NewLine + html + Environment.NewLine + @"</div>";
		}

		private static bool tryParseCall(string expression, out string obj, out string member, out string[] args)
		{
			var match = CallRegex.Match(expression.Trim());
			obj = match.Groups[@"object"].Value.ToLowerInvariant();
			member = match.Groups[@"member"].Value.ToLowerInvariant();
			args = ArgumentRegex.Matches(match.Groups[@"args"].Value).Cast<Match>().Select(a => a.Groups[@"value"].Value).ToArray();
			return match.Success;
		}

		/// <summary>Each script call of the text replaced by what <paramref name="call"/> gives for its object, member and arguments.</summary>
		private static string renderCalls(string text, Func<string, string, string[], string> call)
		{
			return ScriptRegex.Replace(text, m =>
				tryParseCall(m.Groups[@"expr"].Value, out var obj, out var member, out var args) ? call(obj, member, args) : string.Empty);
		}

		private static string getArticleCall(WebArticle article, string call, string[] args, string toRoot)
		{
			switch (call)
			{
				case @"article.headline":
					return HttpUtility.HtmlEncode(article.HeadlineInformation?.Text);
				case @"article.value":
					return args.Length == 0 ? string.Empty : getArticleValue(article, args[0], toRoot);
				case @"article.form":
					var setting = args.Length == 0 ? null : typeof(HtmlFormModel).GetProperty(args[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
					return setting == null
						? string.Empty
						: HttpUtility.HtmlAttributeEncode(resolveObjectIDs(article.WebProject, ConvertHelper.ToString(setting.GetValue(HtmlFormController.GetModelFromArticle(article.Values)), string.Empty), toRoot));
				default:
					return string.Empty;
			}
		}

		/// <summary>What a loop of an item template repeats over; each entry answers the calls on the loop's name (member, arguments).</summary>
		private static IEnumerable<Func<string, string[], string>> getArticleItems(WebArticle article, string member, string[] args, string toRoot)
		{
			switch (member)
			{
				case @"items":
					var count = args.Length == 0 ? 0 : ConvertHelper.ToInt32(getArticleValue(article, args[0], toRoot), 0);
					return Enumerable.Range(1, Math.Max(count, 0)).Select(index => (Func<string, string[], string>)((m, a) =>
						m == @"value" && a.Length > 0 ? getArticleValue(article, a[0] + @"-" + index, toRoot) : string.Empty));
				case @"album":
					var assets = article.WebProject.AssetManager;
					var category = args.Length == 0 ? null : assets.GetAssetCategoryByIDOrObjectID(getArticleValue(article, args[0], toRoot));
					return (category == null ? Enumerable.Empty<Webbing.Assets.Images.WebImageAsset>() : assets.GetImageAssetsByCategoryID(category.ID))
						.Select(image => (Func<string, string[], string>)((m, a) =>
						{
							switch (m)
							{
								case @"src":
									return toRoot + HttpUtility.UrlPathEncode(RenderFileOperationManager.GetImageOutputRelativePath(image));
								case @"name":
									return HttpUtility.HtmlEncode(image.Name);
								case @"description":
									return HttpUtility.HtmlEncode(image.Description);
								default:
									return string.Empty;
							}
						}));
				case @"formfields":
					return HtmlFormController.GetModelsFromArticle(article.Values).Select(field => (Func<string, string[], string>)((m, a) =>
						m == @"label" ? getFormFieldLabel(field) : m == @"input" ? getFormFieldInput(field) : string.Empty));
				default:
					return Enumerable.Empty<Func<string, string[], string>>();
			}
		}

		/// <summary>The value of an article's field (the style's default for an empty one), with the objects it names as their addresses.</summary>
		private static string getArticleValue(WebArticle article, string name, string toRoot)
		{
			var pair = article.Values.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
			var value = pair.Key == null ? string.Empty : ConvertHelper.ToString(pair.Value, string.Empty);
			return resolveObjectIDs(article.WebProject, string.IsNullOrEmpty(value) ? StyleDefaultHelper.GetDefault(article.GetStyle(), name) ?? string.Empty : value, toRoot);
		}

		/// <summary>Each picture, file, page and article (its page's file with the article's anchor) that the text names by its object ID string as the address of its file in the output (as it stands when it is not found).</summary>
		private static string resolveObjectIDs(WebProject project, string text, string toRoot)
		{
			return ObjectIDRegex.Replace(text, m =>
			{
				string path;
				switch (WebHelper.DetectObjectType(m.Value, out var objectID))
				{
					case ObjectType.Image:
						var image = project.AssetManager.GetImageAssetByObjectID(objectID);
						path = image == null ? null : RenderFileOperationManager.GetImageOutputRelativePath(image);
						break;
					case ObjectType.File:
						path = project.AssetManager.GetFileAssetByObjectID(objectID)?.CalculateRelativeVirtualOutputFilePath().TrimStart('/');
						break;
					case ObjectType.Article:
						var target = project.ArticleManager.GetArticleByObjectID(objectID);
						path = target?.Page == null ? null : GetPageFileRelativePath(target.Page).Replace('\\', '/') + @"#" + RenderingHelper.MakeAnchor(target);
						break;
					default: // a page
						var page = project.PageManager.GetPageByObjectID(objectID);
						path = page == null ? null : GetPageFileRelativePath(page).Replace('\\', '/');
						break;
				}

				return path == null ? m.Value : toRoot + HttpUtility.UrlPathEncode(path);
			});
		}

		private static string getFormFieldLabel(HtmlFormElementModel field)
		{
			return field.Type == HtmlFormElementType.Description || field.Type == HtmlFormElementType.Separator || field.Type == HtmlFormElementType.Hidden
				? string.Empty
				: HttpUtility.HtmlEncode(field.Name);
		}

		/// <summary>The field of a form as its HTML input (a list's and radio buttons' options are its value, separated by semicolons or lines).</summary>
		private static string getFormFieldInput(HtmlFormElementModel field)
		{
			var name = @" name=""" + HttpUtility.HtmlAttributeEncode(field.Name) + @"""";
			var more = (field.IsRequired ? @" required" : string.Empty) + (string.IsNullOrWhiteSpace(field.Attributes) ? string.Empty : @" " + field.Attributes.Trim());
			var options = (field.Value ?? string.Empty).Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Trim()).ToArray();
			switch (field.Type)
			{
				case HtmlFormElementType.TextSingleLine:
					return @"<input type=""text""" + name + @" value=""" + HttpUtility.HtmlAttributeEncode(field.DefaultValue) + @"""" + more + @" />";
				case HtmlFormElementType.TextMultiLine:
					return @"<textarea" + name + more + @">" + HttpUtility.HtmlEncode(field.DefaultValue) + @"</textarea>";
				case HtmlFormElementType.List:
					return @"<select" + name + (field.IsMultiLine ? @" multiple" : string.Empty) + (field.Height > 1 ? @" size=""" + field.Height + @"""" : string.Empty) + more + @">" + string.Concat(options.Select(o =>
						@"<option" + (o == field.DefaultValue ? @" selected" : string.Empty) + @">" + HttpUtility.HtmlEncode(o) + @"</option>")) + @"</select>";
				case HtmlFormElementType.RadioButton:
					return string.Concat(options.Select(o => @"<label><input type=""radio""" + name + @" value=""" + HttpUtility.HtmlAttributeEncode(o) + @"""" +
						(o == field.DefaultValue ? @" checked" : string.Empty) + more + @" /> " + HttpUtility.HtmlEncode(o) + @"</label> "));
				case HtmlFormElementType.CheckBox:
					return @"<input type=""checkbox""" + name + more + @" />";
				case HtmlFormElementType.Hidden:
					return @"<input type=""hidden""" + name + @" value=""" + HttpUtility.HtmlAttributeEncode(field.Value) + @""" />";
				case HtmlFormElementType.Description:
					return HttpUtility.HtmlEncode(field.Value);
				case HtmlFormElementType.Separator:
					return @"<hr />";
				case HtmlFormElementType.FileUpload:
					return @"<input type=""file""" + name + more + @" />";
				default:
					return string.Empty;
			}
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
			var toRoot = getPathToRoot(page);

			var html = new StringBuilder(@"<ul>");
			foreach (var item in manager.GetPageChildPages(manager.GetFirstProjectFolder(), PageActiveMode.ActiveOnly, PageVisibleMode.VisibleOnly))
			{
				html.Append(item.ID == page.ID ? @"<li class=""active"">" : @"<li>");
				html.Append(pageLink(project, item, toRoot) + @"</li>");
			}
			html.Append(@"</ul>");
			return html.ToString();
		}

		/// <summary>
		/// The link to a page: to its file, or, for a page with an Umleitung, to its target (a page or article of the project as
		/// an object ID in a value is written, an outside address as it stands) in the window and with the nofollow stored with it.
		/// </summary>
		private static string pageLink(WebProject project, WebPage page, string toRoot)
		{
			var href = page.HasUrl ? resolveObjectIDs(project, page.TargetUrl, toRoot) : toRoot + GetPageFileRelativePath(page).Replace('\\', '/');
			return @"<a href=""" + HttpUtility.HtmlAttributeEncode(href) + @"""" +
			       (page.HasUrl && !string.IsNullOrEmpty(page.TargetTarget) ? @" target=""" + HttpUtility.HtmlAttributeEncode(page.TargetTarget) + @"""" : string.Empty) +
			       (page.HasUrl && page.TargetNoFollow ? @" rel=""nofollow""" : string.Empty) + @">" + HttpUtility.HtmlEncode(page.TitleOrName) + @"</a>";
		}

		/// <summary>The way from the page's file up to the output folder ("../" for each folder it stands in).</summary>
		private static string getPathToRoot(WebPage page)
		{
			return string.Concat(Enumerable.Repeat(@"../", GetPageFileRelativePath(page).Replace('\\', '/').Count(c => c == '/')));
		}
	}
}
