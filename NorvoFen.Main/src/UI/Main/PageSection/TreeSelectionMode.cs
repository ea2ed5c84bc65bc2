/*
 * Kind of tree node that is selected, or None.
 */
namespace NorvoFen.Main.UI.Main.PageSection
{
    public enum TreeSelectionMode
    {
        None,
        Root,
        ProjectFolder,
        Page,
        ExternalLink
    }
}
