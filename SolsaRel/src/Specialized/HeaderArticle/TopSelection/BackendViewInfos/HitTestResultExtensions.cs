/*
 * Null-safe checks on a hit test result. Each method returns true only when the result exists and
 * has a Layout set.
 */
namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos
{
    internal static class HitTestResultExtensions
    {
        public static bool IsOnLayout(this HitTestResult one)
        {
            return one != null && one.Layout != null;
            }

        public static bool IsOnAny(this HitTestResult one)
        {
            return one != null && one.Layout != null;
            }
        }
    }
