/*
 * Compares two layout wrappers by null-ness and Index only, so two distinct wrappers with the same
 * Index count as equal and unchanged.
 */
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos
{
    static class BackendInfoWrapperExtensions
    {
        /// <summary>
        /// Exact negation of IsEqualTo: two nulls give false, one null gives true, and otherwise
        /// differing indexes give true.
        /// </summary>
        public static bool WasChanged(this BackendLayoutWrapper before, BackendLayoutWrapper after)
        {
            if (before.IsEmpty() && after.IsEmpty())
            {
                return false;
            }

            if (before.IsEmpty() || after.IsEmpty())
            {
                return true;
            }

            return !(before.Index == after.Index);
        }

        /// <summary>
        /// Works on a null receiver, because an extension call is a static call.
        /// </summary>
        static bool IsEmpty(this BackendLayoutWrapper one)
        {
            return one == null;
        }

        public static bool IsEqualTo(this BackendLayoutWrapper one, BackendLayoutWrapper two)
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
