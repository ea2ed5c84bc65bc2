/*
 * None, or one of four sides, for an article add.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.Add
{
    internal enum ArticleAddDirection
    {
        None, Top, Right, Bottom, Left
    }
}
