using System;
using System.Linq;

namespace NorvoFen.Main.Layout.DeveloperMode
{
    internal sealed partial class DeveloperModeFileChangeWatcher
    {
        /// <summary>
        /// A change of a file whose path contains one of the project's "developer_mode_ignore_substrings" is not reported.
        /// </summary>
        private bool wantIgnore(string fullPath)
        {
            return !string.IsNullOrEmpty(fullPath) &&
                   _splittedIgnoreSubStrings.Any(s => fullPath.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
