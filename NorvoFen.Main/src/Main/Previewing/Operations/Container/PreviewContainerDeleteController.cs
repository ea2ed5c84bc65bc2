/*
 * Deletes one container by ID from the preview, then rebuilds the website's current page and
 * refreshes the owner's UI. The container is looked up in the current project and verified with
 * the shared existence check before ContainerDeleteController removes it.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBase.IO;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Delete;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageTypes;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Columns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.App;
using NorvoFen.Main.HistoryInformation;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Page.Action;
using NorvoFen.Main.Main.ArticleContentOperations.Page.EditVarious;
using SolsaRel.ShortcutStuff;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.Main.MainWindow.PageTreeStuff;
using NorvoFen.RuntimeBase.TraceStuff;
using NorvoFen.Main.Main.MainWindow.ResultStuff;
using DevExpress.XtraBars;

namespace NorvoFen.Main.Main.Previewing.Operations.Container
{
	#region PreviewContainerDeleteController

	internal sealed class PreviewContainerDeleteController
	{
		private readonly IUpdateUI _owner;

		public PreviewContainerDeleteController(IUpdateUI owner)
		{
			_owner = owner;
		}

		public void DeleteContainer(int containerID)
		{
			var container = MainHost.Instance.WebProject.ContainerManager.GetContainerByID(containerID);
			// The shared check throws a ZpMainException for a missing container, so an unknown ID
			// never reaches the delete controller.
			PreviewContainerCutController.CheckContainerExists(containerID, container);
			if (container != null)
			{
				new ContainerDeleteController(_owner).DeleteContainers(new[] { container }, null);
				// The current page is rebuilt after the delete so the preview shows the page
				// without the container. Unlike edit and paste, this step does not depend on a
				// success result; it runs whenever the delete call returns.
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
				// The owner's UI is refreshed last, after the rebuild command has been issued.
				_owner.PerformUpdateUI(null);
			}
		}
	}

	#endregion
}
