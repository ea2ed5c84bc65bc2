/*
 * Header item data for the generic list editor, extended with a dictionary of local values in the
 * form LocalValuesGenerator.FillFromArticleToLocal produces.
 */
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper
{
  public sealed class GenericListHeaderItemInfo : BaseHeaderItemInfo
  {
    public StringObjectDictionary LocalValues { get; set; }

    public GenericListHeaderItemInfo()
    {
    }
  }
}
