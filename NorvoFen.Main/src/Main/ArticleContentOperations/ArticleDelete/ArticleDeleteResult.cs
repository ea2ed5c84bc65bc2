namespace NorvoFen.Main.Main.ContentOperations.Article.Delete
{
    internal enum ArticleDeleteResult
    {
        WasDeleted, WasCanceled, WantGoto,

        // The callers name the results in several words.
        Deleted = WasDeleted,
        EverythingFine = WasDeleted,
        None = WasCanceled
    }
}
