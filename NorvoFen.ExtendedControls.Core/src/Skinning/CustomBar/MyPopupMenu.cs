/*
 * Popup menu that, on its first popup, pads each submenu caption with four trailing spaces and
 * walks nested submenus recursively.
 */
using System.ComponentModel;
using DevExpress.XtraBars;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public class MyPopupMenu
        : PopupMenu
    {
        private bool _everAdded = false;
        private const int BlankCount = 4;

        public MyPopupMenu()
        {
            initialize();
        }

        public MyPopupMenu(BarManager barManager)
            : base(barManager)
        {
            initialize();
        }

        public MyPopupMenu(IContainer container)
            : base(container)
        {
            initialize();
        }

        private void initialize()
        {
            _ = DesignModeHelper.IsDesignMode;
        }

        protected override void OnBeforePopup(CancelEventArgs e)
        {
            base.OnBeforePopup(e);

            addBlanksToSubMenus();
        }

        private void addBlanksToSubMenus()
        {
            // The flag makes the padding a one-time step; without it every popup would add four
            // more spaces to each caption.
            if (_everAdded)
            {
                return;
            }

            _everAdded = true;

            // The top level walks all links, while nested levels walk only VisibleLinks, so hidden
            // nested submenus stay unpadded.
            foreach (BarItemLink link in ItemLinks)
            {
                if (link is BarSubItemLink subLink)
                {
                    doAddBlanksToSubMenus(subLink);
                }
            }
        }

        private static void doAddBlanksToSubMenus(BarCustomContainerItemLink link)
        {
            var containerItem = link.Item;
            // Example: the caption "Export" gains four spaces. The caption belongs to the item, so
            // every link to that item shows the padding.
            containerItem.Caption = containerItem.Caption + new string(' ', BlankCount);

            foreach (BarItemLink visibleLink in link.VisibleLinks)
            {
                if (visibleLink is BarSubItemLink subLink)
                {
                    doAddBlanksToSubMenus(subLink);
                }
            }
        }
    }
}
