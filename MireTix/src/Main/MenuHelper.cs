/*
 * Small lookups over menus: finding the imported page behind a menu item, and adding items to a
 * collection without duplicating an absolute URI.
 */
using MireTix.Results;
using System.Linq;

namespace MireTix.Main
{
    /// <summary>
    /// Helper class to work on a menu.
    /// </summary>
    public static class MenuHelper
    {
        /// <summary>
        /// Gets a page by MenuItem.
        /// </summary>
        /// <param name="importResult">Import result</param>
        /// <param name="menuItem">MenuItem</param>
        /// <returns>Page</returns>
        public static ImportedPage GetPageByMenuItem(HtmlImportResult importResult, MenuItem menuItem)
        {
            // The match uses UriResourceInformation equality between the page URI and the item's
            // Info, and the result is null when no page matches.
            return importResult.AllPages.FirstOrDefault(page => page.Uri.Equals(menuItem.Info));
        }

        /// <summary>
        /// Adds the menu item if it does not already part of the collection.
        /// </summary>
        /// <param name="collection">MenuItemCollection</param>
        /// <param name="item">MenuItem</param>
        public static void AddIfNotPresent(this MenuItemCollection collection, MenuItem item)
        {
            // A null collection or item is ignored. Duplicates are detected by equal AbsoluteUri,
            // and an item whose Info is null makes the comparison throw.
            if (collection != null && item != null &&
                collection.Find(menuItem => menuItem.Info.AbsoluteUri.Equals(item.Info.AbsoluteUri)) == null)
            {
                collection.Add(item);
            }
        }
    }
}
