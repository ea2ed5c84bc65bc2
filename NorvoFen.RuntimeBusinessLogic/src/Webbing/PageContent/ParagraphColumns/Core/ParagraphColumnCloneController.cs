namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>Copies paragraph columns with their articles.</summary>
	public static class ParagraphColumnCloneController
	{
		/// <summary>
		/// A stored copy of the column on the page, in no paragraph yet (the caller inserts it into
		/// one); as symlink it shows the column.
		/// </summary>
		public static WebParagraphColumn CopyParagraphColumnToPage(WebParagraphColumn column, WebPage page, StoreInformation storeInformation = null, bool asSymlink = false)
		{
			return PageContentCopier.CopyParagraphColumn(column, null, page?.ID ?? column.PageID, storeInformation ?? StoreInformation.All, asSymlink);
		}
	}
}
