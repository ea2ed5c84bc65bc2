/*
 * Image input control holding unique IDs for width and height lookups.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect
{
  public interface IImageEnterExtendedUserControl
  {
    string WidthLookupUniqueID { get; set; }
    string HeightLookupUniqueID { get; set; }
  }
}
