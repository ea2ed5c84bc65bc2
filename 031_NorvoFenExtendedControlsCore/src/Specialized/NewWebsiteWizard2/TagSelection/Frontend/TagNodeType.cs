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
        Import
    }
}
