/*
 * Copies a single container identified by a preview command. CopyContainer accepts only a
 * Container context and looks the container up by ContextID in the current project's container
 * manager. It verifies the container with the shared existence check in
 * PreviewContainerCutController and hands a one-element array to ContainerCopyController. Unlike
 * the delete, edit and paste controllers here, it triggers no page rebuild or UI update itself.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.IO;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Copy;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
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
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.App;
using NorvoFen.Main.HistoryInformation;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Delete;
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
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Copy;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Main.Previewing.Operations.Container
{
	#region PreviewContainerCopyController

	internal sealed class PreviewContainerCopyController
	{
		private readonly IUpdateUI _owner;

		public PreviewContainerCopyController(IUpdateUI owner)
		{
			_owner = owner;
		}

		public void CopyContainer(ArticleContentOperations.Container.Paste.ContainerAddInformation information)
		{
			// ContextID is used directly as a container ID, so every other context kind is
			// rejected with an ArgumentOutOfRangeException that carries the actual context value.
			if (information.Context != ArticleContentOperations.Article.Add.ArticleAddContext.Container)
				throw new ArgumentOutOfRangeException("Context", information.Context
					, "Unerwarteter Kontext beim Container-Kopieren.");
			var webProject = MainHost.Instance.WebProject;
			var container = webProject.ContainerManager.GetContainerByID(information.ContextID);
			// The check throws a ZpMainException naming the ID when EmptyHelper judges the
			// container null or empty, so the copy below never receives a missing container.
			PreviewContainerCutController.CheckContainerExists(information.ContextID, container);
			// The single container is wrapped in an array because the copy controller works on a
			// set of containers.
			new ContainerCopyController(_owner).CopyContainers(new[] { container });
		}
	}

	#endregion
}
