/*
 * Inserts an article group into an area of a page. The group's images are handled first, giving a
 * map from the group's image IDs to the project's IDs. Each article is then appended after the
 * highest existing position in the area, in its own container, paragraph and column, with its
 * image references rewritten through that map before it is stored. The result collects the new
 * containers and the newly created image assets.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>Where to insert an article group.</summary>
	public class ArticleGroupImportInformation
	{
		public ArticleGroup ArticleGroup { get; set; }

		public WebProject Project { get; set; }

		public WebPage Page { get; set; }

		public string AreaName { get; set; }
	}

	/// <summary>What inserting an article group made.</summary>
	public class ArticleGroupImportResult
	{
		public WebContainerCollection ImportedContainers { get; } = new WebContainerCollection();

		public List<WebImageAsset> ImportedImages { get; } = new List<WebImageAsset>();

		public List<WebFileAsset> ImportedFiles { get; } = new List<WebFileAsset>();
	}

	/// <summary>
	/// Inserts the articles of an article group (<see cref="ArticleGroupExporter"/>) at the end of an
	/// area of a page, each in a container of its own. The group's images become images of the
	/// project (an image the project has already is used as it is) and the articles name them.
	/// </summary>
	public static class ArticleGroupImporter
	{
		public static ArticleGroupImportResult Import(ArticleGroupImportInformation information)
		{
			var result = new ArticleGroupImportResult();
			var project = information.Project;
			var group = information.ArticleGroup;
			var imageObjectIDs = importImages(group, project, result);

			// Highest order position in the area, or 0 when it is empty; with positions 2 and 5
			// the first new container gets 6 and the next 7.
			var position = project.ContainerManager.GetContainersForPageAndArea(information.Page.ID, information.AreaName)
				.Select(c => c.OrderPosition).DefaultIfEmpty(0).Max();
			foreach (var source in group.Articles)
			{
				// Container, paragraph and column are each stored before the next object that
				// refers to them is built.
				var container = new WebContainer(project) { AreaName = information.AreaName, Page = information.Page, OrderPosition = ++position };
				container.Store();
				var paragraph = new WebParagraph(project) { AreaName = information.AreaName, Page = information.Page, Container = container };
				paragraph.Store();
				var column = new WebParagraphColumn(project) { AreaName = information.AreaName, Page = information.Page, Container = container, Paragraph = paragraph };
				column.Store();

				var fieldValues = imageObjectIDs.Aggregate(source.FieldValues ?? string.Empty,
					(text, pair) => text.Replace(@"oid://image/" + pair.Key, @"oid://image/" + pair.Value));
				var article = new WebArticle(information.Page)
				{
					Name = source.Name,
					AreaName = information.AreaName,
					IsActive = source.IsActive,
					StyleName = source.StyleName,
					ItemTemplateName = source.ItemTemplateName,
					CssClass = source.CssClass,
					InlineCss = source.InlineCss,
					Container = container,
					Paragraph = paragraph,
					ParagraphColumn = column
				};
				// The rewritten text is turned back into values and filled in before the article
				// is stored.
				WebArticleManager.FillInitialValues(article, WebArticle.DeserializeValues(fieldValues));
				article.Store();

				result.ImportedContainers.Add(container);
			}

			return result;
		}

		/// <summary>The object IDs of the group's images in the project, by their object IDs in the group.</summary>
		private static Dictionary<string, string> importImages(ArticleGroup group, WebProject project, ArticleGroupImportResult result)
		{
			var objectIDs = new Dictionary<string, string>();
			foreach (var pair in group.ImageFiles)
			{
				// An image the project already has under the same object ID is used as it is,
				// without copying the file.
				var existing = project.AssetManager.GetImageAssetByObjectID(pair.Key);
				if (existing != null)
				{
					objectIDs[pair.Key] = existing.ObjectID;
					continue;
				}

				// The file is looked for in the Images subfolder of the folder the group was read
				// from; a missing file is skipped silently and gets no entry in the map.
				var file = new ZlpFileInfo(Path.Combine(group.LoadedFromJsonFolderPath ?? string.Empty, ArticleGroupExporter.ImagesFolderName, pair.Value));
				if (!file.Exists)
				{
					continue;
				}

				// The asset's name is the file name without extension, which is the object ID it
				// was exported under.
				var asset = new WebImageAsset(project) { Name = Path.GetFileNameWithoutExtension(pair.Value) };
				WebImageAssetImportController.Copy(asset, file);
				asset.Store();
				// The new object ID is read after the asset is copied and stored.
				objectIDs[pair.Key] = asset.ObjectID;
				result.ImportedImages.Add(asset);
			}

			return objectIDs;
		}
	}
}
