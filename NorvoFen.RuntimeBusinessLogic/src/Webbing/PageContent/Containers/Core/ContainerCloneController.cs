namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>Copies containers with their paragraphs, columns and articles.</summary>
	public static class ContainerCloneController
	{
		/// <summary>A stored copy of the container on the page; as symlink it shows the container.</summary>
		public static WebContainer CopyContainerToPage(WebContainer container, WebPage page, StoreInformation storeInformation = null, bool asSymlink = false)
		{
			return PageContentCopier.CopyContainer(container, page?.ID ?? container.PageID, storeInformation ?? StoreInformation.All, asSymlink);
		}
	}
}
