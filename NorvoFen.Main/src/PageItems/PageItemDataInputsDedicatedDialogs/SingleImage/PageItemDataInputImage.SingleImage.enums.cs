/*
 * Yes or No choice for whether a single image animates.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
  public enum Animate
  {
    Yes,
    No,
  }
}
