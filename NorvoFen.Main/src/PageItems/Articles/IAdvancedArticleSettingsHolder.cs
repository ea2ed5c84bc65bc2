/*
 * Exposes an article edit form's article, template area info and the controls of its advanced
 * settings section, namely the show/hide-more footer button, the RSS and inherit check boxes and
 * the more-link editor, so shared code can expand or collapse that section and open the more
 * dialog. InitiallyCollapse is told whether an RSS check box is present.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;

namespace NorvoFen.Main.PageContent.Articles.Core
{
  internal interface IAdvancedArticleSettingsHolder
  {
    WebArticle Article { get; }
    MyFormFooterCheckButton ButtonShowHideMore { get; }
    ArticleEditFormBase Form { get; }
    PageTemplateAreaInfo AreaInfo { get; }
    MyCheckEdit RssCheckEdit { get; }
    MyCheckEdit InheritCheckEdit { get; }
    MyHyperLinkEdit MoreLinkEdit { get; }

    void Expand();
    void InitiallyCollapse(bool hasRssCheckEdit);
    void Collapse();

    DialogResult ShowMoreDialog();
  }
}
