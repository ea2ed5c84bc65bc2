namespace NorvoFen.Main.Main.LeftPageSection
{
    /// <summary>Asked for each page (by ID) while a page tree is filled from another; true leaves the page out.</summary>
    public delegate bool OmittableNodeInsertCheckerEvent(int pageID);
}
