using System;
using System.Linq;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
    sealed partial class LayoutFileChangesNotificationController
    {
        /// <summary>
        /// A change of a file whose path contains one of the project's "developer_mode_ignore_substrings" is not reported.
        /// </summary>
        private bool wantIgnore(string fullPath)
        {
            return !string.IsNullOrEmpty(fullPath) && _splittedIgnoreSubStrings != null &&
                   _splittedIgnoreSubStrings.Any(s => fullPath.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
