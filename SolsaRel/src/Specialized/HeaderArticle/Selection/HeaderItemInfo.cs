/*
 * Declares HeaderItemInfo, a public class that holds no members.
 */
namespace SolsaRel.Specialized.HeaderArticle.Selection
{
    public class HeaderItemInfo
    {
    }
}
