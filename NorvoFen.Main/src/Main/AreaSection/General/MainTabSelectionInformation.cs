/*
 * Describes which kind of main-tab item is selected and, when a list view is supplied, reports how
 * many of its items are selected. Mode is fixed at construction, and the four boolean properties
 * derive their answers from the two stored item collections.
 */
using System.Windows.Forms;
using NorvoFen.Main.Main.AreaSection.Combined;

namespace NorvoFen.Main.Main.AreaSection.General
{
	public sealed class MainTabSelectionInformation
	{
		public MainTabSelectionInformation()
		{
		}

		public MainTabSelectionInformation(SelectionMode mode)
		{
			Mode = mode;
		}

		public MainTabSelectionInformation(SelectionMode mode, ListView listView)
		{
			Mode = mode;
			// With a null list view both collections stay null, so NoneSelectedInListView is true
			// and the other three checks are false.
			if(listView!=null)
			{
				ListViewItems=listView.Items;
				SelectedListViewItems=listView.SelectedItems;
			}
		}

		public SelectionMode Mode
		{
			get;
			private set;
		}

		public ListView.ListViewItemCollection ListViewItems
		{
			get;
			private set;
		}

		public ListView.SelectedListViewItemCollection SelectedListViewItems
		{
			get;
			private set;
		}

		public bool NoneSelectedInListView
		{
			get
			{
				// A null selection collection counts as nothing selected.
				return SelectedListViewItems==null || !(SelectedListViewItems.Count>0);
			}
		}

		public bool SingleSelectedInListView
		{
			get
			{
				return SelectedListViewItems!=null && SelectedListViewItems.Count==1;
			}
		}

		public bool MultiSelectedInListView
		{
			get
			{
				return SelectedListViewItems!=null && SelectedListViewItems.Count>1;
			}
		}

		public bool AllSelectedInListView
		{
			get
			{
				// Compares counts only, so an empty list with an empty selection also reports true
				// (0 == 0).
				return (SelectedListViewItems!=null && ListViewItems!=null) && SelectedListViewItems.Count==ListViewItems.Count;
			}
		}

		public enum SelectionMode
		{
			None,
			HtmlRoot,
			HtmlProjectFolder,
			HtmlPagePreview,
			AreaList
		}
	}
}
