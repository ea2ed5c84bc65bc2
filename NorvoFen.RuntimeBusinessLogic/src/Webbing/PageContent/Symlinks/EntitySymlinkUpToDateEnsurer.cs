/*
 * Rewrites the symlinks that show a changed element or an element it stands in. For the element
 * and then its column, paragraph and container, it asks SymlinkStore which symlinks show each and
 * rewrites every one from what it shows: an article symlink takes the article's serialized state,
 * while a container, paragraph or column symlink takes the target's values, keeps its own area and
 * position, loses its children and gets the target's children copied anew. The SymlinkRelated
 * lists of StoreInformation let one run rewrite each symlink once unless forceRefresh is set.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBase.ThreadPooling;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// After an element changed, brings the symlinks up to date that show it or one of the
	/// elements it stands in (its column, paragraph, container): their content is copied anew
	/// from the element they show.
	/// </summary>
	public class EntitySymlinkUpToDateEnsurer
	{
		private readonly WebProject _webProject;

		public EntitySymlinkUpToDateEnsurer(WebProject webProject)
		{
			_webProject = webProject;
		}

		/// <param name="storeInformation">Its processed lists skip symlinks already brought up to date in this run.</param>
		/// <param name="entity">The changed element; nothing for null.</param>
		/// <param name="threadPoolUsage">Parallel runs it in the background.</param>
		/// <param name="forceRefresh">Brings each symlink up to date even when the processed lists have it.</param>
		public void EnsurePossibleSymlinksUpToDate(
			StoreInformation storeInformation,
			ISymlinkableEntity entity,
			ThreadPoolUsage threadPoolUsage = ThreadPoolUsage.Default,
			bool forceRefresh = false)
		{
			if (entity == null)
			{
				return;
			}

			// Without information, the lists of StoreInformation.All are the ones consulted and
			// marked.
			storeInformation = storeInformation ?? StoreInformation.All;
			if (threadPoolUsage == ThreadPoolUsage.Parallel)
			{
				// Queued work returns at once and passes no post-execute callback, so the caller
				// gets no notice when it ends.
				ThreadPoolManager.Instance.QueueWorkItem(@"Bringing symlinks up to date.",
					_ => ensure(storeInformation, entity, forceRefresh), ThreadQueueWorkItemPriority.Normal, null);
			}
			else
			{
				ensure(storeInformation, entity, forceRefresh);
			}
		}

		private void ensure(StoreInformation storeInformation, ISymlinkableEntity entity, bool forceRefresh)
		{
			foreach (var element in selfAndParents(entity))
			{
				foreach (var symlinkID in SymlinkStore.GetSymlinkIDs(_webProject, element.SymlinkElementType, element.ID))
				{
					// With forceRefresh, MarkProcessed is not called, so the symlink is rewritten
					// but not marked; otherwise the rewrite happens only when MarkProcessed
					// returns true for this kind and ID.
					if (forceRefresh || storeInformation.SymlinkRelated.MarkProcessed((int) element.SymlinkElementType, symlinkID))
					{
						refresh(storeInformation, element, symlinkID);
					}
				}
			}
		}

		/// <summary>
		/// Yields lazily, the element first, then its enclosing levels from the inside out,
		/// skipping null ones: an article in a column of a paragraph in a container gives four
		/// elements, a container only itself.
		/// </summary>
		private static IEnumerable<ISymlinkableEntity> selfAndParents(ISymlinkableEntity entity)
		{
			yield return entity;
			switch (entity)
			{
				case WebArticle article:
					if (article.ParagraphColumn != null) yield return article.ParagraphColumn;
					if (article.Paragraph != null) yield return article.Paragraph;
					if (article.Container != null) yield return article.Container;
					break;
				case WebParagraphColumn column:
					if (column.Paragraph != null) yield return column.Paragraph;
					if (column.Container != null) yield return column.Container;
					break;
				case WebParagraph paragraph:
					if (paragraph.Container != null) yield return paragraph.Container;
					break;
			}
		}

		private void refresh(StoreInformation storeInformation, ISymlinkableEntity target, int symlinkID)
		{
			// A symlink ID that no longer loads is skipped for every kind.
			switch (target)
			{
				case WebArticle article:
					var symlinkArticle = _webProject.ArticleManager.GetArticleByID(symlinkID);
					if (symlinkArticle != null)
					{
						symlinkArticle.DeserializeState(article.SerializeState());
						symlinkArticle.Store(storeInformation);
					}

					break;
				case WebContainer container:
					var symlinkContainer = _webProject.ContainerManager.GetContainerByID(symlinkID);
					if (symlinkContainer != null)
					{
						// Values first; the old children are deleted before the copy so they do
						// not stay beside the new ones.
						takeOwnValues(symlinkContainer, container, storeInformation);
						foreach (var paragraph in symlinkContainer.Paragraphs)
						{
							paragraph.Delete();
						}

						PageContentCopier.CopyContainerContent(container, symlinkContainer, storeInformation);
					}

					break;
				case WebParagraphColumn column:
					var symlinkColumn = _webProject.ParagraphColumnManager.GetParagraphColumnByID(symlinkID);
					if (symlinkColumn != null)
					{
						takeOwnValues(symlinkColumn, column, storeInformation);
						foreach (var article in symlinkColumn.GetArticles())
						{
							article.Delete();
						}

						PageContentCopier.CopyParagraphColumnContent(column, symlinkColumn, storeInformation);
					}

					break;
				case WebParagraph paragraph:
					var symlinkParagraph = _webProject.ParagraphManager.GetParagraphByID(symlinkID);
					if (symlinkParagraph != null)
					{
						takeOwnValues(symlinkParagraph, paragraph, storeInformation);
						foreach (var column in symlinkParagraph.Columns)
						{
							column.Delete();
						}

						PageContentCopier.CopyParagraphContent(paragraph, symlinkParagraph, storeInformation);
					}

					break;
			}
		}

		/// <summary>The symlink takes the CSS and values of what it shows, keeping its own place.</summary>
		private static void takeOwnValues(WebPageContentEntity symlink, WebPageContentEntity target, StoreInformation storeInformation)
		{
			// Area and position are saved before CopyFrom overwrites them and put back afterwards,
			// so the symlink keeps its own place.
			var areaName = symlink.AreaName;
			var orderPosition = symlink.OrderPosition;
			symlink.CopyFrom(target);
			symlink.AreaName = areaName;
			symlink.OrderPosition = orderPosition;
			symlink.Store(storeInformation);
		}
	}
}
