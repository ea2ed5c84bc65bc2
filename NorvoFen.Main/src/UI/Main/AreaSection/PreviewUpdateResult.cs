namespace NorvoFen.Main.UI.Main.AreaSection
{
    public enum PreviewUpdateResult
    {
        /// <summary>
        /// Update succeeded, and we actually did a page-rendering.
        /// </summary>
        PreviewUpdatedWithPageRendering = 0,

        /// <summary>
        /// Update succeeded, but by using the cached version (because the content is identical to the last update)
        /// </summary>
        PreviewUpdatedWithoutPageRendering = 1,

        /// <summary>
        /// Something went wrong. By farest the most common reason is that we got no exclusive file lock, but
        /// it could also be an exception. Work out what exactly went wrong.
        /// </summary>
        PreviewNotUpdated = 2
    }
}
