namespace NorvoFen.Main.UI.BuildPublish.Common
{
    /// <summary>
    /// Specifies what items of a page or collections will be set to "dirty".
    /// </summary>
    public enum BuildPublishDirtyMode
    {
        /// <summary>
        /// Dirty only the items that were changed.
        /// </summary>
        Modified,

        /// <summary>
        /// Dirty all pages/discussions.
        /// </summary>
        All
    }
}
