/*
 * Compares two wrappers by Index, where null counts as empty. Both methods can be called on a null
 * receiver because they are extension methods.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos
{
    internal static class BackendInfoWrapperExtensions
    {
        public static bool WasChanged(this BackendHeaderItemWrapper before, BackendHeaderItemWrapper after)
        {
            // Two nulls count as unchanged. One null against a wrapper counts as changed.
            // Otherwise only a different Index counts as a change, and WasChanged always returns
            // the opposite of IsEqualTo.
            if (before.IsEmpty() && after.IsEmpty())
            {
                return false;
            }

            if (before.IsEmpty() || after.IsEmpty())
            {
                return true;
            }

            return before.Index != after.Index;
        }

        private static bool IsEmpty(this BackendHeaderItemWrapper one)
        {
            return one == null;
        }

        public static bool IsEqualTo(this BackendHeaderItemWrapper one, BackendHeaderItemWrapper two)
        {
            if (one.IsEmpty() && two.IsEmpty())
            {
                return true;
            }

            if (one.IsEmpty() || two.IsEmpty())
            {
                return false;
            }

            return one.Index == two.Index;
        }
    }
}
