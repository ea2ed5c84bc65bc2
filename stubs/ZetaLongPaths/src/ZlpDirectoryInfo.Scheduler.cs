// Stand-in for ZetaLongPaths: the members the scheduler (021) calls.
namespace ZetaLongPaths
{
    using System;

    public partial class ZlpDirectoryInfo
    {
        /// <summary>A new object for the same folder.</summary>
        public ZlpDirectoryInfo Clone() => new ZlpDirectoryInfo(FullName);
    }

    public static partial class ZlpExtensions
    {
        public static bool EndsWithNoCase(this string text, string end)
            => text != null && end != null && text.EndsWith(end, StringComparison.OrdinalIgnoreCase);
    }
}
