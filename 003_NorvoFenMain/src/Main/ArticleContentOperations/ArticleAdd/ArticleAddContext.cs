namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd
{
    internal enum ArticleAddContext
    {
        Article, Paragraph, Column, Area
    }
}
