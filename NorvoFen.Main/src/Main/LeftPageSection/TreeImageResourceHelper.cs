/*
 * Builds, on first use, a keyed collection of SVG tree icons from the current skin's tree image
 * resources, and picks the key for a page from its type, template status, activity, visibility,
 * URL and position under its project folder. GetImageIndex passes the key from GetImageKey to
 * IndexOfKey against MainImageList, so every index refers to that one cached collection. Template
 * detection keeps the template page ID in the project's memory cache, keyed per project folder, so
 * the project folder is looked up only when the cache has no entry. Nothing here resets the
 * collection, so it keeps the icons the skin supplied on first access.
 */
using System;
using DevExpress.Utils;
using EltaTor.Common;
using EltaTor.Common.InMemoryCaching;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;


namespace NorvoFen.Main.Main.LeftPageSection
{
    /// <summary>
    /// Provides the SVG images of the page tree and maps pages to their image keys.
    /// The image list is loaded only once.
    /// </summary>
    static class TreeImageResourceHelper
    {
        /// <summary>
        /// Null until the first MainImageList access fills it; it is assigned nowhere else.
        /// </summary>
        private static SvgImageCollection _mainImageList;

        /// <summary>
        /// Keys into MainImageList. Several keys share one skin icon: root and the active project
        /// folder both use TreeIconProjectfolder, and all three inactive keys use TreeIconInactive.
        /// The key, not the image, therefore tells the states apart. Only root and page-url are
        /// public.
        /// </summary>
        public const string ImageKeyRoot = "root";
        private const string ImageKeyProjectFolderActive = "project-folder-active";
        private const string ImageKeyProjectFolderInactive = "project-folder-inactive";
        private const string ImageKeyPageActive = "page-active";
        public const string ImageKeyPageUrl = "page-url";
        private const string ImageKeyPageInvisible = "page-invisible";
        private const string ImageKeyPageInactive = "page-inactive";
        private const string ImageKeyRootPageActive = "root-page-active";
        private const string ImageKeyRootPageUrl = "root-page-url";
        private const string ImageKeyRootPageInvisible = "root-page-invisible";
        private const string ImageKeyRootPageInactive = "root-page-inactive";
        private const string ImageKeyPageTemplate = "page-template";

        public static SvgImageCollection MainImageList
        {
            get
            {
                // Builds the collection only on first access. Keys are added in declaration order,
                // which fixes each key's index: root is 0, page-url is 4 and page-template is 11.
                if (_mainImageList == null)
                {
                    SvgImageCollection il = new SvgImageCollection();
                    TreeImageResourcesHolderBase treeResourceHolder = ProducerSkinManager.Instance.CurrentSkin
                        .ExternalResources.TreeImageResourcesHolder;
                    il.Add (
                        ImageKeyRoot,
                        treeResourceHolder.TreeIconProjectfolder);
                    il.Add (
                        ImageKeyProjectFolderActive,
                        treeResourceHolder.TreeIconProjectfolder);
                    il.Add (
                        ImageKeyProjectFolderInactive,
                        treeResourceHolder.TreeIconInactive);
                    il.Add (
                        ImageKeyPageActive,
                        treeResourceHolder.TreeIconDocument);
                    il.Add (
                        ImageKeyPageUrl,
                        treeResourceHolder.TreeIconLink);
                    il.Add (
                        ImageKeyPageInvisible,
                        treeResourceHolder.TreeIconHidden);
                    il.Add (
                        ImageKeyPageInactive,
                        treeResourceHolder.TreeIconInactive);
                    il.Add (
                        ImageKeyRootPageActive,
                        treeResourceHolder.TreeIconRootDocument);
                    il.Add (
                        ImageKeyRootPageUrl,
                        treeResourceHolder.TreeIconLink);
                    il.Add (
                        ImageKeyRootPageInvisible,
                        treeResourceHolder.TreeIconHidden);
                    il.Add (
                        ImageKeyRootPageInactive,
                        treeResourceHolder.TreeIconInactive);
                    il.Add (
                        ImageKeyPageTemplate,
                        treeResourceHolder.TreeIconTemplate);
                    _mainImageList = il;
                }
                return _mainImageList;
            }
        }


