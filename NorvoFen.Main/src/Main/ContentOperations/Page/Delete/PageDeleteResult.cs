namespace NorvoFen.Main.Main.ContentOperations.Page.Delete
{
    /// <summary>How a page delete ended (<see cref="PageDeleteResultInformation.DeleteResult"/>).</summary>
    internal enum PageDeleteResult
    {
        None,
        WasDeleted,
        WasCanceled,

        /// <summary>The tree should jump to the article named in the result information.</summary>
        WantGoto
    }
}
