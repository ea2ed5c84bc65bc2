/*
 * Watches the current layout's base folder, including all subfolders, for file and directory
 * changes while developer mode is active, and raises each change that passes the filters as a
 * LayoutFileWasChanged event. CheckStartWatching replaces any running watchers, startWatching
 * builds and enables them, and StopWatching disables and disposes them. _watchers doubles as the
 * lock shared with the event handlers, which run on thread-pool threads. Each event passes the
 * ignore counter, wantIgnore and a file-lock check before the sending watcher's entry supplies its
 * scope and kind. Initialize must run first, because it reads the ignore substrings from the web
 * project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using EltaTor.Logging;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.Main.Layout.DeveloperMode;
using NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using ZetaLongPaths;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
    sealed partial class LayoutFileChangesNotificationController
    {
        /// <summary>
        /// Active watchers with the scope and kind each reports; the list is also the lock object
        /// taken by StopWatching, startWatching and findWatcherInfo.
        /// </summary>
        private readonly List<FileSystemWatcherInfo> _watchers = new List<FileSystemWatcherInfo>();

        private RuntimeBusinessLogic.Layouts.Core.Layout _layout;
        private LayoutEditorInformation _information;
        /// <summary>
        /// Trimmed, non-empty substrings from the global attribute, set in Initialize; empty when
        /// no loaded web project is available.
        /// </summary>
        private string[] _splittedIgnoreSubStrings;
        /// <summary>
        /// Nesting depth of PushIgnoreFileChanges calls; events are dropped while it is above zero.
        /// </summary>
        private int _ignoreFileChangesCounter;

        public void Initialize(LayoutEditorInformation information)
        {
            _information = information;

            // Needs _information assigned on the previous line, because getAttributeSplittedText
            // reads its WebProject.
            _splittedIgnoreSubStrings = getAttributeSplittedText("developer_mode_ignore_substrings");
        }

        public void NotifyLoaded()
        {
        }


        public void CheckStartWatching(RuntimeBusinessLogic.Layouts.Core.Layout layout)
        {
            // Outside developer mode nothing happens here, so watchers started earlier keep
            // running.
            if (DeveloperMode.Helper.DeveloperModeSwitchController.IsDeveloperModeActive)
            {
                StopWatching();
                _layout = layout;
                startWatching();
            }
        }

        public void StopWatching()
        {
            lock (_watchers)
            {
                // Events are disabled on all watchers before any is disposed, so none raises a new
                // event while the list is emptied; handlers already running find no entry in
                // findWatcherInfo and drop their event.
                _watchers.ForEach(w => w.Watcher.EnableRaisingEvents = false);
                while (_watchers.Count > 0)
                {
                    FileSystemWatcherInfo w = _watchers[0];
                    _watchers.RemoveAt(0);
                    w.Watcher.Dispose();
                }
            }
        }


        public event EventHandler<LayoutFileChangedNotifyInfoEventArgs> LayoutFileWasChanged;

        private void startWatching()
        {
            // Monitor locks are reentrant, so the nested lock in StopWatching does not block on
            // this one.
            lock (_watchers)
            {
                StopWatching();
                createAndAddWatchter(_layout);
                // Raising is enabled only after the watcher is in the list, so even the first
                // event can be matched by findWatcherInfo.
                _watchers.ForEach(w => w.Watcher.EnableRaisingEvents = true);
            }
        }

        private void createAndAddWatchter(RuntimeBusinessLogic.Layouts.Core.Layout layout)
        {

            // A null layout, or a missing base folder that makes createWatcher return null, leaves
            // no watcher at all.
            if (layout != null) {
                FileSystemWatcher watcher = createWatcher(layout.BaseFolderPath);
                if (watcher != null)
                {
                    addWatcher(watcher, RuntimeBusinessLogic.Layouts.Scopes.FolderScope.Layout, RuntimeBusinessLogic.Layouts.Scopes.FolderKind.SubGroupDirectory);
                }
            }
        }

        private void addWatcher(FileSystemWatcher watcher, RuntimeBusinessLogic.Layouts.Scopes.FolderScope fs, RuntimeBusinessLogic.Layouts.Scopes.FolderKind fk)
        {
            if (watcher != null)
            {
                // Watchers include subdirectories, so a folder inside or containing an already
                // watched one would report the same files twice; such a watcher is disposed
                // instead, e.g. an existing C:\L\Blue blocks a new C:\L\Blue\css and the reverse,
                // compared case-insensitively.
                if (_watchers.Any(w => w.Watcher.Path.StartsWithNoCase(watcher.Path)) ||
                    _watchers.Any(w => watcher.Path.StartsWithNoCase(w.Watcher.Path)))
                {
                    watcher.Dispose();
                }
                else
                {
                    _watchers.Add(new FileSystemWatcherInfo { 
                        Watcher = watcher, 
                        FolderScope = fs,
                        FolderKind = fk,
                    });
                }
            }
        }

        private FileSystemWatcher createWatcher(ZlpDirectoryInfo folderPath)
        {
            return createWatcher(folderPath.FullName);
        }

        private FileSystemWatcher createWatcher(string folderPath)
        {
            // Null is returned for an empty path or a folder that does not exist, and callers
            // treat null as nothing to watch.
            if (string.IsNullOrEmpty(folderPath) || !ZlpIOHelper.DirectoryExists(folderPath))
                return null;

            FileSystemWatcher watcher = new FileSystemWatcher
            {
                Path = folderPath,
                IncludeSubdirectories = true,
                NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.DirectoryName,
                Filter = "*.*"
            };

            // Add event handlers.
            watcher.Changed += OnChanged;
            watcher.Created += OnChanged;
            watcher.Deleted += OnChanged;
            watcher.Renamed += OnRenamed;


            Logger logger = LogCentral.Current;
            logger.Info("Created file system watcher for path „{0}“.", folderPath);

            return watcher;
        }

        // Define the event handlers.
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            // These filters run before logging, so ignored paths leave no log entry.
            if (IgnoreFileChanges || wantIgnore(e.FullPath)) return;


            Logger logger = LogCentral.Current;

            logger.Info("File „{0}“ was {1}.", e.Name, e.ChangeType);

            // A file that is still locked, typically while being written, is dropped here with no
            // retry.
            if (FileLockHelper.IsFileLocked(e.FullPath)) return;

            // Null when StopWatching removed the watcher after the event was raised.
            FileSystemWatcherInfo watcherInfo = findWatcherInfo(source);
            if (watcherInfo == null) return;
            
            notifyChanged(new FileChangedNotifyInfo
            {
                FullPath = e.FullPath,
                FolderScope = watcherInfo.FolderScope,
                FolderKind = watcherInfo.FolderKind,
                Name = e.Name,
                ChangeType = e.ChangeType,
                WatcherTag = watcherInfo.Tag
            });
        }

        /// <summary>The entry of the sending watcher, or null once watching was stopped.</summary>
        private FileSystemWatcherInfo findWatcherInfo(object source)
        {
            lock (_watchers) return _watchers.Find(w => source == w.Watcher);
        }

        private void notifyChanged(FileChangedNotifyInfo info)
        {
            LayoutFileWasChanged?.Invoke(this, new LayoutFileChangedNotifyInfoEventArgs(info));
        }

        // Define the event handlers.
        private void OnRenamed(object source, System.IO.RenamedEventArgs e)
        {
            if (IgnoreFileChanges || wantIgnore(e.FullPath)) return;

            Logger logger = LogCentral.Current;

            logger.Info("File „{0}“ was {1}.", e.Name, e.ChangeType);


            if (FileLockHelper.IsFileLocked(e.FullPath)) return;

            FileSystemWatcherInfo watcherInfo = findWatcherInfo(source);
            // Unlike OnChanged, the notification carries no Name or ChangeType, and FullPath is
            // the path after the rename.
            if (watcherInfo == null) return;

            notifyChanged(new FileChangedNotifyInfo
            {
                FullPath = e.FullPath,
                FolderScope = watcherInfo.FolderScope,
                FolderKind = watcherInfo.FolderKind,
                WatcherTag = watcherInfo.Tag
            });
        }


        public bool IgnoreFileChanges
        {
            get { return _ignoreFileChangesCounter > 0; }
        }

        public void PushIgnoreFileChanges()
        {
            _ignoreFileChangesCounter++;
        }

        public void PopIgnoreFileChanges()
        {
            _ignoreFileChangesCounter--;
            // Clamping keeps a surplus Pop from going negative: Push, Push, Pop still ignores, a
            // second Pop ends ignoring, and a third stays at zero.
            _ignoreFileChangesCounter = Math.Max(0, _ignoreFileChangesCounter);
        }


        private static string[] splitIgnoreSubStrings(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return new string[0]; 
            }
            else
            {
                // Example: "a; ;b;" splits into a, a blank, and b; trimming turns the blank into
                // an empty string, which the filter removes, giving {a, b}.
                string[] result = s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                
                return
                    result
                    .Select(sp => sp.Trim())
                    .Where(sl => !string.IsNullOrEmpty(sl))
                    .ToArray();
            }
        }

        private string[] getAttributeSplittedText(string name)
        {
            var webProject = _information.WebProject;
            // Without a loaded web project no substrings apply, and an empty array is returned.
            return
                webProject != null && webProject.IsLoaded
                    ? splitIgnoreSubStrings(webProject.AttributeManager.GetGlobalAttribute(name, "", true, true))
                    : new string[0]
                    ;
        }
    }
}
