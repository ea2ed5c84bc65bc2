/*
 * Layout badge type: None, Express or Business, defaulting to None.
 */
#region Using Directives


#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration
{
    public enum BadgeKind
    {
        None,
        Express,
        Business,

        // The names the project template selection uses for the same badges.
        ProRequired = Express,
        BusinessRequired = Business
    }
}
