namespace NorvoFen.Main.BuildPublish.Common
{
    /// <summary>
    /// Overall outcome of a build, from nothing having been done to both warnings and errors.
    /// </summary>
    public enum BuildResult
    {
        /// <summary>
        /// Nothing changed.
        /// </summary>
        None,

        /// <summary>
        /// Succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// Warning(s) only.
        /// </summary>
        Warnings,

        /// <summary>
        /// Error(s) only.
        /// </summary>
        Errors,

        /// <summary>
        /// Warning(s) and error(s).
        /// </summary>
        WarningsAndErrors
    }
}
