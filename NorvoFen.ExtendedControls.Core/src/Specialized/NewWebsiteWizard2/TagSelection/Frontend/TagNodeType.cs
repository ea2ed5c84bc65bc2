/*
 * Kinds of tag node: open and browse entries, new root, tag and filter, and import.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend
{
    public enum TagNodeType
    {
        Open,
        OpenBrowse,
        NewRoot,
        NewTag,
        NewFilter,
        Import,

        // The names the new-website wizard uses for the same kinds.
        ExistingWebsite = Open,
        BrowseExistingWebsite = OpenBrowse,
        NewWebsiteFromProjectTemplate = NewTag,
        NewWebsiteFromFilter = NewFilter,

        /// <summary>A second browse entry the wizard knows; the tag tree makes none.</summary>
        BrowseExistingWebsite2 = Import + 1
    }
}
