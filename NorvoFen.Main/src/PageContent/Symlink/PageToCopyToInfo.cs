/*
 * One page in a copy-target choice: its ID, parent, name, whether it started selected and whether
 * it is checked now.
 */
namespace NorvoFen.Main.PageContent.Symlink
{
    public sealed class PageToCopyToInfo
    {
        public int PageID { get; set; }
        public int ParentPageID { get; set; }
        public string Name { get; set; }
        public bool DoesInitiallyContain { get; set; }
        public bool IsChecked { get; set; }
    }
}
