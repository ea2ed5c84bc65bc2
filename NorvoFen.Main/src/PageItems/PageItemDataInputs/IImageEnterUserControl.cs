/*
 * Memberless marker interface for image input user controls.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect
{
  public interface IImageEnterUserControl
  {
  }
}
