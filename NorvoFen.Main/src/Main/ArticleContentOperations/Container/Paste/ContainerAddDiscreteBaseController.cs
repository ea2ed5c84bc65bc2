/*
 * Places containers on a target page and area and persists them. In Container context they are
 * merged into the ordered list of existing containers around a reference container; in Area
 * context they are only assigned to the area. Every stored container passes its area, page and
 * container ID down to its paragraphs, columns and articles. Each article is then checked against
 * its item template and reported to inheritance propagation. Insert is the only entry point for
 * subclasses.
 */
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Exceptions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.ArticleContentOperations.Container.Paste
{
  internal abstract class ContainerAddDiscreteBaseController
  {
    /// <summary>
    /// Area, page and OrderPosition 0 are set on all containers before dispatch. Any Context other
    /// than Container or Area throws ArgumentOutOfRangeException.
    /// </summary>
    protected static void Insert([NotNull] IList<WebContainer> containers, [NotNull] ContainerAddInformation addInformation)
    {
      containers.ForEach(p =>
      {
        p.AreaName = addInformation.AreaName;
        p.Page = addInformation.Page;
        p.OrderPosition = 0;
      });

      switch (addInformation.Context)
      {
        case ArticleAddContext.Container:
          insertToContainer(containers, addInformation);
          break;
        case ArticleAddContext.Area:
          insertToArea(containers, addInformation);
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(addInformation.Context), addInformation.Context, null);
      }
    }

    private static void insertToContainer(IEnumerable<WebContainer> containersToInsert, [NotNull] ContainerAddInformation addInformation)
    {
      var containersToInsertList = containersToInsert.ToList();

      // Pasting a single container onto itself is ignored. Insert has already changed its fields
      // in memory, but nothing is stored.
      if (containersToInsertList.Count == 1 && addInformation.Context == ArticleAddContext.Container && addInformation.ContextID == containersToInsertList.First().ID)
      {
        // Firtlich Copy Paste bei demselben Container. Ignorieren, um Fehler zu vermeiden
        return;
      }
      // The containers being inserted are left out of the existing list. A container moved within
      // the same area therefore appears only once after the merge.
      var containers = addInformation.WebProject.ContainerManager.GetContainersForPageAndArea(addInformation.Page.ID, addInformation.AreaName).Where(p => containersToInsertList.All(i => p.ID != i.ID)).ToList();
      // An area with no other containers is an error in this path. The exception carries page,
      // area, context and direction in Data for diagnosis.
      if (containers.Count <= 0)
      {
        var ex = new NorvoFen.Main.App.ZpMainException($"Keine Container für Seite '{addInformation.Page.TitleOrName}' und Bereich '{addInformation.AreaName}' gefunden.");
        ex.Data["Page ID"] = addInformation.Page.ID;
        ex.Data["Area name"] = addInformation.AreaName;
        ex.Data["Context ID"] = addInformation.ContextID;
        ex.Data["Context"] = addInformation.Context;
        ex.Data["Direction"] = addInformation.Direction;
        throw ex;
      }
      // If the reference container is not among the existing ones, the new containers go after all
      // of them.
      var container = containers.FirstOrDefault(x => x.ID == addInformation.ContextID);
      if (container == null)
      {
        // einfügen als letzten
        containers.AddRange(containersToInsertList);
      }
      else
      {
        // With existing [A, B, C], reference B and new X, Top gives [A, X, B, C] and Bottom gives
        // [A, B, X, C]. Any other direction throws.
        switch (addInformation.Direction)
        {
          case ArticleAddDirection.Top:
            containers.InsertBefore(container, containersToInsertList);

            break;
          case ArticleAddDirection.Bottom:
            containers.InsertAfter(container, containersToInsertList);

            break;
          default:
            throw new ArgumentOutOfRangeException(nameof(addInformation.Direction), addInformation.Direction, null);
        }
      }

      // The merged list is passed as both arguments. After that, every container in it is stored,
      // existing ones included, not just the inserted ones.
      WebArticleContainerHelper.EnsureContainersOrderPositionForNewContainers(containers, containers);

      containers.ForEach(doStore);
    }

    /// <summary>
    /// The parameter holds containers despite its name. No ordering happens here, so their
    /// OrderPosition stays 0 as set by Insert.
    /// </summary>
    private static void insertToArea(IList<WebContainer> paragraphs, [NotNull] ContainerAddInformation addInformation)
    {
      paragraphs.ForEach(p => { p.AreaName = addInformation.AreaName; });
      paragraphs.ForEach(doStore);
    }

    /// <summary>
    /// The container is stored first, then its children are aligned, then each article gets the
    /// template check and an inheritance notification for all modes.
    /// </summary>
    private static void doStore(WebContainer paragraph)
    {
      paragraph.Store();
      ensureAreasSet(paragraph);

      paragraph.GetArticles().ForEach(article =>
      {
        WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);
        paragraph.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.All);
      });
    }

    /// <summary>
    /// Paragraphs must be a List for the explicit cast to succeed; a null collection is skipped.
    /// </summary>
    private static void ensureAreasSet(WebContainer container)
    {
      ((List<WebParagraph>)container.Paragraphs)?.ForEach(para =>
      {
        // Only paragraphs whose area, page or container ID differ are rewritten and stored. Their
        // columns are checked only in that case, so columns under an already matching paragraph
        // are not visited.
        if (para.AreaName != container.AreaName || para.PageID != container.PageID || para.ContainerID != container.ID)
        {
          para.AreaName = container.AreaName;
          para.PageID = container.PageID;
          para.ContainerID = container.ID;
          para.Store();

          ((List<WebParagraphColumn>)para.Columns)?.ForEach(col =>
          {
            if (col.AreaName != para.AreaName || col.PageID != para.PageID || col.ContainerID != para.ContainerID)
            {
              col.AreaName = para.AreaName;
              col.PageID = para.PageID;
              col.ContainerID = para.ContainerID;
              col.Store();
            }
          });
        }

        // Articles are checked for every paragraph, whether or not the paragraph itself was
        // changed, and only mismatched ones are stored.
        para.GetArticles()?.ForEach(a =>
        {
          if (a.AreaName != para.AreaName || a.PageID != para.PageID || a.ContainerID != para.ContainerID)
          {
            a.AreaName = para.AreaName;
            a.PageID = para.PageID;
            a.ContainerID = para.ContainerID;
            a.Store();
          }
        });
      });
    }
  }
}
