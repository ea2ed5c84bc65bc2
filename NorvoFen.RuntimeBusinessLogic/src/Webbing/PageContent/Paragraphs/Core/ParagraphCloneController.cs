namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

	/// <summary>Copies paragraphs with their columns and articles.</summary>
	public static class ParagraphCloneController
	{
		/// <summary>A stored copy of the paragraph in the container; as symlink it shows the paragraph.</summary>
		public static WebParagraph CopyParagraphToContainer(WebParagraph paragraph, WebContainer container, StoreInformation storeInformation = null, bool asSymlink = false)
		{
			return PageContentCopier.CopyParagraph(paragraph, container, storeInformation ?? StoreInformation.All, asSymlink);
		}
	}
}
