namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd
{
    internal enum ArticleAddDirection
    {
        None, Top, Right, Bottom, Left
    }
}
