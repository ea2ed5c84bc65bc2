/*
 * Starting choice of Open or New; Open is the default value.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Configuration
{
    public enum InitialSelectionType
    {
        Open,
        New,
    }
}
