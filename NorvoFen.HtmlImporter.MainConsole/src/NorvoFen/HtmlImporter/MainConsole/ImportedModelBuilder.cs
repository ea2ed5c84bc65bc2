/*
 * Walks an HtmlImportResult once and copies its pages, resources, articles and menu items into
 * arrays of model records, putting a GUID string wherever the importer held an object reference. A
 * single builder instance owns the object-to-ID map, so within one Build call the same object met
 * as a root page, a child, a parent or a linked page always gets the same ID. A later Build call
 * starts over with fresh GUIDs.
 */
namespace NorvoFen.HtmlImporter.MainConsole
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MireTix.Main;
    using MireTix.Parser;
    using MireTix.Results;
    using Shared;

    #endregion

    /// <summary>
    /// Turns the importer's object graph into the flat models of MainConsole.Shared, which refer to
    /// each other by UniqueImportID.
    /// </summary>
    internal sealed class ImportedModelBuilder
    {
        /// <summary>
        /// Keys are the importer's objects themselves, compared with their own Equals and
        /// GetHashCode, and entries live only as long as this builder, which Build drops after one
        /// use.
        /// </summary>
        private readonly Dictionary<object, string> _ids = new Dictionary<object, string>();

        public static ImportedModel Build(HtmlImportResult result)
        {
            // A new builder per call keeps IDs from one import out of the next, so building the
            // same result twice yields different GUIDs.
            return new ImportedModelBuilder().build(result);
        }

        private ImportedModel build(HtmlImportResult result)
        {
            // With no menu, an empty collection stands in, so AllMenuItems and
            // RootMenuItemUniqueImportIDs come out as empty arrays rather than null.
            var menuItems = result.Menu?.AllItems ?? new MenuItemCollection();

            // IDs are handed out in the order this initializer is evaluated, starting with the
            // root pages. Because each object's ID is looked up before a new GUID is made, a
            // page's own UniqueImportID matches the one already written for it in
            // RootPageUniqueImportIDs or in another page's child list.
            return new ImportedModel
            {
                RootPageUniqueImportIDs = ids(result.RootPages),
                RootMenuItemUniqueImportIDs = ids(result.Menu?.RootItems ?? new MenuItemCollection()),
                PageTitles = result.PageTitles.ToArray(),
                AllPages = result.AllPages.Select(page => new ImportedPageModel
                {
                    UniqueImportID = id(page),
                    ParentPageUniqueImportID = page.ParentPage == null ? null : id(page.ParentPage),
                    ChildPageUniqueImportIDs = ids(page.ChildPages),
                    ArticleUniqueImportIDs = ids(page.Articles),
                    ResourceUniqueImportIDs = ids(page.Resources),
                    AllVirtualUrlsSorted = urls(page),
                    Title = page.Title,
                    Description = page.Description,
                    Keywords = page.Keywords,
                    Generator = page.Generator,
                    FilePath = page.FilePath,
                    FileName = page.FileName,
                    HasChildPages = page.HasChildPages,
                    HasArticles = page.HasArticles,
                    HasResources = page.HasResources,
                    IsDummy = page.IsDummy,
                    IsEmpty = page.IsEmpty,
                    Content = page.Content,
                    AbsoluteUrl = page.Uri.AbsoluteUri.AbsoluteUri,
                    PersitedObjectID = page.PersitedObjectID,
                }).ToArray(),
                AllResources = result.AllResources.Select(resource => new ImportedResourceModel
                {
                    UniqueImportID = id(resource),
                    AllVirtualUrlsSorted = urls(resource),
                    Name = resource.Name,
                    FileName = resource.FileName,
                    Type = resource.Type.ToString(),
                    FilePath = resource.FilePath,
                    PersitedObjectID = resource.PersitedObjectID,
                }).ToArray(),
                AllArticles = result.AllArticles.Select(article => new ImportedArticleModel
                {
                    UniqueImportID = id(article),
                    Heading = article.Heading,
                    HtmlContent = article.HtmlContent,
                    LinkedResourceUniqueImportIDs = ids(article.LinkedResources),
                    LinkedOtherUniqueImportIDs = ids(article.LinkedOthers),
                    LinkedPageUniqueImportIDs = ids(article.LinkedPages),
                    PersitedObjectID = article.PersitedObjectID,
                }).ToArray(),
                AllMenuItems = menuItems.Select(item => new ImportedMenuModel
                {
                    UniqueImportID = id(item),
                    ParentItemUniqueImportID = item.ParentItem == null ? null : id(item.ParentItem),
                    ChildItemUniqueImportIDs = ids(item.ChildItems),
                    LinkName = item.Info.LinkName,
                    LinkElement = item.Info.LinkElement,
                    OriginalUrl = item.Info.OriginalUrl,
                    BaseUrl = item.Info.BaseUri?.AbsoluteUri,
                    BaseUrlWithFolder = item.Info.BaseUriWithFolder.AbsoluteUri,
                    AbsoluteUrl = item.Info.AbsoluteUri.AbsoluteUri,
                    IsResourceUrl = item.Info.IsResourceUri,
                }).ToArray(),
                FolderPathToDeleteAtTheEnd = result.FolderPathToDeleteAtTheEnd,
                SourceCmsType = result.SourceCmsType,
            };
        }

        /// <summary>The URLs as written in the pages, longest first.</summary>
        private static string[] urls(ImportedBase item)
        {
            // Each URI contributes its OriginalUrl, and the order that GetAllVirtualUrisSorted
            // returns is kept.
            return item.GetAllVirtualUrisSorted().Select(uri => uri.OriginalUrl).ToArray();
        }

        private string[] ids(IEnumerable<object> items)
        {
            // ToArray makes Select(id) run at once, so every item gets its ID during this call,
            // and an object that appears twice in items yields the same ID twice.
            return items.Select(id).ToArray();
        }

        private string id(object item)
        {
            string result;
            // Only the first sighting of an object creates a GUID; later calls return the stored
            // string, which is what keeps cross-references between models consistent.
            if (!_ids.TryGetValue(item, out result))
            {
                result = Guid.NewGuid().ToString();
                _ids[item] = result;
            }
            return result;
        }
    }
}
