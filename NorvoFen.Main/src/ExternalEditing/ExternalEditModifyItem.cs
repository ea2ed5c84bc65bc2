/*
 * Groups an article or image with a file location, a lock guard and a counter; the file location
 * is kept only as its full path string, and each read of Path builds a new file info object from
 * that string.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using ZetaLongPaths;

namespace NorvoFen.Main.ExternalEditing
{
    public class ExternalEditModifyItem
    {
        private string _path;

        public WebArticle ArticleItem { get; set; }
        public WebImageAsset ImageItem { get; set; }
        public ZlpFileInfo Path
        {
            get
            {
                if (!string.IsNullOrEmpty(_path))
                {
                    ZlpFileInfo path = new ZlpFileInfo(_path);

                    return path;
                }

                return null;
            }
            set
            {
                // A null value clears the stored path, so the getter then returns null instead of
                // a file info object.
                _path = value == null ? null : value.FullName;
            }
        }
        public LockGuard Guard { get; set; }
        public int ModifyCount { get; set; }
    }
}
