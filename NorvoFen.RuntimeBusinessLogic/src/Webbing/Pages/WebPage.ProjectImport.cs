namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

	public partial class WebPage
	{
		/// <summary>Makes the page a new one, so that <see cref="Store()"/> adds a row (e.g. when it is imported into another project).</summary>
		public void ResetID()
		{
			ID = 0;
		}

		/// <summary>The attributes (own fields) of the page.</summary>
		public List<WebAttribute> Attributes => ID > 0 ? WebProject.AttributeManager.GetAttributes(this) : new List<WebAttribute>();

		/// <summary>The containers of all areas of the page, by area and position.</summary>
		public WebContainerCollection GetContainers()
		{
			var containers = WebPageContentEntity.ReadWhere(WebProject, @"Container", @"[PageID]=@PageID",
				new Dictionary<string, object> { { @"@PageID", ID } }, () => new WebContainer(WebProject));
			return new WebContainerCollection(containers.OrderBy(c => c.AreaName).ThenBy(c => c.OrderPosition));
		}

		/// <summary>
		/// After the page moved (or its folder changed), its address and those of the pages below it
		/// (<paramref name="includeChildPages"/>) are calculated anew on the next build: they are
		/// marked to be built; <paramref name="store"/> writes that at once.
		/// </summary>
		public void RecalculateFolders(bool includeChildPages, bool store, StoreInformation storeInformation)
		{
			OutputBuildState = PageBuildState.BuildRequired;
			PreviewBuildState = PageBuildState.BuildRequired;
			if (store && ID > 0)
			{
				PageManager.StorePageBuildState(this, PageBuildState.BuildRequired, storeInformation);
			}

			if (includeChildPages && ID > 0)
			{
				foreach (var child in PageManager.GetPageChildPages(this))
				{
					child.RecalculateFolders(true, store, storeInformation);
				}
			}
		}
	}
}
