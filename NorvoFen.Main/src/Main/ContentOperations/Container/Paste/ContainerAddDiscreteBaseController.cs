/*
 * Places a set of containers into a page area and saves them together with their nested content.
 * Insert stamps area, page and order position 0 on every container, then branches on the add
 * context. In the Container context the new containers are spliced into the area's existing
 * containers around a context container, and the whole area is renumbered and stored. In the Area
 * context they are only stored. Every save goes through doStore, which stores the container and
 * realigns its paragraphs, columns and articles to its area, page and ID. It then passes each
 * article to the page-extension check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime;
using MoreLinq;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;


namespace NorvoFen.Main.Main.ContentOperations.Container.Paste
{
    /// <summary>
    /// Derived controllers call the static Insert once they have a list of containers to place.
    /// </summary>
    internal abstract class ContainerAddDiscreteBaseController
    {
        // =========================================================
        //  Insert
        // =========================================================

        protected static void Insert(IList<WebContainer> containers, ContainerAddInformation addInformation)
        {
            containers.ForEach(p =>
            {
                p.AreaName = addInformation.AreaName;
                p.Page = addInformation.Page;
                // All positions start at 0. The Container path renumbers them later, while the
                // Area path stores them with 0.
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
                    // Any context other than Container or Area throws here. The containers have
                    // already had area, page and position changed in memory at this point, but
                    // none has been stored.
                    throw new ArgumentOutOfRangeException("Context", addInformation.Context, null);
            }
        }

        private static void insertToContainer(IEnumerable<WebContainer> containersToInsert, ContainerAddInformation addInformation)
        {
            // The input is materialized once because it is counted, read and searched several
            // times below.
            List<WebContainer> containersToInsertList = containersToInsert.ToList();

            // A single container inserted relative to itself is neither reordered nor stored.
            if (containersToInsertList.Count == 1 &&
               addInformation.Context == ArticleAddContext.Container &&
               addInformation.ContextID == containersToInsertList.First().ID)
            {
                // „Hack zum Verschieben innerhalb von einem Container“
            }
            else
            {
                // Nicht die Container, die eingefügt werden sollen
                var theOtherContainers = addInformation
                    .WebProject
                    .ContainerManager
                    .GetContainersForPageAndArea(addInformation.Page.ID, addInformation.AreaName)
                    .Where(p => containersToInsertList.All(i => p.ID != i.ID))
                    .ToList();

                // If the page area holds no containers besides the ones being inserted, the insert
                // fails. This includes an empty area. Page ID, area name, context ID, context and
                // direction are attached to the exception's Data.
                if (theOtherContainers.Count == 0)
                {
                    var ex = new ZpMainException($"Keine Container für Seite „{addInformation.Page.TitleOrName}“ und Bereich „{addInformation.AreaName}“ gefunden.");

                    ex.Data["Page ID"] = addInformation.Page.ID;
                    ex.Data["Area name"] = addInformation.AreaName;
                    ex.Data["Context ID"] = addInformation.ContextID;
                    ex.Data["Context"] = addInformation.Context;
                    ex.Data["Direction"] = addInformation.Direction;

                    throw ex;
                }

                // The context container is looked up only among the other containers, never among
                // those being inserted.
                var context = theOtherContainers.FirstOrDefault(x => x.ID == addInformation.ContextID);

                if (context == null)
                {
                    // An unknown context ID appends the inserted containers after all existing
                    // ones.
                    theOtherContainers.AddRange(containersToInsertList);
                }
                else
                {
                    // Top uses InsertBefore on the context container and Bottom uses InsertAfter.
                    // For example, with neighbours [A, B, C], context B and new X, the intended
                    // orders are [A, X, B, C] and [A, B, X, C].
                    switch (addInformation.Direction)
                    {
                        case ArticleAddDirection.Top:
                            theOtherContainers.InsertBefore(context, containersToInsertList);
                            break;

                        case ArticleAddDirection.Bottom:
                            theOtherContainers.InsertAfter(context, containersToInsertList);
                            break;

                        default:
                            throw new ArgumentOutOfRangeException("Direction", addInformation.Direction, null);
                    }
                }

                // The full combined list is passed as both arguments, so order positions are set
                // for the entire area. Then every container in it, including unchanged neighbours,
                // is stored.
                WebArticleContainerHelper.EnsureContainersOrderPositionForNewContainers(StoreInformation.All, theOtherContainers, theOtherContainers);
                theOtherContainers.ForEach(doStore);
            }
        }

        private static void insertToArea(IList<WebContainer> containers, ContainerAddInformation addInformation)
        {
            // The area was already set in Insert. No renumbering happens here, so every container
            // keeps order position 0.
            containers.ForEach(c => c.AreaName = addInformation.AreaName);
            containers.ForEach(doStore);
        }

        // HINWEIS: Unbedingt gleichwertig halten mit ContainerAddBaseController.doStore!
        private static void doStore(WebContainer container)
        {
            // The order is fixed: store the container, then align its children to its area, page
            // and ID, then check its articles' page extensions.
            container.Store();
            ensureAreasSet(container);
            // Articles of every active mode are included, so inactive articles are checked as
            // well.
            container.GetArticles(ArticleActiveMode.All).ForEach(WebArticleManager.CheckChangePageExtensionToMatchItemTemplate);
        }

        private static void ensureAreasSet(WebContainer container)
        {
            // Containers without a paragraph collection are skipped.
            container.Paragraphs?.ForEach(para => {
                // A paragraph is stored only when its area, page or container ID differs. Its
                // columns are examined only in that case.
                if (para.AreaName != container.AreaName || para.PageID != container.PageID || para.ContainerID != container.ID)
                {
                    para.AreaName = container.AreaName;
                    para.PageID = container.PageID;
                    para.ContainerID = container.ID;
                    para.Store();
                    // Columns are compared with the paragraph, which now carries the container's
                    // values, and are stored only when they differ.
                    para.Columns?.ForEach(col => { 
                        if (col.AreaName != para.AreaName || col.PageID != para.PageID || col.ContainerID != para.ContainerID)
                        {
                            col.AreaName = para.AreaName;
                            col.PageID = para.PageID;
                            col.ContainerID = para.ContainerID;
                            col.Store();
                        }
                    });
                }

                // Unlike columns, articles are checked for every paragraph, whether or not the
                // paragraph itself changed. Each article is stored only when it differs.
                para.GetArticles(ArticleActiveMode.All)?.ForEach(a => { 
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
