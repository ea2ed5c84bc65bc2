/*
 * Watches the project's data, variant-common, layout and variant folders for file changes and
 * forwards each change to the owning DeveloperModeMainManager, tagged with the folder scope and
 * kind it came from. Start clears old watchers and registers one watcher per existing folder, with
 * addWatcher merging nested paths. Only after that does it turn on event raising. Change, create
 * and delete events go through OnChanged and renames through OnRenamed; both drop events while
 * IgnoreFileChanges or the owner's PauseAllWatchers is set, and both look up the sending watcher
 * in the locked _watchers list. Shutdown disables and disposes every watcher under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Logging;

namespace NorvoFen.Main.Layout.DeveloperMode
{
    internal sealed partial class DeveloperModeFileChangeWatcher
    {
        /// <summary>
        /// Locked on itself; Start and Shutdown change it, and the event handlers read it from
        /// watcher event threads.
        /// </summary>
        private readonly List<FileSystemWatcherInfo> _watchers = new List<FileSystemWatcherInfo>();
        private readonly DeveloperModeMainManager _owner;
        private readonly WebProject _project;
        /// <summary>
        /// Semicolon-separated values of a global project attribute, trimmed and read once in the
        /// constructor, so a later change of the attribute needs a new watcher.
        /// </summary>
        private readonly string[] _splittedIgnoreSubStrings;

        public DeveloperModeFileChangeWatcher(DeveloperModeMainManager owner, WebProject project)
        {
            _owner = owner;
            _project = project;
            _splittedIgnoreSubStrings = getAttributeSplittedText("developer_mode_ignore_substrings");
        }

        public void Start()
        {
            // Calling Shutdown first lets Start run again without leaving the earlier watchers
            // alive.
            Shutdown();
            var scopeContext = _project.Context.GetFolderScopeSearchContext(_project);
            var controller = new FolderScopeController(scopeContext);
            // A folder that repeats or lies inside an earlier one is dropped in addWatcher, so the
            // first registration for a path wins its scope and kind; a folder that holds an
            // earlier one takes that one's place.
            createAndAddWatchter(controller, FolderScope.Pool, FolderKind.Data);
            createAndAddWatchter(controller, FolderScope.Pool, FolderKind.VariantCommon);
            createAndAddWatchter(controller, FolderScope.Image, FolderKind.Data);
            createAndAddWatchter(controller, FolderScope.Image, FolderKind.VariantCommon);
            createAndAddWatchter(controller, FolderScope.Content, FolderKind.Data);
            createAndAddWatchter(controller, FolderScope.Content, FolderKind.VariantCommon);
            // The layout and variant base folders are registered last with GlobalFixed scope. If
            // one lies inside a folder registered above, it is dropped, and its changes report the
            // earlier scope and kind.
            createAndAddWatchter(_project.GetLayout(false));
            createAndAddWatchter(_project.GetVariant(true));
            // Events start only after all registrations, so a watcher that addWatcher disposed in
            // favour of a wider one never raised an event.
            _watchers.ForEach(w => w.Watcher.EnableRaisingEvents = true);
        }

        private void createAndAddWatchter(NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout)
        {
            if (layout != null)
            {
                var w = createWatcher(layout.BaseFolderPath);
                if (w != null)
                    addWatcher(w, FolderScope.GlobalFixed, FolderKind.LayoutPreviewResources);
            }
        }

        private void createAndAddWatchter(LayoutVariant variant)
        {
            if (variant != null)
            {
                var w = createWatcher(variant.BaseFolderPath);
                if (w != null)
                    addWatcher(w, FolderScope.GlobalFixed, FolderKind.VariantPreviewResources);
            }
        }

        private void createAndAddWatchter(FolderScopeController fsc, FolderScope fs, FolderKind fk)
        {
            // Each folder the controller returns for this scope and kind becomes a watcher if it
            // exists; addWatcher then drops or replaces overlapping ones.
            fsc.GetFolders(fs, fk, true).ForEach(f =>
            {
                var w = createWatcher(f);
                if (w != null) addWatcher(w, fs, fk);
            });
        }

        private FileSystemWatcher createWatcher(ZlpDirectoryInfo folderPath)
        {
            // A null or missing folder gives null, which both callers skip.
            return (folderPath != null && folderPath.Exists) ? createWatcher(folderPath.FullName) : null;
        }

        private void addWatcher(FileSystemWatcher watcher, FolderScope fs, FolderKind fk)
        {
            if (watcher == null)
                return;
            // Watchers include subdirectories, so a path inside an existing one would report the
            // same change twice, and existing ones inside the new path give way to it. The prefix
            // test ends at a separator, so a sibling such as "Data2" next to "Data" is not covered.
            var path = ZlpPathHelper.SetBackSlashEnd(watcher.Path);
            // The list is locked while it changes, as the handlers read it on worker threads.
            lock (_watchers)
            {
                // Example: with "C:\P\Data\" listed, a new "C:\P\Data\Img\" matches here and is
                // disposed, while a new "C:\P\" instead removes "C:\P\Data\" in the next step. A
                // caller must not use the watcher after this call, as it may have been disposed.
                if (_watchers.Any(w => path.StartsWithNoCase(ZlpPathHelper.SetBackSlashEnd(w.Watcher.Path))))
                {
                    // Already covered by another watcher
                    watcher.Dispose();
                    return;
                }
                // ToList takes a copy first, because removing from _watchers while Where still
                // enumerates it would throw.
                _watchers.Where(w => ZlpPathHelper.SetBackSlashEnd(w.Watcher.Path).StartsWithNoCase(path)).ToList().ForEach(w => { _watchers.Remove(w); w.Watcher.Dispose(); });
                _watchers.Add(new FileSystemWatcherInfo { Watcher = watcher, FolderScope = fs, FolderKind = fk });
            }
        }

        private FileSystemWatcher createWatcher(string folderPath)
        {
            // An empty path or one that does not exist gives no watcher.
            if (string.IsNullOrEmpty(folderPath) || !ZlpIOHelper.DirectoryExists(folderPath))
                return null;
            // The watcher is returned with EnableRaisingEvents still off, and Start turns it on.
            // IncludeSubdirectories covers the whole tree, which addWatcher relies on, and "*.*"
            // matches every file name.
            var result = new FileSystemWatcher
            {
                Path = folderPath,
                IncludeSubdirectories = true,
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite,
                Filter = "*.*",
            };
            // Changed, Created and Deleted share one handler; Renamed needs its own because it
            // receives RenamedEventArgs.
            result.Changed += OnChanged;
            result.Created += OnChanged;
            result.Deleted += OnChanged;
            result.Renamed += OnRenamed;
            LogCentral.Current.Info("Created file system watcher for path „{0}“.", folderPath);
            return result;
        }

        public void Shutdown()
        {
            lock (_watchers)
            {
                // Raising is turned off for all watchers before any is disposed. While the lock is
                // held, a handler's lookup waits, and once the list is empty it finds nothing.
                _watchers.ForEach(w => w.Watcher.EnableRaisingEvents = false);
                while (_watchers.Count > 0)
                {
                    var w = _watchers[0];
                    _watchers.RemoveAt(0);
                    w.Watcher.Dispose();
                }
            }
        }

        /// <summary>
        /// When true, both handlers return at once, before logging or the lock test, while the
        /// watchers keep running.
        /// </summary>
        public bool IgnoreFileChanges { get; set; }

        private void OnChanged(object source, FileSystemEventArgs e)
        {
            // The cheap flag checks come first, then the ignore test and the file lock test, so
            // paused or ignored changes never reach the owner.
            if (IgnoreFileChanges || _owner.PauseAllWatchers)
                return;
            if (wantIgnore(e.FullPath))
                return;
            LogCentral.Current.Info("File „{0}“ was {1}.", e.Name, e.ChangeType);
            // A file that FileLockHelper reports as locked is dropped here, not retried.
            if (FileLockHelper.IsFileLocked(e.FullPath))
            	return;
            // An event racing Shutdown finds its sender no longer listed and is dropped.
            FileSystemWatcherInfo w;
            lock (_watchers) w = _watchers.FirstOrDefault(wi => source == wi.Watcher);
            if (w == null)
                return;
            // FolderScope and FolderKind come from the watcher's registration, not from the file's
            // own path, so a file deep in a watched tree carries the scope of the tree's root
            // folder.
            _owner.NotifyChanged(new FileChangedNotifyInfo
            {
                FullPath = e.FullPath,
                FolderScope = w.FolderScope,
                FolderKind = w.FolderKind,
                Name = e.Name,
                ChangeType = e.ChangeType,
                WatcherTag = w.Tag,
            });
        }

        private void OnRenamed(object source, RenamedEventArgs e)
        {
            if (IgnoreFileChanges || _owner.PauseAllWatchers)
                return;
            // For a rename, e.FullPath is the new path, so the ignore test and the lock test look
            // at the new name.
            if (wantIgnore(e.FullPath))
                return;
        	LogCentral.Current.Info("File „{0}“ was {1}.", e.Name, e.ChangeType);
            if (FileLockHelper.IsFileLocked(e.FullPath))
            	return;
            FileSystemWatcherInfo w;
            lock (_watchers) w = _watchers.FirstOrDefault(wi => source == wi.Watcher);
            if (w == null)
                return;
            // Only the path, scope, kind and tag are set here; Name and ChangeType keep their
            // defaults.
            _owner.NotifyChanged(new FileChangedNotifyInfo
            {
                FullPath = e.FullPath,
                FolderScope = w.FolderScope,
                FolderKind = w.FolderKind,
                WatcherTag = w.Tag,
            });
        }

        private string[] getAttributeSplittedText(string name)
        {
            var project = _project;
            // A null or unloaded project gives an empty list.
            return (project != null && project.IsLoaded) ? splitIgnoreSubStrings(_project.AttributeManager.GetGlobalAttribute(name, String.Empty, true, true)) : new string[] { };
        }

        private static string[] splitIgnoreSubStrings(string s)
        {
            if (String.IsNullOrEmpty(s))
            {
                return new string[] { };
            }
            else
            {
                // Example: "a; ;b;" splits to "a", " ", "b"; trimming leaves "a", "", "b", and the
                // filter keeps "a" and "b".
                var splitted = s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                return splitted.Select(sp => sp.Trim()).Where(sl => !String.IsNullOrEmpty(sl)).ToArray();
            }
        }
    }
}
