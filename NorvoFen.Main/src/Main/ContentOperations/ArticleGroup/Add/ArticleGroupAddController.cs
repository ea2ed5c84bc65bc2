/*
 * Inserts a stored article group into a page area, places the imported containers relative to the
 * element the request names, and converts add requests between element levels.
 * InsertNewArticleGroup validates and reloads the group, rewrites the request so its context names
 * a container and its direction is vertical, imports the group, then sorts the new containers
 * beside the context container or, for an area, keeps import order. The TranslateAddInformation
 * overloads change the passed request object in place, so callers see the new Context, ContextID
 * and Direction afterwards. The Container translation has to come before sorting, because sorting
 * only accepts the Container and Area contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Base;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Updating.ArticleGroup;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ContentOperations.ArticleGroup.Add
{
    internal static class ArticleGroupAddController
    {
        /// <summary>
        /// Returns the imported containers, the active articles of all of them flattened into one
        /// array, and the imported images and files. The translation step changes addInformation in
        /// place, so its Context and Direction no longer hold the caller's values on return.
        /// </summary>
        public static ArticleAddResult InsertNewArticleGroup(
            ArticleAddInformation addInformation,
            RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup? articleGroupToInsert)
        {
            // A null group is rejected with a message that reports the group for
            // addInformation.ArticleStyleName as not found.
            if (articleGroupToInsert == null)
            {
                throw new ZpMainException($"Artikelgruppe „{addInformation.ArticleStyleName}“ wurde nicht gefunden.");
            }

            // Any exception from this check stops the insertion before the content is reloaded or
            // anything is imported.
            ArticleGroupDownloadUIController.CheckDownloadArticleGroup(addInformation.WebProject, articleGroupToInsert);
            articleGroupToInsert.ReloadContent();

            // Resolves Article, Column and Paragraph contexts to their container and maps Left and
            // Right to Top and Bottom. Without it, sortImportedContainers would throw for those
            // contexts and sortIntoContainer for horizontal directions.
            TranslateAddInformation(addInformation, TranslateForType.Container);

            var importResult = ArticleGroupImporter.Import(new ArticleGroupImportInformation {
                ArticleGroup = articleGroupToInsert,
                Page = addInformation.Page,
                Project = addInformation.WebProject,
                AreaName = addInformation.AreaName
            });

            // Runs after the import, because sortIntoContainer reads the area's containers and
            // removes the imported ones from that list by ID before placing them.
            sortImportedContainers(importResult.ImportedContainers, addInformation);

            return new ArticleAddResult {
                Containers = importResult.ImportedContainers.ToArray(),
                Articles = importResult.ImportedContainers.SelectMany(p => p.GetArticles(ArticleActiveMode.Active), (_, article) =>
                    article).ToArray(),
                Images = importResult.ImportedImages.ToArray(),
                Files = importResult.ImportedFiles.ToArray()
            };
        }

        /// <summary>
        /// Dispatches on the already translated context: Container places the new containers beside
        /// the context container, Area leaves them as the import put them, and any other context
        /// throws.
        /// </summary>
        private static void sortImportedContainers(WebContainerCollection importedContainers,
            ArticleAddInformation addInformation)
        {
            switch (addInformation.Context)
            {
                case ArticleAddContext.Container:
                    sortIntoContainer(importedContainers, addInformation);
                    break;
                
                case ArticleAddContext.Area:
                    // Use them in the order that they were imported in.
                    break;
                
                default:
                    throw new ArgumentOutOfRangeException(nameof(addInformation.Context), addInformation.Context, null);
            }
        }

        /// <summary>
        /// Example: the area holds A, B and C plus the imported X and Y. After X and Y are removed,
        /// a context of B with Bottom gives A, B, X, Y, C, and Top gives A, X, Y, B, C. With no
        /// matching context container the result is A, B, C, X, Y.
        /// </summary>
        private static void sortIntoContainer(WebContainerCollection importedContainers,
            ArticleAddInformation addInformation)
        {
            WebContainerCollection existingContainers = addInformation.WebProject.ContainerManager
                .GetContainersForPageAndArea(addInformation.Page.ID, addInformation.AreaName);

            // An empty area is an error here; the exception's Data carries the page, area, context
            // and direction values for diagnosis.
            if (existingContainers.Count <= 0)
            {
                var exception = new ZpMainException($"Keine Container für Seite „{addInformation.Page.TitleOrName}“ "
                                                    + $"und Bereich „{addInformation.AreaName}“ gefunden.") {
                    Data = {
                        ["Page ID"] = addInformation.Page.ID,
                        ["Area name"] = addInformation.AreaName,
                        ["Context article ID"] = addInformation.ContextArticleID,
                        ["Context ID"] = addInformation.ContextID,
                        ["Context"] = addInformation.Context,
                        ["Direction"] = addInformation.Direction
                    }
                };
                throw exception;
            }

            // Remove the artile group’s imported containers, because otherwise the following code won’t find the
            // container it will insert its paragraph beside.
            existingContainers.RemoveAll(p => importedContainers.Any(i => i.ID == p.ID));

            // ContextID can be 0 when the translation could not find a column or paragraph; then
            // no container matches and the group is appended at the end.
            WebContainer? containerToInsertArticleIn =
                existingContainers.FirstOrDefault(x => x.ID == addInformation.ContextID);

            if (containerToInsertArticleIn == null)
            {
                // Add containers of the group at the end of the other containers.
                existingContainers.AddRange(importedContainers);
            }
            else
            {
                // Only Top and Bottom are handled; None, which the translation passes through
                // unchanged, reaches the exception when a context container was found.
                switch (addInformation.Direction)
                {
                    case ArticleAddDirection.Top:
                        existingContainers.InsertBefore(containerToInsertArticleIn, importedContainers);
                        break;

                    case ArticleAddDirection.Bottom:
                        existingContainers.InsertAfter(containerToInsertArticleIn, importedContainers);
                        break;

                    default:
                        throw new ZpMainException(
                            $"Unexpected add direction „{addInformation.Direction}“ for paragraph addition.");
                }
            }

            // Receives the rearranged list, the imported containers and StoreInformation.All; the
            // order built above only takes effect through this call.
            WebArticleContainerHelper.EnsureContainersOrderPositionForNewContainers(StoreInformation.All,
                existingContainers,
                importedContainers);
        }

        /// <summary>
        /// Rewrites addInformation in place so its Context is at the level named by translateFor,
        /// or stays Container or Area, and its Direction is Top, Bottom or None. Example for
        /// Container: a Column context with ID 12 whose column lies in container 7 becomes Context
        /// Container with ContextID 7, and Left becomes Top. Unknown contexts or directions throw.
        /// </summary>
        internal static void TranslateAddInformation(AddInformationBase addInformation, TranslateForType translateFor)
        {
            switch (translateFor)
            {
                case TranslateForType.Container:
                    switch (addInformation.Context)
                    {
                        case ArticleAddContext.Article: {
                            WebArticle article = addInformation.WebProject.ArticleManager
                                .GetArticleByID(addInformation.ContextID);

                            addInformation.Context = ArticleAddContext.Container;
                            addInformation.ContextID = article.ContainerID;
                        }
                            break;

                        case ArticleAddContext.Column: {
                            WebParagraphColumn? column = addInformation.WebProject.ParagraphColumnManager
                                .GetParagraphColumnByID(addInformation.ContextID);

                            addInformation.Context = ArticleAddContext.Container;
                            // If no column has that ID, ContextID becomes 0, which later matches
                            // no container.
                            addInformation.ContextID = column?.ContainerID ?? 0;
                        }
                            break;

                        case ArticleAddContext.Paragraph: {
                            WebParagraph? paragraph = addInformation.WebProject.ParagraphManager
                                .GetParagraphByID(addInformation.ContextID);

                            addInformation.Context = ArticleAddContext.Container;
                            addInformation.ContextID = paragraph?.ContainerID ?? 0;
                        }
                            break;

                        case ArticleAddContext.Container:
                        case ArticleAddContext.Area:
                            // Well, they are already fine :-).
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                case TranslateForType.Paragraph:
                    switch (addInformation.Context)
                    {
                        case ArticleAddContext.Article: {
                            WebArticle article = addInformation.WebProject.ArticleManager
                                .GetArticleByID(addInformation.ContextID);

                            addInformation.Context = ArticleAddContext.Paragraph;
                            addInformation.ContextID = article.ParagraphID;
                        }
                            break;

                        case ArticleAddContext.Column: {
                            WebParagraphColumn? column = addInformation.WebProject.ParagraphColumnManager
                                .GetParagraphColumnByID(addInformation.ContextID);

                            addInformation.Context = ArticleAddContext.Paragraph;
                            addInformation.ContextID = column?.ParagraphID ?? 0;
                        }
                            break;

                        case ArticleAddContext.Paragraph: {
                            WebParagraph? paragraph = addInformation.WebProject.ParagraphManager
                                .GetParagraphByID(addInformation.ContextID);

                            addInformation.Context = ArticleAddContext.Paragraph;
                            // The paragraph is looked up again, so an unknown ID becomes 0 instead
                            // of being kept.
                            addInformation.ContextID = paragraph?.ID ?? 0;
                        }
                            break;

                        // For the Paragraph target, Container and Area contexts are left as they
                        // are and are not resolved to a paragraph.
                        case ArticleAddContext.Container:
                        case ArticleAddContext.Area:
                            // Well, they are already fine :-).
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(translateFor), translateFor, null);
            }

            // The direction mapping runs for both targets, after the context has been resolved.
            switch (addInformation.Direction)
            {
                case ArticleAddDirection.Left:
                    addInformation.Direction = ArticleAddDirection.Top;
                    break;

                case ArticleAddDirection.Right:
                    addInformation.Direction = ArticleAddDirection.Bottom;
                    break;

                case ArticleAddDirection.None:
                case ArticleAddDirection.Top:
                case ArticleAddDirection.Bottom:
                    // Well, they are already fine :-).
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Column variant. An Article context becomes the article's paragraph column, and Top or
        /// Bottom turns into Left or Right. A Column context keeps its ID and only has its
        /// direction made horizontal. Paragraph and Area contexts keep their context, and Left or
        /// Right turns into Top or Bottom. Container and any other context throw. Example: an
        /// article in column 5 with Bottom becomes Column 5 with Right.
        /// </summary>
        internal static void TranslateAddInformation(ParagraphColumnAddInformation addInformation)
        {
            switch (addInformation.Context)
            {
                case ArticleAddContext.Article: {
                    WebArticle webArticle = addInformation.WebProject.ArticleManager
                        .GetArticleByID(addInformation.ContextID);

                    addInformation.Context = ArticleAddContext.Column;
                    addInformation.ContextID = webArticle.ParagraphColumnID;

                    switch (addInformation.Direction)
                    {
                        case ArticleAddDirection.Top:
                            addInformation.Direction = ArticleAddDirection.Left;
                            break;

                        case ArticleAddDirection.Bottom:
                            addInformation.Direction = ArticleAddDirection.Right;
                            break;

                        case ArticleAddDirection.None:
                        case ArticleAddDirection.Right:
                        case ArticleAddDirection.Left:
                            // Well, they are already fine :-).
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                    break;

                case ArticleAddContext.Column:
                    switch (addInformation.Direction)
                    {
                        case ArticleAddDirection.Top:
                            addInformation.Direction = ArticleAddDirection.Left;
                            break;

                        case ArticleAddDirection.Bottom:
                            addInformation.Direction = ArticleAddDirection.Right;
                            break;

                        case ArticleAddDirection.None:
                        case ArticleAddDirection.Right:
                        case ArticleAddDirection.Left:
                            // Well, they are already fine :-).
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                case ArticleAddContext.Paragraph:
                case ArticleAddContext.Area:
                    switch (addInformation.Direction)
                    {
                        case ArticleAddDirection.Left:
                            addInformation.Direction = ArticleAddDirection.Top;
                            break;

                        case ArticleAddDirection.Right:
                            addInformation.Direction = ArticleAddDirection.Bottom;
                            break;

                        case ArticleAddDirection.None:
                        case ArticleAddDirection.Top:
                        case ArticleAddDirection.Bottom:
                            // Well, they are already fine :-).
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(addInformation.Context), addInformation.Context,
                        null);
            }
        }

        /// <summary>
        /// Selects the level that the first TranslateAddInformation overload resolves a context to:
        /// the containing container or the containing paragraph.
        /// </summary>
        public enum TranslateForType {
            Container,
            Paragraph
        }
    }
}
