/*
 * Pads the captions of a popup menu's submenus with trailing spaces the first time the menu opens.
 * The padding runs after the base popup handling and is guarded by a flag, so each menu instance
 * pads only once and captions do not grow on later popups.
 */
using System.ComponentModel;
using DevExpress.XtraBars;

namespace SolsaRel.Skinning.CustomBar
{
    public class MyPopupMenu : PopupMenu
    {
        private bool _everAdded;
        private const int BlankCount = 4;

        public MyPopupMenu()
        {
            initialize();
        }

        public MyPopupMenu(BarManager barManager) : base(barManager)
        {
            initialize();
        }

        public MyPopupMenu(IContainer container) : base(container)
        {
            initialize();
        }

        private void initialize()
        {
            if (DesignModeHelper.IsDesignMode)
                return;
        }

        protected override void OnBeforePopup(CancelEventArgs e)
        {
            base.OnBeforePopup(e);
            addBlanksToSubMenus();
        }

        private void addBlanksToSubMenus()
        {
            if (_everAdded)
                return;
            _everAdded = true;
            // Only submenu links at the top level start the walk; plain item links are skipped.
            foreach (object obj in ItemLinks)
            {
                if (!(obj is BarSubItemLink link))
                    continue;
                doAddBlanksToSubMenus(link);
            }
        }

        private static void doAddBlanksToSubMenus(BarCustomContainerItemLink link)
        {
            var item = link.Item;
            // Four spaces are appended to the item itself, e.g. "Export" becomes "Export    ";
            // nesting is followed through VisibleLinks only, so submenus hidden at that moment are
            // never padded.
            item.Caption = item.Caption + new string(' ', BlankCount);
            foreach (object visibleLink in link.VisibleLinks)
            {
                if (!(visibleLink is BarSubItemLink subLink))
                    continue;
                doAddBlanksToSubMenus(subLink);
            }
        }
    }
}
