using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;

namespace NorvoFen.Main.Code.ExternalEditing
{
    /// <summary>
    /// Describes a setup where a file on disk is to be modified by an
    /// external editor program and then re-imported into the web project.
    /// </summary>
    public class ExternalEditModifyItem
    {
        /// <summary>
        /// Gets or sets the article item. (If this is an article item.)
        /// </summary>
        /// <value>
        /// The article item.
        /// </value>
        public WebArticle ArticleItem { get; set; }

        /// <summary>
        /// Gets or sets the image item. (If this is an image asset.)
        /// </summary>
        /// <value>
        /// The image item.
        /// </value>
        public WebImageAsset ImageItem { get; set; }

        // path on disk (optimized for memory)
        private string _path;

        /// <summary>
        /// Gets or sets the path to the temp file.
        /// </summary>
        /// <value>The path to the file.</value>
        public ZlpFileInfo Path {
            get
            {
                return string.IsNullOrEmpty(_path) ? null : new ZlpFileInfo(_path);
            }

            set
            {
                _path = value == null ? null : value.FullName;
            }
        }

        /// <summary>
        /// Gets or sets the lock guard.
        /// </summary>
        /// <value>The lock guard.</value>
        public LockGuard Guard { get; set; }

        /// <summary>
        /// Gets or sets the count on how many times modifyied.
        /// Used for checking when a file was modified.
        /// </summary>
        /// <value>The count of modified times.</value>
        public int ModifyCount { get; set; }
    }
}
