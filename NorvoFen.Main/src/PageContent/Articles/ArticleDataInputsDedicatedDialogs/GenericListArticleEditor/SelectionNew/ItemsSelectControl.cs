/*
 * A selection control that declares nothing beyond CombinedTopSelectionSelectionControl; its empty
 * constructor only runs the base constructor.
 */
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.SelectionNew {
    public class ItemsSelectControl: CombinedTopSelectionSelectionControl {
        public ItemsSelectControl() {
        }
    }
}
