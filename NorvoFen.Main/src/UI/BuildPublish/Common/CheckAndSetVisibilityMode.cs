/*
 * Bit flags that select pages, page items, or both, where All equals 1 | 2.
 */
using System;

namespace NorvoFen.Main.UI.BuildPublish.Common
{
    [Flags]
    public enum CheckAndSetVisibilityMode
    {
        Pages = 1,
        PageItems = 2,
        All = 3
    }
}
