/*
 * Keeps a most-recently-used list of project file and folder paths as one delimited string in a
 * persistent pair storage, under the key given at construction. Every operation reloads the
 * string, splits it into a list, edits the list and joins it back, so nothing is cached between
 * calls. The newest entry is kept at the front, and the list is capped at sixteen when loaded. The
 * public methods only forward to the internal load, add, remove and store steps.
 */
using System;
using System.Collections.Generic;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Tools.Storage;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;

namespace NorvoFen.Main.UI.Main.MainWindow
{
    public class MruController
    {
        /// <summary>
        /// The cap is applied on load, not on store. For example, with 16 entries an add stores 17,
        /// and the next load drops the oldest, which is the last one.
        /// </summary>
        private const int MruMaxMruItems = 16;

        private readonly IPersistentPairStorage _storage;
        private readonly string _storageKey;
        //--------------------------------------------------------
        public MruController(IPersistentPairStorage storage, string storageKey)
        {
            _storage = storage;
            _storageKey = storageKey;
        }
        //--------------------------------------------------------
        public IEnumerable<string> MruFilePaths => GetFiles();
        //--------------------------------------------------------
        public void AddMruFilePath(FileOrDirectoryInfo path)
        {
            AddFile(path);
        }
        //--------------------------------------------------------
        public void RemoveMruFilePath(FileOrDirectoryInfo path)
        {
            RemoveFile(path);
        }
        //--------------------------------------------------------
        // Most recently used (mru) files

        //--------------------------------------------------------
        internal string[] coreLoadMruProjectFiles()
        {
            // A missing value falls back to the empty string, which yields an empty list.
            string menuItemsSaved =
                ConvertHelper.ToString(PersistanceHelper.RestoreValue(_storage, _storageKey, string.Empty), string.Empty);

            // RemoveEmptyEntries makes an empty stored string give zero items rather than one
            // empty entry.
            List<string> items = new List<string>(menuItemsSaved.Split(new string[] {"###~~~###"},
                StringSplitOptions.RemoveEmptyEntries));

            // Trims from the end, where the oldest entries sit.
            while (items.Count > MruMaxMruItems)
            {
                items.RemoveAt(items.Count - 1);
            }

            return items.ToArray();
        }

        //--------------------------------------------------------
        private void coreStoreMruProjectFiles(string[] paths)
        {
            // A null array is stored as the empty string, which loads back as an empty list.
            string saveStr = (paths == null) || (paths.Length < 0) ? string.Empty : string.Join("###~~~###", paths);
            PersistanceHelper.SaveValue(_storage, _storageKey, saveStr);
        }

        //--------------------------------------------------------
        internal void addMruProjectFile(FileOrDirectoryInfo fileOrFolder)
        {
            // A null argument or an empty full name leaves the stored list untouched.
            string fullFileOrDirectoryName = fileOrFolder?.FullName;

            // if not exists -> do nothing
            if (string.IsNullOrEmpty(fullFileOrDirectoryName))
            {
                return;
            }

            // items so far
            List<string> menuItems = new List<string>(coreLoadMruProjectFiles());

            // Remove duplicate
            for (int i = 0; i < menuItems.Count; i++)
            {
                // The comparison is ordinal and ignores case, so paths that differ only in letter
                // case count as the same entry. Only the first match is removed.
                if (string.Compare(menuItems[i], fullFileOrDirectoryName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    menuItems.RemoveAt(i);
                    break;
                }
            }

            // only add if file or folder exists - in case it doesn't exist anymore
            if (ZlpIOHelper.FileExists(fullFileOrDirectoryName) || ZlpIOHelper.DirectoryExists(fullFileOrDirectoryName))
            {
                // Inserting at index 0 puts the path at the front, the most recent position.
                menuItems.Insert(0,  fullFileOrDirectoryName);
            }

            coreStoreMruProjectFiles(menuItems.ToArray());
        }

        //--------------------------------------------------------
        internal void RemoveMruProjectFile(FileOrDirectoryInfo fileOrFolder)
        {
            string fullFileOrDirectoryName = fileOrFolder?.FullName;

            // if not exists -> do nothing
            if (string.IsNullOrEmpty(fullFileOrDirectoryName))
            {
                return;
            }

            // items so far
            List<string> menuItems = new List<string>(coreLoadMruProjectFiles());

            // Remove duplicate
            for (int i = 0; i < menuItems.Count; i++)
            {
                if (string.Compare(menuItems[i], fullFileOrDirectoryName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    menuItems.RemoveAt(i);
                    break;
                }
            }

            // store
            coreStoreMruProjectFiles(menuItems.ToArray());
        }

        //--------------------------------------------------------
        internal void Clear()
        {
            // An empty array joins to the empty string, which later loads as an empty list.
            coreStoreMruProjectFiles(new string[0]);
        }
        //--------------------------------------------------------
        public void AddFile(FileOrDirectoryInfo file)
        {
            addMruProjectFile(file);
        }
        //--------------------------------------------------------
        public void RemoveFile(FileOrDirectoryInfo path)
        {
            RemoveMruProjectFile(path);
        }
        //--------------------------------------------------------
        public string[] GetFiles()
        {
            // Each call returns a new array from a fresh load.
            return new List<string>(coreLoadMruProjectFiles()).ToArray();
        }
        //--------------------------------------------------------
        public int GetCount()
        {
            // The count is found by loading and parsing the whole list from storage.
            return GetFiles().Length;
        }
        //--------------------------------------------------------
    }
}
