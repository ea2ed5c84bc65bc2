/*
 * Looks up an article by ID from the preview, checks it, and opens its paragraph column in the
 * paragraph column editor. When the editor returns true, it requests a rebuild of the current
 * website page through the command routing engine and then asks the owner to update its UI. The
 * owner supplied at construction is handed to the editor and refreshed afterwards, and the class
 * keeps no other state.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.MainWindow.Core;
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
using DevExpress.XtraBars;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Copy;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Cut;
using NorvoFen.RuntimeBase.Model;

namespace NorvoFen.Main.Main.Previewing.Operations.ParagraphColumn
{
	#region PreviewParagraphColumnEditController

	internal sealed class PreviewParagraphColumnEditController
	{
		/// <summary>
		/// Set once in the constructor and used both as the editor's owner and for the UI refresh
		/// after a successful edit.
		/// </summary>
		private readonly IUpdateUI _owner;

		public PreviewParagraphColumnEditController(IUpdateUI owner)
		{
			_owner = owner;
		}

		// Abschnitt für ID bearbeiten
		public void EditParagraphColumnForArticle(int articleID)
		{
			var webProject = MainHost.Instance.WebProject;

			{
				// The inner brace block only limits the scope of these locals. The article comes
				// from the project's article manager.
				WebArticle webArticle = webProject.ArticleManager.GetArticleByID(articleID);
				// The existence check runs before webArticle.ParagraphColumn is read.
				PreviewArticleCutController.CheckArticleExists(articleID, webArticle);
				WebParagraphColumn webParagraphColumn = webArticle.ParagraphColumn;
				if (new ParagraphColumnEditController(_owner).EditParagraphColumn(webParagraphColumn))
				{
					// The rebuild is requested before the owner's refresh. On a false edit result,
					// neither call is made.
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
					// The paragraph edit path calls the parameterless PerformUpdateUI, but this
					// one passes null as the argument.
					_owner.PerformUpdateUI(null);
				}
			}
		}
	}

	#endregion
}
