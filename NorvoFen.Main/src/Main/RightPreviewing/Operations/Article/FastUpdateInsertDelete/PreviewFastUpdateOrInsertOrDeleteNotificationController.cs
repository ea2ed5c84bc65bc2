/*
 * Tells the preview's inline editing script about a single article that was edited, inserted or
 * deleted, so the page can be patched in place instead of rebuilt. The Can* checks read per-style
 * flags. The Notify* methods build a shared dictionary of the article's fields and add a "kind".
 * Delete sends that dictionary straight away as "pageContentChanged". Update and insert go through
 * postProcessGeneratedRawData. It renders the article (and for inserts the container), gathers and
 * expands the style assets, renders those assets to the preview and then sends
 * "widgetContentChanged".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using Newtonsoft.Json;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Main.AssetOperations;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Assets;
using NorvoFen.RuntimeBusinessLogic.Rendering.SingleArticle;
using NorvoFen.RuntimeBusinessLogic.Rendering.SingleContainer;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article.FastUpdateInsertDelete;

#region PreviewFastUpdateOrInsertOrDeleteNotificationController

internal static class PreviewFastUpdateOrInsertOrDeleteNotificationController
{
	#region Methods

	#region Fast Update

	/// <summary>
	/// True only when the article has a style whose FastUpdates flag is set; an article with no
	/// style gives false.
	/// </summary>
	public static bool CanFastUpdate(WebArticle article)
	{
		var fastUpdates = article.GetStyle()?.FastUpdates ?? false;
		return fastUpdates;
	}

	#endregion

	#region Fast Insert

	/// <summary>
	/// Fast insert is offered only for exactly one article: with zero or two articles it is false,
	/// even if every style allows it.
	/// </summary>
	public static bool CanFastInsert(params WebArticle[] articles)
	{
		if (articles.Length == 1)
		{
			var style = articles.First().GetStyle();
			var fastInserts = style?.FastInserts ?? false;
			return fastInserts;
		}

		return false;
	}

	#endregion

	#region Fast Delete

	/// <summary>
	/// Same rule as CanFastUpdate, using the style's FastDeletes flag.
	/// </summary>
	public static bool CanFastDelete(WebArticle article)
	{
		var fastDeletes = article.GetStyle()?.FastDeletes ?? false;
		return fastDeletes;
	}

	#endregion

	#region NotifyPreviewAboutFastUpdateArticleEdited

	/// <summary>
	/// No container or group name is passed, so the rendered payload lists only the assets of the
	/// article's own style. Returns whatever the post-processing returns, which is true.
	/// </summary>
	public static bool NotifyPreviewAboutFastUpdateArticleEdited(WebArticle article)
	{
		var data = generateCommonRawData(article);

		data["kind"] = "update";

		var res = postProcessGeneratedRawData(null, article, null, null, null, data);
		return res;
	}

	#endregion

	#region NotifyPreviewAboutFastInsertArticleEdited

	/// <summary>
	/// Unlike an update, the payload also carries where the article was placed. The container is
	/// rendered and its active articles' styles add their assets. The group name, when set, adds an
	/// "articleGroup" entry.
	/// </summary>
	public static bool NotifyPreviewAboutFastInsertArticleEdited(ArticleAddInformation addInformation, WebContainer container, WebArticle article, WebImageAsset[] images, WebFileAsset[] files)
	{
		var data = generateCommonRawData(article);

		data["kind"] = "insert";

		data["addInformation"] = new
									{
										direction = addInformation.Direction,
										context = addInformation.Context,
										contextId = addInformation.ContextID,
										contextArticleId = addInformation.ContextArticleID,
										columnId = addInformation.Column?.ID,
										containerId = addInformation.Container?.ID,
										paragraphId = addInformation.Paragraph?.ID,
										paragraphColumnId = addInformation.Column?.ID,
										articleGroupname = addInformation.ArticleGroupName
									};

		var res = postProcessGeneratedRawData(container, article, images, files, addInformation.ArticleGroupName, data);
		return res;
	}

	#endregion

	#region NotifyPreviewAboutFastUpdateArticleDeleted

	/// <summary>
	/// A delete sends the raw common data under "pageContentChanged", with no rendering and no
	/// asset handling. It returns true without a check.
	/// </summary>
	public static bool NotifyPreviewAboutFastUpdateArticleDeleted(WebArticle article)
	{
		var data = generateCommonRawData(article);

		data["kind"] = "article-delete";

		var rawData    = JsonConvert.SerializeObject(data, Formatting.Indented);
		PreviewJavaScriptCaller.NotifyInlineEditingScript("pageContentChanged", rawData);

		return true;
	}

	#endregion

	#region Hilfsfunktion

	/// <summary>
	/// Keys in "values" are lowercased, so two keys that differ only in case collide in
	/// ToDictionary, which throws on a duplicate key. "mustBeRendered" is true when any string
	/// value contains dispatchable code; non-string values reach that check as null through the
	/// "as" cast.
	/// </summary>
	private static IDictionary<string, object> generateCommonRawData(WebArticle article)
	{
		var data = new Dictionary<string, object>
					   {
						   ["mode"]               = "raw",
						   ["articleId"]          = article.ID,
						   ["areaName"]           = article.AreaName,
						   ["orderPosition"]      = article.OrderPosition,
						   ["pageId"]             = article.PageID,
						   ["containerId"]        = article.ContainerID,
						   ["paragraphId"]        = article.ParagraphID,
						   ["columnId"]           = article.ParagraphColumnID,
						   ["articleHeadline"]    = article.HeadlineInformation,
						   ["cssClass"]           = article.CssClass,
						   ["inlineCss"]          = article.InlineCss,
						   ["values"]             = article.Values.Select(kvp => new KeyValuePair<string, object>(kvp.Key.ToLowerInvariant(), kvp.Value)).ToDictionary(),
						   ["mustBeRendered"]     = article.Values.Any(kvp => RenderingDispatcherHelper.DoesContainDispatchableCode(kvp.Value as string))
					   };
		return data;
	}

	/// <summary>
	/// rawData is serialized up front so that with neverRender the raw dictionary is sent as is.
	/// Otherwise "mode" is set to "rendered", render output and assets are added, and the
	/// dictionary is serialized again before sending.
	/// </summary>
	private static bool postProcessGeneratedRawData(WebContainer container, WebArticle article, WebImageAsset[] images, WebFileAsset[] files, string articleGroupName, IDictionary<string, object> data, bool neverRender=false)
	{
		var rawData = JsonConvert.SerializeObject(data, Formatting.Indented);

		if (!neverRender)
		{
			// -> Rendering.
			// -> Das Rendering ist erforderlich, um die HeadElements zu bekommen sowie die Kind-Elemente des Artikels (zB. Bilder).

			data["mode"] = "rendered";
			// Rendering supplies the article HTML and its head elements, which the raw fields
			// alone do not give the preview.
			var renderResult = SingleArticleRenderController.RenderSingleArticle(article);
			data["renderedArticle"] = renderResult.Text;
			data["renderedArticleHead"] = renderResult.HeadElements;

			// Den Artikel aus dem Styles ermitteln am besten.
			var style = article.GetStyle();

			// A null style stays in the list and is skipped before the DistinctBy on s.Name below.
			var neededArticleStyles = new List<WebArticleStyle> { style };

			// Jetzt den Styles die Style-Info rausziehen.
			// Wir brauchen die Artikelgruppe
			// sowie den Style (ichts in Assets oder als FastUpdateInsertDelete-Flag, sondern nur die ID im DOM!).

			if (!string.IsNullOrEmpty(articleGroupName))
			{
				// The group is looked up only for a non-empty name, and an unknown name simply
				// adds no "articleGroup" entry.
				var articleGroup = article.WebProject.StyleManager.GetArticleGroupByName(articleGroupName);

				if (articleGroup != null)
				{
					data["articleGroup"] = new { fastInsert = articleGroup.FastInserts, name = articleGroup.Name };
				}
			}

			if (style != null)
			{
				// hilfsweise immer anhängen, um bei nicht vorhanden Assets das von style zu haben.
				data["articleStyle"] = new { fastInsert = style.FastInserts, name = style.Name };
			}


			if (container != null)
			{
				// The whole container is rendered as well. Its active articles' styles join the
				// list so sibling widgets also get their assets.
				var containerRenderResult = SingleContainerRenderController.RenderSingleContainer(container);
				data["renderedContainer"] = containerRenderResult.Text;
				data["renderedContainerHead"] = containerRenderResult.HeadElements;

				// auch die Artikel der Geschwister ergänzen.
				neededArticleStyles.AddRange(container.GetArticles(ArticleActiveMode.Active).Select(a => a.GetStyle()));
			}

			// Null styles are dropped and styles sharing a Name are kept once. For example, styles
			// A, A, B, null yield the assets of A and B, each listed once.
			var widgetAssets = neededArticleStyles
								.Where(s => s != null)
								.DistinctBy(s => s.Name)
								.SelectMany(s => s.Assets)
								.Select(asset => asset);


			// The same expanded list goes into the JSON and into asset rendering, so the preview
			// receives the files it is told about.
			var widgetAssetsResolved = resolveWildcards(widgetAssets);

			data["widgetFiles"] = widgetAssetsResolved;

			checkRenderAssets(article.WebProject, widgetAssetsResolved);

			// Serializing again is needed because the first JSON was taken before the rendered
			// fields were added.
			rawData = JsonConvert.SerializeObject(data, Formatting.Indented);
		}

		// Raw and rendered payloads go out under the same event name, and the method always
		// reports true.
		PreviewJavaScriptCaller.NotifyInlineEditingScript("widgetContentChanged", rawData);
		return true;
	}

	/// <summary>
	/// Writes the given assets into the preview for the project via AssetsRenderingHelper.
	/// </summary>
	private static void checkRenderAssets(WebProject project, IList<BundleSourceInfo> assets)
	{
		var arh = new AssetsRenderingHelper(project);
		arh.RenderAssetsToPreview(assets);
	}

	/// <summary>
	/// Each bundle source is expanded to its real files. A source with exactly one file is kept as
	/// it is. Otherwise one clone per file is added, with OriginalRelativeFilePath set relative to
	/// BaseFolderPath. A wildcard matching three files gives three entries; one matching no file
	/// gives none.
	/// </summary>
	private static List<BundleSourceInfo> resolveWildcards(IEnumerable<BundleSourceInfo> bis)
	{
		var result = new List<BundleSourceInfo>();

		foreach (var bi in bis)
		{
			// Hier brauchen wir die erweiterten Infos immer, auch wenn es kein Wildcard ist.

			var files = bi.GetExpandedSourceFilePaths().ToList();

			if (files.Count == 1)
			{
				result.Add(bi);
				continue;
			}

			foreach (var fileInfo in files)
			{
				// Semantisches Clonen.
				var newBi = bi.Clone();

				var originalRelativeFilePath = ZetaLongPaths.ZlpPathHelper.GetRelativePath(bi.BaseFolderPath, fileInfo.FullName);

				newBi.OriginalRelativeFilePath = originalRelativeFilePath;

				result.Add(newBi);
			}
		}

		return result;
	}


	#endregion

	#endregion
}

#endregion
