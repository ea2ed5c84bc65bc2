/*
 * Compares two optional display wrappers by layout index only, treating null as an empty slot;
 * WasChanged and IsEqualTo give opposite answers for every pair of inputs.
 */
#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;

internal static class BackendInfoWrapperExtensions
{
    #region public method

    public static bool WasChanged(this BackendTabItemWrapper? before, BackendTabItemWrapper? after)
    {
        if (IsEmpty(before) && IsEmpty(after))
        {
            return false;
        }
        else if (IsEmpty(before) || IsEmpty(after))
        {
            return true;
        }

        // Only Index is compared, so two distinct wrappers at the same position, e.g. both at
        // index 2, count as unchanged.
        var wasChanged = before!.Index != after!.Index;
        return wasChanged;
    }

    private static bool IsEmpty(this BackendTabItemWrapper? one) =>
        one is null;

    /// <summary>
    /// Checks whether the two infos are equal, which means they have the same position.
    /// </summary>
    public static bool IsEqualTo(this BackendTabItemWrapper? one, BackendTabItemWrapper? two)
    {
        if (IsEmpty(one) && IsEmpty(two))
        {
            return true;
        }
        else if (IsEmpty(one) || IsEmpty(two))
        {
            return false;
        }

        return one!.Index == two!.Index;
    }

    #endregion public method
}
