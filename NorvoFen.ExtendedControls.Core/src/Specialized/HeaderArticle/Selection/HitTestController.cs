/*
 * Declares a sealed class, usable only inside its assembly and closed to inheritance, with an
 * empty constructor.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.Selection
{
    internal sealed class HitTestController
    {
        public HitTestController()
        {
        }
    }
}
