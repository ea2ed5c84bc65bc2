/*
 * Keeps a "recent projects" submenu in sync with the path list held by the host's MruController.
 * MainFormMruInformation carries the submenu, the click callback and how many fixed links to keep
 * at its start and end. MainFormMruController rebuilds the submenu on construction and after each
 * add, remove or clear, inserting one button per stored path between the kept links; a click hands
 * the path to the callback. The MruController part here holds the storage and key and adds
 * read-only views, with the item limit read from persisted settings.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraBars;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Main.MainWindow.Mru
{
  sealed class MainFormMruInformation
  {
    public BarSubItem BarSubRecentProjects { get; set; }
    public MainFormMruMenuClickedEventHandler MruMenuClicked { get; set; }
    public int KeepFirstItemCount { get; set; }
    public int KeepLastCount { get; set; }
  }

  public partial class MruController
  {
    /// <summary>
    /// Serves both as the restore default and as the conversion fallback for "mru.maxItems".
    /// </summary>
    const int defMaxMruItems = 24;
    readonly IPersistentPairStorage _storage;
    readonly string _storageKey;

    /// <summary>
    /// Read again on each access, so a changed setting applies at the next load.
    /// </summary>
    static int MruMaxMruItems
    {
        get { return ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("mru.maxItems", defMaxMruItems), defMaxMruItems); }
    }

    public MruController(IPersistentPairStorage storage, string storageKey)
    {
      _storage = storage;
      _storageKey = storageKey;
    }

    /////////////////////////////////////////////////////////////////////////

    public System.Collections.Generic.IEnumerable<string> MruFilePaths
    {
      // Each read loads and splits the stored value again.
      get { return GetFiles(); }
    }

    /////////////////////////////////////////////////////////////////////////

    public bool HasAny
    {
      get { return GetCount() > 0; }
    }

    /////////////////////////////////////////////////////////////////////////

    public int GetCount()
    {
      return GetFiles().Length;
    }

    public void RemoveMruFilePath(ZlpFileOrDirectoryInfo path)
    {
      RemoveFile(path);
    }
  }

  sealed class MainFormMruController
  {
    readonly MainFormMruInformation _information;

    public MainFormMruController(MainFormMruInformation information)
    {
      this._information = information;
      LoadMruFileProjects();
    }

    #region Private Methods

    /// <summary>
    /// Drops the path buttons from earlier runs, keeps the first KeepFirstItemCount and last
    /// KeepLastCount links, then inserts the current paths before the trailing kept links.
    /// </summary>
    void LoadMruFileProjects()
    {
      if (_information.KeepFirstItemCount + _information.KeepLastCount > 0)
      {
        // Removes at the first index after the kept leading links. With KeepFirst 2, KeepLast 1
        // and 6 links, it removes three times (5>2, 4>2, 3>2) and stops at 2>2, leaving the two
        // leading links and the last one.
        while (_information.BarSubRecentProjects.ItemLinks.Count - _information.KeepLastCount > _information.KeepFirstItemCount)
        {
          _information.BarSubRecentProjects.ItemLinks.RemoveAt(_information.KeepFirstItemCount);
        }

        for (int i = 0; i < _information.KeepLastCount; i++)
        {
          if (_information.BarSubRecentProjects.ItemLinks.Count > _information.KeepFirstItemCount + _information.KeepLastCount)
          {
            _information.BarSubRecentProjects.ItemLinks.RemoveAt(_information.BarSubRecentProjects.ItemLinks.Count - 1);
          }
        }
      }
      else
      {
        // With nothing to keep, every link is removed, including any fixed entries.
        _information.BarSubRecentProjects.ItemLinks.Clear();
      }

      string[] paths = MainHost.Instance.MruController.coreLoadMruProjectFiles();
      // With no stored paths, the submenu's visibility and enabled state are left as they were.
      if (paths.Length > 0)
      {
        _information.BarSubRecentProjects.Visibility = BarItemVisibility.Always;
        _information.BarSubRecentProjects.Enabled = true;

        int count = 0;
        foreach (string path in paths)
        {
          var bbi = new BarButtonItem
          {
            Caption = ZlpPathHelper.GetFileNameFromFilePath(path.TrimEnd()),
            SuperTip = createToolTip(path),
            Tag = path,
            Enabled = true,
            Visibility = BarItemVisibility.Always
          };

          bbi.ItemClick += bbi_ItemClick2;
          // Each insert goes just before the trailing kept links, so stored order is preserved:
          // with KeepLast 1 and links [A, B, Z], paths p1 then p2 give [A, B, p1, p2, Z]. Math.Max
          // keeps the index at 0 or above when the count is below KeepLastCount.
          BarItemLink bil = _information.BarSubRecentProjects.ItemLinks.Insert(
            Math.Max(0, _information.BarSubRecentProjects.ItemLinks.Count - _information.KeepLastCount), bbi);
          // Only the first inserted path begins a group, separating the paths from the kept
          // leading links.
          if (count == 0)
          {
            bil.BeginGroup = true;
          }

          count++;
        }
      }
    }

    /// <summary>
    /// The tooltip shows the file name as its title and the full path below it, 400 pixels wide at
    /// most.
    /// </summary>
    static SuperToolTip createToolTip(string file)
    {
      var retVal = new SuperToolTip { MaxWidth = 400 };
      retVal.Items.Add(new ToolTipTitleItem { Text = ZlpPathHelper.GetFileNameFromFilePath(file.TrimEnd()) });
      retVal.Items.Add(new ToolTipItem { Text = file });
      return retVal;
    }

    #endregion

    void bbi_ItemClick2(object sender, ItemClickEventArgs e)
    {
      // The Tag was set to the full stored path when the button was built.
      string path = (string)e.Item.Tag;
      if (!string.IsNullOrEmpty(path))
      {
        _information.MruMenuClicked.Invoke(sender, new MainFormMruMenuClickedEventArgs(path));
      }
      else
      {
        MainHost.Instance.MruController.RemoveMruProjectFile(new ZlpFileOrDirectoryInfo(path));
      }
    }

    /// <summary>
    /// Updates storage first, then rebuilds so the menu shows the new order.
    /// </summary>
    public void AddFile(ZlpFileOrDirectoryInfo file)
    {
      MainHost.Instance.MruController.addMruProjectFile(file);
      LoadMruFileProjects();
    }

    public void RemoveFile(ZlpFileOrDirectoryInfo path)
    {
      MainHost.Instance.MruController.RemoveMruProjectFile(path);
      LoadMruFileProjects();
    }

    public void Clear()
    {
      MainHost.Instance.MruController.Clear();
      LoadMruFileProjects();
    }
  }
}
