/*
 * Result of a child-folder listing, exposing the folders found as one list.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class BrowseFolderChildFoldersResult : BaseResult
    {
        private readonly List<SingleBrowseFolderChildFoldersResult> _folders = new List<SingleBrowseFolderChildFoldersResult>();

        public IList<SingleBrowseFolderChildFoldersResult> Folders
        {
            get
            {
                // Every read re-sorts the list in place by folder name with ordinal,
                // case-sensitive comparison, so items added through the returned list are ordered
                // on the next read.
                _folders.Sort((x, y) => string.CompareOrdinal(x.FolderName, y.FolderName));
                return _folders;
            }
        }
    }
}
