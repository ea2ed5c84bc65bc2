/*
 * Returns a clone of the given style whose field definitions are swapped for the configured local
 * fields, or for null when no configuration is read.
 */
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic
{
  static class SubArticleStyleController
  {
    public static WebArticleStyle CreateSubStyle(WebArticleStyle articleStyle)
    {
      var x = ConfigurationSettingsController.Read(articleStyle);

      var result = articleStyle.Clone();
      result.ChangeFieldDefinitions(x?.LocalFields);

      return result;
    }
  }
}
