/*
 * Merges menu entries supplied by plug-ins into a DevExpress sub menu each time it opens. The
 * constructor records where a placeholder button sits in the sub menu, hides it and subscribes to
 * the sub menu's Popup event. On every popup, the supplied callback provides the current context.
 * Buttons inserted on the previous popup are then removed, and every context-menu extender is
 * asked for ToolStripItems. Each non-separator item becomes a BarButtonItem inserted from the
 * placeholder's position, and clicking it forwards to the original item.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using NorvoFen.PlugInConnector;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Main.MainWindow
{
    internal sealed class MainFormContextMenuExtenderController
    {
        #region Constants

        /// <summary>
        /// Tag value that marks every inserted button, so reset can find and remove the previous
        /// popup's buttons without touching the menu's own entries.
        /// </summary>
        private const string MagicNumber = "8a3a75cb-2b80-4e5a-ab9b-c8333098638b";

        #endregion

        #region Private Members

        private readonly BarSubItem _owningItem;
        private readonly BarButtonItem _contextExtenderToolsMenuItem;
        private readonly MainFormContextMenuExtenderNeedContextEventHandler _needContext;
        /// <summary>
        /// Position captured once at construction. If the placeholder is not linked in the sub
        /// menu, this equals the number of links, so new entries go to the end.
        /// </summary>
        private readonly int _startIndex;
        private readonly string _menuKind;

        #endregion

        #region Constructor (Classic)

        public MainFormContextMenuExtenderController(BarSubItem owningItem, BarButtonItem contextExtenderToolsMenuItem, string menuKind, MainFormContextMenuExtenderNeedContextEventHandler needContext)
        {
            _owningItem = owningItem;
            _contextExtenderToolsMenuItem = contextExtenderToolsMenuItem;
            _menuKind = menuKind;
            _needContext = needContext;

            // Counts the links before the placeholder. For example, with links A, B, placeholder,
            // C the index ends as 2.
            int index = 0;
            foreach (BarItemLink link in _owningItem.ItemLinks)
            {
                if (link.Item == _contextExtenderToolsMenuItem)
                    break;

                index++;
            }

            _startIndex = index;

            // Entries are rebuilt on every popup, so they follow the context at the moment the
            // menu opens.
            owningItem.Popup += new EventHandler(owningItem_Popup);

            commonConstructor();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// gemeinsamer Konstruktor
        /// </summary>
        private void commonConstructor()
        {
            _contextExtenderToolsMenuItem.Caption = string.Empty;
            _contextExtenderToolsMenuItem.Visibility = BarItemVisibility.Never;
        }

        void owningItem_Popup(object sender, EventArgs e)
        {
            initialize(fetchContext());
        }

        private void reset()
        {
            _contextExtenderToolsMenuItem.Visibility = BarItemVisibility.Always;

            // Matching links are collected first and removed afterwards, because removing from
            // ItemLinks while enumerating it would change the collection under the running loop.
            List<BarItemLink> remove = new List<BarItemLink>();

            foreach (BarItemLink link in _owningItem.ItemLinks)
            {
                if (
                    link.Item.Tag != null &&
                    link.Item.Tag is string &&
                    (string)link.Item.Tag == MagicNumber)
                {
                    remove.Add(link);
                }
            }

            foreach (BarItemLink link in remove)
            {
                _owningItem.ItemLinks.Remove(link);
            }
        }

        private void hide()
        {
            reset();
            _contextExtenderToolsMenuItem.Visibility = BarItemVisibility.Never;
        }

        private object fetchContext()
        {
            return _needContext();
        }

        private void initialize(object context)
        {
            reset();

            IList<IContextMenuExtender> extenders = MainHost.Current.PlugInManager.GetContextMenuExtenders();

            if (extenders == null || extenders.Count <= 0)
            {
                hide();
                return;
            }

            // Items from all extenders are combined in the order the plug-in manager returns the
            // extenders.
            List<ToolStripItem> extendedMenu = new List<ToolStripItem>();

            foreach (IContextMenuExtender extender in extenders)
            {
                List<ToolStripItem> localExtendedMenu = extender.BeforeExtendContextMenu(_menuKind, context);

                if (localExtendedMenu != null && localExtendedMenu.Count > 0)
                    extendedMenu.AddRange(localExtendedMenu);
            }

            if (extendedMenu.Count <= 0)
            {
                hide();
                return;
            }

            // The placeholder stays hidden once real entries exist, because the inserted buttons
            // take its place.
            _contextExtenderToolsMenuItem.Visibility = BarItemVisibility.Never;

            int index = _startIndex;

            foreach (ToolStripItem element in extendedMenu)
            {
                // Copies the loop variable so each click handler captures its own item rather than
                // one shared variable.
                ToolStripItem item = element;

                if (!(item is ToolStripSeparator))
                {
                    BarButtonItem newItem = new BarButtonItem();
                    newItem.Caption = item.Text;
                    newItem.Tag = MagicNumber;
                    newItem.Glyph = item.Image;

                    // A click on the bar button calls PerformClick on the ToolStripItem, so the
                    // extender's own Click handlers run.
                    newItem.ItemClick += delegate
                                             {
                                                 item.PerformClick();
                                             };

                    _owningItem.ItemLinks.Insert(index, newItem);
                }

                // For example, with a start index of 2 and items X and Y, the buttons land at
                // positions 2 and 3.
                index++;
            }
        }

        #endregion
    }
}
