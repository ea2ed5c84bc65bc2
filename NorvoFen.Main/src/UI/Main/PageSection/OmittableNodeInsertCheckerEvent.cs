/*
 * Predicate that decides from a page ID whether an omittable node should be inserted.
 */
namespace NorvoFen.Main.UI.Main.PageSection
{
    public delegate bool OmittableNodeInsertCheckerEvent(int pageID);
}
