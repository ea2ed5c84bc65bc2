using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.Main.PageItems.Helper;
using SolsaRel.Skinning.CustomCheckEdit;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomButton.FooterCheck;

namespace NorvoFen.Main.PageItems.Articles
{
  internal interface IAdvancedArticleSettingsHolder
  {
    WebArticle Article { get; }
    MyFormFooterCheckButton ButtonShowHideMore { get; }
    PageItemArticleEditFormBase Form { get; }
    WebPageAreaInfo AreaInfo { get; }
    MyCheckEdit InheritCheckEdit { get; }
    MyCheckEdit RssCheckEdit { get; }
    MyHyperLinkEdit MoreLinkEdit { get; }

    void Expand();
    void InitiallyCollapse(bool hasRssCheckEdit);
    void Collapse();

    void ShowMoreDialog();
  }
}
