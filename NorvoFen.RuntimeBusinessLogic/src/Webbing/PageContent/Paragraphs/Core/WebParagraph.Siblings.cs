namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core
{
	using System.Linq;

	public partial class WebParagraph
	{
		/// <summary>This paragraph and those after it in its container, by their position.</summary>
		public WebParagraphCollection GetFollowingSiblingsPlusMe()
		{
			var siblings = WebProject.ParagraphManager.GetParagraphsForContainer(ContainerID);
			return new WebParagraphCollection(siblings.SkipWhile(p => p.ID != ID));
		}
	}
}
