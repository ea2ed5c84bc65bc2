/*
 * Badge on a layout: none, Express or Business; None is the default value.
 */
#region Using Directives


#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration
{
    public enum BadgeKind
    {
        None,
        Express,
        Business
    }
}
