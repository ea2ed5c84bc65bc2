/*
 * Pairs one FileSystemWatcher with the folder scope and kind it was registered for, plus a Tag
 * passed on with each change.
 */
using System.IO;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;

namespace NorvoFen.Main.Layout.DeveloperMode
{
    internal sealed class FileSystemWatcherInfo
    {
        public FileSystemWatcher Watcher { get; set; }

        public FolderScope FolderScope { get; set; }

        public FolderKind FolderKind { get; set; }

        public object Tag { get; set; }
    }
}
