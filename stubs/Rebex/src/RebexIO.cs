// Stand-in for Rebex (paid component, not used): the Rebex.IO types that the publishing engines
// name in their calls of Upload, Download, GetItems and Delete.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO
{
    public enum TraversalMode
    {
        Recursive,
        NonRecursive,
        MatchFilesShallow,
        MatchFilesDeep
    }

    public enum TransferMethod
    {
        Copy,
        Move
    }

    public enum ActionOnExistingFiles
    {
        ThrowException,
        OverwriteAll,
        OverwriteOlder,
        OverwriteDifferentSize,
        SkipAll,
        Rename
    }

    public class FileSystemItem
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public bool IsDirectory { get; set; }
        public bool IsFile => !IsDirectory;
        public long Length { get; set; }
        public DateTime? LastWriteTime { get; set; }

        public override string ToString() => Path;
    }

    public class FileSystemItemCollection : IEnumerable<FileSystemItem>
    {
        private readonly List<FileSystemItem> _items = new List<FileSystemItem>();

        public int Count => _items.Count;

        public FileSystemItem this[int index] => _items[index];

        /// <summary>The item of that name, or null.</summary>
        public FileSystemItem this[string name] => _items.Find(i => i.Name == name);

        internal void Add(FileSystemItem item) => _items.Add(item);

        public IEnumerator<FileSystemItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DeleteProgressChangedEventArgs : EventArgs
    {
        public int FilesDeleted { get; internal set; }
        public int FilesProcessed { get; internal set; }
        public int FilesTotal { get; internal set; }
    }

    public class ProblemDetectedEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }
        public string Action { get; internal set; }
        public string LocalPath { get; internal set; }
        public string NewName { get; internal set; }
        public string ProblemType { get; internal set; }
        public string RemotePath { get; internal set; }
        public object UserState { get; internal set; }
    }
}
