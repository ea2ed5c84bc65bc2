/*
 * Declares a public class whose only member is an empty parameterless constructor, so instances
 * carry no state.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.Selection
{
    public class HeaderItemInfo
    {
        public HeaderItemInfo()
        {
        }
    }
}
