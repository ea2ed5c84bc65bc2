/*
 * Both checks are true only for a non-null result with an item wrapper; null gives false.
 */
#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

internal static class HitTestResultExtensions
{
    public static bool IsOnLayout(this HitTestResult one) =>
        one?.Layout != null;

    public static bool IsOnAny(this HitTestResult one) =>
        one?.Layout != null;
}
