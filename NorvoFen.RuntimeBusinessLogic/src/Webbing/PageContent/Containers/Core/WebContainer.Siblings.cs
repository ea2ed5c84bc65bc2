namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

	public partial class WebContainer
	{
		/// <summary>The paragraph is the first of this container (it starts the container).</summary>
		public bool IsNewContainerStart(WebParagraph paragraph)
		{
			if (paragraph == null || paragraph.ContainerID != ID)
			{
				return false;
			}

			var first = Paragraphs.FirstOrDefault();
			return first != null && first.ID == paragraph.ID;
		}

		/// <summary>The containers after this one in its area of its page, by their position.</summary>
		public WebContainerCollection GetFollowingSiblingsExcludingMe()
		{
			var siblings = WebProject.ContainerManager.GetContainersForPageAndArea(PageID, AreaName);
			return new WebContainerCollection(siblings.SkipWhile(c => c.ID != ID).Skip(1));
		}

		/// <summary>The container before this one in its area of its page; null for the first.</summary>
		public WebContainer PreviousContainer()
		{
			var siblings = WebProject.ContainerManager.GetContainersForPageAndArea(PageID, AreaName);
			return siblings.TakeWhile(c => c.ID != ID).LastOrDefault();
		}
	}
}
