/*
 * Plain data holder that pairs an image usage and a file usage with article and page IDs, a
 * CanGoto flag and a display name, with no behavior of its own.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files.Usages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages;

namespace NorvoFen.Main.Project.Deletion
{
    internal class UsedElementUsageWrapper
    {
        #region Properties

        public ImageAssetUsage UnderlyingImageUsage { get; set; }

        public FileAssetUsage UnderlyingFileUsage { get; set; }

        public int ArticleID { get; set; }

        public int PageID { get; set; }

        public bool CanGoto { get; set; }

        public string UIName { get; set; }

        #endregion
    }
}
