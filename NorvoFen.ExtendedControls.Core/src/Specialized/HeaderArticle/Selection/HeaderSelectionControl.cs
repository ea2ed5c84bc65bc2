/*
 * Declares a public class holding no state; construction through its parameterless constructor
 * does nothing.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.Selection
{
    public class HeaderSelectionControl
    {
        public HeaderSelectionControl()
        {
        }
    }
}
