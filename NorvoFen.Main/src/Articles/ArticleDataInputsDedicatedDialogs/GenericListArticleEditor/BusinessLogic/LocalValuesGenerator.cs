/*
 * Copies the values of one numbered list item between an article's flat value dictionary and a
 * local dictionary used to edit that item. In the article, a local field is stored under its name,
 * a "-" and the one-based item number, and its sub-values add a "_" suffix, while locally the
 * number is dropped. Each method reads the style configuration again and does nothing when there
 * is no model or no field list.
 */
using System.Linq;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic
{
  public static class LocalValuesGenerator
  {
    public static StringObjectDictionary FillFromArticleToLocal(WebArticle article, int index)
    {
      var articleStyle = article.GetStyle();

      var controlsModel = ConfigurationSettingsController.Read(articleStyle);
      var localValues = new StringObjectDictionary();

      controlsModel?.LocalFields?.ForEach(f =>
      {
        // index is zero-based and stored names are one-based, so field "Title" at index 0 reads
        // "Title-1", and "Title-1_url" becomes "Title_url".
        var sourceFieldName = $"{f.Name}-{index + 1}";
        var destinationFieldName = f.Name;

        localValues[destinationFieldName] = article.Values[sourceFieldName];

        var prefix = sourceFieldName;
        // Prefix matching ignores case, and ToArray collects the matching keys before any copying.
        var res = article.Values.Keys.Where(k => k.StartsWithNoCase(prefix + "_")).ToArray();
        res.ForEach(sourceSubFieldName =>
        {
          var destinationSubFieldName = destinationFieldName + sourceSubFieldName.Substring(prefix.Length);
          localValues[destinationSubFieldName] = article.Values[sourceSubFieldName];
        });
      });

      return localValues;
    }

    public static void ClearInArticle(WebArticle article)
    {
      var articleStyle = article.GetStyle();
      var controlsModel = ConfigurationSettingsController.Read(articleStyle);
      controlsModel?.LocalFields?.ForEach(f =>
      {
        var destinationFieldNameStart = f.Name + "-";
        // ToList takes a copy of the keys first, because removing entries while enumerating the
        // live key collection would fail. Every numbered item of each field is removed, not just
        // one index.
        article.Values.Keys.ToList().Where(key => key.StartsWithNoCase(destinationFieldNameStart)).ForEach(key =>
        {
          article.Values.Remove(key);
        });
      });
    }

    public static void FillFromLocalToArticle(WebArticle article, StringObjectDictionary localValues, int index)
    {
      var articleStyle = article.GetStyle();

      var controlsModel = ConfigurationSettingsController.Read(articleStyle);

      controlsModel?.LocalFields?.ForEach(f =>
      {
        var sourceFieldName = f.Name;
        var destinationFieldName = $"{f.Name}-{index + 1}";

        // Sub-values already in the article but absent locally are not removed here, so calling
        // ClearInArticle first drops stale keys.
        article.Values[destinationFieldName] = localValues[sourceFieldName];

        var prefix = f.Name;
        var res = localValues.Keys.Where(k => k.StartsWithNoCase(prefix + "_")).ToArray();
        res.ForEach(sourceSubFieldName =>
        {
          var destinationSubFieldName = destinationFieldName + sourceSubFieldName.Substring(prefix.Length);
          article.Values[destinationSubFieldName] = localValues[sourceSubFieldName];
        });
      });
    }
  }
}
