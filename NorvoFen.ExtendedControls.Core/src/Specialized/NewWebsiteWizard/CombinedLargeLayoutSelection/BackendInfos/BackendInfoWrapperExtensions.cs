namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;

/// <summary>
/// Extension methods for wrapper classes.
/// </summary>
internal static class BackendInfoWrapperExtensions
{
    public static bool WasChanged(this BackendLayoutWrapper before, BackendLayoutWrapper after)
    {
        if (IsEmpty(before) && IsEmpty(after))
        {
            // "both" is no change...
            return false;
        }

        if (IsEmpty(before) || IsEmpty(after))
        {
            // "one of them" always means it has been changed
            return true;
        }

        // Compare the exact content
        return !(before.Index == after.Index);
    }

    private static bool IsEmpty(this BackendLayoutWrapper one)
    {
        return one == null;
    }

    public static bool IsEqualTo(this BackendLayoutWrapper one, BackendLayoutWrapper two)
    {
        if (IsEmpty(one) && IsEmpty(two))
        {
            return true;
        }

        if (IsEmpty(one) || IsEmpty(two))
        {
            return false;
        }

        return one.Index == two.Index;
    }

    public static bool WasChanged(this BackendVariantWrapper before, BackendVariantWrapper after)
    {
        if (IsEmpty(before) && IsEmpty(after))
        {
            // "both" is no change...
            return false;
        }

        if (IsEmpty(before) || IsEmpty(after))
        {
            // "one of them" always means it has been changed
            return true;
        }

        // Compare the exact content
        return !(before.Index == after.Index)
               || !(before.Parent.Index == after.Parent.Index);
    }

    private static bool IsEmpty(this BackendVariantWrapper one)
    {
        return one == null;
    }

    public static bool IsEqualTo(this BackendVariantWrapper one, BackendVariantWrapper two)
    {
        if (IsEmpty(one) && IsEmpty(two))
        {
            return true;
        }

        if (IsEmpty(one) || IsEmpty(two))
        {
            return false;
        }

        return one.Index == two.Index && one.Parent.Index == two.Parent.Index;
    }

    public static BackendLayoutWrapper? GetParent(this BackendVariantWrapper one)
    {
        return one?.Parent;
    }
}
