/*
 * Starting choice of Open or New; Open is the default value.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Configuration
{
    public enum InitialSelectionType
    {
        Open,
        New,

        // The names the new-website wizard uses: the open entry, the first tag of the new entry.
        OpenNode = Open,
        FirstTag = New
    }
}
