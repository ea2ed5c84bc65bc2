namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Delete
{
    /// <summary>How a paragraph delete ended (<see cref="ParagraphDeleteResultInformation.DeleteResult"/>).</summary>
    internal enum ParagraphDeleteResult
    {
        /// <summary>The link warning was declined.</summary>
        None,
        WasDeleted,
        WasCanceled
    }
}
