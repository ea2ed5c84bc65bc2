/*
 * Collects the pages a developer-mode build covers: the last previewed page and the page selected
 * in the main window's tree.
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;

internal static class PagesToBuildDeterminer
{
  public static IEnumerable<int> GetPageIDs()
  {
    var ids = new List<int>
    {
      MainHost.Instance.PreviewWebServer.LastPreviewPageID,
      ((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.SelectedPageID
    };
    // Non-positive IDs are dropped but duplicates kept, so 7 and 7 yield [7, 7].
    return ids.Where(id => id > 0);
  }
}
