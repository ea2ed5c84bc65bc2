/*
 * Edits the container that holds a given article, starting from an article ID shown in the
 * preview. The article is looked up in the current project, and its paragraph and that paragraph's
 * container are both handed to ContainerEditController. Only when the edit returns true is the
 * current page rebuilt and the owner's UI refreshed, so a false result leaves the preview as it
 * was.
 */
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageTypes;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Columns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBase.IO;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.App;
using NorvoFen.Main.HistoryInformation;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Copy;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Copy;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Delete;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Page.Action;
using NorvoFen.Main.Main.ArticleContentOperations.Page.EditVarious;
using SolsaRel.ShortcutStuff;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.Main.MainWindow.PageTreeStuff;
using NorvoFen.RuntimeBase.TraceStuff;
using NorvoFen.Main.Main.MainWindow.ResultStuff;

namespace NorvoFen.Main.Main.Previewing.Operations.Container
{
	#region PreviewContainerEditController

	internal sealed class PreviewContainerEditController
	{
		private readonly IUpdateUI _owner;

		public PreviewContainerEditController(IUpdateUI owner)
		{
			_owner = owner;
		}

		// Container für ID bearbeiten
		public void EditContainerForArticle(int articleID)
		{
			var webProject = MainHost.Instance.WebProject;

			{
				// The ID must resolve to an article that has a paragraph, and that paragraph must
				// have a container, because each step dereferences the previous result directly.
				WebArticle webArticle = webProject.ArticleManager.GetArticleByID(articleID);
				WebParagraph webParagraph = webArticle.Paragraph;
				WebContainer webContainer = webParagraph.Container;
				// The paragraph is passed along with the container, which gives the edit
				// controller the context through which the container was reached.
				if (new ContainerEditController(_owner).EditContainer(webContainer, webParagraph))
				{
					// The rebuild command runs with empty arguments, and the UI update follows it.
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
					_owner.PerformUpdateUI(null);
				}
			}
		}
	}

	#endregion
}
