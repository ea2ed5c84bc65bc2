namespace NorvoFen.Main.Main.ContentOperations.Article.Delete
{
    internal enum ArticleDeleteResult
    {
        WasDeleted, WasCanceled, WantGoto
    }
}
