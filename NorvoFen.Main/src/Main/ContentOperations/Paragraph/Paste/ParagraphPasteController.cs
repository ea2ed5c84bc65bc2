/*
 * Pastes paragraphs from the clipboard into the page and area described by the add information. It
 * either restores one paragraph from the recycler or moves, copies or symlinks paragraphs from the
 * source project. Both paths check that the contained articles may be pasted, translate the add
 * information, and create a container for area targets. They then hand the paragraphs to the
 * inherited Insert, remove empty containers, paragraphs and columns, and bring symlinks of the
 * inserted target up to date.
 */
namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Paste {
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using ZetaLongPaths;
  using NorvoFen.ExtendedControls.Core.General.UIUpdating;
  using NorvoFen.Main.AppHost;
  using NorvoFen.Main.Clipboard;
  using NorvoFen.Main.Clipboard.Ipc;
  using NorvoFen.Main.Clipboard.Models;
  using NorvoFen.Main.Main.ContentOperations.Article.Add;
  using NorvoFen.Main.Main.ContentOperations.Article.Paste;
  using NorvoFen.Main.Main.ContentOperations.ArticleGroup.Add;
  using NorvoFen.RuntimeBase.ThreadPooling;
  using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
  using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
  using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

  internal sealed class ParagraphPasteController : ParagraphAddDiscreteBaseController {
    private readonly IUpdateUI _owner;

    public ParagraphPasteController(IUpdateUI owner) {
      _owner = owner;
    }

    private static WebProject destinationWebProject => MainHost.Instance.Project;

    public bool PasteParagraph(ParagraphAddInformation addInformation) {
      // The whole paste runs inside the edit-article access check for the target page; it returns
      // false only when the clipboard holds no paragraph model.
      using (destinationWebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page)) {
        ModelProducerParagraphsClipboard modelFromClipboard = ProducerClipboard.GetParagraphsFromClipboard();
        if (modelFromClipboard != null) {
          // A clone of the store settings is taken before any change and passed to the symlink
          // update at the end.
          StoreInformation storeInformation = StoreInformation.All.Clone();
          using (ProducerClipboardIpcController ipcController = new ProducerClipboardIpcController(modelFromClipboard)) {
            WebProject sourceWebProject = ipcController.WebProject;

            if (modelFromClipboard.IsFromRecycler) {
              addInformation.AsSymlink = false; // Kann für hier ignoriert werden

              RecyclerItemDeserializationController deserializer = new RecyclerItemDeserializationController(destinationWebProject);
              RecyclerDeletedItemModel deletedItem = new RecyclerController(destinationWebProject).GetDeletedItem(new ZlpDirectoryInfo(modelFromClipboard.RecyclerFolderPath));
              // The articles are only peeked here, so paste permission is checked before the
              // paragraph is imported.
              ArticleModel[] paragraphArticleModels = deserializer.PeekParagraphArticleModels(deletedItem);

              ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Paragraph);
              ArticlePasteController.CheckThrowCanPasteArticles(paragraphArticleModels, addInformation.Page, addInformation.AreaName);

              if (addInformation.Context == ArticleAddContext.Area) {
                // For an area target a new container is created before the import, so the imported
                // paragraph is placed into it.
                ensureContainerSet(addInformation);
              }

              WebParagraph[] importedParagraphs = { deserializer.ImportParagraph(deletedItem, addInformation.Page, addInformation.AreaName, addInformation.Container) };
              WebEntityBase importedTarget = Insert(importedParagraphs, addInformation);

              // After the restore, the clipboard is cleared and the recycler item is deleted, so
              // neither is available for another paste.
              Clipboard.Clear();
              new RecyclerController(destinationWebProject).DeleteDeletedItem(deletedItem);

              ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);

              EntitySymlinkUpToDateEnsurer recyclerSymlinkEnsurer = new EntitySymlinkUpToDateEnsurer(addInformation.WebProject);
              recyclerSymlinkEnsurer.EnsurePossibleSymlinksUpToDate(storeInformation, (ISymlinkableEntity)importedTarget);

              return true;
            }

            // Paragraphs are looked up by ID in the source project, which can differ from the
            // destination project.
            List<WebParagraph> paragraphs = modelFromClipboard.ElementIDs.Select(id => sourceWebProject.ParagraphManager.GetParagraphByID(id)).ToList();
            ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Paragraph);
            ArticlePasteController.CheckThrowCanPasteArticles(paragraphs, addInformation.Page, addInformation.AreaName);

            if (addInformation.Context == ArticleAddContext.Area) {
              ensureContainerSet(addInformation);
            }

            WebEntityBase target;
            // A copy or symlink request clones each paragraph into the target container and
            // inserts the clones, leaving the originals in place.
            if (ipcController.IsCopy(modelFromClipboard) || addInformation.AsSymlink) {
              // Absichtlich ein neues prüfen, damit Einfügen in der Nähe des Symlink dazu führt,
              // dass die Symlinks zusammen bleiben.
              var tempParagraphs = paragraphs.Select(p => ParagraphCloneController.CopyParagraphToContainer(p, addInformation.Container, StoreInformation.All, addInformation.AsSymlink)).ToList();
              target = Insert(tempParagraphs, addInformation);
            }
            else {
              // The source page is read before Insert, because Insert reassigns each paragraph's
              // page to the target.
              WebPage sourcePage = paragraphs.FirstOrDefault()?.Page;

              target = Insert(paragraphs, addInformation);

              // A move consumes the clipboard, then removes containers, paragraphs and columns
              // left empty on the source page.
              Clipboard.Clear();

              ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(sourcePage);
            }

            // The target page is cleaned the same way for copy, symlink and move.
            ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);

            EntitySymlinkUpToDateEnsurer symlinkEnsurer = new EntitySymlinkUpToDateEnsurer(addInformation.WebProject);
            symlinkEnsurer.EnsurePossibleSymlinksUpToDate(storeInformation, (ISymlinkableEntity)target);

            return true;
          }
        }

        return false;
      }
    }

    /// <summary>
    /// Always creates and stores a new container in the destination project for the target page and
    /// area, replacing any container already set on the information, so insertToArea does not
    /// create its own.
    /// </summary>
    internal static void ensureContainerSet(ParagraphAddInformation localAddInformation) {
      WebContainer container = new WebContainer(destinationWebProject) {
        PageID = localAddInformation.Page.ID,
        AreaName = localAddInformation.AreaName
      };
      container.Store();
      localAddInformation.Container = container;
    }
  }
}
