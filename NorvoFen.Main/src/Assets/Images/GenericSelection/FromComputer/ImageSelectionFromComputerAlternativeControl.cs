/*
 * Lets the user pick image files from the local file system through a folder tree beside a file
 * list. The tree starts with some special folders and the ready drives, and it reads a node's
 * subfolders only when that node is expanded. Selecting a node, or calling showFolder, sets the
 * current folder; fillFiles then lists it, filtered by the selection parameters and the optional
 * CheckFilterIsAllowed callback, and points a file system watcher at it. Any watcher event, or a
 * call to UpdateContent, relists the folder and restores the selection by path. Selection changes
 * refresh the owner, which reads CanOK, and FillResult turns the selected paths into result items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using ZetaLongPaths;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromComputer
{
    /// <summary>
    /// The "computer" tab of the image selection: a tree of the folders of this computer and the
    /// image files of the selected folder, of which the user picks one (or several).
    /// </summary>
    public class ImageSelectionFromComputerAlternativeControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Persistence key under which RememberPath stores the last folder and
        /// NotifyAfterFirstVisible reads it back.
        /// </summary>
        private const string FolderPersistanceKey = "ImageSelectionFromComputer-LastFolderPath";

        /// <summary>
        /// Extensions listed unless only PNG is allowed; they are compared case-insensitively, so
        /// ".JPG" matches too.
        /// </summary>
        private static readonly string[] BitmapExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff" };

        private GenericImageSelectionForm _owner;

        /// <summary>
        /// Holds defaults until Initialize runs, so isAllowedFile can read the flags even before
        /// then.
        /// </summary>
        private GenericImageSelectionParameters _parameters = new GenericImageSelectionParameters();

        /// <summary>
        /// Folder whose files the list shows; null or a missing folder leaves the list empty.
        /// </summary>
        private string _currentFolderPath;

        private SplitContainer splitContainer;
        private TreeView foldersTreeView;
        private ListView filesListView;
        private ColumnHeader nameColumnHeader;
        private ColumnHeader sizeColumnHeader;
        private ColumnHeader modifiedColumnHeader;

        // As in a shell folder view, the list follows the pictures added, changed, renamed or removed in the shown folder.
        private readonly FileSystemWatcher _folderWatcher = new FileSystemWatcher();

        public ImageSelectionFromComputerAlternativeControl()
        {
            InitializeComponent();

            // Marshals the watcher's events to this control's UI thread, so the handlers can touch
            // the list directly. Every event, even a mere change to one file, relists the whole
            // folder.
            _folderWatcher.SynchronizingObject = this;
            _folderWatcher.Created += (s, e) => UpdateContent();
            _folderWatcher.Changed += (s, e) => UpdateContent();
            _folderWatcher.Deleted += (s, e) => UpdateContent();
            _folderWatcher.Renamed += (s, e) => UpdateContent();
            // The watcher is created outside the designer code, so it is disposed together with
            // the control here.
            Disposed += (s, e) => _folderWatcher.Dispose();
        }

        /// <summary>
        /// Asked for every image file before it is listed (the file name filter of the tab); null lists
        /// all image files.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<string, bool> CheckFilterIsAllowed { get; set; }

        /// <summary>
        /// The owner's OK is allowed as soon as at least one file is selected in the list.
        /// </summary>
        public bool CanOK => filesListView.SelectedItems.Count > 0;

        public void Initialize(GenericImageSelectionForm owner, GenericImageSelectionParameters parameters)
        {
            _owner = owner;
            // Null parameters fall back to the defaults, and single or multiple selection follows
            // the parameters' MultiSelect flag.
            _parameters = parameters ?? new GenericImageSelectionParameters();

            filesListView.MultiSelect = _parameters.MultiSelect;
        }

        /// <summary>
        /// Fills the folder tree and opens the first folder: the one of the initial file, the initial
        /// folder, the folder of the last selection, else the pictures folder.
        /// </summary>
        public void NotifyAfterFirstVisible()
        {
            fillRootFolders();

            // Takes the first candidate that is non-empty and exists: the initial file's folder,
            // the initial folder, the remembered folder, the pictures folder, then the documents
            // folder. If none exists, showFolder gets null and the list stays empty.
            var folderPath = firstExistingFolder(
                string.IsNullOrEmpty(_parameters.InitialFilePath) ? null : Path.GetDirectoryName(_parameters.InitialFilePath),
                _parameters.InitialFolderPath,
                PersistanceHelper.RestoreValue<string>(FolderPersistanceKey, null),
                Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            showFolder(folderPath);

            // The initial file can only be selected after showFolder has listed its folder, and
            // only if it passes the file filter.
            if (!string.IsNullOrEmpty(_parameters.InitialFilePath))
            {
                selectFile(_parameters.InitialFilePath);
            }
        }

        /// <summary>Lists the current folder's files again (e.g. after the filter changed).</summary>
        public void UpdateContent()
        {
            // The selection is saved by full path because the list items are rebuilt. Paths that
            // are gone or are now filtered out are simply not reselected.
            var selected = selectedFilePaths();
            fillFiles();
            foreach (var filePath in selected)
            {
                selectFile(filePath);
            }

            PerformUpdateUI();
        }

        /// <summary>Remembers the current folder as the one to open the next time.</summary>
        public void RememberPath()
        {
            // Nothing is stored while no folder is shown, so an earlier remembered folder stays.
            if (!string.IsNullOrEmpty(_currentFolderPath))
            {
                PersistanceHelper.SaveValue(FolderPersistanceKey, _currentFolderPath);
            }
        }

        public void FillResult(GenericImageSelectionResult result)
        {
            result.SelectedTab = GenericImageSelectionTab.Computer;

            var results = selectedFilePaths()
                .Select(filePath => new GenericImageSelectionResultItem
                {
                    SelectedFilePath = new ZlpFileInfo(filePath),
                    SuggestedFileName = Path.GetFileName(filePath)
                })
                .ToArray();

            // As on the other tabs, an empty selection gives null.
            result.Results = results.Length <= 0 ? null : results;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the designer, application exit and requests that the UI update controller
            // filters out; in those cases the owner is not refreshed either.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            // The owning form enables its OK button from CanOK.
            _owner?.PerformUpdateUI();
        }

        private bool isAllowedFile(string filePath)
        {
            var extension = Path.GetExtension(filePath);
            bool allowed;
            // PNG-only takes precedence over AllowSvg: with both set, an ".svg" file is rejected.
            if (_parameters.AllowOnlyPng)
            {
                allowed = string.Equals(extension, ".png", StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                allowed = BitmapExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase) ||
                          _parameters.AllowSvg && string.Equals(extension, ".svg", StringComparison.OrdinalIgnoreCase);
            }

            // The callback is consulted only for files of an allowed type.
            return allowed && (CheckFilterIsAllowed == null || CheckFilterIsAllowed(filePath));
        }

        private static string firstExistingFolder(params string[] folderPaths)
        {
            // Returns null when no candidate exists.
            return folderPaths.FirstOrDefault(f => !string.IsNullOrEmpty(f) && Directory.Exists(f));
        }

        private List<string> selectedFilePaths()
        {
            // Each item's Tag holds the full path set by fillFiles.
            return filesListView.SelectedItems.Cast<ListViewItem>().Select(i => (string)i.Tag).ToList();
        }

        private void fillRootFolders()
        {
            foldersTreeView.BeginUpdate();
            try
            {
                foldersTreeView.Nodes.Clear();

                var roots = new List<string>
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                };
                // Only ready drives are added, so drives without media are left out.
                roots.AddRange(DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => d.RootDirectory.FullName));

                // Special folders that are unset or missing are skipped, and a path listed twice
                // (compared case-insensitively) gets only one node.
                foreach (var root in roots.Where(r => !string.IsNullOrEmpty(r) && Directory.Exists(r)).Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    foldersTreeView.Nodes.Add(makeFolderNode(root, root));
                }
            }
            finally
            {
                foldersTreeView.EndUpdate();
            }
        }

        private static TreeNode makeFolderNode(string folderPath, string text)
        {
            var node = new TreeNode(text) { Tag = folderPath };
            // A placeholder child makes the node expandable; its children are read on expanding.
            node.Nodes.Add(new TreeNode());
            return node;
        }

        private static void fillChildFolders(TreeNode node)
        {
            // Only a node whose sole child is the tagless placeholder is read, so each folder's
            // subfolders are read at most once; real children always carry a path.
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
            {
                return;
            }

            // The placeholder is removed before reading, so a folder that cannot be read stays
            // without children and is not read again.
            node.Nodes.Clear();
            string[] folders;
            try
            {
                folders = Directory.GetDirectories((string)node.Tag);
            }
            catch (Exception x) when (x is UnauthorizedAccessException || x is IOException)
            {
                return;
            }

            foreach (var folder in folders.OrderBy(f => f, StringComparer.CurrentCultureIgnoreCase))
            {
                var name = Path.GetFileName(folder);
                // Subfolders whose names start with a dot are not shown.
                if (!name.StartsWith(".", StringComparison.Ordinal))
                {
                    node.Nodes.Add(makeFolderNode(folder, name));
                }
            }
        }

        /// <summary>Shows the folder's files and selects its node, expanding the tree down to it where it lies below a root.</summary>
        private void showFolder(string folderPath)
        {
            // Lists the files first; a null path just clears the list.
            _currentFolderPath = folderPath;
            fillFiles();

            if (folderPath == null)
            {
                return;
            }

            var full = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar);
            // Several roots can contain the folder, for instance the pictures folder and the drive
            // it lies on. The longest root path wins, so the tree opens from the nearest root.
            var root = foldersTreeView.Nodes.Cast<TreeNode>()
                .Where(n => isSameOrBelow(full, (string)n.Tag))
                .OrderByDescending(n => ((string)n.Tag).Length)
                .FirstOrDefault();

            var node = root;
            // Walks down one level per pass, reading and expanding each node, until a node's path
            // equals the folder. If no child contains the folder, node becomes null and nothing is
            // selected.
            while (node != null && !string.Equals(((string)node.Tag).TrimEnd(Path.DirectorySeparatorChar), full, StringComparison.OrdinalIgnoreCase))
            {
                fillChildFolders(node);
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag != null && isSameOrBelow(full, (string)n.Tag));
            }

            if (node != null)
            {
                // Suppresses foldersTreeView_AfterSelect, which would otherwise list the files a
                // second time.
                _ignoreTreeSelection = true;
                try
                {
                    foldersTreeView.SelectedNode = node;
                }
                finally
                {
                    _ignoreTreeSelection = false;
                }
            }
        }

        private bool _ignoreTreeSelection;

        private static bool isSameOrBelow(string path, string folderPath)
        {
            // Both sides are compared without a trailing separator. A folder that trims to the
            // empty string, such as the root "/", contains every path.
            var folder = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar);
            return string.Equals(path, folder, StringComparison.OrdinalIgnoreCase) ||
                   path.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) ||
                   folder.Length == 0;
        }

        private void fillFiles()
        {
            filesListView.BeginUpdate();
            try
            {
                filesListView.Items.Clear();
                // A missing folder leaves the list empty and the watcher untouched.
                if (string.IsNullOrEmpty(_currentFolderPath) || !Directory.Exists(_currentFolderPath))
                {
                    return;
                }

                // The path is set only when it has changed, and watching is switched on once a
                // folder is listed.
                if (_folderWatcher.Path != _currentFolderPath)
                {
                    _folderWatcher.Path = _currentFolderPath;
                }
                _folderWatcher.EnableRaisingEvents = true;

                IEnumerable<FileInfo> files;
                try
                {
                    // ToList enumerates inside the try, so an unreadable folder ends with an empty
                    // list rather than an exception.
                    files = new DirectoryInfo(_currentFolderPath).GetFiles().Where(f => isAllowedFile(f.FullName)).ToList();
                }
                catch (Exception x) when (x is UnauthorizedAccessException || x is IOException)
                {
                    return;
                }

                foreach (var file in files.OrderBy(f => f.Name, StringComparer.CurrentCultureIgnoreCase))
                {
                    var item = new ListViewItem(file.Name) { Tag = file.FullName };
                    // Rounds up to whole kilobytes: 0 bytes shows 0 KB, 1 byte shows 1 KB, and
                    // 1025 bytes gives (1025 + 1023) / 1024 = 2 KB.
                    item.SubItems.Add(string.Format("{0:N0} KB", (file.Length + 1023) / 1024));
                    // The "g" format gives the short date and time of the current culture.
                    item.SubItems.Add(file.LastWriteTime.ToString("g"));
                    filesListView.Items.Add(item);
                }
            }
            finally
            {
                filesListView.EndUpdate();
            }
        }

        private void selectFile(string filePath)
        {
            foreach (ListViewItem item in filesListView.Items)
            {
                // Matches the full path case-insensitively; a path that is not listed selects
                // nothing.
                if (string.Equals((string)item.Tag, filePath, StringComparison.OrdinalIgnoreCase))
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
        }

        private void foldersTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Reads the subfolders just before a node opens, replacing its placeholder.
            fillChildFolders(e.Node);
        }

        private void foldersTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Skipped while showFolder selects a node itself; the placeholder has no string Tag
            // and is ignored.
            if (!_ignoreTreeSelection && e.Node?.Tag is string folderPath)
            {
                _currentFolderPath = folderPath;
                fillFiles();
                PerformUpdateUI();
            }
        }

        private void filesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the UI so the owner re-reads CanOK.
            PerformUpdateUI();
        }

        private void InitializeComponent()
        {
            splitContainer = new SplitContainer();
            foldersTreeView = new TreeView();
            filesListView = new ListView();
            nameColumnHeader = new ColumnHeader();
            sizeColumnHeader = new ColumnHeader();
            modifiedColumnHeader = new ColumnHeader();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            //
            // splitContainer
            //
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(0, 0);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(foldersTreeView);
            splitContainer.Panel2.Controls.Add(filesListView);
            splitContainer.Size = new System.Drawing.Size(646, 377);
            splitContainer.SplitterDistance = 240;
            splitContainer.TabIndex = 0;
            //
            // foldersTreeView
            //
            foldersTreeView.BorderStyle = BorderStyle.None;
            foldersTreeView.Dock = DockStyle.Fill;
            foldersTreeView.HideSelection = false;
            foldersTreeView.Name = "foldersTreeView";
            foldersTreeView.TabIndex = 0;
            foldersTreeView.BeforeExpand += foldersTreeView_BeforeExpand;
            foldersTreeView.AfterSelect += foldersTreeView_AfterSelect;
            //
            // filesListView
            //
            filesListView.BorderStyle = BorderStyle.None;
            filesListView.Columns.AddRange(new[] { nameColumnHeader, sizeColumnHeader, modifiedColumnHeader });
            filesListView.Dock = DockStyle.Fill;
            filesListView.FullRowSelect = true;
            filesListView.HideSelection = false;
            filesListView.Name = "filesListView";
            filesListView.TabIndex = 1;
            filesListView.View = View.Details;
            filesListView.SelectedIndexChanged += filesListView_SelectedIndexChanged;
            //
            // nameColumnHeader
            //
            nameColumnHeader.Text = "Name";
            nameColumnHeader.Width = 220;
            //
            // sizeColumnHeader
            //
            sizeColumnHeader.Text = "Größe";
            sizeColumnHeader.TextAlign = HorizontalAlignment.Right;
            sizeColumnHeader.Width = 80;
            //
            // modifiedColumnHeader
            //
            modifiedColumnHeader.Text = "Geändert am";
            modifiedColumnHeader.Width = 120;
            //
            // ImageSelectionFromComputerAlternativeControl
            //
            Controls.Add(splitContainer);
            Name = "ImageSelectionFromComputerAlternativeControl";
            Size = new System.Drawing.Size(646, 377);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
