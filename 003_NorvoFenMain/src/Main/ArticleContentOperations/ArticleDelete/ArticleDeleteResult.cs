namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleDelete
{
    internal enum ArticleDeleteResult
    {
        WasDeleted, WasCanceled, WantGoto
    }
}
