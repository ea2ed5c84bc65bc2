/*
 * Moves a paragraph into another container by copying the new parent's area name and page ID,
 * assigning the container and storing the paragraph.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Move
{
	/// <summary>
	/// Controller für Verschieberei von einem Paragraph
	/// </summary>
	internal static class ParagraphMoveController
	{
		public static void SetAndStoreNewParent(WebParagraph item, WebContainer newParent)
		{
			// A paragraph with no current container, or one already in this container by ID, is
			// left unchanged and not stored.
			if ((item.Container == null) || (item.Container.ID == newParent.ID)) return;

			item.AreaName = newParent.AreaName;
			item.PageID = newParent.PageID;
			item.Container = newParent;

			// zwischenspeichern
			item.Store();
		}
	}
}