        /// <summary>
        /// Extension method that searches the collection's keys in order, comparing them with
        /// ordinary string equality, and returns the position of the first key equal to key.
        /// </summary>
        public static int IndexOfKey (this SvgImageCollection collection, string key)
        {
            return collection.Keys.FindIndex (k => k == key);
        }

        /// <summary>
        /// GetImageKey only returns keys that MainImageList contains, so the lookup always finds a
        /// match for a non-null page. A null page fails in GetImageKey when it reads page.Type.
        /// </summary>
        public static int GetImageIndex(IWebPage page)
        {
            return MainImageList.IndexOfKey (GetImageKey (page));
        }

        /// <summary>
        /// Precedence: project folders first, which have only an active or inactive key; then the
        /// template page, whatever its state; then inactive pages, then invisible ones, then pages
        /// with a URL, then ordinary active pages. Each page case has a root variant. Example: an
        /// active, visible root page with HasUrl true gets root-page-url. The same page made
        /// invisible gets root-page-invisible, even though it still has a URL.
        /// </summary>
        public static string GetImageKey(IWebPage page)
        {
            if (page.Type == PageType.ProjectFolder)
            {
                return WebPageManager.IsPageActive (page)
                    ? ImageKeyProjectFolderActive
                    : ImageKeyProjectFolderInactive;
            }

            // Checked before activity, so a template page keeps the template icon even when it is
            // inactive or hidden.
            if (page.IsTemplatePage ())
            {
                return ImageKeyPageTemplate;
            }

            if (WebPageManager.IsPageActive (page))
            {
                if (page.IsVisible)
                {
                    if (page.HasUrl)
                    {
                        return page.IsRootPage ()
                            ? ImageKeyRootPageUrl
                            : ImageKeyPageUrl;
                    }
                    else
                    {
                        return page.IsRootPage ()
                            ? ImageKeyRootPageActive
                            : ImageKeyPageActive;
                    }
                }
                else
                {
                    return page.IsRootPage ()
                        ? ImageKeyRootPageInvisible
                        : ImageKeyPageInvisible;
                }
            }
            else
            {
                return page.IsRootPage ()
                    ? ImageKeyRootPageInactive
                    : ImageKeyPageInactive;
            }
        }

        /// <summary>
        /// A root page is one whose ParentID equals its ProjectFolderID, meaning it sits directly
        /// under its project folder. A null page is never a root page.
        /// </summary>
        private static bool IsRootPage(this IWebPage page)
        {
            return page != null && page.ParentID == page.ProjectFolderID;
        }

        private static bool IsTemplatePage(this IWebPage page)
        {
            if (page == null)
            {
                return false;
            }

            WebProject project = MainHost.Instance.Project;
            MemCacheManager cache = project.Context.CachingEnvironment?.MemCacheManager;
            // One entry per project folder. For example, project folder 12 uses the key
            // "12-TemplatePageID".
            string cacheKey = string.Format ("{0}-TemplatePageID", page.ProjectFolderID);

            // -3 is passed as the default so that a missing entry can be told apart from a stored
            // ID. When -3 comes back, the ID is read from the project folder and cached. If the
            // folder is not found, 0 is cached, so later calls skip the folder lookup.
            int templatePageID = cache != null ? ConvertHelper.ToInt32 (cache.GetData (cacheKey, -3)) : -3;
            if (templatePageID == -3)
            {
                WebProjectFolder projectFolder = project.PageManager.GetProjectFolderByID (page.ProjectFolderID);
                templatePageID = projectFolder?.ProjectFolderTemplatePageID ?? 0;
                cache?.SetData (cacheKey, templatePageID);
            }

            return page.ID == templatePageID;
        }
    }
}
