/*
 * Keeps a most-recently-used list of file and folder paths in a persistent pair storage under one
 * key, as a single string joined with a fixed separator. No list is cached in the object: every
 * operation reloads the string from storage, edits the list and writes it back, so the storage is
 * the only shared state. Adding moves a matching entry to the front, but only while the path still
 * exists on disk. The public and interface members only forward to the internal load, add, remove
 * and clear methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using ZetaLongPaths;

namespace NorvoFen.Main.Main.MainWindow
{
    /// <summary>
    /// Controller for MRU files (history of loaded files)
    /// </summary>
    public class MruController
    {
        #region Construction
        private readonly IPersistentPairStorage _storage;
        private readonly string _storageKey;
        /// <summary>
        /// The cap is applied on load, not on save. With 16 stored paths, adding a new one saves
        /// 17, and the next load trims the list back to 16.
        /// </summary>
        private const int MruMaxMruItems = 16;

        public MruController(IPersistentPairStorage storage, string storageKey)
        {
            _storage = storage;
            _storageKey = storageKey;
        }
        #endregion


        #region IMruControlInterfaceImplementation
        /// <summary>
        /// Gets a collection of all file paths stored.
        /// They stored in order, the first is the last file accessed.
        /// </summary>
        public IEnumerable<string> MruFilePaths
        {
            get
            {
                return GetFiles();
            }
        }

        /// <summary>
        /// Adds a file path.
        /// This methods checks if the item to add is already within that list.
        /// If so this entry will be moved to the top position.
        /// </summary>
        /// <param name="path"></param>
        public void AddMruFilePath(ZlpFileOrDirectoryInfo path)
        {
            AddFile(path);
        }

        /// <summary>
        /// Removes an item from the list.
        /// </summary>
        /// <param name="path"></param>
        public void RemoveMruFilePath(ZlpFileOrDirectoryInfo path)
        {
            RemoveFile(path);
        }
        #endregion

        #region Implementation - Core Loading and Storing of Files
        internal string[] coreLoadMruProjectFiles()
        {
            // A missing key falls back to an empty string, which yields an empty list.
            string sz = ConvertHelper.ToString(
                PersistanceHelper.RestoreValue(_storage, _storageKey, string.Empty),
                string.Empty);
            // RemoveEmptyEntries drops blank segments, such as those produced by an empty stored
            // value or adjacent separators.
            var result = new List<String>(sz.Split(new[] { "###~~~###" }, StringSplitOptions.RemoveEmptyEntries));
            // Trims from the end, which drops the oldest entries because the newest path sits at
            // index 0.
            while (result.Count > MruMaxMruItems)
                result.RemoveAt(result.Count - 1);
            return result.ToArray();
        }

        private void coreStoreMruProjectFiles(string[] paths)
        {
            // A null or empty array is stored as an empty string.
            string sz = paths == null || paths.Length < 0 ? string.Empty : String.Join("###~~~###", paths);
            PersistanceHelper.SaveValue(_storage, _storageKey, sz);
        }

        internal void addMruProjectFile(ZlpFileOrDirectoryInfo fileOrFolder)
        {
            string path = fileOrFolder == null ? null : fileOrFolder.FullName;
            if (String.IsNullOrEmpty(path))
                return;
            //
            // ok load
            //
            List<string> items = new List<string>(coreLoadMruProjectFiles());
            for (int n = 0; n < items.Count; n++)
            {
                // The match ignores case, and only the first matching entry is removed before the
                // loop breaks.
                if (String.Compare(items[n], path, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    items.RemoveAt(n);
                    break;
                }
            }
            // If the path no longer exists, the entry is removed but not re-inserted. Adding a
            // path that was deleted from disk therefore acts as a removal.
            if (ZlpIOHelper.FileExists(path) || ZlpIOHelper.DirectoryExists(path))
                items.Insert(0, path);

            coreStoreMruProjectFiles(items.ToArray());
        }

        /// <summary>
        /// Works like the add method but never re-inserts the path. A null or empty path leaves
        /// storage unchanged.
        /// </summary>
        internal void RemoveMruProjectFile(ZlpFileOrDirectoryInfo fileOrFolder)
        {
            string path = fileOrFolder == null ? null : fileOrFolder.FullName;
            if (String.IsNullOrEmpty(path))
                return;
            //
            // ok load
            //
            List<string> items = new List<string>(coreLoadMruProjectFiles());
            for (int n = 0; n < items.Count; n++)
            {
                if (String.Compare(items[n], path, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    items.RemoveAt(n);
                    break;
                }
            }

            coreStoreMruProjectFiles(items.ToArray());
        }

        internal void Clear()
        {
            // Saving an empty array writes an empty string under the key.
            coreStoreMruProjectFiles(new string[0]);
        }
        #endregion

        #region Public Helpers
        public void AddFile(ZlpFileOrDirectoryInfo file)
        {
            addMruProjectFile(file);
        }

        public void RemoveFile(ZlpFileOrDirectoryInfo path)
        {
            RemoveMruProjectFile(path);
        }

        /// <summary>
        /// Each call reloads from storage and returns a new array, so changing it does not affect
        /// the stored list.
        /// </summary>
        public string[] GetFiles()
        {
            var result = new List<string>(coreLoadMruProjectFiles());
            return result.ToArray();
        }

        public int GetCount()
        {
            // Reloads and parses the stored string on every call to get the count.
            return GetFiles().Length;
        }
        #endregion

    }
}
