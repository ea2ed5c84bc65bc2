/*
 * Describes what kind of item is selected in the main tab and, when a list view is involved, keeps
 * its item and selected-item collections so callers can ask whether none, one, several or all
 * items are selected. A constructor fixes the mode and collections, and the read-only properties
 * then answer from them.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main.AreaSection
{
    public sealed class MainTabSelectionInformation
    {
        public enum SelectionMode
        {
            None,
            HtmlRoot,
            HtmlProjectFolder,
            HtmlPagePreview,
            AreaList,
            TeaserList
        };

        private readonly SelectionMode _mode;
        private readonly ListView.ListViewItemCollection _listViewItems;
        private readonly ListView.SelectedListViewItemCollection _selectedListViewItems;

        /// <summary>
        /// Leaves Mode at None, the enum's default, and both collections null.
        /// </summary>
        public MainTabSelectionInformation() {}

        public MainTabSelectionInformation(SelectionMode mode)
        {
            _mode = mode;
        }

        public MainTabSelectionInformation(SelectionMode mode, ListView listView)
        {
            _mode = mode;

            // With a null list view both collections stay null, so NoneSelectedInListView reports
            // true and the other three selection checks report false.
            if (listView != null)
            {
                _listViewItems = listView.Items;
                _selectedListViewItems = listView.SelectedItems;
            }
        }

        public SelectionMode Mode { get { return _mode; } }
        public ListView.ListViewItemCollection ListViewItems { get { return _listViewItems; } }
        public ListView.SelectedListViewItemCollection SelectedListViewItems { get { return _selectedListViewItems; } }

        public bool NoneSelectedInListView
        {
            get { return _selectedListViewItems == null || _selectedListViewItems.Count <= 0; }
        }

        public bool SingleSelectedInListView
        {
            get { return _selectedListViewItems != null && _selectedListViewItems.Count == 1; }
        }

        public bool MultiSelectedInListView
        {
            get { return _selectedListViewItems != null && _selectedListViewItems.Count > 1; }
        }

        public bool AllSelectedInListView
        {
            // Compares counts only, so an empty list view with nothing selected counts as all
            // selected (0 == 0).
            get { return _selectedListViewItems != null && _listViewItems != null && _selectedListViewItems.Count == _listViewItems.Count; }
        }
    }
}
