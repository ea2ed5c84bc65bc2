/*
 * Carries one watcher event: the changed file's name and full path, the change type, its folder
 * scope and kind, and an untyped watcher tag.
 */
using System.IO;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;

internal class FileChangedNotifyInfo
{
  public string Name { get; set; }
  public WatcherChangeTypes ChangeType { get; set; }
  public string FullPath { get; set; }
  public FolderScope FolderScope { get; set; }
  public FolderKind FolderKind { get; set; }
  public object WatcherTag { get; set; }
}
