/*
 * Each Copy method makes a new entity, takes the source's fields through CopyFrom, points it at
 * its new parent, stores it, copies its content one level down, and then may mark it as a symlink.
 * The calls nest from container to paragraphs to columns to articles. Only the element the caller
 * asked for can become a symlink, because nested copies always pass false. Its content is still
 * copied in full.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;

	/// <summary>
	/// Deep copies of containers, paragraphs, columns and articles within a project: each copy is
	/// stored with its content; a copy made as symlink shows its source (kept in [Symlink]).
	/// </summary>
	internal static class PageContentCopier
	{
		public static WebContainer CopyContainer(WebContainer source, int pageID, StoreInformation storeInformation, bool asSymlink)
		{
			var copy = new WebContainer(source.WebProject);
			copy.CopyFrom(source);
			copy.PageID = pageID;
			// Storing first gives the copy its ID, which the paragraphs copied next take as their
			// ContainerID.
			copy.Store(storeInformation);
			CopyContainerContent(source, copy, storeInformation);
			// This runs after Store because the [Symlink] entry needs the copy's ID.
			markSymlink(copy, source, asSymlink);
			return copy;
		}

		public static WebParagraph CopyParagraph(WebParagraph source, WebContainer container, StoreInformation storeInformation, bool asSymlink)
		{
			var copy = new WebParagraph(source.WebProject);
			copy.CopyFrom(source);
			copy.PageID = container?.PageID ?? source.PageID;
			// With a null container the paragraph keeps the source's page and gets ContainerID 0.
			copy.ContainerID = container?.ID ?? 0;
			copy.Store(storeInformation);
			CopyParagraphContent(source, copy, storeInformation);
			markSymlink(copy, source, asSymlink);
			return copy;
		}

		/// <summary>A copy of the column on a page, in no paragraph yet (the caller puts it into one).</summary>
		public static WebParagraphColumn CopyParagraphColumn(WebParagraphColumn source, WebParagraph paragraph, int pageID, StoreInformation storeInformation, bool asSymlink)
		{
			var copy = new WebParagraphColumn(source.WebProject);
			copy.CopyFrom(source);
			copy.PageID = pageID;
			copy.ParagraphID = paragraph?.ID ?? 0;
			// The container comes from the paragraph, so a column copied into paragraph 12 of
			// container 5 gets ParagraphID 12 and ContainerID 5.
			copy.ContainerID = paragraph?.ContainerID ?? 0;
			copy.Store(storeInformation);
			CopyParagraphColumnContent(source, copy, storeInformation);
			markSymlink(copy, source, asSymlink);
			return copy;
		}

		public static void CopyContainerContent(WebContainer source, WebContainer target, StoreInformation storeInformation)
		{
			foreach (var paragraph in source.Paragraphs)
			{
				// Passing false means only the top-level copy shows its source, while the
				// paragraphs under it are plain copies.
				CopyParagraph(paragraph, target, storeInformation, false);
			}
		}

		public static void CopyParagraphContent(WebParagraph source, WebParagraph target, StoreInformation storeInformation)
		{
			foreach (var column in source.Columns)
			{
				// The column takes the target paragraph's ID and container, and its page is the
				// target paragraph's page.
				CopyParagraphColumn(column, target, target.PageID, storeInformation, false);
			}
		}

		public static void CopyParagraphColumnContent(WebParagraphColumn source, WebParagraphColumn target, StoreInformation storeInformation)
		{
			foreach (var article in source.GetArticles())
			{
				// The clone is stored as a new article, with every parent reference moved to the
				// stored target column, including the area that column holds.
				var copy = article.Clone();
				copy.PageID = target.PageID;
				copy.AreaName = target.AreaName;
				copy.ContainerID = target.ContainerID;
				copy.ParagraphID = target.ParagraphID;
				copy.ParagraphColumnID = target.ID;
				copy.Store(storeInformation);
			}
		}

		private static void markSymlink(WebPageContentEntity copy, WebPageContentEntity source, bool asSymlink)
		{
			if (asSymlink)
			{
				// This records that the element with the copy's ID, of the copy's element type,
				// shows the source's ID.
				SymlinkStore.SetTarget(copy.WebProject, copy.SymlinkElementType, copy.ID, source.ID);
			}
		}
	}
}
