/*
 * Records which main tab view is selected and, for list views, keeps the list's items and
 * selection so callers can ask whether none, one, several or all items are selected.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main.AreaSection.General
{
  public sealed class MainTabSelectionInformation
  {

    public enum SelectionMode
    {
      None = 0,
      HtmlRoot,
      HtmlProjectFolder,
      HtmlPagePreview,
      AreaList,
      TeaserList
    }


    public MainTabSelectionInformation()
    {

    }

    public MainTabSelectionInformation(SelectionMode mode)
    {
      _mode = mode;
    }

    /// <summary>
    /// The stored collections are the ListView's own Items and SelectedItems, so the counts follow
    /// later changes to the list; a null list leaves both fields null.
    /// </summary>
    public MainTabSelectionInformation(SelectionMode mode, ListView listView)
    {
      _mode = mode;

      if (listView != null)
      {
        _listViewItems = listView.Items;
        _selectedListViewItems = listView.SelectedItems;
      }
    }



    private readonly SelectionMode _mode;
    
    public SelectionMode Mode { get { return _mode; } }

    private readonly ListView.ListViewItemCollection _listViewItems;

    public ListView.ListViewItemCollection ListViewItems
    {
      get { return _listViewItems; }
    }

    private readonly ListView.SelectedListViewItemCollection _selectedListViewItems;

    public ListView.SelectedListViewItemCollection SelectedListViewItems
    {
      get { return _selectedListViewItems; }
    }

    /// <summary>
    /// Without stored selection data, nothing counts as selected, and the single, multi and all
    /// checks give false.
    /// </summary>
    public bool NoneSelectedInListView
    {
      get
      {
        if (_selectedListViewItems == null)
          return true;

        return _selectedListViewItems.Count <= 0;
      }
    }

    public bool SingleSelectedInListView
    {
      get
      {
        if (_selectedListViewItems == null)
          return false;

        return _selectedListViewItems.Count == 1;
      }
    }

    public bool MultiSelectedInListView
    {
      get
      {
        if (_selectedListViewItems == null)
          return false;

        return _selectedListViewItems.Count > 1;
      }
    }

    /// <summary>
    /// Compares counts only, so an empty list with no selection gives true because 0 equals 0.
    /// </summary>
    public bool AllSelectedInListView
    {
      get
      {
        if (_selectedListViewItems == null)
          return false;
        if (_listViewItems == null)
          return false;

        return _selectedListViewItems.Count == _listViewItems.Count;
      }
    }


  }
}
