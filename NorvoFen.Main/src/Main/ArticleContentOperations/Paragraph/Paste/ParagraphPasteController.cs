/*
 * Pastes paragraphs from the clipboard into a target described by ParagraphAddInformation, under
 * an edit-article access check on the target page. Recycler content imports one deleted paragraph
 * and then removes its recycler entry. Live paragraphs come from a source project reached through
 * the IPC controller and are cloned on copy or moved on cut. Both paths translate the target,
 * verify the articles may be pasted and create a container for area targets. They then hand the
 * paragraphs to the inherited Insert and delete empty containers, paragraphs and columns on the
 * affected pages.
 */
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleGroup.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Paste;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste
{
	internal sealed class ParagraphPasteController : ParagraphAddDiscreteBaseController
	{
		private readonly IUpdateUI _owner;

		public ParagraphPasteController(IUpdateUI owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Read from the host on each access rather than cached.
		/// </summary>
		[NotNull]
		private static WebProject destinationWebProject => MainHost.Instance.WebProject;

		public bool PasteParagraph(ParagraphAddInformation addInformation)
		{
			// Creates and stores an empty container for the target page and area, then records it
			// on the add information so cloning and Insert both use it.
			void createContainerInArea(ParagraphAddInformation localAddInformation)
			{
				var container = new WebContainer(destinationWebProject)
				               {
					               PageID = localAddInformation.Page.ID,
					               AreaName = localAddInformation.AreaName
				               };
				container.Store();

				localAddInformation.Container = container;
			}

			// The check result is disposed when the block exits, including on the early return and
			// on exceptions.
			using (destinationWebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
			{
				var modelList = ProducerClipboard.GetParagraphsFromClipboard();
				// Returns false without changes when the clipboard holds no paragraph models.
				if (modelList == null)
				{
					return false;
				}

				using (var ipcController = new ProducerClipboardIpcController(modelList)) 
				{
					var sourceWebProject = ipcController.WebProject;
					if (modelList.IsFromRecycler)
					{
						var itemDeserializationController = new RecyclerItemDeserializationController(destinationWebProject);
						var itemModel = new RecyclerController(destinationWebProject).GetDeletedItem(new ZlpDirectoryInfo(modelList.RecyclerFolderPath));
						var articleModels = itemDeserializationController.PeekParagraphArticleModels(itemModel);
						// Translation comes before the Area test below, so the test sees the
						// translated context.
						ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Paragraph);
						ArticlePasteController.CheckThrowCanPasteArticles(articleModels, addInformation.Page, addInformation.AreaName);

						if (addInformation.Context == ArticleAddContext.Area)
						{
							createContainerInArea(addInformation);
						}

						var paragraphsToInsert = new[] { itemDeserializationController.ImportParagraph(itemModel, addInformation.Page, addInformation.AreaName, addInformation.Container) };
						Insert(paragraphsToInsert, addInformation);
						// The clipboard is cleared because the recycler entry it refers to is
						// deleted next.
						System.Windows.Forms.Clipboard.Clear();

						new RecyclerController(destinationWebProject).DeleteDeletedItem(itemModel);
						ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);
						return true;
					}

					var paragraphsExisiting = modelList.ElementIDs.Select(id => sourceWebProject.ParagraphManager.GetParagraphByID(id)).ToList();
					ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Paragraph);
					ArticlePasteController.CheckThrowCanPasteArticles(paragraphsExisiting, addInformation.Page, addInformation.AreaName);

					if (addInformation.Context == ArticleAddContext.Area)
					{
						createContainerInArea(addInformation);
					}

					// A copy clones into the target container and leaves the clipboard intact, so
					// it can be pasted again; a cut moves the original objects.
					if (ipcController.IsCopy(modelList))
					{
						var newParagraphs = paragraphsExisiting.Select(p => ParagraphCloneController.CopyParagraphToContainer(p, addInformation.Container)).ToList();
						Insert(newParagraphs, addInformation);
					}
					else
					{
						// The source page is read before Insert, because Insert overwrites each
						// paragraph's Page with the target page.
						var oldPage = paragraphsExisiting.FirstOrDefault()?.Page;
						Insert(paragraphsExisiting, addInformation);
						System.Windows.Forms.Clipboard.Clear();

						ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(oldPage);
					}

					// Runs for both copy and move, cleaning up the target page after the
					// insertion.
					ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);
					return true;
				}
			}
		}
	}
}
