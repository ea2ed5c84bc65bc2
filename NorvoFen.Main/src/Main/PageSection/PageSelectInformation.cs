using ZetaAsync;

// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.Main.PageSection
{
  // public class
  public class PageSelectInformation
  {
    // public props
    public int PageID { get; set; }
    public string AnchorName { get; set; }
    public bool ShowLocusEffect { get; set; }
    public PageSelectSource Source { get; set; }
  }
}
