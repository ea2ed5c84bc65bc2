/*
 * Persists the recent-project list as one string under the controller's key, joining paths with a
 * fixed separator. Loading splits the string, drops empty entries and trims to the configured
 * limit. Adding and removing each load the whole list, edit it and store it back. The second part
 * exposes public wrappers over these internal methods.
 */
using System.Collections.Generic;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using ZetaLongPaths;

namespace NorvoFen.Main.Main.MainWindow.Mru
{
  partial class MruController
  {
    internal string[] coreLoadMruProjectFiles()
    {
      string csv = ConvertHelper.ToString(PersistanceHelper.RestoreValue(_storage, _storageKey, string.Empty), string.Empty);
      // RemoveEmptyEntries makes an empty or missing stored value load as an empty list.
      var retVal = new List<string>(csv.Split(new[] { "###~~~###" }, System.StringSplitOptions.RemoveEmptyEntries));

      // Cuts from the end, where the oldest entries sit because adds insert at index 0; 30 stored
      // with a limit of 24 keeps the first 24. The cut is saved only on the next store.
      while (retVal.Count > MruMaxMruItems)
      {
        retVal.RemoveAt(retVal.Count - 1);
      }

      return retVal.ToArray();
    }

    void coreStoreMruProjectFiles(string[] paths)
    {
      // A null array is stored as an empty string, as is an empty array through Join.
      string csv = paths == null || paths.Length < 0 ? string.Empty : string.Join("###~~~###", paths);
      PersistanceHelper.SaveValue(_storage, _storageKey, csv);
    }

    internal void addMruProjectFile(ZlpFileOrDirectoryInfo fileOrFolder)
    {
      string path = fileOrFolder?.FullName;
      if (!string.IsNullOrEmpty(path))
      {
        var paths = new List<string>(coreLoadMruProjectFiles());
        // Removes the first case-insensitive match, so re-adding an existing path moves it to the
        // front instead of duplicating it.
        for (int i = 0; i < paths.Count; i++)
        {
          if (string.Compare(paths[i], path, global::System.StringComparison.OrdinalIgnoreCase) == 0)
          {
            paths.RemoveAt(i);
            break;
          }
        }

        // A path that no longer exists as a file or directory is removed but not re-inserted.
        if (ZlpIOHelper.FileExists(path) || ZlpIOHelper.DirectoryExists(path))
        {
          paths.Insert(0, path);
        }

        // Storing the loaded list also persists any trimming done by the item limit.
        coreStoreMruProjectFiles(paths.ToArray());
      }
    }

    internal void RemoveMruProjectFile(ZlpFileOrDirectoryInfo fileOrFolder)
    {
      string path = fileOrFolder?.FullName;
      if (!string.IsNullOrEmpty(path))
      {
        var paths = new List<string>(coreLoadMruProjectFiles());
        for (int i = 0; i < paths.Count; i++)
        {
          if (string.Compare(paths[i], path, global::System.StringComparison.OrdinalIgnoreCase) == 0)
          {
            paths.RemoveAt(i);
            break;
          }
        }

        coreStoreMruProjectFiles(paths.ToArray());
      }
    }

    internal void Clear()
    {
      coreStoreMruProjectFiles(new string[0]);
    }
  }

  partial class MruController
  {
    public void AddFile(ZlpFileOrDirectoryInfo file)
    {
      addMruProjectFile(file);
    }

    public void RemoveFile(ZlpFileOrDirectoryInfo path)
    {
      RemoveMruProjectFile(path);
    }

    public string[] GetFiles()
    {
      return new List<string>(coreLoadMruProjectFiles()).ToArray();
    }
  }
}
