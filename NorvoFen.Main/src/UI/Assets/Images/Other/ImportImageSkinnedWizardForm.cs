/*
 * Runs a five-page wizard that imports image files from a folder into an image album (category) of
 * the current web project. The user picks files, then optional output format, resize and naming
 * settings, then an existing or new album. The chosen settings are copied into an AsyncInformation
 * snapshot, and a BackgroundWorker imports each file in path order. Each file is stored as a
 * WebImageAsset, and the worker reports progress back through this form's ICopyFileEventsSink
 * implementation. When the worker finishes, the form either closes with OK and exposes the new
 * asset IDs and the target category, or switches to an error page. Control states are persisted
 * between sessions with RestoreState on Load and SaveState on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Controller;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Common;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeGui.Generic;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Assets.Images.Other
{
    public class ImportImageSkinnedWizardForm : SolsaRel.General.Base.DevExpressXtraFormBase, ICopyFileEventsSink2, ICopyFileEventsSink
    {
        #region Fields

        /// <summary>
        /// Error from the last failed import run; mySimpleButton1_Click turns it into a trace
        /// message for the details dialog.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Folder whose files were last loaded into filesListView; fillFileList compares against it
        /// so the same folder is not reloaded unless forced.
        /// </summary>
        private string _lastFilledFolderPath;
        /// <summary>
        /// Set while filesListView loads a folder so DoUpdateUI skips its body during the load;
        /// fillFileList triggers one update once the load is done.
        /// </summary>
        private bool _ignoreUpdateUI;
        /// <summary>
        /// Re-entrancy guard between the resize preset combo and the max width/height controls.
        /// While it is set, the text-change handlers skip recomputing the preset and the combo
        /// handler skips rewriting the check boxes.
        /// </summary>
        private bool _ignoreSizeControlChanges;
        /// <summary>
        /// Snapshot passed to the worker; kept so RunWorkerCompleted can read the imported IDs and
        /// the resolved category from it.
        /// </summary>
        private AsyncInformation _infos;
        /// <summary>
        /// Wizard page on which Finish or Next started the import. prepareAsyncInformation picks
        /// its defaults from it, and Previous on the error page returns to it.
        /// </summary>
        private XtraTabPage _startedFromPage = null;

        #endregion Fields

        #region Constructors

        public ImportImageSkinnedWizardForm()
            : base()
        {
            // Created before InitializeComponent so the property is never null, even for a caller
            // that reads it after a cancelled run.
            ImportedImageAssetIDs = new NorvoFen.RuntimeBase.Collections.IntCollection();

            this.InitializeComponent();

            // Runtime-only setup. The folder debounce interval reuses the system mouse hover time,
            // so the file list reloads only after typing pauses for that long.
            if (!DesignMode)
            {
                this.myWizardFooterPanelControl1.WantShowFinishButton = true;
                this.folderTimer.Interval = SystemInformation.MouseHoverTime;
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Target album: set by Initialize before showing to preselect an album, and replaced by
        /// the resolved or newly created category after a successful import.
        /// </summary>
        public WebAssetCategory ImportToCategory { get; private set; }
        /// <summary>
        /// IDs of the image assets stored by the last successful run, in import order; filled only
        /// when the worker completes without error or cancellation.
        /// </summary>
        public NorvoFen.RuntimeBase.Collections.IntCollection ImportedImageAssetIDs { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Call before the form loads; the Load handler uses the category's name to preselect the
        /// matching existing album, and setDefaultAlbum forces it as target for imports started
        /// early.
        /// </summary>
        public void Initialize(WebAssetCategory category)
        {
            this.ImportToCategory = category;
        }

        /// <summary>
        /// Item order is significant: index 0 is Custom (Size.Empty), and indices 1 to 3 are the
        /// three preset sizes. UpdateResizeKindComboBox and resizeKindComboBox_SelectedIndexChanged
        /// select and read items by these indices.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.resizeKindComboBox.Properties.Items.Add(new Pair<string, Size>(Properties.Resources.ImportImageWizardFormNew_InitiallyFillLists_Custom, Size.Empty));
            this.resizeKindComboBox.Properties.Items.Add(new Pair<string, Size>(Properties.Resources.ImportImageWizardFormNew_InitiallyFillLists_Small, AssetManagementImagesUIHelper.ImageScaleSize1));
            this.resizeKindComboBox.Properties.Items.Add(new Pair<string, Size>(Properties.Resources.ImportImageWizardFormNew_InitiallyFillLists_Medium, AssetManagementImagesUIHelper.ImageScaleSize2));
            this.resizeKindComboBox.Properties.Items.Add(new Pair<string, Size>(Properties.Resources.ImportImageWizardFormNew_InitiallyFillLists_Large, AssetManagementImagesUIHelper.ImageScaleSize3));
        }

        #region Private Methods

        /// <summary>
        /// Runs on the worker thread for a single file. It reports progress first, then builds the
        /// asset and import format from the snapshot, imports the file, names the asset after its
        /// output file, stores it and records its ID.
        /// </summary>
        private static void importOneImage(AsyncInformation info, ZlpFileInfo sourceFilePath)
        {
            // Percentage of files already done before this one: with 5 files and
            // RunningImportIndex 2 this reports (2 / 5) * 100 = 40. The value goes out through the
            // sink as the int argument of OnProgress.
            info.FileEventSink.OnProgress(sourceFilePath.FullName, (int)(((double)info.RunningImportIndex / (double)info.SelectedImageFiles.Length) * 100.0));

            // Order positions continue after the album's current highest. With
            // HighestOrderPosition 7 the first file (index 0) gets 8 and the second gets 9.
            var imageAsset = new WebImageAsset(MainHost.Current.WebProject) { CategoryID = info.ImportToCategory.ID, OrderPosition = info.RunningImportIndex + info.HighestOrderPosition + 1 };
            var webImageImportFormat = new WebImageImportFormat
            {
                DstType = info.ImportDestinationFormat,
                SetMaxWidth = info.WantSetMaxWidth,
                SetMaxHeight = info.WantSetMaxHeight,
                MaxWidth = info.MaxWidth,
                MaxHeight = info.MaxHeight
            };

            // The name is chosen before the import call because PerformFileOperation_Import
            // receives it as the target file name.
            string perfectFileName = makeValidFileName(info, imageAsset, sourceFilePath.Name);

            imageAsset.PerformFileOperation_Import(
                sourceFilePath,
                perfectFileName,
                webImageImportFormat);

            // Name and ObjectID come from VisualOutputFileName, which is read only after the
            // import, so these lines must stay after PerformFileOperation_Import.
            // MakeValidObjectID is given "_" as its argument.
            imageAsset.Name = imageAsset.VisualOutputFileName;
            imageAsset.ObjectID = imageAsset.VisualOutputFileName.MakeValidObjectID("_");
            // Persists the asset before its ID is recorded below, so the ID added to the list
            // belongs to a stored asset.
            imageAsset.Store(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);

            info.ImportedImageAssetIDs.Add(imageAsset.ID);
        }

        /// <summary>
        /// Returns the source file name unchanged unless auto naming is on. In that case
        /// WebImageAssetController builds the name from the running index plus the prefix, variable
        /// and postfix texts.
        /// </summary>
        private static string makeValidFileName(AsyncInformation info, WebImageAsset imageAsset, string fileName)
        {
            if (info.AutoGenerateFileNames)
            {
                var controller = new WebImageAssetController(imageAsset);

                return controller.AutoGenerateImageFileName(info.RunningImportIndex, fileName, info.PrefixText, info.VariableText, info.PostfixText);
            }
            else
            {
                return fileName;
            }
        }

        /// <summary>
        /// Lists every ImageImportDestinationFormat value except Original, each wrapped for
        /// display; the combo is cleared first so repeated calls do not duplicate entries.
        /// </summary>
        private void fillDestinationFormatsComboBox()
        {
            this.destinationFormatComboBox.Properties.Items.Clear();
            foreach (ImageImportDestinationFormat formatFormat in Enum.GetValues(typeof(ImageImportDestinationFormat)))
            {
                if (formatFormat != ImageImportDestinationFormat.Original)
                {
                    this.destinationFormatComboBox.Properties.Items.Add(new DescriptionEnabledEnumInComboBox(formatFormat));
                }
            }
        }

        /// <summary>
        /// Selects the entry whose wrapped enum value equals the argument, or clears the selection
        /// (index -1) when none matches, for example for Original, which is never listed.
        /// </summary>
        private void SelectDestinationFormatComboBoxCombo(ImageImportDestinationFormat destinationFormat)
        {
            foreach (DescriptionEnabledEnumInComboBox iter in this.destinationFormatComboBox.Properties.Items)
            {
                if ((ImageImportDestinationFormat)iter.Value == destinationFormat)
                {
                    this.destinationFormatComboBox.SelectedItem = iter;
                    return;
                }
            }
            this.destinationFormatComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Reloads the file list only for an absolute path, and only when forced or when the path
        /// differs, ignoring case, from the last loaded one. For example, "c:\pics" after "C:\Pics"
        /// is skipped unless force is true.
        /// </summary>
        private void fillFileList(bool force)
        {
            string folderPath = this.TrimmedFolderPath;

            if (PathHelper.IsAbsolutePath(folderPath))
            {
                if (force || String.Compare(folderPath, _lastFilledFolderPath, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // Recorded before loading so a timer tick or selection change arriving during
                    // the load sees the folder as already handled.
                    _lastFilledFolderPath = folderPath;

                    // The try/finally guarantees the flag is cleared even if NotifyFolder throws,
                    // otherwise DoUpdateUI would stay silenced for the rest of the form's life.
                    _ignoreUpdateUI = true;
                    try
                    {
                        this.filesListView.NotifyFolder(this.TrimmedFolderPath, force);
                    }
                    finally
                    {
                        _ignoreUpdateUI = false;
                    }

                    // Only folders that yielded at least one item are added to the combo's
                    // history, so empty or imageless folders do not fill it.
                    if (this.filesListView.ItemsCount > 0)
                    {
                        this.folderComboBox.AddHistoryItem(this.TrimmedFolderPath);
                    }
                    this.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Folder text with surrounding spaces and trailing slashes removed: "  C:\Pics\ " becomes
        /// "C:\Pics\" after Trim, then "C:\Pics" after TrimEnd.
        /// </summary>
        private string TrimmedFolderPath
        {
            get
            {
                return folderComboBox.Text.Trim().TrimEnd(new char[] { '\\', '/' }).Trim();
            }
        }

        #region UpdateUI

        /// <summary>
        /// Central state refresh for all controls. It does nothing in the designer, while the host
        /// is exiting, when the update controller declines the request, or while _ignoreUpdateUI is
        /// set. Otherwise it recomputes counts, enabled and visible states, and the footer buttons
        /// for the current page.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Current.IsExiting && this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                if (!this._ignoreUpdateUI)
                {
                    int itemCount = this.filesListView.ItemsCount;
                    int checkedItemsCount = this.filesListView.CheckedItemsCount;
                    bool atLeastOneCheckItem = checkedItemsCount > 0;
                    bool oneItemChecked = checkedItemsCount == 1;

                    // Shows the number of checked files, not the number listed.
                    this.imageCountLabel.Text = String.Format(Properties.Resources.ImportImageWizardFormNew_DoUpdateUI__0__images_selected, checkedItemsCount);

                    // Select All is enabled only when some listed items are still unchecked;
                    // Select None only when at least one is checked.
                    this.buttonSelectAll.Enabled = itemCount > 0 && itemCount != checkedItemsCount;
                    this.buttonSelectNone.Enabled = checkedItemsCount > 0;

                    // The width and height controls are visible only when the preset combo is on
                    // Custom (index 0); for a preset or no selection they are hidden.
                    this.maximumWidthCheckBox.Visible = this.maximumWidthTextBox.Visible = this.maximumHeightCheckBox.Visible = this.maximumHeightTextBox.Visible = this.maxWidthLabel.Visible = this.maxHeightLabel.Visible = this.resizeKindComboBox.SelectedIndex == 0;
                    this.maximumWidthTextBox.Enabled = this.maximumWidthCheckBox.Checked;
                    this.maximumHeightTextBox.Enabled = this.maximumHeightCheckBox.Checked;

                    // Existing-album mode can be chosen only when at least one album exists, and
                    // the album list is usable only in that mode.
                    this.existingAlbumRadioButton.Enabled = this.existingAlbumListView.Items.Count > 0;
                    this.existingAlbumListView.Enabled = this.existingAlbumRadioButton.Checked;

                    this.newAlbumTextBox.Enabled = this.newAlbumRadioButton.Checked;

                    this.prefixLabel.Visible = this.prefixTextBox.Visible = this.postfixLabel.Visible = this.postfixTextBox.Visible = this.variableLabel.Visible = this.variableTextBox.Visible = this.variableHelpButton.Visible = this.autoGenerateFileNamesCheckBox.Checked;

                    // Buttons are reset before the page-specific branches set them, so each branch
                    // only has to state what differs for its page.
                    this.wizardControl.ResetButtons();

                    if (this.wizardControl.SelectedTabPage == this.filesWizardPage)
                    {
                        this.myWizardFooterPanelControl1.WantShowFinishButton = true;
                        // Folder commands need an absolute path that exists on disk. The existence
                        // check uses the raw combo text, while the absolute-path check uses the
                        // trimmed form.
                        this.openFolderInWindowsExplorerToolStripMenuItem.Enabled = this.refreshToolStripMenuItem.Enabled = PathHelper.IsAbsolutePath(this.TrimmedFolderPath) && ZlpIOHelper.DirectoryExists(this.folderComboBox.Text);
                        this.buttonOpenImage.Enabled = oneItemChecked;

                        this.wizardControl.PreviousButton.Visible = false;
                        // Next and Finish both need at least one checked file. Finish on this page
                        // imports with the defaults chosen in prepareAsyncInformation.
                        this.wizardControl.NextButton.Enabled = atLeastOneCheckItem;
                        this.wizardControl.FinishButton.Enabled = atLeastOneCheckItem;
                    }
                    else if (this.wizardControl.SelectedTabPage == this.importOptionsWizardPage)
                    {
                        this.myWizardFooterPanelControl1.WantShowFinishButton = true;
                    }
                    else if (this.wizardControl.SelectedTabPage == this.albumSelectWizardPage)
                    {
                        this.myWizardFooterPanelControl1.WantShowFinishButton = false;
                        // On the album page Next acts as the final step, so it borrows Finish's
                        // caption. NextButtonClick starts the import from here.
                        this.wizardControl.NextButton.Text = this.wizardControl.FinishButton.Text;
                        // Next is enabled for an existing album only when one is selected, or for
                        // a new album only when its name is not blank after trimming.
                        this.wizardControl.NextButton.Enabled =
                                (this.existingAlbumRadioButton.Checked && this.existingAlbumListView.ItemCount > 0 && this.existingAlbumListView.SelectedIndex >= 0)
                                    || (this.newAlbumRadioButton.Checked && this.newAlbumTextBox.Text.Trim().Length > 0);
                    }
                    else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
                    {
                        // While importing, all navigation is hidden; only the cancel path in
                        // wizardControl_CancelButtonClick stays available.
                        this.myWizardFooterPanelControl1.WantShowFinishButton = false;
                        this.wizardControl.PreviousButton.Visible = false;
                        this.wizardControl.NextButton.Visible = false;
                        this.wizardControl.FinishButton.Visible = false;
                    }
                    else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
                    {
                        this.myWizardFooterPanelControl1.WantShowFinishButton = false;
                        // The error page allows only going back; Previous returns to the page the
                        // import was started from.
                        this.wizardControl.PreviousButton.Visible = true;
                        this.wizardControl.NextButton.Enabled = false;
                        this.wizardControl.FinishButton.Enabled = false;
                    }
                    else
                    {
                        // Any other selected page throws, so a newly added wizard page needs its
                        // own branch here.
                        throw new Exception();
                    }
                }
            }
        }

        #endregion UpdateUI

        #region ResizeKindComboBox

        /// <summary>
        /// Derives the preset combo index from the check boxes and text boxes. Both checked with a
        /// size equal to preset 1, 2 or 3 selects that preset, any other checked state selects
        /// Custom (0), and neither checked selects nothing (-1).
        /// </summary>
        private void UpdateResizeKindComboBox()
        {
            // Raised so that resizeKindComboBox_SelectedIndexChanged, fired by the index changes
            // below, does not push values back into the check boxes and text boxes.
            this._ignoreSizeControlChanges = true;
            try
            {
                if (this.maximumWidthCheckBox.Checked == true && this.maximumHeightCheckBox.Checked == true)
                {
                    // Both sides must match a preset; for example, a width equal to preset 1's
                    // width with a different height falls through to Custom.
                    int width = ConvertHelper.ToInt32(this.maximumWidthTextBox.Text.Trim());
                    int height = ConvertHelper.ToInt32(this.maximumHeightTextBox.Text.Trim());

                    if (width == AssetManagementImagesUIHelper.ImageScaleSize1.Width && height == AssetManagementImagesUIHelper.ImageScaleSize1.Height)
                    {
                        this.resizeKindComboBox.SelectedIndex = 1; // Small
                    }
                    else if (width == AssetManagementImagesUIHelper.ImageScaleSize2.Width && height == AssetManagementImagesUIHelper.ImageScaleSize2.Height)
                    {
                        this.resizeKindComboBox.SelectedIndex = 2; // Medium
                    }
                    else if (width == AssetManagementImagesUIHelper.ImageScaleSize3.Width && height == AssetManagementImagesUIHelper.ImageScaleSize3.Height)
                    {
                        this.resizeKindComboBox.SelectedIndex = 3; // Large
                    }
                    else
                    {
                        this.resizeKindComboBox.SelectedIndex = 0; // Custom
                    }
                }
                else if (this.maximumWidthCheckBox.Checked == true || this.maximumHeightCheckBox.Checked == true)
                {
                    this.resizeKindComboBox.SelectedIndex = 0; // Custom
                }
                else
                {
                    this.resizeKindComboBox.SelectedIndex = -1; // None
                }
            }
            finally
            {
                this._ignoreSizeControlChanges = false;
            }
        }

        #endregion ResizeKindComboBox
        #endregion Private Methods

        #endregion Methods

        #pragma warning disable 0067

        #region ICopyFileEventsSink2 Members

        /// <summary>
        /// Accepts every folder notification without acting on it.
        /// </summary>
        bool ICopyFileEventsSink2.OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath)
        {
            return true;
        }

        /// <summary>
        /// Accepts every file notification without acting on it; only OnProgress has an effect in
        /// this form.
        /// </summary>
        bool ICopyFileEventsSink2.OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath)
        {
            return true;
        }

        #endregion

        #region ICopyFileEventsSink Members

        /// <summary>
        /// Called from importOneImage on the worker thread; the int argument carries that method's
        /// percentage. The message names only the file, with its extension, and ProgressChanged
        /// steps the bar once for each message it receives.
        /// </summary>
        void ICopyFileEventsSink.OnProgress(string sourcePath, int totalBytes)
        {
            string message = string.Format(Properties.Resources.Str_UIAssets_ImportingImage, PathHelper.GetNameWithExtension(sourcePath));
            moveBackgroundWorker.ReportProgress(totalBytes, message);
        }

        #endregion
        
        #region Wizard Events      

            #region Form Events

                /// <summary>
                /// Setup order matters. The lists and defaults are filled first, then persisted
                /// state may overwrite them, then albums are listed and preselected, and finally
                /// the file list, preset combo and UI are refreshed from the restored values.
                /// </summary>
                private void ImportImageForm_Load(object sender, EventArgs e)
                {
                    RestoreInformation restoreInformation = new RestoreInformation
                    {
                        RespectWindowRatio = true,
                        SuggestZoomPercent = 75
                    };

                    // Restores size with a suggested 75 % zoom and kept aspect ratio, then centres
                    // on the owner.
                    PersistanceHelper.ZoomForm(this, restoreInformation);
                    this.CenterToParent();

                    this.InitiallyFillLists();

                    this.folderComboBox.MakeAutoComplete(AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);
                    this.fillDestinationFormatsComboBox();

                    // Default resize size and JPEG are set before RestoreState, so they apply only
                    // when no saved state replaces them.
                    this.maximumWidthTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Width.ToString(CultureInfo.InvariantCulture);
                    this.maximumHeightTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Height.ToString(CultureInfo.InvariantCulture);
                    this.SelectDestinationFormatComboBoxCombo(ImageImportDestinationFormat.Jpeg);

                    // Source
                    RestoreState(this.folderComboBox);
                    // An empty restored folder falls back to the user's Pictures folder.
                    if (string.IsNullOrEmpty(this.folderComboBox.Text.Trim()))
                    {
                        this.folderComboBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    }

                    // Destination
                    RestoreState(this.maximumWidthCheckBox);
                    RestoreState(this.maximumWidthTextBox);
                    RestoreState(this.maximumHeightCheckBox);
                    RestoreState(this.maximumHeightTextBox);
                    RestoreState(this.destinationFormatComboBox);

                    // Album
                    this.existingAlbumListView.Items.Clear();

                    WebAssetCategoryCollection allAssetCategories = MainHost.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.Image);
                    if (allAssetCategories != null)
                    {
                        foreach (WebAssetCategory category in allAssetCategories)
                        {
                            this.existingAlbumListView.Items.Add(new AlbumNameWrapper(category));
                        }
                    }

                    // With a preselected category, the existing-album radio is checked and the
                    // first album whose name matches, ignoring case, is selected; without one,
                    // new-album mode is used.
                    string preferredAlbumName = (EmptyHelper.IsNullOrEmpty(ImportToCategory) ? string.Empty : ImportToCategory.Name);
                    if (!string.IsNullOrEmpty(preferredAlbumName))
                    {
                        this.existingAlbumRadioButton.Checked = true;

                        foreach (AlbumNameWrapper iter in this.existingAlbumListView.Items)
                        {
                            if (String.Compare(iter.AssetCategory.Name, preferredAlbumName, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                this.existingAlbumListView.SelectedItem = iter;
                                break;
                            }
                        }
                    }
                    else
                    {
                        this.newAlbumRadioButton.Checked = true;
                    }

                    // UseSafeFiles
                    RestoreState(this.autoGenerateFileNamesCheckBox);
                    RestoreState(this.postfixTextBox);
                    RestoreState(this.prefixTextBox);
                    RestoreState(this.variableTextBox);

                    // Fill and UpdateUI
                    this.folderComboBox.LoadHistory();
                    // Forced so the restored folder is loaded even though nothing was loaded
                    // before.
                    this.fillFileList(true);
                    // Runs after the size controls are restored so the preset combo reflects the
                    // saved width, height and check states.
                    this.UpdateResizeKindComboBox();
                    this.PerformUpdateUI(null);
                }

                /// <summary>
                /// A user close while the import runs is refused so the worker is not left running.
                /// Otherwise the worker is stopped if needed and the folder history and option
                /// controls are saved for the next session.
                /// </summary>
                private void ImportImageForm_FormClosing(object sender, FormClosingEventArgs e)
                {
                    if (e.CloseReason == CloseReason.UserClosing && this.moveBackgroundWorker.IsBusy)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Called before saving so no import is still running when the form's state is
                    // written.
                    checkStopCreateBackupBackgroundWorker();

                    // Source
                    this.folderComboBox.SaveHistory();
                    SaveState(this.folderComboBox);

                    // Destination
                    SaveState(this.maximumWidthCheckBox);
                    SaveState(this.maximumWidthTextBox);
                    SaveState(this.maximumHeightCheckBox);
                    SaveState(this.maximumHeightTextBox);
                    SaveState(this.destinationFormatComboBox);

                    // UseSafeFiles
                    SaveState(this.autoGenerateFileNamesCheckBox);
                    SaveState(this.postfixTextBox);
                    SaveState(this.prefixTextBox);
                    SaveState(this.variableTextBox);
                }

                /// <summary>
                /// Requests cancellation and then blocks until the worker stops, polling every 200
                /// ms while pumping messages so UI-thread callbacks can still run. Cancellation is
                /// only checked between files in doImport, so the wait lasts at least until the
                /// current file finishes.
                /// </summary>
                private void checkStopCreateBackupBackgroundWorker()
                {
                    if (moveBackgroundWorker.IsBusy)
                    {
                        moveBackgroundWorker.CancelAsync();

                        while (moveBackgroundWorker.IsBusy)
                        {
                            System.Threading.Thread.Sleep(200);
                            Application.DoEvents();
                        }
                    }
                }

            #endregion

            #region Buttons and Dialog Events

                /// <summary>
                /// Each edit restarts the timer, so the list reloads once typing pauses rather than
                /// on every keystroke.
                /// </summary>
                private void folderComboBox_TextUpdate(object sender, EventArgs e)
                {
                    this.folderTimer.Stop();
                    this.folderTimer.Start();
                    this.PerformUpdateUI(null);
                }

                /// <summary>
                /// Picking a history entry loads it at once, unforced, so re-picking the current
                /// folder does nothing.
                /// </summary>
                private void folderComboBox_SelectedIndexChanged(object sender, EventArgs e)
                {
                    this.PerformUpdateUI(null);
                    this.fillFileList(false);
                }

                /// <summary>
                /// One-shot: the timer stops itself before loading.
                /// </summary>
                private void folderTimer_Tick(object sender, EventArgs e)
                {
                    this.folderTimer.Stop();
                    this.fillFileList(false);
                }

                private void filesListView_SelectedIndexChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);
                }

                private void buttonSelectAll_Click(object sender, EventArgs e)
                {
                    this.filesListView.SelectAll();
                    PerformUpdateUI(null);
                }

                private void buttonSelectNone_Click(object sender, EventArgs e)
                {
                    this.filesListView.SelectNone();
                    PerformUpdateUI(null);
                }

                /// <summary>
                /// PerformUpdateUI runs first so that, when the update is processed, the text box's
                /// Enabled state already follows the check box. A newly enabled width outside 11 to
                /// 9999 is replaced by the default: "5" or "10000" become the default width, "800"
                /// is kept.
                /// </summary>
                private void maximumWidthCheckBox_CheckedChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);

                    if (this.maximumWidthTextBox.Enabled)
                    {
                        int width = ConvertHelper.ToInt32(this.maximumWidthTextBox.Text.Trim());
                        if (width <= 10 || width >= 10000)
                        {
                            this.maximumWidthTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Width.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    UpdateResizeKindComboBox();
                }

                /// <summary>
                /// Same as the width handler for height: after the UI update, an enabled height of
                /// 10 or less or 10000 or more is reset to the default height, then the preset
                /// combo is recomputed.
                /// </summary>
                private void maximumHeightCheckBox_CheckedChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);

                    if (this.maximumHeightTextBox.Enabled)
                    {
                        int height = ConvertHelper.ToInt32(this.maximumHeightTextBox.Text.Trim());
                        if (height <= 10 || height >= 10000)
                        {
                            this.maximumHeightTextBox.Text = AssetManagementImagesUIHelper.DefaultResizeSize.Height.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    UpdateResizeKindComboBox();
                }

                /// <summary>
                /// Switching to existing-album mode selects the first album if none is selected, so
                /// Next can be enabled straight away.
                /// </summary>
                private void existingAlbumRadioButton_CheckedChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);

                    if (this.existingAlbumListView.Items.Count > 0 && this.existingAlbumListView.SelectedItems.Count <= 0)
                    {
                        this.existingAlbumListView.SelectedIndex = 0;
                    }
                }

                private void newAlbumRadioButton_CheckedChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);
                }

                private void existingAlbumListView_SelectedIndexChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);
                }

                private void autoGenerateFileNamesCheckBox_CheckedChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);
                }

                /// <summary>
                /// A folder confirmed in the dialog is loaded with force, so the list refreshes
                /// even if it is the current folder.
                /// </summary>
                private void buttonBrowseFolder_Click(object sender, EventArgs e)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog
                    {
                        SelectedPath = this.folderComboBox.Text,
                        ShowNewFolderButton = false,
                        Description = Properties.Resources.Str_UIAssets_PSelectAFolder,
                    };

                    if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.folderComboBox.Text = folderBrowserDialog.SelectedPath;
                        PerformUpdateUI(null);
                        fillFileList(true);
                    }
                }

                private void buttonOpenInExplorer_Click(object sender, ItemClickEventArgs e)
                {
                    MainHost.Current.ShellExecute(this.folderComboBox.Text);
                }

                /// <summary>
                /// Opens the first entry of SelectedImageFiles; the menu item is enabled only when
                /// exactly one file is checked, but the handler itself does not check the count.
                /// </summary>
                private void openImageInExternalViewerToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
                {
                    ZlpFileInfo firstSelectedFile = this.filesListView.SelectedImageFiles[0];

                    MainHost.Current.ShellExecute(firstSelectedFile.FullName);
                }

                private void refreshToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
                {
                    using (new WaitCursor(this))
                    {
                        fillFileList(true);
                    }
                }

                /// <summary>
                /// Pushes the chosen preset into the size controls: -1 clears both check boxes, 0
                /// (Custom) checks both and keeps the typed sizes, and 1 to 3 check both and write
                /// the preset's width and height. Skipped entirely while the reverse sync in
                /// UpdateResizeKindComboBox is running.
                /// </summary>
                private void resizeKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
                {
                    if (!this._ignoreSizeControlChanges)
                    {
                        this._ignoreSizeControlChanges = true;
                        try
                        {
                            if (this.resizeKindComboBox.SelectedIndex < 0)
                            {
                                this.maximumWidthCheckBox.Checked = false;
                                this.maximumHeightCheckBox.Checked = false;
                            }
                            else if (this.resizeKindComboBox.SelectedIndex == 0)
                            {
                                this.maximumWidthCheckBox.Checked = true;
                                this.maximumHeightCheckBox.Checked = true;
                            }
                            else
                            {
                                // The pair's Second holds the preset size added in
                                // InitiallyFillLists.
                                Pair<string, Size> selectedSize = (Pair<string, Size>)this.resizeKindComboBox.SelectedItem;

                                this.maximumWidthCheckBox.Checked = true;
                                this.maximumWidthTextBox.Text = selectedSize.Second.Width.ToString(CultureInfo.InvariantCulture);

                                this.maximumHeightCheckBox.Checked = true;
                                this.maximumHeightTextBox.Text = selectedSize.Second.Height.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        finally
                        {
                            this._ignoreSizeControlChanges = false;
                        }
                    }
                    this.PerformUpdateUI(null);
                }

                /// <summary>
                /// Typed sizes re-derive the preset unless the change came from the preset combo
                /// itself.
                /// </summary>
                private void maximumWidthTextBox_TextChanged(object sender, EventArgs e)
                {
                    if (!this._ignoreSizeControlChanges)
                        UpdateResizeKindComboBox();
                }

                private void maximumHeightTextBox_TextChanged(object sender, EventArgs e)
                {
                    if (!this._ignoreSizeControlChanges)
                        UpdateResizeKindComboBox();
                }

                private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
                {
                    PerformUpdateUI(null);
                }
                
                private void newAlbumTextBox_EditValueChanged(object sender, EventArgs e)
                {
                    PerformUpdateUI(null);
                }

            #endregion

            #region Primary Wizard Events

            /// <summary>
            /// Copies every setting the worker needs into a new AsyncInformation on the UI thread.
            /// It then replaces some of them with defaults depending on the page the import started
            /// from: the files page resets format, size, naming and album; the options page resets
            /// only the album; and the album page keeps all user choices.
            /// </summary>
            private AsyncInformation prepareAsyncInformation()
            {
                string newAlbumName;
                string existingAlbumName;
                getAlbumName(out newAlbumName, out existingAlbumName);

                var result = new AsyncInformation
                {
                    FileEventSink = this,
                    SelectedImageFiles = this.filesListView.SelectedImageFiles,
                    NewAlbumName = newAlbumName,
                    ExistingAlbumName = existingAlbumName,
                    ImportToCategory = ImportToCategory,
                    AutoGenerateFileNames = this.autoGenerateFileNamesCheckBox.Checked,
                    PrefixText = this.prefixTextBox.Text.Trim(),
                    VariableText = this.variableTextBox.Text.Trim(),
                    PostfixText = this.postfixTextBox.Text.Trim(),
                    WantSetMaxWidth = this.maximumWidthCheckBox.Checked,
                    WantSetMaxHeight = this.maximumHeightCheckBox.Checked,
                    MaxWidth = ConvertHelper.ToInt32(this.maximumWidthTextBox.Text.Trim()),
                    MaxHeight = ConvertHelper.ToInt32(this.maximumHeightTextBox.Text.Trim()),
                    Worker = this.moveBackgroundWorker,
                };

                // Assumes a destination format is selected, since the cast item is dereferenced
                // directly.
                var destinationFormatIter = (DescriptionEnabledEnumInComboBox)this.destinationFormatComboBox.SelectedItem;
                result.ImportDestinationFormat = (ImageImportDestinationFormat)destinationFormatIter.Value;

                if (this._startedFromPage == this.filesWizardPage)
                {
                    setDefaultImageFormat(result);
                    setDefaultFileName(result);
                    setDefaultAlbum(result);
                }
                else if ( this._startedFromPage == this.importOptionsWizardPage )
                {
                    setDefaultAlbum(result);
                }

                return result;
            }

            /// <summary>
            /// Yields exactly one non-null name. A new name equal to an existing album's name,
            /// compared with invariant culture ignoring case, is returned as existing: typing
            /// "holiday" when "Holiday" exists imports into "Holiday". Existing mode assumes an
            /// album is selected.
            /// </summary>
            private void getAlbumName(out string newAlbumName, out string existingAlbumName)
            {
                if (this.newAlbumRadioButton.Checked)
                {
                    foreach (AlbumNameWrapper iter in this.existingAlbumListView.Items)
                    {
                        string iterName = iter.AssetCategory.Name;
                        if (string.Compare(this.newAlbumTextBox.Text.Trim(), iterName, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            // This is a second newAlbum form section by the user with the same name as
                            // a current existing album, switch mode to existingAlbum

                            newAlbumName = null;
                            existingAlbumName = iterName;
                            return;
                        }
                    }

                    // New Album
                    newAlbumName = this.newAlbumTextBox.Text.Trim();
                    existingAlbumName = null;
                }
                else
                {
                    newAlbumName = null;
                    existingAlbumName = ((AlbumNameWrapper)this.existingAlbumListView.SelectedItem).AssetCategory.Name;
                }
            }

            /// <summary>
            /// Defaults for an import started from the files page: JPEG, with both sides limited to
            /// the default resize size.
            /// </summary>
            private static void setDefaultImageFormat(AsyncInformation result)
            {
                result.ImportDestinationFormat = ImageImportDestinationFormat.Jpeg;

                result.WantSetMaxWidth = true;
                result.WantSetMaxHeight = true;
                result.MaxWidth = AssetManagementImagesUIHelper.DefaultResizeSize.Width;
                result.MaxHeight = AssetManagementImagesUIHelper.DefaultResizeSize.Height;
            }

            /// <summary>
            /// Turns off auto naming and clears its texts, so makeValidFileName keeps the source
            /// file names.
            /// </summary>
            private static void setDefaultFileName(AsyncInformation result)
            {
                result.AutoGenerateFileNames = false;
                result.PrefixText = string.Empty;
                result.PostfixText = string.Empty;
                result.VariableText = string.Empty;
            }

            /// <summary>
            /// With a preset category, it overrides any album choice. Without one, it leaves the
            /// user's names alone unless both are empty, and then uses the folder's last segment as
            /// a new album name: "C:\Pics\Trip\" gives "Trip".
            /// </summary>
            private void setDefaultAlbum(AsyncInformation result)
            {
                if (EmptyHelper.IsNullOrEmpty(ImportToCategory))
                {
                    if (string.IsNullOrEmpty(result.NewAlbumName) && string.IsNullOrEmpty(result.ExistingAlbumName))
                    {
                        result.NewAlbumName = ZlpPathHelper.GetFileNameFromFilePath(this.folderComboBox.Text.TrimEnd(new char[] { '\\', '/' }));
                    }
                    return;
                }

                result.NewAlbumName = null;
                result.ExistingAlbumName = ImportToCategory.Name;
            }

            /// <summary>
            /// Worker-thread body. It sorts the files by full path (ordinal), resolves or creates
            /// the target album, then imports the files in that order until cancellation is
            /// requested.
            /// </summary>
            private static void doImport(AsyncInformation info)
            {
                var filteredFilesList = new List<ZlpFileInfo>();
                foreach (ZlpFileInfo iter in info.SelectedImageFiles)
                {
                    filteredFilesList.Add(iter);
                }

                // Ordinal sorting makes the order positions follow the file paths: "B.jpg" sorts
                // before "a.jpg" because uppercase letters come first in ordinal order.
                filteredFilesList.Sort(
                    delegate(ZlpFileInfo x, ZlpFileInfo y)
                    {
                        return String.CompareOrdinal(x.FullName, y.FullName);
                    }
                );

                {
                    WebAssetCategory category;
                    // create the new Album
                    if (!string.IsNullOrEmpty(info.NewAlbumName))
                    {
                        // A new album name that already exists as an image category reuses that
                        // category instead of creating a duplicate.
                        category = MainHost.Current.WebProject.AssetManager.GetAssetCategoryByName(info.NewAlbumName, AssetType.Image);

                        if (EmptyHelper.IsNullOrEmpty(category))
                        {
                            // The new category is stored before any image refers to its ID.
                            info.ImportToCategory = new WebAssetCategory(MainHost.Current.WebProject) { UIName = info.NewAlbumName, Type = AssetType.Image };
                            info.ImportToCategory.Store(RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
                        }
                        else
                        {
                            info.ImportToCategory = category;
                        }
                    }
                    else
                    {
						category = MainHost.Current.WebProject.AssetManager.GetAssetCategoryByName(info.ExistingAlbumName, AssetType.Image);
                        info.ImportToCategory = category;
                    }

                    // Read once before the loop; importOneImage adds the running index to it, so
                    // positions stay consecutive without re-reading the category.
                    info.HighestOrderPosition = info.ImportToCategory.HighestAssetOrderPosition;
                    info.RunningImportIndex = 0;
                    foreach (ZlpFileInfo imageFile in filteredFilesList)
                    {
                        // Checked before each file, so a cancel request lets the current file
                        // finish and skips the rest.
                        if (info.Worker.CancellationPending)
                        {
                            break;
                        }

                        importOneImage(info, imageFile);

                        // Incremented after the import so the progress and order position for file
                        // n use index n.
                        ++info.RunningImportIndex;
                    }
                }
            }

            /// <summary>
            /// Applies the host culture on the worker thread before importing. Exceptions from
            /// doImport reach RunWorkerCompleted as e.Error, and a pending cancellation is reported
            /// as Cancelled.
            /// </summary>
            private void moveBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
            {
                MainHost.Current.ApplyCulture();

                doImport((AsyncInformation)e.Argument);
                e.Cancel = this.moveBackgroundWorker.CancellationPending;
            }

            /// <summary>
            /// Takes the snapshot and sets the progress maximum to the file count before starting
            /// the worker, because progress steps one per file. _infos is kept for
            /// RunWorkerCompleted.
            /// </summary>
            private void process()
            {
				PerformUpdateUI(null);

                _infos = prepareAsyncInformation();

                this.progressControl.MaximumProgressValue = _infos.SelectedImageFiles.Length;
                this.moveBackgroundWorker.RunWorkerAsync(_infos);

                PerformUpdateUI(null);
            }

            /// <summary>
            /// Ignores the reported percentage. Each report that carries a message string steps the
            /// bar by one, so 5 files give 5 steps toward a maximum of 5.
            /// </summary>
            private void moveBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                var info = e.UserState as string;
                if (info != null)
                {
                    this.progressControl.StepProgress();
                }
            }


            #endregion

            #region Wizard Buttons

                /// <summary>
                /// During the import a confirmation is required; Yes stops the worker and closes
                /// with Cancel, and No sets DialogResult None so the form stays open. On any other
                /// page it closes at once.
                /// </summary>
                private void wizardControl_CancelButtonClick(object sender, EventArgs e)
                {
                    if (this.wizardControl.SelectedTabPage == progressWizardPage)
                    {
                        if (
                            MainHost.Current.MessageBoxShow(
                                this,
                                Properties.Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                                RuntimeBaseConfiguration.ApplicationTitle,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2)
                            == DialogResult.Yes)
                        {
                            checkStopCreateBackupBackgroundWorker();

                            this.DialogResult = DialogResult.Cancel;
                            Close();
                        }
                        else
                        {
                            this.DialogResult = DialogResult.None;
                        }
                    }
                    else
                    {
                        this.DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }

                /// <summary>
                /// Records the current page before switching to the progress page, because
                /// prepareAsyncInformation, called from process, picks its defaults from
                /// _startedFromPage.
                /// </summary>
                private void wizardControl_FinishButtonClick(object sender, EventArgs e)
                {
                    this._startedFromPage = this.wizardControl.SelectedTabPage;
                    this.wizardControl.SelectedTabPage = progressWizardPage;
                    process();
                    PerformUpdateUI(null);
                }

				/// <summary>
				/// Only the album page starts the import from Next; on other pages the wizard
				/// control's own page change is left in place.
				/// </summary>
				private void wizardControl_NextButtonClick(object sender, EventArgs e)
                {
                    if (this.wizardControl.SelectedTabPage == this.albumSelectWizardPage)
                    {
                        this._startedFromPage = this.wizardControl.SelectedTabPage;
                        this.wizardControl.SelectedTabPage = progressWizardPage;

                        process();
                    }

                    this.PerformUpdateUI(null);
                }

                /// <summary>
                /// Going back from the error page returns to the page that started the failed
                /// import, not to the progress page.
                /// </summary>
                private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
                {
                    if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
                    {
                        this.wizardControl.SelectedTabPage = this._startedFromPage;
                    }

                    this.PerformUpdateUI(null);
                }

                private void wizardControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
                {
                    PerformUpdateUI(null);
                }

                /// <summary>
                /// Before the album page appears, a blank new-album name is prefilled with the
                /// folder's last segment, for example "Trip" for "C:\Pics\Trip".
                /// </summary>
                private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
                {
                    if (e.Page == this.albumSelectWizardPage)
                    {
                        if (this.newAlbumTextBox.Text.Trim().Length <= 0)
                        {
                            this.newAlbumTextBox.Text = ZlpPathHelper.GetFileNameFromFilePath(this.folderComboBox.Text.TrimEnd(new char[] { '\\', '/' }));
                        }
                    }
                    PerformUpdateUI(null);
                }

                /// <summary>
                /// Three outcomes. A cancellation or a cancel-operation exception closes with
                /// Cancel. Any other error is kept and shown on the error page. Success copies the
                /// imported IDs and the resolved category into the public properties before closing
                /// with OK.
                /// </summary>
                private void moveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
                {
                    if (e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error))
                    {
                        this.DialogResult = DialogResult.Cancel;
                        Close();
                    }
                    else if (e.Error != null)
                    {
                        _exception = e.Error;

                        this.errorTextMemoEdit.Text = e.Error.Message;
                        this.wizardControl.SelectedTabPage = errorOccurredWizardPage;
                        this.PerformUpdateUI(null);
                    }
                    else
                    {
                        // Cleared first so results of an earlier run on this instance are not
                        // mixed in.
                        this.ImportedImageAssetIDs.Clear();
                        this.ImportedImageAssetIDs.AddRange(_infos.ImportedImageAssetIDs);
                        this.ImportToCategory = _infos.ImportToCategory;

                        this.DialogResult = DialogResult.OK;
                        Close();
                        this.PerformUpdateUI(null);
                    }
                }

                /// <summary>
                /// Shows the full trace of the stored import error in a modal text dialog from the
                /// error page.
                /// </summary>
                private void mySimpleButton1_Click(object sender, EventArgs e)
                {
                    string description = Logger.MakeTraceMessage(_exception);

                    using (TextBoxForm form = new TextBoxForm(description, Properties.Resources.SR_ErrorMessage))
                    {
                        form.ShowDialog(this);
                    }
                }


            #endregion

            #endregion

        /// <summary>
        /// Marks the link as handled so it is not opened, and shows the help text for the variable
        /// naming field instead.
        /// </summary>
        private void hyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            e.Handled = true;
            MainHost.Current.MessageBoxShow(this, Properties.Resources.Str_UIAssets_ImportImageVariableHelp, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage filesWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage albumSelectWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
        private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
        private SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton dropDownButton1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonSelectNone;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonSelectAll;
        private SolsaRel.General.HistoryComboBox folderComboBox;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowseFolder;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl imageCountLabel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage importOptionsWizardPage;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel panel1;
        private WizardSelectImageListControl filesListView;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit maximumHeightTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit maximumWidthTextBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit maximumHeightCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit maximumWidthCheckBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit resizeKindComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit destinationFormatComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl maxHeightLabel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl4;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl maxWidthLabel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit autoGenerateFileNamesCheckBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl prefixLabel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl postfixLabel;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit postfixTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl variableLabel;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit prefixTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit variableTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit newAlbumTextBox;
        private SolsaRel.Skinning.CustomListBox.MyListBoxControl existingAlbumListView;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit newAlbumRadioButton;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit existingAlbumRadioButton;
        private System.ComponentModel.BackgroundWorker moveBackgroundWorker;
        private System.Windows.Forms.Timer folderTimer;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem refreshToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem openFolderInWindowsExplorerToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem buttonOpenImage;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit variableHelpButton;

        /// <summary>
        /// Disposes the designer container, which owns the popup menu, bar manager and folder
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls and wires their events. The page order is files, options, album,
        /// progress, error. The worker is set up for progress reports and cancellation, and Load
        /// and FormClosing are hooked up at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportImageSkinnedWizardForm));
            this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.filesWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.panel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            this.filesListView = new WizardSelectImageListControl();
            this.dropDownButton1 = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.refreshToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.openFolderInWindowsExplorerToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenImage = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonSelectNone = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectAll = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.folderComboBox = new SolsaRel.General.HistoryComboBox();
            this.buttonBrowseFolder = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.imageCountLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.importOptionsWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.variableHelpButton = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.autoGenerateFileNamesCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.prefixLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.postfixLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.postfixTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.variableLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.prefixTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.variableTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.maximumHeightTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.maximumWidthTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.maximumHeightCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.maximumWidthCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.resizeKindComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.destinationFormatComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.maxHeightLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.maxWidthLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.albumSelectWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.newAlbumTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.existingAlbumListView = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
            this.newAlbumRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.existingAlbumRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.moveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.folderTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.filesWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).BeginInit();
            this.importOptionsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationFormatComboBox.Properties)).BeginInit();
            this.albumSelectWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumRadioButton.Properties)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.filesWizardPage;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.filesWizardPage,
            this.importOptionsWizardPage,
            this.albumSelectWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.FinishButtonClick += new System.EventHandler(this.wizardControl_FinishButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // filesWizardPage
            // 
            this.filesWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("filesWizardPage.Appearance.PageClient.BackColor")));
            this.filesWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.filesWizardPage.Controls.Add(this.panel1);
            this.filesWizardPage.Controls.Add(this.dropDownButton1);
            this.filesWizardPage.Controls.Add(this.buttonSelectNone);
            this.filesWizardPage.Controls.Add(this.buttonSelectAll);
            this.filesWizardPage.Controls.Add(this.folderComboBox);
            this.filesWizardPage.Controls.Add(this.buttonBrowseFolder);
            this.filesWizardPage.Controls.Add(this.imageCountLabel);
            this.filesWizardPage.Controls.Add(this.myLabelControl1);
            resources.ApplyResources(this.filesWizardPage, "filesWizardPage");
            this.filesWizardPage.Name = "filesWizardPage";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.filesListView);
            this.panel1.Name = "panel1";
            // 
            // filesListView
            // 
            this.filesListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filesListView.Appearance.Font")));
            this.filesListView.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.filesListView, "filesListView");
            this.filesListView.MultiSelect = true;
            this.filesListView.Name = "filesListView";
            this.filesListView.SelectedImageChanged += new System.EventHandler(this.filesListView_SelectedIndexChanged);
            // 
            // dropDownButton1
            // 
            resources.ApplyResources(this.dropDownButton1, "dropDownButton1");
            this.dropDownButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dropDownButton1.Appearance.Font")));
            this.dropDownButton1.Appearance.Options.UseFont = true;
            this.dropDownButton1.DropDownControl = this.popupMenu1;
            this.dropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton1.Image")));
            this.dropDownButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.ShowArrowButton = false;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.openFolderInWindowsExplorerToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOpenImage)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // refreshToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Id = 0;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // openFolderInWindowsExplorerToolStripMenuItem
            // 
            resources.ApplyResources(this.openFolderInWindowsExplorerToolStripMenuItem, "openFolderInWindowsExplorerToolStripMenuItem");
            this.openFolderInWindowsExplorerToolStripMenuItem.Id = 1;
            this.openFolderInWindowsExplorerToolStripMenuItem.Name = "openFolderInWindowsExplorerToolStripMenuItem";
            this.openFolderInWindowsExplorerToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonOpenInExplorer_Click);
            // 
            // buttonOpenImage
            // 
            resources.ApplyResources(this.buttonOpenImage, "buttonOpenImage");
            this.buttonOpenImage.Id = 2;
            this.buttonOpenImage.Name = "buttonOpenImage";
            this.buttonOpenImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openImageInExternalViewerToolStripMenuItem_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.refreshToolStripMenuItem,
            this.openFolderInWindowsExplorerToolStripMenuItem,
            this.buttonOpenImage});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // buttonSelectNone
            // 
            resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
            this.buttonSelectNone.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectNone.Appearance.Font")));
            this.buttonSelectNone.Appearance.Options.UseFont = true;
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.WantDrawFocusRectangle = true;
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
            this.buttonSelectAll.Appearance.Options.UseFont = true;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.WantDrawFocusRectangle = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // folderComboBox
            // 
            resources.ApplyResources(this.folderComboBox, "folderComboBox");
            this.folderComboBox.Name = "folderComboBox";
            this.folderComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("folderComboBox.Properties.Appearance.Font")));
            this.folderComboBox.Properties.Appearance.Options.UseFont = true;
            this.folderComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("folderComboBox.Properties.Buttons"))))});
            this.folderComboBox.Properties.DropDownRows = 20;
            this.folderComboBox.SelectedIndexChanged += new System.EventHandler(this.folderComboBox_SelectedIndexChanged);
            this.folderComboBox.EditValueChanged += new System.EventHandler(this.folderComboBox_TextUpdate);
            // 
            // buttonBrowseFolder
            // 
            resources.ApplyResources(this.buttonBrowseFolder, "buttonBrowseFolder");
            this.buttonBrowseFolder.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseFolder.Appearance.Font")));
            this.buttonBrowseFolder.Appearance.Options.UseFont = true;
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.WantDrawFocusRectangle = true;
            this.buttonBrowseFolder.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // 
            // imageCountLabel
            // 
            resources.ApplyResources(this.imageCountLabel, "imageCountLabel");
            this.imageCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageCountLabel.Appearance.Font")));
            this.imageCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.imageCountLabel.Name = "imageCountLabel";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // importOptionsWizardPage
            // 
            this.importOptionsWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("importOptionsWizardPage.Appearance.PageClient.BackColor")));
            this.importOptionsWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.importOptionsWizardPage.Controls.Add(this.variableHelpButton);
            this.importOptionsWizardPage.Controls.Add(this.autoGenerateFileNamesCheckBox);
            this.importOptionsWizardPage.Controls.Add(this.prefixLabel);
            this.importOptionsWizardPage.Controls.Add(this.postfixLabel);
            this.importOptionsWizardPage.Controls.Add(this.postfixTextBox);
            this.importOptionsWizardPage.Controls.Add(this.variableLabel);
            this.importOptionsWizardPage.Controls.Add(this.prefixTextBox);
            this.importOptionsWizardPage.Controls.Add(this.variableTextBox);
            this.importOptionsWizardPage.Controls.Add(this.maximumHeightTextBox);
            this.importOptionsWizardPage.Controls.Add(this.maximumWidthTextBox);
            this.importOptionsWizardPage.Controls.Add(this.maximumHeightCheckBox);
            this.importOptionsWizardPage.Controls.Add(this.maximumWidthCheckBox);
            this.importOptionsWizardPage.Controls.Add(this.resizeKindComboBox);
            this.importOptionsWizardPage.Controls.Add(this.destinationFormatComboBox);
            this.importOptionsWizardPage.Controls.Add(this.maxHeightLabel);
            this.importOptionsWizardPage.Controls.Add(this.labelControl4);
            this.importOptionsWizardPage.Controls.Add(this.maxWidthLabel);
            this.importOptionsWizardPage.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.importOptionsWizardPage, "importOptionsWizardPage");
            this.importOptionsWizardPage.Name = "importOptionsWizardPage";
            // 
            // variableHelpButton
            // 
            this.variableHelpButton.AllowAutoWidth = true;
            this.variableHelpButton.CausesValidation = false;
            resources.ApplyResources(this.variableHelpButton, "variableHelpButton");
            this.variableHelpButton.Name = "variableHelpButton";
            this.variableHelpButton.Properties.AllowFocused = false;
            this.variableHelpButton.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("variableHelpButton.Properties.Appearance.BackColor")));
            this.variableHelpButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variableHelpButton.Properties.Appearance.Font")));
            this.variableHelpButton.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("variableHelpButton.Properties.Appearance.ForeColor")));
            this.variableHelpButton.Properties.Appearance.Options.UseBackColor = true;
            this.variableHelpButton.Properties.Appearance.Options.UseFont = true;
            this.variableHelpButton.Properties.Appearance.Options.UseForeColor = true;
            this.variableHelpButton.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.variableHelpButton.Properties.ReadOnly = true;
            this.variableHelpButton.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // autoGenerateFileNamesCheckBox
            // 
            resources.ApplyResources(this.autoGenerateFileNamesCheckBox, "autoGenerateFileNamesCheckBox");
            this.autoGenerateFileNamesCheckBox.Name = "autoGenerateFileNamesCheckBox";
            this.autoGenerateFileNamesCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("autoGenerateFileNamesCheckBox.Properties.Appearance.Font")));
            this.autoGenerateFileNamesCheckBox.Properties.Appearance.Options.UseFont = true;
            this.autoGenerateFileNamesCheckBox.Properties.AutoWidth = true;
            this.autoGenerateFileNamesCheckBox.Properties.Caption = resources.GetString("autoGenerateFileNamesCheckBox.Properties.Caption");
            this.autoGenerateFileNamesCheckBox.CheckedChanged += new System.EventHandler(this.autoGenerateFileNamesCheckBox_CheckedChanged);
            // 
            // prefixLabel
            // 
            this.prefixLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("prefixLabel.Appearance.Font")));
            resources.ApplyResources(this.prefixLabel, "prefixLabel");
            this.prefixLabel.Name = "prefixLabel";
            // 
            // postfixLabel
            // 
            this.postfixLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("postfixLabel.Appearance.Font")));
            resources.ApplyResources(this.postfixLabel, "postfixLabel");
            this.postfixLabel.Name = "postfixLabel";
            // 
            // postfixTextBox
            // 
            this.postfixTextBox.Bold = false;
            resources.ApplyResources(this.postfixTextBox, "postfixTextBox");
            this.postfixTextBox.Name = "postfixTextBox";
            this.postfixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("postfixTextBox.Properties.Appearance.Font")));
            this.postfixTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // variableLabel
            // 
            this.variableLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variableLabel.Appearance.Font")));
            resources.ApplyResources(this.variableLabel, "variableLabel");
            this.variableLabel.Name = "variableLabel";
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.Bold = false;
            resources.ApplyResources(this.prefixTextBox, "prefixTextBox");
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("prefixTextBox.Properties.Appearance.Font")));
            this.prefixTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // variableTextBox
            // 
            this.variableTextBox.Bold = false;
            resources.ApplyResources(this.variableTextBox, "variableTextBox");
            this.variableTextBox.Name = "variableTextBox";
            this.variableTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("variableTextBox.Properties.Appearance.Font")));
            this.variableTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // maximumHeightTextBox
            // 
            this.maximumHeightTextBox.Bold = false;
            resources.ApplyResources(this.maximumHeightTextBox, "maximumHeightTextBox");
            this.maximumHeightTextBox.Name = "maximumHeightTextBox";
            this.maximumHeightTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumHeightTextBox.Properties.Appearance.Font")));
            this.maximumHeightTextBox.Properties.Appearance.Options.UseFont = true;
            this.maximumHeightTextBox.EditValueChanged += new System.EventHandler(this.maximumHeightTextBox_TextChanged);
            // 
            // maximumWidthTextBox
            // 
            this.maximumWidthTextBox.Bold = false;
            resources.ApplyResources(this.maximumWidthTextBox, "maximumWidthTextBox");
            this.maximumWidthTextBox.Name = "maximumWidthTextBox";
            this.maximumWidthTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumWidthTextBox.Properties.Appearance.Font")));
            this.maximumWidthTextBox.Properties.Appearance.Options.UseFont = true;
            this.maximumWidthTextBox.EditValueChanged += new System.EventHandler(this.maximumWidthTextBox_TextChanged);
            // 
            // maximumHeightCheckBox
            // 
            resources.ApplyResources(this.maximumHeightCheckBox, "maximumHeightCheckBox");
            this.maximumHeightCheckBox.Name = "maximumHeightCheckBox";
            this.maximumHeightCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumHeightCheckBox.Properties.Appearance.Font")));
            this.maximumHeightCheckBox.Properties.Appearance.Options.UseFont = true;
            this.maximumHeightCheckBox.Properties.AutoWidth = true;
            this.maximumHeightCheckBox.Properties.Caption = resources.GetString("maximumHeightCheckBox.Properties.Caption");
            this.maximumHeightCheckBox.CheckedChanged += new System.EventHandler(this.maximumHeightCheckBox_CheckedChanged);
            // 
            // maximumWidthCheckBox
            // 
            resources.ApplyResources(this.maximumWidthCheckBox, "maximumWidthCheckBox");
            this.maximumWidthCheckBox.Name = "maximumWidthCheckBox";
            this.maximumWidthCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maximumWidthCheckBox.Properties.Appearance.Font")));
            this.maximumWidthCheckBox.Properties.Appearance.Options.UseFont = true;
            this.maximumWidthCheckBox.Properties.AutoWidth = true;
            this.maximumWidthCheckBox.Properties.Caption = resources.GetString("maximumWidthCheckBox.Properties.Caption");
            this.maximumWidthCheckBox.CheckedChanged += new System.EventHandler(this.maximumWidthCheckBox_CheckedChanged);
            // 
            // resizeKindComboBox
            // 
            resources.ApplyResources(this.resizeKindComboBox, "resizeKindComboBox");
            this.resizeKindComboBox.Name = "resizeKindComboBox";
            this.resizeKindComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resizeKindComboBox.Properties.Appearance.Font")));
            this.resizeKindComboBox.Properties.Appearance.Options.UseFont = true;
            this.resizeKindComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resizeKindComboBox.Properties.Buttons"))))});
            this.resizeKindComboBox.Properties.DropDownRows = 20;
            this.resizeKindComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.resizeKindComboBox.SelectedIndexChanged += new System.EventHandler(this.resizeKindComboBox_SelectedIndexChanged);
            // 
            // destinationFormatComboBox
            // 
            resources.ApplyResources(this.destinationFormatComboBox, "destinationFormatComboBox");
            this.destinationFormatComboBox.Name = "destinationFormatComboBox";
            this.destinationFormatComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("destinationFormatComboBox.Properties.Appearance.Font")));
            this.destinationFormatComboBox.Properties.Appearance.Options.UseFont = true;
            this.destinationFormatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("destinationFormatComboBox.Properties.Buttons"))))});
            this.destinationFormatComboBox.Properties.DropDownRows = 20;
            this.destinationFormatComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // maxHeightLabel
            // 
            this.maxHeightLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxHeightLabel.Appearance.Font")));
            resources.ApplyResources(this.maxHeightLabel, "maxHeightLabel");
            this.maxHeightLabel.Name = "maxHeightLabel";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // maxWidthLabel
            // 
            this.maxWidthLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("maxWidthLabel.Appearance.Font")));
            resources.ApplyResources(this.maxWidthLabel, "maxWidthLabel");
            this.maxWidthLabel.Name = "maxWidthLabel";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // albumSelectWizardPage
            // 
            this.albumSelectWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("albumSelectWizardPage.Appearance.PageClient.BackColor")));
            this.albumSelectWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.albumSelectWizardPage.Controls.Add(this.newAlbumTextBox);
            this.albumSelectWizardPage.Controls.Add(this.existingAlbumListView);
            this.albumSelectWizardPage.Controls.Add(this.newAlbumRadioButton);
            this.albumSelectWizardPage.Controls.Add(this.existingAlbumRadioButton);
            resources.ApplyResources(this.albumSelectWizardPage, "albumSelectWizardPage");
            this.albumSelectWizardPage.Name = "albumSelectWizardPage";
            // 
            // newAlbumTextBox
            // 
            resources.ApplyResources(this.newAlbumTextBox, "newAlbumTextBox");
            this.newAlbumTextBox.Bold = false;
            this.newAlbumTextBox.Name = "newAlbumTextBox";
            this.newAlbumTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("newAlbumTextBox.Properties.Appearance.Font")));
            this.newAlbumTextBox.Properties.Appearance.Options.UseFont = true;
            this.newAlbumTextBox.EditValueChanged += new System.EventHandler(this.newAlbumTextBox_EditValueChanged);
            // 
            // existingAlbumListView
            // 
            resources.ApplyResources(this.existingAlbumListView, "existingAlbumListView");
            this.existingAlbumListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("existingAlbumListView.Appearance.Font")));
            this.existingAlbumListView.Appearance.Options.UseFont = true;
            this.existingAlbumListView.Name = "existingAlbumListView";
            this.existingAlbumListView.SelectedIndexChanged += new System.EventHandler(this.existingAlbumListView_SelectedIndexChanged);
            // 
            // newAlbumRadioButton
            // 
            resources.ApplyResources(this.newAlbumRadioButton, "newAlbumRadioButton");
            this.newAlbumRadioButton.Name = "newAlbumRadioButton";
            this.newAlbumRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("newAlbumRadioButton.Properties.Appearance.Font")));
            this.newAlbumRadioButton.Properties.Appearance.Options.UseFont = true;
            this.newAlbumRadioButton.Properties.AutoWidth = true;
            this.newAlbumRadioButton.Properties.Caption = resources.GetString("newAlbumRadioButton.Properties.Caption");
            this.newAlbumRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.newAlbumRadioButton.Properties.RadioGroupIndex = 1;
            this.newAlbumRadioButton.TabStop = false;
            this.newAlbumRadioButton.CheckedChanged += new System.EventHandler(this.newAlbumRadioButton_CheckedChanged);
            // 
            // existingAlbumRadioButton
            // 
            resources.ApplyResources(this.existingAlbumRadioButton, "existingAlbumRadioButton");
            this.existingAlbumRadioButton.Name = "existingAlbumRadioButton";
            this.existingAlbumRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("existingAlbumRadioButton.Properties.Appearance.Font")));
            this.existingAlbumRadioButton.Properties.Appearance.Options.UseFont = true;
            this.existingAlbumRadioButton.Properties.AutoWidth = true;
            this.existingAlbumRadioButton.Properties.Caption = resources.GetString("existingAlbumRadioButton.Properties.Caption");
            this.existingAlbumRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.existingAlbumRadioButton.Properties.RadioGroupIndex = 1;
            this.existingAlbumRadioButton.TabStop = false;
            this.existingAlbumRadioButton.CheckedChanged += new System.EventHandler(this.existingAlbumRadioButton_CheckedChanged);
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("progressWizardPage.Appearance.PageClient.BackColor")));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
            this.progressWizardPage.Name = "progressWizardPage";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
            this.progressControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressControl.Appearance.Font")));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = true;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.BackColor")));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            // 
            // mySimpleButton1
            // 
            resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
            this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.WantDrawFocusRectangle = false;
            this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Font")));
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.myWizardFooterPanelControl1, "myWizardFooterPanelControl1");
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 46);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            // 
            // myWizardTopHeaderPanelControl1
            // 
            resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
            this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
            this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
            this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
            // 
            // moveBackgroundWorker
            // 
            this.moveBackgroundWorker.WorkerReportsProgress = true;
            this.moveBackgroundWorker.WorkerSupportsCancellation = true;
            this.moveBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.moveBackgroundWorker_DoWork);
            this.moveBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.moveBackgroundWorker_ProgressChanged);
            this.moveBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.moveBackgroundWorker_RunWorkerCompleted);
            // 
            // folderTimer
            // 
            this.folderTimer.Tick += new System.EventHandler(this.folderTimer_Tick);
            // 
            // ImportImageSkinnedWizardForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportImageSkinnedWizardForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.myWizardTopHeaderPanelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportImageSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportImageForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportImageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.filesWizardPage.ResumeLayout(false);
            this.filesWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).EndInit();
            this.importOptionsWizardPage.ResumeLayout(false);
            this.importOptionsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationFormatComboBox.Properties)).EndInit();
            this.albumSelectWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumRadioButton.Properties)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// List item for an album: displays the category's UINameIntelligent, while getAlbumName
        /// and the Load handler compare its Name.
        /// </summary>
        private class AlbumNameWrapper
        {
            private readonly WebAssetCategory _assetCategory;

            public AlbumNameWrapper(WebAssetCategory assetCategory)
            {
                _assetCategory = assetCategory;
            }

            public WebAssetCategory AssetCategory
            {
                get
                {
                    return _assetCategory;
                }
            }

            public override string ToString()
            {
                return _assetCategory.UINameIntelligent;
            }
        }

        /// <summary>
        /// Data shared with the worker thread. The UI fills the settings before the start, the
        /// worker sets ImportToCategory, HighestOrderPosition and RunningImportIndex and fills
        /// ImportedImageAssetIDs, and the UI reads the results only after completion.
        /// </summary>
        private class AsyncInformation
        {
            public AsyncInformation()
            {
                // Starts empty so importOneImage can add IDs without a null check.
                ImportedImageAssetIDs = new List<int>();
            }

            /// <summary>
            /// Receiver of per-file progress; prepareAsyncInformation sets it to the form itself.
            /// </summary>
            public ICopyFileEventsSink2 FileEventSink { get; set; }
            public ImageImportDestinationFormat ImportDestinationFormat { get; set; }
            public ZlpFileInfo[] SelectedImageFiles { get; set; }
            public string NewAlbumName { get; set; }
            public WebAssetCategory ImportToCategory { get; set; }
            public string ExistingAlbumName { get; set; }
            public int HighestOrderPosition { get; set; }
            public int RunningImportIndex { get; set; }
            public bool AutoGenerateFileNames { get; set; }
            public string PrefixText { get; set; }
            public string VariableText { get; set; }
            public string PostfixText { get; set; }
            public bool WantSetMaxWidth { get; set; }
            public bool WantSetMaxHeight { get; set; }
            public int MaxWidth { get; set; }
            public int MaxHeight { get; set; }
            /// <summary>
            /// Worker whose CancellationPending doImport polls before each file.
            /// </summary>
            public BackgroundWorker Worker { get; set; }
            public List<int> ImportedImageAssetIDs { get; private set; }
        }

        #endregion
    }
}
