/*
 * Declares HeaderSelectionControl, a plain public class with no members.
 */
namespace SolsaRel.Specialized.HeaderArticle.Selection
{
    public class HeaderSelectionControl
    {
    }
}
