/*
 * A tab item selection control that adds nothing to its base class except an empty parameterless
 * constructor.
 */
using System.Windows.Forms;
using SolsaRel.Specialized.TabArticle.TopSelection.Frontend;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs.SelectionNew
{
    public class ItemsSelectControl : CombinedTopSelectionSelectionControl
    {
        public ItemsSelectControl()
        {
        }

        
    }
}
