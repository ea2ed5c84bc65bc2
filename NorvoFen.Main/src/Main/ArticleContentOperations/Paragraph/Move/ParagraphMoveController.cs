/*
 * Moves a row into another container. SetAndStoreNewParent does nothing when the row already
 * belongs to the target container. Otherwise it copies the target's area name and page ID, points
 * the row at it and stores it. Only the row itself is written here.
 */
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Publishing.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Inheritance.Base;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Move
{
	internal static class ParagraphMoveController
	{
		public static void SetAndStoreNewParent(WebParagraph item, WebContainer newParent)
		{
			if (item.Container.ID != newParent.ID)
			{
				item.AreaName = newParent.AreaName;
				item.PageID = newParent.PageID;
				item.Container = newParent;

				item.Store();
			}
		}
	}
}
