/*
 * Declares an assembly-internal class that, unlike the sealed one, can be subclassed; its
 * constructor does nothing.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.Selection
{
    internal class HitTestHelper
    {
        public HitTestHelper()
        {
        }
    }
}
