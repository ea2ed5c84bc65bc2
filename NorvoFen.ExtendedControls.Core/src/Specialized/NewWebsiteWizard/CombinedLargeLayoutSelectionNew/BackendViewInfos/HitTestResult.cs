using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos
{
    /// <summary>
    /// Contains the result of a hittest of a Combined Layout.
    /// </summary>
    internal class HitTestResult
    {
        /// <summary>
        /// If the mouse if found on a layout, this member contains the wrapper over the layout instance.
        /// </summary>
        public BackendLayoutWrapper Layout { get; set; }

        /// <summary>
        /// An empty HitTestResult instance.
        /// </summary>
        public static readonly HitTestResult Empty = new();
    }

    internal static class HitTestResultExtensions
    {
        /// <summary>
        /// Determines if the mouse is hovering over a layout of this single layout.
        /// </summary>
        /// <param name="one">The HitTestResult of that layout.</param>
        /// <returns>If the user is hovering over a portion of this layout, return true, else return false.</returns>
        public static bool IsOnLayout(this HitTestResult one) => one?.Layout != null;
        /// <summary>
        /// Determines if the mouse is hovering over a layout of this single layout.
        /// </summary>
        /// <param name="one">The HitTestResult of that layout.</param>
        /// <returns>If the user is hovering over a portion of this layout, return true, else return false.</returns>
        public static bool IsOnAny(this HitTestResult one) => one?.Layout != null;
    }
}
