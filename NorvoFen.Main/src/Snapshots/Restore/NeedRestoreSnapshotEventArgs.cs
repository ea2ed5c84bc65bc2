/*
 * Event data that carries one directory, set once in the constructor and read back through a
 * get-only property.
 */
using System;

using ZetaLongPaths;

namespace NorvoFen.Main.Snapshots.Restore;

public sealed class NeedRestoreSnapshotEventArgs : EventArgs
{
    public ZlpDirectoryInfo FolderPath { get; }

    public NeedRestoreSnapshotEventArgs(ZlpDirectoryInfo folderPath)
    {
        this.FolderPath = folderPath;
    }
}
