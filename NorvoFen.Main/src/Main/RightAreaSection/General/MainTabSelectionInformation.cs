/*
 * Records a selection mode and, when given a ListView, that control's item and selected-item
 * collections, then answers whether none, one, several or all of its items are selected. Each
 * check reads the collection counts when called, not when the object is built.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.Main.RightAreaSection.General {
    public sealed class MainTabSelectionInformation {
        /// <summary>
        /// Leaves Mode at None, the enum's zero value, and both collections null.
        /// </summary>
        public MainTabSelectionInformation() {
        }


        public MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode mode) {
            this.Mode = mode;
        }

        /// <summary>
        /// With a null listView both collections stay null, so NoneSelectedInListView is true and
        /// the other three checks are false.
        /// </summary>
        public MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode mode, ListView listView) {
            this.Mode = mode;
            if (listView != null) {
                this.ListViewItems = listView.Items;
                this.SelectedListViewItems = listView.SelectedItems;
            }
        }

        public SelectionMode Mode { get; }

        public ListView.ListViewItemCollection ListViewItems { get; }

        public ListView.SelectedListViewItemCollection SelectedListViewItems { get; }

        public bool NoneSelectedInListView {
            get {
                ListView.SelectedListViewItemCollection selectedItems = this.SelectedListViewItems;
                // A missing collection counts as nothing selected.
                return !(selectedItems != null && selectedItems.Count > 0);
            }
        }

        public bool SingleSelectedInListView {
            get {
                ListView.SelectedListViewItemCollection selectedItems = this.SelectedListViewItems;
                return selectedItems != null && selectedItems.Count == 1;
            }
        }

        public bool MultiSelectedInListView {
            get {
                ListView.SelectedListViewItemCollection selectedItems = this.SelectedListViewItems;
                return selectedItems != null && selectedItems.Count > 1;
            }
        }

        public bool AllSelectedInListView {
            get {
                // Example: 3 items with 3 selected gives true, but an empty list with nothing
                // selected also gives 0 == 0, so this and NoneSelectedInListView are both true.
                return this.SelectedListViewItems != null && this.ListViewItems != null && this.SelectedListViewItems.Count == this.ListViewItems.Count;
            }
        }



        public enum SelectionMode {
            None,
            HtmlRoot,
            HtmlProjectFolder,
            HtmlPagePreview,
            AreaList,
        }
    }
}
