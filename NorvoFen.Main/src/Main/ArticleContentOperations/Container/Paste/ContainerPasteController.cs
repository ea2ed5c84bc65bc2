/*
 * Pastes containers from the application clipboard into a target page and area, under an
 * edit-article access check. A recycler item is imported, inserted, and then cleared from the
 * clipboard and deleted from the recycler. Element IDs are resolved in the source project through
 * the IPC controller and either cloned onto the page (copy) or inserted as they are (move). Both
 * paths place and store through the base Insert and then remove empty containers, paragraphs and
 * columns from the target page.
 */
using DevExpress.Utils.CommonDialogs;
using Newtonsoft.Json;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.Editor.Codings;
using NorvoFen.Main.Editor.EditorWindow.Files;
using NorvoFen.Main.Editor.Igniting;
using NorvoFen.Main.Editors.BinaryFiles.ImageFiles.BinaryUsageImageFiles.General;
using NorvoFen.Main.FileAccess.Thumbnails;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Paste;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleGroup.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Edit;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.PageTypes.Abstract.NamedValues;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Screens.AnchorSelection;
using NorvoFen.Main.Screens.FileChooser.ImageEditor;
using NorvoFen.Main.XpOverride;
using NorvoFen.RuntimeApp.Images;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.FileSystemAccess;
using NorvoFen.RuntimeBase.MediaHandling;
using NorvoFen.RuntimeBase.Utils;
using NorvoFen.RuntimeBusinessLogic.Thumbnails;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base.ExtendedProperties.ExtendedPropertyProviders.BuilderProvider;
using NorvoFen.RuntimeBusinessLogic.Webbing.BinaryFiles;
using NorvoFen.RuntimeBusinessLogic.Webbing.BinaryFiles.UsageFiles;
using NorvoFen.RuntimeBusinessLogic.Webbing.BinaryFiles.UsageFiles.Helpers;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Appearance;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Content;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Content.Blocks;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Content.ImageGalleries;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Content.Texts;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
using NorvoFen.RuntimeBusinessLogic.Webbing.Site.Editor.ExtendedProperties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Site.Editor.LinkNames;
using NorvoFen.RuntimeBusinessLogic.Webbing.Site.Editor.NamedValues;
using NorvoFen.RuntimeGui.Base.Forms;
using NorvoFen.RuntimeGui.Base.Tiles;
using NorvoFen.RuntimeGui.Forms.LicensedIconEditor;
using NorvoFen.RuntimeGui.Forms.LicensedImageEditor.Background;
using NorvoFen.RuntimeGui.Forms.LicensedImageEditor.EffectControl;
using NorvoFen.RuntimeGui.Forms.LicensedImageEditor.Obelix;
using NorvoFen.RuntimeGui.FormsOne.ObelixFileConvertions;
using SolsaRel.General.UIUpdating;
using SolsaRel.Specialized.MessageBox;
using SolsaRel.Specialized.PictureBox.Model;
using SolsaRel.Specialized.PictureBox.UnitImagePictureBox;
using TordaLor.ClientRuntime.Upload.ManagedHttp;
using ZetaUploader.ClientLib.Pulling.Info;
using ZetaUploader.ClientLib.Utils.FilesOrFolders;

namespace NorvoFen.Main.Main.ArticleContentOperations.Container.Paste
{
  internal sealed class ContainerPasteController : ContainerAddDiscreteBaseController
  {
    #region fields
    private readonly IUpdateUI _owner;
    #endregion

    #region Constructor
    public ContainerPasteController([NotNull] IUpdateUI owner)
    {
      _owner = owner;
    }
    #endregion

    #region destinationWebProject
    /// <summary>
    /// The destination is always the host's current project, while the source project comes from
    /// the IPC controller and may differ.
    /// </summary>
    private static WebProject destinationWebProject => MainHost.Instance.WebProject;
    #endregion

    #region PasteContainer
    public bool PasteContainer([NotNull] ContainerAddInformation addInformation)
    {
      // The object returned by the access check is disposed when the paste ends, including on
      // early returns.
      using (destinationWebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
      {
        // With no containers on the clipboard nothing happens and the method returns false.
        var clipboard = ProducerClipboard.GetContainersFromClipboard();
        if (clipboard != null)
        {
          using (var ipc = new ProducerClipboardIpcController(clipboard))
          {
            var sourceWebProject = ipc.WebProject;
            if (clipboard.IsFromRecycler)
            {
              // The article models are only peeked at first, so CheckThrowCanPasteArticles can
              // reject the paste before anything is imported. TranslateAddInformation runs before
              // the check, which then reads Page and AreaName from the same addInformation.
              var itemDeserializationController = new RecyclerItemDeserializationController(destinationWebProject);
              var item = new RecyclerController(destinationWebProject).GetDeletedItem(new ZlpDirectoryInfo(clipboard.RecyclerFolderPath));
              ArticleModel[] articleModels = itemDeserializationController.PeekContainerArticleModels(item);
              ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Container);
              ArticlePasteController.CheckThrowCanPasteArticles(articleModels, addInformation.Page, addInformation.AreaName);

              // The import already targets the page and area, and Insert then places the container
              // among the existing ones and stores it.
              var container = itemDeserializationController.ImportContainer(item, addInformation.Page, addInformation.AreaName);
              var containers = new[] { container };

              Insert(containers, addInformation);
              // The clipboard is cleared and the recycler item deleted only after Insert returns.
              // An exception in Insert leaves both in place.
              System.Windows.Forms.Clipboard.Clear();
              new RecyclerController(destinationWebProject).DeleteDeletedItem(item);

              ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);

              return true;
            }

            // IDs are looked up in the source project's container manager, not in the destination
            // project.
            var list = clipboard.ElementIDs.Select(id => sourceWebProject.ContainerManager.GetContainerByID(id)).ToList();
            ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Container);
            ArticlePasteController.CheckThrowCanPasteArticles(list, addInformation.Page, addInformation.AreaName);

            // A copy clones each container onto the target page and keeps the clipboard, so the
            // paste can be repeated. A move inserts the original containers, whose page and area
            // Insert overwrites, and clears the clipboard so the same move cannot run twice.
            if (ipc.IsCopy(clipboard))
            {
              var listCopy = list.Select(p => ContainerCloneController.CopyContainerToPage(p, addInformation.Page)).ToList();
              Insert(listCopy, addInformation);
            }
            else
            {
              Insert(list, addInformation);
              System.Windows.Forms.Clipboard.Clear();
            }

            // Cleanup runs only on the target page.
            ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);
            return true;
          }
        }
      }
      // Reached only when the clipboard held no containers.
      return false;
    }
    #endregion
  }
}
