/*
 * Subclasses CombinedTopSelectionSelectionControl without adding or overriding any member.
 */
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader.SelectionNew
{
   public class ItemsSelectControl : CombinedTopSelectionSelectionControl
   {
   }
}
