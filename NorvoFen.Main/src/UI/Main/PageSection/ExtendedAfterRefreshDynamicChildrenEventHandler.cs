/*
 * Handler raised after a page section's dynamic children have been refreshed.
 */
namespace NorvoFen.Main.UI.Main.PageSection
{
    public delegate void ExtendedAfterRefreshDynamicChildrenEventHandler(object sender, ExtendedAfterRefreshDynamicChildrenEventArgs e);
}
