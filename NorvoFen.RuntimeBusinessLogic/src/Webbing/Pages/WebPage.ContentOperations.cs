namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

	public partial class WebPage
	{
		/// <summary>
		/// Deletes the page with its child pages and content as <see cref="Delete()"/>, container by
		/// container (so that the symlinks showing them go too), stopping between the steps when the
		/// information's <see cref="StoreInformation.Cancelable"/> says so.
		/// </summary>
		public void Delete(StoreInformation storeInformation)
		{
			if (ID <= 0)
			{
				return;
			}

			foreach (var child in PageManager.GetPageChildPages(this, PageActiveMode.All, PageVisibleMode.All))
			{
				storeInformation?.Cancelable?.CheckThrowCancel();
				child.Delete(storeInformation);
			}

			foreach (var container in WebPageContentEntity.ReadWhere(WebProject, @"Container", @"[PageID]=@PageID",
				         new Dictionary<string, object> { { @"@PageID", ID } }, () => new WebContainer(WebProject)))
			{
				storeInformation?.Cancelable?.CheckThrowCancel();
				container.Delete();
			}

			Delete();
		}
	}
}
