/*
 * Tree root layouts: simplified for one or several project folders, or normal.
 */
namespace NorvoFen.Main.UI.Main.PageSection
{
    internal enum TreeRootMode
    {
        SimplifiedOneProjectFolder,
        SimplifiedMultipleProjectFolders,
        Normal
    }
}
