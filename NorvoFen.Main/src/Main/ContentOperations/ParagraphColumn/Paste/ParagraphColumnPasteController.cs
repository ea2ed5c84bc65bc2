using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Main.ContentOperations.ArticleGroup.Add;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.Main.Clipboard;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste
  {
  /// <summary>
  /// Kümmert sich um einen Paragraph.
  /// </summary>
  internal sealed class ParagraphColumnPasteController : ParagraphColumnAddDiscreteBaseController
    {
    private readonly NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI _owner;

    public ParagraphColumnPasteController(
      NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI owner)
      {
      _owner = owner;
      }

    // -----------------------------------------------------------------------
    /// <summary>
    /// Liefert die aktuelle Ziel-Webseite.
    /// </summary>
    private static NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject destinationWebProject
      => NorvoFen.Main.AppHost.MainHost.Instance.Project;

    // -----------------------------------------------------------------------
    /// <summary>
    /// Fügt eine ParagraphColumn mit all ihren Zellen ein.
    /// Die Einfügestelle ist durch den Cursor bestimmt.
    /// </summary>
    /// <param name="addInformation">Informationen wo und wie einzufügen</param>
    /// <returns>Ob eine Einfüge-Aktion durchgeführt wurde</returns>
    public bool PasteParagraphColumn(
      ParagraphColumnAddInformation addInformation)
      {
      // The edit-article check on the target page wraps the whole paste, so nothing is read from
      // the clipboard or recycler unless the user may edit that page.
      using (destinationWebProject.AccessControlCentral.Check(
        PageAccessOperation.EditArticle, addInformation.Page))
        {
        // 1.) Lese den Inhalt des Clipboards für die weitere Prüfung aus
        var clip = ProducerClipboard.GetParagraphColumnsFromClipboard();

        // No paragraph columns on the clipboard means nothing is pasted and the caller gets false.
        if (clip == null)
          {
          return false;
          }
        else
          {
          // Taken before any insert, so the symlink check at the end can compare against the store
          // state the paste started from.
          var srcStoreInfo
            = NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All.Clone();

          using (var clipIpc = new ProducerClipboardIpcController(clip))
            {
            // Die Quell-Webseite ermittlen
            var sourceWebProject = clipIpc.WebProject;

            // 2.) Kommen die Einträge aus dem Recycler oder ist es aus Vorlagen?
            if (clip.IsFromRecycler)
              {
              // Beim Recycler gibt es kein (Auto)Symlinking
              addInformation.AsSymlink = false;

              // Im Recycler gelöscht?
              var recyclerController
                = new RecyclerItemDeserializationController(
                  destinationWebProject);

              // The deleted item is resolved from the folder path carried on the clipboard;
              // articles, import and final deletion all work on this one item.
              var deletedItem =
                new RecyclerController(destinationWebProject)
                  .GetDeletedItem(new ZlpDirectoryInfo(clip.RecyclerFolderPath));

              // Hole alle Artikel vom gelöschten Element zur Prüfung
              var articles = recyclerController.PeekColumnArticleModels(
                deletedItem);

              // Einfügeposition prüfen
              ArticleGroupAddController.TranslateAddInformation(
                addInformation);

              // Prüfe, ob die Artikel eingefügt werden können
              ArticlePasteController.CheckThrowCanPasteArticles(
                articles,
                addInformation.Page,
                addInformation.AreaName);

              // A recycler entry always restores exactly one column, imported straight onto the
              // target page and area.
              var columns
                = new[]
                  {
                    recyclerController.ImportColumn(
                      deletedItem,
                      addInformation.Page, // Auf Zielseite
                      addInformation.AreaName,
                      null)
                  };

              // The recycler data is removed only after the insert, so a failed insert leaves the
              // deleted item restorable.
              var insertedEntity
                = Insert(columns, addInformation);

              // Entferne die Items aus der Zwischenablage.
              System.Windows.Forms.Clipboard.Clear();

              // Lösche die Daten aus dem Recycler
              new RecyclerController(destinationWebProject)
                .DeleteDeletedItem(deletedItem);

              // Räume auf
              ParagraphDeletionController
                .DeleteEmptyContainersAndParagraphsAndColumns(
                  addInformation.Page);

              // Werden benötigt zum Prüfen der Symlink-Aktualität 
              new EntitySymlinkUpToDateEnsurer(addInformation.WebProject)
                .EnsurePossibleSymlinksUpToDate(
                  srcStoreInfo,
                  (ISymlinkableEntity)insertedEntity);

              // Recycler paste is a move out of the bin: clipboard and recycler entry are both
              // cleared, so it cannot be pasted twice.
              return true;
              }
            else
              {
              // 2.) Lade die ParagraphColumns, die zu den IDs gehören, aus dem Webseiten-System zur späteren Weiterverwendung um

              // Quell-Elemente
              var sourceColumns
                = clip.ElementIDs
                  .Select(id
                    => sourceWebProject.ParagraphColumnManager
                      .GetParagraphColumnByID(id))
                  .ToList();

              // Einfügeposition prüfen
              ArticleGroupAddController.TranslateAddInformation(
                addInformation);

              // Prüfe, ob die Artikel eingefügt werden können
              ArticlePasteController.CheckThrowCanPasteArticles(
                sourceColumns,
                addInformation.Page,
                addInformation.AreaName);

              // Set by both branches below and cast to ISymlinkableEntity for the final symlink
              // check.
              NorvoFen.RuntimeBusinessLogic.Webbing.Base.WebEntityBase insertedEntity;

              // 3.) Ist das ein Kopierer oder was anderes ist zu tun?
              if (clipIpc.IsCopy(clip) || addInformation.AsSymlink)
                {
                // Copies and symlinks get new columns on the target page; the source columns stay
                // untouched.
                var colsToInsert
                  = sourceColumns
                    .Select(
                      p
                        => ParagraphColumnCloneController
                          .CopyParagraphColumnToPage(
                            p,
                            addInformation.Page, // Auf Zielseite
                            NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All,
                            addInformation.AsSymlink)
                      )
                    .ToList();

                insertedEntity
                  = Insert(colsToInsert, addInformation);
                }
              else
                {
                // Read before Insert, which changes the columns' page, so the old page can still
                // be tidied afterwards.
                var sourcePage = sourceColumns.FirstOrDefault()?.Page;

                // A cut moves the original columns themselves rather than copies.
                insertedEntity = Insert(sourceColumns, addInformation);

                // Räume auf
                ParagraphDeletionController
                  .DeleteEmptyContainersAndParagraphsAndColumns(sourcePage);

                // Item3 vom Clipboard wird nicht weiter benötigt, daher können wir leeren.
                System.Windows.Forms.Clipboard.Clear();
                }

              // Räume auf - Ziel
              ParagraphDeletionController
                .DeleteEmptyContainersAndParagraphsAndColumns(
                  addInformation.Page);

              // Werden benötigt zum Prüfen der Symlink-Aktualität 
              new EntitySymlinkUpToDateEnsurer(addInformation.WebProject)
                .EnsurePossibleSymlinksUpToDate(
                  srcStoreInfo,
                  (ISymlinkableEntity)insertedEntity);

              // Both copy and move end here with empty parts on the target removed and symlinks
              // rechecked.
              return true;
              }
            }
          }
        }
      }
    }
  }
