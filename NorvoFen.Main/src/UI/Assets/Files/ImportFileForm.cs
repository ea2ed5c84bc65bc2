/*
 * Drives a two-page import wizard. The first page lists the visible files of a typed or browsed
 * folder, and the second imports the selected files into the category given to Initialize. Typing
 * in the folder box restarts a timer whose tick refills the list, while picking a history entry,
 * browsing or refreshing refills it at once. UpdateUI derives every button state from the list and
 * the folder text, and it is called after each change. Finish switches to the progress page and
 * runs Process, which imports the files one by one in path order, logs failures and closes with OK
 * only when no exception escaped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Tools;
using NorvoFen.RuntimeGui.Code;

namespace NorvoFen.Main.UI.Assets.Files
{
    public partial class ImportFileForm
        : FormBase, ICopyFileEventsSink2
    {
        /// <summary>
        /// Target category for every imported file; it is set only by Initialize and passed
        /// unchecked to each import.
        /// </summary>
        private WebAssetCategory _destinationAssetCategory;
        /// <summary>
        /// Trimmed path of the last listing. Comparing against it ignoring case keeps a timer tick
        /// or a reselection of the same folder from clearing the user's selection.
        /// </summary>
        private string _lastFilledFolderPath;
        private int _runningImportIndex;
        private bool _isProcessing;

        #region construction
        public ImportFileForm()
        {
            InitializeComponent();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Keeps the target category for Process, so it is meant to be called before the user can
        /// reach Finish.
        /// </summary>
        public void Initialize(WebAssetCategory destinationAssetCategory)
        {
            _destinationAssetCategory = destinationAssetCategory;
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Holds no state of its own and recomputes everything from the list and path. For example,
        /// 5 files with all 5 selected disables Select all but enables Select none and Finish.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            var count = filesListView.Items.Count;
            var selCount = filesListView.SelectedItems.Count;
            var hasSel = selCount > 0;
            var singleSel = selCount == 1;

            buttonSelectAll.Enabled = (count > 0) && (count != selCount);
            buttonSelectNone.Enabled = selCount > 0;
            folderWizardPage.FinishButtonEnabled = hasSel ? eWizardButtonState.True : eWizardButtonState.False;

            // Explorer and Refresh need a path that is both absolute and existing; a relative text
            // such as docs disables both.
            buttonOpenInExplorer.Enabled = buttonRefresh.Enabled = PathHelper.IsAbsolutePath(TrimmedFolderPath) && Directory.Exists(folderComboBox.Text);
            // Opening needs exactly one selected item, because buttonOpenFile_Click reads
            // SelectedItems[0]; the context menu entry follows the same rule.
            buttonOpenFile.Enabled = openFileInExternalViewerToolStripMenuItem.Enabled = singleSel;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Rebuilds the list from the folder's top-level files. With force false it does nothing
        /// when the trimmed path equals the last listed one ignoring case, so C:\Docs\ after
        /// c:\docs is skipped. Relative or empty paths never touch the list.
        /// </summary>
        private void fillFileList(bool force)
        {
            var trimmedFolderPath = TrimmedFolderPath;

            if (PathHelper.IsAbsolutePath(trimmedFolderPath))
            {
                if (force || (string.Compare(trimmedFolderPath, _lastFilledFolderPath, true) != 0))
                {
                    // Recorded before the folder is read, so a missing folder is not retried until
                    // the text changes or force is set.
                    _lastFilledFolderPath = trimmedFolderPath;

                    // Clearing also drops the current selection.
                    filesListView.Items.Clear();

                    if (folderComboBox.Text.Trim().Length > 0)
                    {
                        var folder = new DirectoryInfo(TrimmedFolderPath);

                        if (folder.Exists)
                        {
                            // GetFiles is not recursive, so files in subfolders are never listed.
                            var files = new FileInfo[0];
                            try
                            {
                                files = folder.GetFiles();
                            }
                            catch (UnauthorizedAccessException)
                            {
                            }

                            foreach (var file in files)
                            {
                                if (IsProcessableFile(file))
                                {
                                    // Three empty sub-items are created first so that indices 0 to
                                    // 2 exist before they are filled.
                                    var lvi = new ListViewItem(new[] { string.Empty, string.Empty, string.Empty });

                                    lvi.SubItems[0].Text = file.Name;
                                    lvi.SubItems[0].Tag = null;

                                    // The text is formatted for display, while the tag keeps the
                                    // raw byte count; the same split is used for the time column.
                                    lvi.SubItems[1].Text = StringHelper.FormatFileSize(file.Length);
                                    lvi.SubItems[1].Tag = file.Length;

                                    lvi.SubItems[2].Text = ProducerStringHelper.FormatDateAndTime(file.LastWriteTime);
                                    lvi.SubItems[2].Tag = file.LastWriteTime;

                                    lvi.ImageKey = "file";
                                    // Process and buttonOpenFile_Click read this FileInfo back
                                    // from the item.
                                    lvi.Tag = file;

                                    filesListView.Items.Add(lvi);
                                }
                            }
                        }
                    }

                    // Only a folder that yielded at least one file enters the combo box history.
                    if (filesListView.Items.Count > 0)
                    {
                        folderComboBox.AddHistoryItem(TrimmedFolderPath);
                    }

                    UpdateUI();
                }
            }
        }

        private string TrimmedFolderPath
        {
            // Trims whitespace, then trailing slashes, then whitespace again, so " C:\Docs\ "
            // becomes "C:\Docs".
            get { return folderComboBox.Text.Trim().TrimEnd('\\', '/').Trim(); }
        }

        private static bool IsProcessableFile(FileSystemInfo file)
        {
            // A file with either the Hidden or the System attribute bit set is never listed.
            return ((file.Attributes & FileAttributes.Hidden) == 0)
                    && ((file.Attributes & FileAttributes.System) == 0);
        }

        /// <summary>
        /// Runs on the UI thread and calls Application.DoEvents between files to keep the progress
        /// page painting. Back and Cancel stay disabled during the run and are re-enabled only when
        /// an exception escaped the loop.
        /// </summary>
        private void Process()
        {
            processingWizardPage.BackButtonEnabled = eWizardButtonState.False;
            processingWizardPage.CancelButtonEnabled = eWizardButtonState.False;

            bool hadErrorsInImport = false;
            _isProcessing = true;

            // ------------ <import> --------------------

            try
            {
                // Subscribed only for the length of the run and removed in finally, so host
                // exceptions raised during import are logged on this page.
                Host.Current.ExceptionOccured += current_ExceptionOccured;

                UpdateUI();

                // sort list for better ordering

                var filesToImport = new List<FileInfo>();

                foreach (ListViewItem selItem in filesListView.SelectedItems)
                {
                    filesToImport.Add(selItem.Tag as FileInfo);
                }

                // Sorted by full path, so files import in name order whatever column the list is
                // currently sorted by.
                filesToImport.Sort((x, y) => x.FullName.CompareTo(y.FullName));

                // import loop

                progressControl.MaximumProgressValue = filesToImport.Count;
                _runningImportIndex = 0;
                foreach (var importFilePath in filesToImport)
                {
                    Application.DoEvents();

                    // The progress bar is stepped before each import, so it reaches its maximum as
                    // the last file starts rather than when it ends.
                    progressControl.StepProgress();

                    // An exception from any file leaves the loop, so the files after it are not
                    // imported and the form stays open.
                    ImportOneFile(importFilePath, _destinationAssetCategory);

                    _runningImportIndex++;
                }
            }
            catch (Exception e)
            {
                progressControl.LogError(e);
                hadErrorsInImport = true;
            }
            finally
            {
                // Runs even after a failure, so the handler is never left attached to
                // Host.Current.
                _isProcessing = false;
                Host.Current.ExceptionOccured -= current_ExceptionOccured;
            }

            // ------------ done importing files --------------------

            if (hadErrorsInImport)
            {
                processingWizardPage.BackButtonEnabled = eWizardButtonState.True;
                processingWizardPage.CancelButtonEnabled = eWizardButtonState.True;
            }
            else
            {
                // hadErrorsInImport tracks only exceptions caught here; current_ExceptionOccured
                // does not set it.
                DialogResult = DialogResult.OK;
                Close();
            }

            UpdateUI();
        }
        #endregion

        // ---------------------- individual handlers ----------------------

        private void ImportOneFile(FileInfo sourceFilePath, WebAssetCategory destinationAssetCategory) 
        {
            Application.DoEvents();

            // A fresh asset is bound to the current project for each file.
            var asset = new WebFileAsset(Host.Current.WebProject);

            // import file
            asset.PerformFileOperation_Import(sourceFilePath, destinationAssetCategory, linkDynamicallyCheckBox.Checked);

            // if converters are in place and the option is set, automatically set the "convert to pdf" checkbox:
            if (ConvertHelper.ToBoolean(Host.Current.WebProject.AttributeManager.GetGlobalAttribute("automatically-set-pdf-checkbox-on-import")))
            {
                // The PDF flag needs both the project-wide attribute and a generator plug-in for
                // the file's extension, for example .docx; otherwise it is left untouched.
                if (Host.Current.PlugInManager.IsPdfGeneratorPlugInForExtensionPresent(sourceFilePath.Extension))
                {
                    asset.ConvertToPdf = true;
                }
            }

            // Stored only after the flags are set, so the stored asset carries them.
            DecideAndStore(asset);
        }

        /// <summary>
        /// Workflow-enabled assets go through StoreAndStay with an empty string and null; all
        /// others go through plain Store.
        /// </summary>
        public static void DecideAndStore(WebAsset asset)
        {
            if (asset.IsWorkflowEnabled)
            {
                asset.StoreAndStay(string.Empty, null);
            }
            else
            {
                asset.Store();
            }
        }

        #region ICopyFileEventsSink Member

        /// <summary>
        /// The copy sink callbacks only pump messages so the form can repaint, and they return true
        /// on every call.
        /// </summary>
        public bool     OnProgressFolder(DirectoryInfo sourceFolderPath, DirectoryInfo destinationFolderPath)
        {
            Application.DoEvents();
            return true;
        }

        public bool     OnProgressFile(FileInfo sourceFilePath, FileInfo destinationFilePath)
        {
            Application.DoEvents();
            return true;
        }

        public void     OnProgress(string sourcePath, string destinationPath, int totalBytes, int bytesCopied)
        {
            // Shows only the source file name; the byte counts are not used.
            progressControl.StatusMessage = string.Format(Resources.Str_UIAssets_ImportingFile, PathHelper.GetNameWithExtension(sourcePath));
            Application.DoEvents();
        }

        #endregion

        private void folderTimer_Tick(object sender, EventArgs e)
        {
            // Stopping on the first tick makes the timer one-shot, so each burst of typing leads
            // to one non-forced refill.
            folderTimer.Stop();
            fillFileList(false);
        }

        private void folderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
            fillFileList(false);
        }

        private void folderComboBox_TextUpdate(object sender, EventArgs e)
        {
            // Stop followed by Start restarts the interval, so the refill waits until typing
            // pauses.
            folderTimer.Stop();
            folderTimer.Start();
            UpdateUI();
        }

        private void buttonBrowseFolder_Click(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog
                          {
                              SelectedPath = folderComboBox.Text,
                              ShowNewFolderButton = false,
                              Description = Resources.Str_UIAssets_SelectAFolderWhereYouWantToImportFilesFrom
                          };

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                folderComboBox.Text = dlg.SelectedPath;
                UpdateUI();
                // Forced, so that choosing the same folder again still rereads it from disk.
                fillFileList(true);
            }
        }

        private void current_ExceptionOccured(object sender, ExceptionOccuredEventArgs args)
        {
            progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
            progressControl.LogError(args.Exception);
            // Logs the exception to the progress page and marks it handled but still rethrowable.
            args.RoutingResult = ExceptionOccuredEventArgs.HandlerRoutingResult.HandledCanRethrow;
        }

        private void filesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void filesListView_SizeChanged(object sender, EventArgs e)
        {
            // The column widths are 65, 15 and 20 percent of the list width, which adds up to the
            // full width.
            FormHelper.ResizeListViewColumns(filesListView, 0.65, 0.15, 0.20);
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in filesListView.Items)
            {
                lvi.Selected = true;
            }
            UpdateUI();
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in filesListView.Items)
            {
                lvi.Selected = false;
            }
            UpdateUI();
        }

        private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
        {
            // Switches pages and pumps messages so the progress page is painted before the
            // blocking Process call.
            wizardControl.SelectedPage = processingWizardPage;
            Application.DoEvents();
            Process();
        }

        private void wizardControl_WizardPageChanged(object sender, WizardPageChangeEventArgs e)
        {
            UpdateUI();
        }

        private void ImportFileForm_Load(object sender, EventArgs e)
        {
            PersistanceHelper.RestoreState(this);
            // Centering runs after RestoreState, so the form's position is always centered on its
            // parent.
            CenterToParent();
            PersistanceHelper.RestoreState(folderComboBox);
            PersistanceHelper.RestoreState(filesListView);

            // Without the license the box is hidden. It stays unchecked because the designer never
            // sets Checked, while ImportOneFile still reads it.
            linkDynamicallyCheckBox.Visible = LicensingManager.Current.HasLicenseCode(LicenseCodes.Producer_Can_Link_File_Dynamically);

            // Column types for name, size and date, in column order.
            filesListView.ColumnTypes = new[] { typeof(string), typeof(double), typeof(DateTime) };
            folderComboBox.LoadHistory();
            // Forced so that the folder restored from history is listed on open.
            fillFileList(true);
            // Applies the column width ratios once before any resize happens.
            filesListView_SizeChanged(null, null);
            UpdateUI();
        }

        private void ImportFileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
            // The history is saved before the combo box state is persisted.
            folderComboBox.SaveHistory();
            PersistanceHelper.SaveState(folderComboBox);
            PersistanceHelper.SaveState(filesListView);
        }

        private void buttonOpenInExplorer_Click(object sender, EventArgs e)
        {
            Host.Current.ShellExecute(folderComboBox.Text);
        }

        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            // UpdateUI enables this button only when exactly one item is selected, so index 0
            // exists.
            var fi = (FileInfo)(filesListView.SelectedItems[0].Tag);
            Host.Current.ShellExecute(fi.FullName);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            UpdateUI();
        }

        private void openFileInExternalViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recomputes enabled state first, then goes through PerformClick, so a file is opened
            // only when exactly one item is selected.
            UpdateUI();
            if (buttonOpenFile.Enabled)
            {
                buttonOpenFile.PerformClick();
            }
        }

        private void filesListView_DoubleClick(object sender, EventArgs e)
        {
            UpdateUI();
            if (buttonOpenFile.Enabled)
            {
                buttonOpenFile.PerformClick();
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            UpdateUI();
            // Forced so that files added or removed on disk show up even though the path is
            // unchanged.
            fillFileList(true);
        }
    }
}
