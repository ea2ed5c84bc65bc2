/*
 * Renders a container's active articles in ascending OrderPosition, each through the same article
 * template call the single-article render uses, and joins them line by line into one result whose
 * head elements stay empty.
 */
namespace NorvoFen.RuntimeBusinessLogic.Rendering.SingleContainer
{
	using System.Linq;
	using System.Text;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.SingleArticle;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

	/// <summary>Renders one container with its active articles as it stands on its page.</summary>
	public static class SingleContainerRenderController
	{
		public static SingleArticleRenderResult RenderSingleContainer(WebContainer container)
		{
			var html = new StringBuilder();
			// OrderBy is stable, so articles with equal positions keep the order GetArticles
			// returned them in.
			foreach (var article in container.GetArticles(ArticleActiveMode.Active).OrderBy(a => a.OrderPosition))
			{
				html.AppendLine(RenderEngine.RenderArticleFromTemplate(article));
			}
			return new SingleArticleRenderResult { Text = html.ToString(), HeadElements = string.Empty };
		}
	}
}
