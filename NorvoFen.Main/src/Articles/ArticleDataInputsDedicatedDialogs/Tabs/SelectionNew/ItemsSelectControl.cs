/*
 * A tab item selection control that adds nothing to its base class except an empty parameterless
 * constructor.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Tabs
{
    public class ItemsSelectControl : CombinedTopSelectionSelectionControl
    {
        public ItemsSelectControl()
        {
        }

        
    }
}
