namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Delete
{
    /// <summary>How a paragraph column delete ended (<see cref="ParagraphColumnDeleteResultInformation.DeleteResult"/>).</summary>
    internal enum ParagraphColumnDeleteResult
    {
        /// <summary>The link warning was declined.</summary>
        None,
        WasDeleted,
        WasCanceled
    }
}
