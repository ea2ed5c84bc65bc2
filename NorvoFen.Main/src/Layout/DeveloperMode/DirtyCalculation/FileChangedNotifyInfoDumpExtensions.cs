/*
 * Renders every field of a notification as one labelled line through DumpBuilder; the handler logs
 * this text for each notification it receives.
 */
using EltaTor.Common;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;

internal static class FileChangedNotifyInfoDumpExtensions
{
  public static string Dump(this FileChangedNotifyInfo fcni)
  {
    var db = new DumpBuilder();
    db.AddLine("Name", fcni.Name);
    db.AddLine("Change type", fcni.ChangeType);
    db.AddLine("Full path", fcni.FullPath);
    db.AddLine("Folder kind", fcni.FolderKind);
    db.AddLine("Folder scope", fcni.FolderScope);
    db.AddLine("Watcher tag", fcni.WatcherTag);
    return db.ToString();
  }
}
