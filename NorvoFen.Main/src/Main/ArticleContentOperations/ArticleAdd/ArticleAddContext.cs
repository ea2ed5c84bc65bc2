/*
 * Five values naming the content kinds an article add distinguishes.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.Add
{
    internal enum ArticleAddContext
    {
        Article, Paragraph, Column, Area, Container
    }
}
