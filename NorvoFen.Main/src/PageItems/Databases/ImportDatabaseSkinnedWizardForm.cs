/*
 * Runs a multi-page wizard that imports rows from an Access database or an Excel workbook into a
 * WebDatabase's items. The user picks a file. The table page then loads table and view names (or
 * sheets and named ranges) over OLE DB and shows them through ImportDatabasePreviewControl. The
 * field page pairs source columns with the database style's field definitions, either by hand or
 * by case-insensitive name match. Next on the field page passes the preview's DataTable and the
 * pairings to a BackgroundWorker, which replaces the target's items with one item per row.
 * _everDisplayedPage records which pages are already initialised, and DoUpdateUI recomputes button
 * states after selection and page changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZetaLongPaths;

using EltaTor.Common;
using EltaTor.Data;
using EltaTor.Data.OleDB;
using EltaTor.Logging;
using EltaTor.Tools.Storage;

using NorvoFen.CommonInterfaces;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;

using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;

using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox.Normal;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.Skinning.CustomWizardHandMade;

namespace NorvoFen.Main.PageItems.Databases
{
    /// <summary>
    /// Modal wizard form; ElementToEdit must be set before the field page is reached, because
    /// fillSourceFields and the import read it directly. A confirmed cancel during the import
    /// closes the form with Cancel, while Cancel on any earlier page closes it with OK.
    /// </summary>
    public class ImportDatabaseSkinnedWizardForm : DevExpressXtraFormBase
    {
        #region Private Fields...

        /// <summary>
        /// Error from the last failed import; it is set only in
        /// importBackgroundWorker_RunWorkerCompleted and read by the Details button on the error
        /// page.
        /// </summary>
        private System.Exception _exception;

        /// <summary>
        /// Pages whose initialisation has already run. wizardControl_SelectedPageChanged
        /// initialises the table or field page only when it is absent here, so removing a page
        /// forces a rebuild the next time it is shown.
        /// </summary>
        private readonly HashSet<DevExpress.XtraTab.XtraTabPage>
            _everDisplayedPage = new HashSet<DevExpress.XtraTab.XtraTabPage>();

        /// <summary>
        /// Names offered under the table/sheet radio button: Access tables, or the Excel names that
        /// end in '$'.
        /// </summary>
        private readonly List<string> _tableNames = new List<string>();

        /// <summary>
        /// Names offered under the range/query radio button: Access views, or the Excel names
        /// without a trailing '$'.
        /// </summary>
        private readonly List<string> _viewNames = new List<string>();

        /// <summary>
        /// Path for which initConnection last loaded names. It is compared with sourceFilePath to
        /// decide whether a reload is needed.
        /// </summary>
        private ZlpFileInfo _lastConnectionFilePath;

        #endregion

        #region Constructors and Destructors...

        public ImportDatabaseSkinnedWizardForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties...

        /// <summary>
        /// Target of the import; its DatabaseStyle supplies the destination field names, and its
        /// Items are cleared and refilled by processCore.
        /// </summary>
        public WebDatabase ElementToEdit { get; set; }

        #endregion

        #region Properties...

        /// <summary>
        /// Folder the browse dialog opens in, persisted under a fixed key; it defaults to the
        /// user's Personal (Documents) folder when nothing has been saved.
        /// </summary>
        private static ZlpDirectoryInfo LastImportSourceFolderPath
        {
            get
            {
                var result = ConvertHelper.ToString(
                    PersistanceHelper.RestoreValue(
                                                   "LastImportSourceFolderPath",
                                                   System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)));
                return new ZlpDirectoryInfo(result);
            }
            set
            {
                // A null folder is persisted as an empty string.
                PersistanceHelper.SaveValue(
                                            "LastImportSourceFolderPath",
                                            value == null ? string.Empty : value.FullName);
            }
        }

        /// <summary>
        /// Thin wrapper over the path text box. An empty box reads as null, otherwise each read
        /// builds a new ZlpFileInfo from the current text. Setting it also records the file's
        /// folder for the next browse.
        /// </summary>
        private ZlpFileInfo sourceFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(sourceFilePathTextBox.Text))
                {
                    return null;
                }
                else
                {
                    return new ZlpFileInfo(sourceFilePathTextBox.Text);
                }
            }
            set
            {
                if (value == null)
                {
                    sourceFilePathTextBox.Text = null;
                    LastImportSourceFolderPath = null;
                }
                else
                {
                    sourceFilePathTextBox.Text = value.FullName;
                    LastImportSourceFolderPath = value.Directory;
                }
            }
        }

        /// <summary>
        /// OLE DB connection string for the current ConnectionMode, or null for Unknown.
        /// sourceFilePath is dereferenced only in the Access and Excel cases, and ConnectionMode
        /// returns those only for an existing file.
        /// </summary>
        private SmartConnectionString ConnectionString
        {
            get
            {
                switch (ConnectionMode)
                {
                    case
                        ImportDatabasePreviewControl.ConnectionModeType.
                            MSAccess:
                        return
                            AdoNetOleDBQuerier.GetJetFilePathConnectionString(
                                                                              sourceFilePath.FullName);
                    // Excel is read through the Jet 4.0 provider. HDR=NO makes the first row
                    // ordinary data, so header handling is left to the preview's
                    // HeadlineTreatment, and IMEX=1 reads mixed-type columns as text.
                    case
                        ImportDatabasePreviewControl.ConnectionModeType.
                            MSExcel:
                        return
                            new SmartConnectionString(
                                string.Format(
                                              "Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};"
                                              + " Extended Properties=\"Excel 8.0; HDR=NO; IMEX=1;\"",
                                              sourceFilePath.FullName));
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Maps the file to a provider family: Unknown when the path is empty, the file does not
        /// exist, or the extension is not accepted. Example: 'Data.XLSX' has extension '.XLSX',
        /// which becomes 'xlsx' and gives MSExcel.
        /// </summary>
        private ImportDatabasePreviewControl.ConnectionModeType
            ConnectionMode
        {
            get
            {
                // This guard repeats isValidImportExtension, so the switch below only sees the
                // five accepted extensions.
                if (sourceFilePath == null || !sourceFilePath.Exists
                    || !isValidImportExtension(sourceFilePath.Extension))
                {
                    return
                        ImportDatabasePreviewControl.ConnectionModeType.
                            Unknown;
                }
                var extension =
                    sourceFilePath.Extension.ToLowerInvariant().Trim('.');
                switch (extension)
                {
                    case "mdb":
                    case "accdb":
                        return
                            ImportDatabasePreviewControl.
                                ConnectionModeType.MSAccess;
                    case "xlsx":
                    case "xlc":
                    case "xls":
                        return
                            ImportDatabasePreviewControl.
                                ConnectionModeType.MSExcel;
                }
                return
                    ImportDatabasePreviewControl.ConnectionModeType.
                        Unknown;
            }
        }

        #endregion

        #region Methods...

        /// <summary>
        /// Recomputes navigation and button states for the selected page, and only when
        /// UuiController.ShouldProcess agrees. ResetButtons runs first so each branch only
        /// overrides what differs. A selected page outside the five known ones throws.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                wizardControl.ResetButtons();
                wizardTopPanel.Visible =
                    wizardControl.SelectedTabPage.
                                  WantShowTopWizardPanel();
                if (wizardControl.SelectedTabPage == fileSelectionWizardPage)
                {
                    // Next and Open File need an existing file with an accepted extension;
                    // Previous is hidden because this is the first page.
                    var isValidImportFile = sourceFilePath != null
                                            && sourceFilePath.Exists
                                            && isValidImportExtension(
                                                                      sourceFilePath.Extension);
                    buttonOpenFile.Enabled = isValidImportFile;
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Enabled = isValidImportFile;
                }
                else if (wizardControl.SelectedTabPage ==
                         tableSelectionWizardPage)
                {
                    // A table must be selected, because the preview and the field page's source
                    // columns depend on it.
                    wizardControl.NextButton.Enabled =
                        tableListView.SelectedItems.Count > 0;
                }
                else if (wizardControl.SelectedTabPage ==
                         fieldAssociationsWizardPage)
                {
                    // Next on this page starts the import (see wizardControl_NextButtonClick), so
                    // it needs at least one association and carries the start caption.
                    wizardControl.NextButton.Enabled =
                        associationsListView.Items.Count > 0;
                    wizardControl.NextButton.Text =
                        Resources.
                                  Str_UIHelper_ButtonStartStopTextStart;
                    // Connect needs exactly one selection in each list, because
                    // buttonConnect_Click pairs SelectedItems[0] of both.
                    buttonConnect.Enabled = fieldsToImportListView.
                                                                   SelectedItems.Count
                                            == 1
                                            && databaseStyleFieldsListView.
                                                                          SelectedItems.Count == 1;
                    // Remove acts on SelectedItems[0] of the associations list, so it needs a
                    // selection.
                    buttonRemove.Enabled = associationsListView.SelectedItems.
                                                                Count > 0;
                    buttonSuggestion.Enabled =
                        fieldsToImportListView.SelectedItems.Count > 0
                        && databaseStyleFieldsListView.SelectedItems.Count >
                        0;
                }
                else if (wizardControl.SelectedTabPage ==
                         progressWizardPage)
                {
                    // While the import runs, only Cancel stays available; it is handled by
                    // wizardControl_CancelButtonClick.
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                }
                else if (wizardControl.SelectedTabPage ==
                         errorOccurredWizardPage)
                {
                    // The error page has no forward step; Previous leads back to the field page.
                    wizardControl.NextButton.Enabled = false;
                }
                else
                {
                    throw new System.Exception();
                }
            }
        }

        /// <summary>
        /// Outside the designer, restores the file path from the last session before the lists are
        /// filled and the buttons refreshed.
        /// </summary>
        private void ImportDatabaseWizardForm_Load(
            object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                CenterToParent();
                var sourceFilePath1 =
                    PersistanceHelper.RestoreValue("SourceFilePath") as string;
                if (!string.IsNullOrEmpty(sourceFilePath1))
                {
                    // Assigning through the property also records the file's folder for the browse
                    // dialog.
                    sourceFilePath =
                        new ZlpFileInfo(sourceFilePath1);
                    sourceFilePathTextBox.Text = sourceFilePath1;
                }
                
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Runs when the table page is first shown, and again after a new file was chosen. If
        /// initConnection reloaded the names, the table radio button is checked and its handler is
        /// called directly, because setting Checked to a value it already has raises no
        /// CheckedChanged. The preview is refreshed in either case.
        /// </summary>
        private void initializeTableSelectionPage()
        {
            bool connected = initConnection();
            previewListView.ConnectionString = ConnectionString;
            if (connected)
            {
                tableRadioButton.Checked = true;
                tableRadioButton_CheckedChanged(null, null);
            }
            updatePreview();
            PerformUpdateUI();
        }

        /// <summary>
        /// Rebuilds both field lists, drops all existing associations and preselects the first item
        /// of each list, so Connect can be used at once.
        /// </summary>
        private void initializeFieldAssociationsPage()
        {
            PerformUpdateUI();
            fillSourceFields();
            associationsListView.Items.Clear();

            if (fieldsToImportListView.Items.Count > 0)
            {
                // IndexOf of the first item is 0, so the first source column gets selected.
                int firstSourceItemIndex =
                    fieldsToImportListView.Items.IndexOf(
                                                         fieldsToImportListView.Items[0]);
                fieldsToImportListView.SetSelected(
                                                   firstSourceItemIndex,
                                                   true);
            }

            if (databaseStyleFieldsListView.Items.Count > 0)
            {
                int firstDestinationItemIndex =
                    databaseStyleFieldsListView.Items.IndexOf(
                                                              databaseStyleFieldsListView.
                                                                                          Items[0]);
                databaseStyleFieldsListView.SetSelected(
                                                        firstDestinationItemIndex,
                                                        true);
            }
        }

        /// <summary>
        /// Access tables bring their own column names, so the schema supplies the headers. For
        /// Excel the checkbox decides whether row one becomes the titles. The field page is then
        /// removed from _everDisplayedPage, because its source columns come from the preview's
        /// column titles and must be rebuilt.
        /// </summary>
        private void updatePreview()
        {
            if (ConnectionMode ==
                ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
            {
                previewListView.SetHeadline(
                                            ImportDatabasePreviewControl.HeadlineTreatment.
                                                                         Schema,
                                            true);
            }
            else
            {
                previewListView.SetHeadline(
                                            firstRowContainsHeadlineCheckBox.Checked
                                                ? ImportDatabasePreviewControl.
                                                      HeadlineTreatment.Column
                                                : ImportDatabasePreviewControl.
                                                      HeadlineTreatment.None,
                                            true);
            }
            setPreviewActiveTable();
            PerformUpdateUI();
            _everDisplayedPage.Remove(fieldAssociationsWizardPage);
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. It clears the target's items, then
        /// for each row creates an item, copies every associated cell by source index into its
        /// destination field, and stores the item. Cancellation is checked before the clear and
        /// before each row; a cancelled run returns before the final Store of ElementToEdit. With a
        /// null table, only that final Store runs.
        /// </summary>
        private static void processCore(
            DatabaseCreateInformation info)
        {
            var table = info.Table;
            if (table != null)
            {
                if (info.Worker.CancellationPending)
                {
                    return;
                }
                info.ElementToEdit.Items.Clear();
                foreach (DataRow row in table.Rows)
                {
                    if (info.Worker.CancellationPending)
                    {
                        return;
                    }
                    var databaseItem =
                        new WebDatabaseItem(info.ElementToEdit);
                    foreach (var
                        association in
                        info.
                            AssociatedItems)
                    {
                        // Example: for a row ['A', 5] and the association index 1 -> 'Count',
                        // Values['Count'] becomes 5.
                        var srcValue = row[association.SourceColumnIndex];
                        var dstColumnName =
                            association.DestinationColumnName;
                        databaseItem.Values[dstColumnName] = srcValue;
                    }

                    databaseItem.Store();
                }
            }

            // The target is stored after all rows, and also when the table is null.
            info.ElementToEdit.Store();
        }

        /// <summary>
        /// Accepts the extension with or without its leading dot and in any letter case; null,
        /// empty or '.' alone gives false. Example: '.AccDB' becomes 'accdb' and gives true. This
        /// list must stay in step with ConnectionMode's switch, or an accepted file would map to
        /// Unknown, which makes initConnection throw.
        /// </summary>
        private static bool isValidImportExtension(string extension)
        {
            if (string.IsNullOrEmpty(extension)
                || string.IsNullOrEmpty(extension.Trim('.')))
            {
                return false;
            }

            string lowerExtension =
                extension.ToLowerInvariant().Trim('.');
            switch (lowerExtension)
            {
                case "mdb":
                case "accdb":
                case "xlsx":
                case "xlc":
                case "xls":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Points the preview at the current file and reloads the table and view names, then
        /// returns true. It returns false and changes nothing when _lastConnectionFilePath compares
        /// equal to sourceFilePath. A mode other than Access or Excel throws.
        /// </summary>
        private bool initConnection()
        {
            if (_lastConnectionFilePath != sourceFilePath)
            {
                // Passes the preview the current tableListView selection before its mode changes.
                setPreviewActiveTable();
                previewListView.ConnectionMode = ConnectionMode;
                if (ConnectionMode ==
                    ImportDatabasePreviewControl.ConnectionModeType.
                        MSAccess)
                {
                    previewListView.SetHeadline(
                                                ImportDatabasePreviewControl.
                                                    HeadlineTreatment.Schema,
                                                false);
                    previewListView.Reload();
                    // Access headers come from the schema, so the first-row checkbox does not
                    // apply.
                    firstRowContainsHeadlineCheckBox.Enabled = false;
                }
                else if (ConnectionMode ==
                         ImportDatabasePreviewControl.ConnectionModeType.
                             MSExcel)
                {
                    previewListView.SetHeadline(
                                                ImportDatabasePreviewControl.
                                                    HeadlineTreatment.None,
                                                false);
                    previewListView.Reload();
                    // Each newly loaded Excel file starts with the first row treated as data.
                    firstRowContainsHeadlineCheckBox.Checked = false;
                    firstRowContainsHeadlineCheckBox.Enabled = true;
                }
                else
                {
                    throw new System.Exception();
                }
                // The names are queried through the provider-specific connection string built for
                // the current mode.
                AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
                string[] tableNames =
                    querier.GetTableNames(ConnectionString);
                _tableNames.Clear();
                _viewNames.Clear();
                if (ConnectionMode ==
                    ImportDatabasePreviewControl.ConnectionModeType.
                        MSAccess)
                {
                    if (tableNames != null)
                    {
                        _tableNames.AddRange(tableNames);
                    }
                    // Only Access is asked for views; for Excel both lists are split from the one
                    // table-name result below.
                    string[] viewNames =
                        querier.GetViewNames(ConnectionString);
                    if (viewNames != null)
                    {
                        _viewNames.AddRange(viewNames);
                    }
                }
                else if (ConnectionMode ==
                         ImportDatabasePreviewControl.ConnectionModeType.
                             MSExcel)
                {
                    // Through this provider Excel lists worksheets with a trailing '$' and named
                    // ranges without one; for example 'Sheet1$' goes to _tableNames and 'Prices'
                    // to _viewNames.
                    if (tableNames != null)
                    {
                        foreach (string name in tableNames)
                        {
                            if (name.EndsWith("$"))
                            {
                                _tableNames.Add(name);
                            }
                            else
                            {
                                _viewNames.Add(name);
                            }
                        }
                    }
                }
                // Recorded for the comparison at the top of this method.
                _lastConnectionFilePath = sourceFilePath;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces tableListView's contents with one TableItem per name and selects the first, so
        /// a table is active for the preview. An empty sequence leaves the list empty with no
        /// selection.
        /// </summary>
        private void fillList(IEnumerable<string> names)
        {
            tableListView.Items.Clear();
            foreach (string name in names)
            {
                tableListView.Items.Add(
                                               new TableItem
                                               {
                                                   Name =
                                                       name
                                               });
            }
            if (tableListView.Items.Count > 0)
            {
                int firstSourceItemIndex =
                    tableListView.Items.
                                  IndexOf(
                                              tableListView.Items[
                                                  0]);
                tableListView.SetSelected(firstSourceItemIndex, true);
            }
        }

        private void fillSourceFields()
        {
            fieldsToImportListView.Items.Clear();
            databaseStyleFieldsListView.Items.Clear();
            // Destination fields come from the target's style definitions; a null FieldDefinitions
            // leaves that list empty.
            var databaseStyle = ElementToEdit.DatabaseStyle;
            if (databaseStyle.FieldDefinitions != null)
            {
                foreach (var fieldDefinition in databaseStyle.FieldDefinitions)
                {
                    var item = new DestinationColumn
                    {
                        Name = fieldDefinition.Name,
                    };
                    databaseStyleFieldsListView.Items.Add(item);
                }
            }

            // Source columns are the preview's column titles. Each keeps its ColumnIndex so
            // processCore can read cells by position even after the list has been re-sorted.
            var titles = previewListView.ColumnTitles;
            if (titles != null)
            {
                foreach (
                    ImportDatabasePreviewControl.ColumnTitle
                    title in titles)
                {
                    SourceColumn item = new SourceColumn
                    {
                        Index =
                            title.ColumnIndex,
                        Name =
                            title.Title,
                    };
                    fieldsToImportListView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Passes the first selected table's name to the preview, or an empty string when nothing
        /// is selected.
        /// </summary>
        private void setPreviewActiveTable()
        {
            string activeTableName =
                tableListView.SelectedItems.Count > 0
                    ? tableListView.SelectedItems[0].ToString()
                    : string.Empty;
            previewListView.SetActiveTable(activeTableName, true);
        }

        /// <summary>
        /// Moves one source column and one destination field out of their lists into a new,
        /// selected association, so the two lists keep showing only unpaired columns. Index and
        /// names are copied onto the association for its display text and for processCore.
        /// </summary>
        private void connect(
            SourceColumn sourceItem,
            DestinationColumn destinationItem)
        {
            ColumnAssociation association =
                new ColumnAssociation(sourceItem, destinationItem)
                {
                    SourceColumnIndex =
                        sourceItem.Index,
                    SourceColumnDisplayName =
                        sourceItem.Name,
                    DestinationColumnName =
                        destinationItem.Name
                };
            int index = associationsListView.Items.Add(association);
            associationsListView.SetSelected(index, true);
            fieldsToImportListView.Items.Remove(sourceItem);
            databaseStyleFieldsListView.Items.Remove(destinationItem);
        }

        #endregion

        #region Event handling methods...

        /// <summary>
        /// A user close while the import runs is refused. Any other close stops the worker first
        /// and then persists the chosen path, which the Load handler restores.
        /// </summary>
        private void ImportDatabaseWizardForm_FormClosing(
            object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason ==
                CloseReason.UserClosing
                && importBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
            }
            else
            {
                checkStopCreateBackupBackgroundWorker();
                var file = sourceFilePath;
                if (file != null)
                {
                    PersistanceHelper.SaveValue(
                                                "SourceFilePath",
                                                file.FullName);
                }
            }
        }

        /// <summary>
        /// Requests cancellation, then polls every 200 ms while pumping messages. BackgroundWorker
        /// clears IsBusy only when its completion runs on the UI thread, so a wait without DoEvents
        /// would never end.
        /// </summary>
        private void checkStopCreateBackupBackgroundWorker()
        {
            if (importBackgroundWorker.IsBusy)
            {
                importBackgroundWorker.CancelAsync();
                while (importBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Collects the preview table, the target, the worker and all current associations into one
        /// DatabaseCreateInformation on the UI thread, then starts the worker with it.
        /// </summary>
        private void process()
        {
            progressControl.ShowProgressBar();
            PerformUpdateUI();

            var info = new DatabaseCreateInformation
            {
                Table = previewListView.GetTable(),
                ElementToEdit = ElementToEdit,
                Worker = importBackgroundWorker,
            };

            foreach (
                ColumnAssociation
                cursor
                in
                associationsListView.Items)
            {
                info.AssociatedItems.Add(cursor);
            }

            importBackgroundWorker.RunWorkerAsync(info);
            PerformUpdateUI();
        }

        /// <summary>
        /// Worker entry point; applies the application's culture to this thread before processCore
        /// runs.
        /// </summary>
        private void
            importBackgroundWorker_DoWork(
                object sender,
                DoWorkEventArgs e)
        {
            MainHost.Current.ApplyCulture();
            DatabaseCreateInformation info =
                (DatabaseCreateInformation)e.Argument;
            processCore(info);
            // Marks the result as cancelled when cancellation was requested, so RunWorkerCompleted
            // sees Cancelled.
            e.Cancel = info.Worker.CancellationPending;
        }

        private void
            importBackgroundWorker_ProgressChanged(
                object sender,
                ProgressChangedEventArgs e)
        {
            string progressText = e.UserState as string;
        }

        private void
            importBackgroundWorker_RunWorkerCompleted(
                object sender,
                RunWorkerCompletedEventArgs e)
        {
            // There are three outcomes. A cancel, shown either by the flag or by an
            // operation-cancelled error, closes with Cancel. Any other error is shown on the error
            // page and kept for Details. Success closes with OK.
            if (e.Cancelled
                || CancelHelper.IsOperationCanceledException(
                                                             e.Error))
            {
                // ok, user cancelled
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null)
            {
                _exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedTabPage =
                    errorOccurredWizardPage;
                PerformUpdateUI();
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Offers the importable files in one filter and each family in its own. The dialog starts
        /// in the last used folder and allows a single existing file only.
        /// </summary>
        private void buttonBrowseForFile_Click(
            object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string importableFileFilter = string.Format(
                    "{0};{1}",
                    "*.xls;*.xlc;*.xlsx",
                    "*.mdb;*.accdb");
                // Filter entries alternate description and pattern, so the first entry combines
                // both families.
                ofd.Filter = string.Format(
                                           "{0}|{1}|{2}|{3}|{4}|{5}||",
                                           Resources.
                                                     SR_ImportDatabaseForm_buttonBrowseForFileClick_AllImportableFiles,
                                           importableFileFilter,
                                           Resources.
                                                     SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftExcelDocuments,
                                           "*.xls;*.xlc;*.xlsx",
                                           Resources.
                                                     SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftAccessDatabases,
                                           "*.mdb;*.accdb");
                ofd.FilterIndex = 0;
                ofd.InitialDirectory =
                    LastImportSourceFolderPath.FullName;
                ofd.CheckFileExists = true;
                ofd.Multiselect = false;
                if (ofd.ShowDialog(ActiveForm) == DialogResult.OK)
                {
                    sourceFilePath =
                        new ZlpFileInfo(ofd.FileName);
                    // A new file invalidates both later pages, so they rebuild against it when
                    // next shown.
                    _everDisplayedPage.Remove(
                                              tableSelectionWizardPage);
                    _everDisplayedPage.Remove(
                                              fieldAssociationsWizardPage);
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Lists tables or views depending on which radio button is checked, then refreshes the
        /// preview for the new selection.
        /// </summary>
        private void tableRadioButton_CheckedChanged(
            object sender, EventArgs e)
        {
            fillList(tableRadioButton.Checked ? _tableNames : _viewNames);
            updatePreview();
            PerformUpdateUI();
        }

        /// <summary>
        /// Both radio buttons share group 1, so a change to either one goes through the same
        /// refresh.
        /// </summary>
        private void rangeRadioButton_CheckedChanged(
            object sender, EventArgs e)
        {
            tableRadioButton_CheckedChanged(null, null);
        }

        private void firstRowContainsHeadlineCheckBox_CheckedChanged(
            object sender, EventArgs e)
        {
            updatePreview();
            PerformUpdateUI();
        }

        /// <summary>
        /// Starts again from full lists and no associations, then pairs every source column whose
        /// name equals a destination name ignoring case; for example, source 'price' pairs with
        /// destination 'Price'. BeginUpdate and EndUpdate in finally stop the lists from redrawing
        /// on every move.
        /// </summary>
        private void buttonSuggestion_Click(object sender, EventArgs e)
        {
            associationsListView.Items.Clear();
            fillSourceFields();
            fieldsToImportListView.BeginUpdate();
            databaseStyleFieldsListView.BeginUpdate();
            associationsListView.BeginUpdate();
            try
            {
                // Walks from the last index down, because connect removes the current source from
                // this list.
                for (int s = fieldsToImportListView.Items.Count - 1; s >= 0; s--)
                {
                    SourceColumn sourceItem =
                        (SourceColumn)fieldsToImportListView.Items[s];
                    var cursor = sourceItem;
                    // ToList copies the matches first, so connect can remove destinations from the
                    // list while the loop runs.
                    foreach (
                        var destinationItem in
                        databaseStyleFieldsListView.
                                                    Items.Cast<DestinationColumn>().Where(
                                                                                          listindex =>
                                                                                              String
                                                                                                  .Compare(cursor.Name,
                                                                                                           listindex
                                                                                                .Name,
                                                                                                           StringComparison
                                                                                                              .
                                                                                                              OrdinalIgnoreCase)
                                                                                              == 0).ToList())
                    {
                        connect(sourceItem, destinationItem);
                    }
                }
            }
            finally
            {
                fieldsToImportListView.EndUpdate();
                databaseStyleFieldsListView.EndUpdate();
                associationsListView.EndUpdate();
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Relies on DoUpdateUI enabling Connect only with one selection in each list. After
        /// pairing, the first remaining item of each list is selected for the next pairing.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            SourceColumn
                sourceItem =
                    (SourceColumn)
                    fieldsToImportListView.SelectedItems[0];
            DestinationColumn
                destinationItem =
                    (DestinationColumn)
                    databaseStyleFieldsListView.SelectedItems[0];
            connect(sourceItem, destinationItem);

            if (fieldsToImportListView.Items.Count > 0)
            {
                int firstSourceItemIndex =
                    fieldsToImportListView.Items.IndexOf(
                                                         fieldsToImportListView.Items[0]);
                fieldsToImportListView.SetSelected(
                                                   firstSourceItemIndex,
                                                   true);
            }

            if (databaseStyleFieldsListView.Items.Count > 0)
            {
                int firstDestinationItemIndex =
                    databaseStyleFieldsListView.Items.IndexOf(
                                                              databaseStyleFieldsListView.
                                                                                          Items[0]);
                databaseStyleFieldsListView.SetSelected(
                                                        firstDestinationItemIndex,
                                                        true);
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Returns both columns of the selected association to their lists and selects them there,
        /// then drops the association. It relies on Remove being enabled only with a selection.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            ColumnAssociation
                association =
                    (ColumnAssociation)
                    associationsListView.SelectedItems[0];
            int sourceItemIndex =
                fieldsToImportListView.Items.Add(
                                                 association.SourceColumn);
            fieldsToImportListView.SetSelected(sourceItemIndex, true);
            int destinationItemIndex =
                databaseStyleFieldsListView.Items.Add(
                                                      association.DestinationColumn);
            databaseStyleFieldsListView.SetSelected(
                                                    destinationItemIndex,
                                                    true);
            associationsListView.Items.Remove(association);
            PerformUpdateUI();
        }

        private void tableListView_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            updatePreview();
            PerformUpdateUI();
        }

        private void fieldsToImportListView_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void databaseStyleFieldsListView_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void associationsListView_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Opens the chosen file with its associated application; the button is enabled only for an
        /// existing file with an accepted extension.
        /// </summary>
        private void buttonOpenFile_Click(
            object sender, EventArgs e)
        {
            MainHost.Current.ShellExecute(sourceFilePath.FullName);
        }

        private void sourceFilePathTextBox_EditValueChanged(
            object sender, System.EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Details button on the error page: shows the full trace of the stored import exception.
        /// </summary>
        private void mySimpleButton1_Click(
            object sender, System.EventArgs e)
        {
            string exceptionDescription =
                Logger.MakeTraceMessage(_exception);
            using (TextBoxForm dlg = new TextBoxForm(
                       exceptionDescription,
                       Resources.SR_ErrorMessage))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// During the import, asks for confirmation with No as the default. Yes stops the worker
        /// and closes with Cancel; No sets DialogResult to None so the form stays open. On any
        /// other page, Cancel closes the form with OK.
        /// </summary>
        private void wizardControl_CancelButtonClick(
            object sender, System.EventArgs e)
        {
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                var answer =
                    MainHost.Current.MessageBoxShow(
                                                    this,
                                                    Resources.
                                                              Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                                                    RuntimeBaseConfiguration
                                                        .
                                                        ApplicationTitle,
                                                    MessageBoxButtons.
                                                           YesNo,
                                                    MessageBoxIcon.
                                                           Question,
                                                    MessageBoxDefaultButton
                                                       .
                                                       Button2);
                if (answer == DialogResult.Yes)
                {
                    checkStopCreateBackupBackgroundWorker();
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Only the field page's Next is acted on here: it switches to the progress page and starts
        /// the import.
        /// </summary>
        private void wizardControl_NextButtonClick(
            object sender, System.EventArgs e)
        {
            if (wizardControl.SelectedTabPage ==
                fieldAssociationsWizardPage)
            {
                wizardControl.SelectedTabPage = progressWizardPage;
                process();
            }
        }

        /// <summary>
        /// From the error page, Previous returns to the field page. Its associations are still
        /// there because that page stays in _everDisplayedPage.
        /// </summary>
        private void
            wizardControl_PreviousButtonClick(
                object sender,
                System.EventArgs e)
        {
            if (wizardControl.SelectedTabPage ==
                errorOccurredWizardPage)
            {
                wizardControl.SelectedTabPage =
                    fieldAssociationsWizardPage;
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Initialises the table and field pages on first display, or after something removed them
        /// from _everDisplayedPage. Other pages are only recorded. Focus moves to Browse on the
        /// file page.
        /// </summary>
        private void wizardControl_SelectedPageChanged(
            object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == fileSelectionWizardPage)
            {
                buttonBrowseForFile.Focus();
            }
            if (!_everDisplayedPage.Contains(e.Page))
            {
                if (e.Page == tableSelectionWizardPage)
                {
                    initializeTableSelectionPage();
                }
                else if (e.Page == fieldAssociationsWizardPage)
                {
                    initializeFieldAssociationsPage();
                }
                _everDisplayedPage.Add(e.Page);
            }
            PerformUpdateUI();
        }

        private void wizardControl_SelectedPageChanging(
            object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private MyWizardTabControl wizardControl;
        private MyWizardTabPage fileSelectionWizardPage;
        private MyWizardTabPage progressWizardPage;
        private WizardProgressUserControlSimple progressControl;
        private MyWizardTabPage errorOccurredWizardPage;
        private MyMemoEdit errorTextMemoEdit;
        private MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private MyWizardTopHeaderPanelControl wizardTopPanel;
        private MySimpleButton mySimpleButton1;
        private MyWizardTabPage tableSelectionWizardPage;
        private MyWizardTabPage fieldAssociationsWizardPage;
        private MyTextEdit sourceFilePathTextBox;
        private MyLabelControl myLabelControl1;
        private MySimpleButton buttonBrowseForFile;
        private MySimpleButton buttonOpenFile;
        private ImportDatabasePreviewControl previewListView;
        private MyLabelControl labelControl2;
        private MyListBoxControl tableListView;
        private MyCheckEdit firstRowContainsHeadlineCheckBox;
        private MyCheckEdit rangeRadioButton;
        private MyCheckEdit tableRadioButton;
        private MySimpleButton buttonSuggestion;
        private MySimpleButton buttonRemove;
        private MySimpleButton buttonConnect;
        private MyListBoxControl databaseStyleFieldsListView;
        private MyListBoxControl associationsListView;
        private MyListBoxControl fieldsToImportListView;
        private MyLabelControl labelControl4;
        private MyLabelControl labelControl5;
        private MyLabelControl labelControl3;
        private BackgroundWorker importBackgroundWorker;

        /// <summary>
        /// Disposes the components container when disposing, then lets the base form dispose its
        /// controls.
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
        /// Builds the five wizard pages in order (file, table, fields, progress, error), wires the
        /// form, wizard, list, button and worker events handled above, and sets the three field
        /// lists to sort ascending.
        /// </summary>
        private void InitializeComponent()
        {
            wizardControl = new MyWizardTabControl();
            fileSelectionWizardPage = new MyWizardTabPage();
            sourceFilePathTextBox = new MyTextEdit();
            myLabelControl1 = new MyLabelControl();
            buttonBrowseForFile = new MySimpleButton();
            buttonOpenFile = new MySimpleButton();
            tableSelectionWizardPage = new MyWizardTabPage();
            previewListView = new ImportDatabasePreviewControl();
            labelControl2 = new MyLabelControl();
            tableListView = new MyListBoxControl();
            firstRowContainsHeadlineCheckBox = new MyCheckEdit();
            rangeRadioButton = new MyCheckEdit();
            tableRadioButton = new MyCheckEdit();
            fieldAssociationsWizardPage = new MyWizardTabPage();
            buttonSuggestion = new MySimpleButton();
            buttonRemove = new MySimpleButton();
            buttonConnect = new MySimpleButton();
            databaseStyleFieldsListView = new MyListBoxControl();
            associationsListView = new MyListBoxControl();
            fieldsToImportListView = new MyListBoxControl();
            labelControl4 = new MyLabelControl();
            labelControl5 = new MyLabelControl();
            labelControl3 = new MyLabelControl();
            progressWizardPage = new MyWizardTabPage();
            progressControl = new WizardProgressUserControlSimple();
            errorOccurredWizardPage = new MyWizardTabPage();
            mySimpleButton1 = new MySimpleButton();
            errorTextMemoEdit = new MyMemoEdit();
            myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
            wizardTopPanel = new MyWizardTopHeaderPanelControl();
            importBackgroundWorker = new BackgroundWorker();
            ((ISupportInitialize)wizardControl).BeginInit();
            wizardControl.SuspendLayout();
            fileSelectionWizardPage.SuspendLayout();
            ((ISupportInitialize)sourceFilePathTextBox).BeginInit();
            ((ISupportInitialize)sourceFilePathTextBox.Properties).BeginInit();
            tableSelectionWizardPage.SuspendLayout();
            ((ISupportInitialize)tableListView).BeginInit();
            ((ISupportInitialize)firstRowContainsHeadlineCheckBox.Properties).BeginInit();
            ((ISupportInitialize)rangeRadioButton.Properties).BeginInit();
            ((ISupportInitialize)tableRadioButton.Properties).BeginInit();
            fieldAssociationsWizardPage.SuspendLayout();
            ((ISupportInitialize)databaseStyleFieldsListView).BeginInit();
            ((ISupportInitialize)associationsListView).BeginInit();
            ((ISupportInitialize)fieldsToImportListView).BeginInit();
            progressWizardPage.SuspendLayout();
            errorOccurredWizardPage.SuspendLayout();
            ((ISupportInitialize)errorTextMemoEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // wizardControl
            // 
            wizardControl.Dock = DockStyle.Fill;
            wizardControl.Location = new Point(0, 60);
            wizardControl.Name = "wizardControl";
            wizardControl.SelectedTabPage = fileSelectionWizardPage;
            wizardControl.Size = new Size(594, 368);
            wizardControl.TabIndex = 6;
            wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
            {
                fileSelectionWizardPage,
                tableSelectionWizardPage,
                fieldAssociationsWizardPage,
                progressWizardPage,
                errorOccurredWizardPage
            });
            wizardControl.CancelButtonClick += wizardControl_CancelButtonClick;
            wizardControl.NextButtonClick += wizardControl_NextButtonClick;
            wizardControl.PreviousButtonClick += wizardControl_PreviousButtonClick;
            wizardControl.SelectedPageChanged += wizardControl_SelectedPageChanged;
            wizardControl.SelectedPageChanging += wizardControl_SelectedPageChanging;
            // 
            // fileSelectionWizardPage
            // 
            fileSelectionWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(247, 247, 247);
            fileSelectionWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            fileSelectionWizardPage.Controls.Add(sourceFilePathTextBox);
            fileSelectionWizardPage.Controls.Add(myLabelControl1);
            fileSelectionWizardPage.Controls.Add(buttonBrowseForFile);
            fileSelectionWizardPage.Controls.Add(buttonOpenFile);
            fileSelectionWizardPage.Margin = new Padding(0);
            fileSelectionWizardPage.Name = "fileSelectionWizardPage";
            fileSelectionWizardPage.Size = new Size(594, 368);
            fileSelectionWizardPage.Text = "Datei auswählen";
            // 
            // sourceFilePathTextBox
            // 
            sourceFilePathTextBox.CueText = null;
            sourceFilePathTextBox.Location = new Point(44, 44);
            sourceFilePathTextBox.Name = "sourceFilePathTextBox";
            sourceFilePathTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            sourceFilePathTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            sourceFilePathTextBox.Properties.Appearance.Options.UseFont = true;
            sourceFilePathTextBox.Properties.Appearance.Options.UseForeColor = true;
            sourceFilePathTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            sourceFilePathTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            sourceFilePathTextBox.Properties.AutoHeight = false;
            sourceFilePathTextBox.Properties.NullValuePrompt = null;
            sourceFilePathTextBox.Size = new Size(509, 30);
            sourceFilePathTextBox.TabIndex = 5;
            sourceFilePathTextBox.EditValueChanged += sourceFilePathTextBox_EditValueChanged;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(44, 22);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(145, 19);
            myLabelControl1.TabIndex = 4;
            myLabelControl1.Text = "Zu importierende Datei:";
            // 
            // buttonBrowseForFile
            // 
            buttonBrowseForFile.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonBrowseForFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonBrowseForFile.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonBrowseForFile.Appearance.Options.UseFont = true;
            buttonBrowseForFile.InternalCaptionOffset = new Point(0, 0);
            buttonBrowseForFile.InternalImageOffset = new Point(0, 0);
            buttonBrowseForFile.Location = new Point(450, 81);
            buttonBrowseForFile.Name = "buttonBrowseForFile";
            buttonBrowseForFile.Size = new Size(103, 28);
            buttonBrowseForFile.TabIndex = 6;
            buttonBrowseForFile.Text = "Durchsuchen";
            buttonBrowseForFile.WantDrawFocusRectangle = true;
            buttonBrowseForFile.Click += buttonBrowseForFile_Click;
            // 
            // buttonOpenFile
            // 
            buttonOpenFile.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOpenFile.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOpenFile.Appearance.Options.UseFont = true;
            buttonOpenFile.InternalCaptionOffset = new Point(0, 0);
            buttonOpenFile.InternalImageOffset = new Point(0, 0);
            buttonOpenFile.Location = new Point(44, 81);
            buttonOpenFile.Name = "buttonOpenFile";
            buttonOpenFile.Size = new Size(103, 28);
            buttonOpenFile.TabIndex = 7;
            buttonOpenFile.Text = "Datei öffnen";
            buttonOpenFile.WantDrawFocusRectangle = true;
            buttonOpenFile.Click += buttonOpenFile_Click;
            // 
            // tableSelectionWizardPage
            // 
            tableSelectionWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(247, 247, 247);
            tableSelectionWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            tableSelectionWizardPage.Controls.Add(previewListView);
            tableSelectionWizardPage.Controls.Add(labelControl2);
            tableSelectionWizardPage.Controls.Add(tableListView);
            tableSelectionWizardPage.Controls.Add(firstRowContainsHeadlineCheckBox);
            tableSelectionWizardPage.Controls.Add(rangeRadioButton);
            tableSelectionWizardPage.Controls.Add(tableRadioButton);
            tableSelectionWizardPage.Margin = new Padding(0);
            tableSelectionWizardPage.Name = "tableSelectionWizardPage";
            tableSelectionWizardPage.Size = new Size(594, 368);
            tableSelectionWizardPage.Text = "Blatt auswählen";
            // 
            // previewListView
            // 
            previewListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            previewListView.ColumnTypes = null;
            previewListView.ConnectionMode = ImportDatabasePreviewControl.ConnectionModeType.Unknown;
            previewListView.ConnectionString = null;
            previewListView.FullRowSelect = true;
            previewListView.GridLines = true;
            previewListView.HideSelection = false;
            previewListView.Location = new Point(44, 145);
            previewListView.Name = "previewListView";
            previewListView.NoItemsMessage = "(Keine Elemente)";
            previewListView.ShowItemToolTips = true;
            previewListView.Size = new Size(509, 205);
            previewListView.TabIndex = 11;
            previewListView.UseCompatibleStateImageBehavior = false;
            previewListView.View = System.Windows.Forms.View.Details;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            labelControl2.IsGrayed = false;
            labelControl2.Location = new Point(44, 123);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(60, 19);
            labelControl2.TabIndex = 10;
            labelControl2.Text = "Vorschau:";
            // 
            // tableListView
            // 
            tableListView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            tableListView.Appearance.Options.UseFont = true;
            tableListView.Location = new Point(227, 19);
            tableListView.Name = "tableListView";
            tableListView.Size = new Size(326, 94);
            tableListView.TabIndex = 8;
            tableListView.WantDisabledBorder = false;
            tableListView.SelectedIndexChanged += tableListView_SelectedIndexChanged;
            // 
            // firstRowContainsHeadlineCheckBox
            // 
            firstRowContainsHeadlineCheckBox.Location = new Point(44, 94);
            firstRowContainsHeadlineCheckBox.Name = "firstRowContainsHeadlineCheckBox";
            firstRowContainsHeadlineCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            firstRowContainsHeadlineCheckBox.Properties.Appearance.Options.UseFont = true;
            firstRowContainsHeadlineCheckBox.Properties.AutoWidth = true;
            firstRowContainsHeadlineCheckBox.Properties.Caption = "Erste Zeile ist Überschrift";
            firstRowContainsHeadlineCheckBox.Size = new Size(174, 19);
            firstRowContainsHeadlineCheckBox.TabIndex = 9;
            firstRowContainsHeadlineCheckBox.CheckedChanged += firstRowContainsHeadlineCheckBox_CheckedChanged;
            // 
            // rangeRadioButton
            // 
            rangeRadioButton.Location = new Point(44, 47);
            rangeRadioButton.Name = "rangeRadioButton";
            rangeRadioButton.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            rangeRadioButton.Properties.Appearance.Options.UseFont = true;
            rangeRadioButton.Properties.AutoWidth = true;
            rangeRadioButton.Properties.Caption = "Bereich/Abfrage";
            rangeRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rangeRadioButton.Properties.RadioGroupIndex = 1;
            rangeRadioButton.Size = new Size(120, 19);
            rangeRadioButton.TabIndex = 7;
            rangeRadioButton.TabStop = false;
            rangeRadioButton.CheckedChanged += rangeRadioButton_CheckedChanged;
            // 
            // tableRadioButton
            // 
            tableRadioButton.Location = new Point(44, 19);
            tableRadioButton.Name = "tableRadioButton";
            tableRadioButton.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            tableRadioButton.Properties.Appearance.Options.UseFont = true;
            tableRadioButton.Properties.AutoWidth = true;
            tableRadioButton.Properties.Caption = "Tabelle/Blatt";
            tableRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            tableRadioButton.Properties.RadioGroupIndex = 1;
            tableRadioButton.Size = new Size(98, 19);
            tableRadioButton.TabIndex = 6;
            tableRadioButton.TabStop = false;
            tableRadioButton.CheckedChanged += tableRadioButton_CheckedChanged;
            // 
            // fieldAssociationsWizardPage
            // 
            fieldAssociationsWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(247, 247, 247);
            fieldAssociationsWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            fieldAssociationsWizardPage.Controls.Add(buttonSuggestion);
            fieldAssociationsWizardPage.Controls.Add(buttonRemove);
            fieldAssociationsWizardPage.Controls.Add(buttonConnect);
            fieldAssociationsWizardPage.Controls.Add(databaseStyleFieldsListView);
            fieldAssociationsWizardPage.Controls.Add(associationsListView);
            fieldAssociationsWizardPage.Controls.Add(fieldsToImportListView);
            fieldAssociationsWizardPage.Controls.Add(labelControl4);
            fieldAssociationsWizardPage.Controls.Add(labelControl5);
            fieldAssociationsWizardPage.Controls.Add(labelControl3);
            fieldAssociationsWizardPage.Margin = new Padding(0);
            fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
            fieldAssociationsWizardPage.Size = new Size(594, 368);
            fieldAssociationsWizardPage.Text = "Felder zuordnen";
            // 
            // buttonSuggestion
            // 
            buttonSuggestion.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonSuggestion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonSuggestion.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonSuggestion.Appearance.Options.UseFont = true;
            buttonSuggestion.InternalCaptionOffset = new Point(0, 0);
            buttonSuggestion.InternalImageOffset = new Point(0, 0);
            buttonSuggestion.Location = new Point(365, 315);
            buttonSuggestion.Name = "buttonSuggestion";
            buttonSuggestion.Size = new Size(93, 28);
            buttonSuggestion.TabIndex = 17;
            buttonSuggestion.Text = "Vorschlag";
            buttonSuggestion.WantDrawFocusRectangle = true;
            buttonSuggestion.Click += buttonSuggestion_Click;
            // 
            // buttonRemove
            // 
            buttonRemove.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonRemove.Anchor = AnchorStyles.Left;
            buttonRemove.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonRemove.Appearance.Options.UseFont = true;
            buttonRemove.InternalCaptionOffset = new Point(0, 0);
            buttonRemove.InternalImageOffset = new Point(0, 0);
            buttonRemove.Location = new Point(262, 194);
            buttonRemove.Name = "buttonRemove";
            buttonRemove.Size = new Size(93, 28);
            buttonRemove.TabIndex = 14;
            buttonRemove.Text = "« &Entfernen";
            buttonRemove.WantDrawFocusRectangle = true;
            buttonRemove.Click += buttonRemove_Click;
            // 
            // buttonConnect
            // 
            buttonConnect.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonConnect.Anchor = AnchorStyles.Left;
            buttonConnect.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonConnect.Appearance.Options.UseFont = true;
            buttonConnect.InternalCaptionOffset = new Point(0, 0);
            buttonConnect.InternalImageOffset = new Point(0, 0);
            buttonConnect.Location = new Point(262, 159);
            buttonConnect.Name = "buttonConnect";
            buttonConnect.Size = new Size(93, 28);
            buttonConnect.TabIndex = 13;
            buttonConnect.Text = "&Verbinden »";
            buttonConnect.WantDrawFocusRectangle = true;
            buttonConnect.Click += buttonConnect_Click;
            // 
            // databaseStyleFieldsListView
            // 
            databaseStyleFieldsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            databaseStyleFieldsListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            databaseStyleFieldsListView.Appearance.Options.UseFont = true;
            databaseStyleFieldsListView.Location = new Point(44, 206);
            databaseStyleFieldsListView.Name = "databaseStyleFieldsListView";
            databaseStyleFieldsListView.Size = new Size(204, 137);
            databaseStyleFieldsListView.SortOrder = SortOrder.Ascending;
            databaseStyleFieldsListView.TabIndex = 12;
            databaseStyleFieldsListView.WantDisabledBorder = false;
            databaseStyleFieldsListView.SelectedIndexChanged += databaseStyleFieldsListView_SelectedIndexChanged;
            // 
            // associationsListView
            // 
            associationsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            associationsListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            associationsListView.Appearance.Options.UseFont = true;
            associationsListView.Location = new Point(365, 44);
            associationsListView.Name = "associationsListView";
            associationsListView.Size = new Size(188, 264);
            associationsListView.SortOrder = SortOrder.Ascending;
            associationsListView.TabIndex = 16;
            associationsListView.WantDisabledBorder = false;
            associationsListView.SelectedIndexChanged += associationsListView_SelectedIndexChanged;
            // 
            // fieldsToImportListView
            // 
            fieldsToImportListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            fieldsToImportListView.Appearance.Options.UseFont = true;
            fieldsToImportListView.Location = new Point(44, 44);
            fieldsToImportListView.Name = "fieldsToImportListView";
            fieldsToImportListView.Size = new Size(204, 129);
            fieldsToImportListView.SortOrder = SortOrder.Ascending;
            fieldsToImportListView.TabIndex = 10;
            fieldsToImportListView.WantDisabledBorder = false;
            fieldsToImportListView.SelectedIndexChanged += fieldsToImportListView_SelectedIndexChanged;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            labelControl4.IsGrayed = false;
            labelControl4.Location = new Point(44, 184);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(24, 19);
            labelControl4.TabIndex = 11;
            labelControl4.Text = "Ziel:";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            labelControl5.IsGrayed = false;
            labelControl5.Location = new Point(368, 22);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(90, 19);
            labelControl5.TabIndex = 15;
            labelControl5.Text = "Verbindungen:";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            labelControl3.IsGrayed = false;
            labelControl3.Location = new Point(44, 22);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(42, 19);
            labelControl3.TabIndex = 9;
            labelControl3.Text = "Quelle:";
            // 
            // progressWizardPage
            // 
            progressWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(247, 247, 247);
            progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            progressWizardPage.Controls.Add(progressControl);
            progressWizardPage.Margin = new Padding(0);
            progressWizardPage.Name = "progressWizardPage";
            progressWizardPage.Size = new Size(594, 368);
            progressWizardPage.Tag = "hideheader";
            progressWizardPage.Text = "Import";
            // 
            // progressControl
            // 
            progressControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            progressControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            progressControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            progressControl.Appearance.Options.UseBackColor = true;
            progressControl.Appearance.Options.UseFont = true;
            progressControl.Appearance.Options.UseForeColor = true;
            progressControl.Dock = DockStyle.Fill;
            progressControl.Location = new Point(44, 19);
            progressControl.Name = "progressControl";
            progressControl.Size = new Size(509, 331);
            progressControl.StatusText = "Bitte warten Sie";
            progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            errorOccurredWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(247, 247, 247);
            errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            errorOccurredWizardPage.Controls.Add(mySimpleButton1);
            errorOccurredWizardPage.Controls.Add(errorTextMemoEdit);
            errorOccurredWizardPage.Margin = new Padding(0);
            errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            errorOccurredWizardPage.Size = new Size(594, 368);
            errorOccurredWizardPage.Text = "Fehler";
            // 
            // mySimpleButton1
            // 
            mySimpleButton1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            mySimpleButton1.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            mySimpleButton1.Appearance.Options.UseFont = true;
            mySimpleButton1.InternalCaptionOffset = new Point(0, 0);
            mySimpleButton1.InternalImageOffset = new Point(0, 0);
            mySimpleButton1.Location = new Point(44, 315);
            mySimpleButton1.Name = "mySimpleButton1";
            mySimpleButton1.Size = new Size(93, 28);
            mySimpleButton1.TabIndex = 9;
            mySimpleButton1.Text = "Details";
            mySimpleButton1.WantDrawFocusRectangle = true;
            mySimpleButton1.Click += mySimpleButton1_Click;
            // 
            // errorTextMemoEdit
            // 
            errorTextMemoEdit.CueText = null;
            errorTextMemoEdit.Location = new Point(44, 19);
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            errorTextMemoEdit.Properties.NullValuePrompt = null;
            errorTextMemoEdit.Properties.ReadOnly = true;
            errorTextMemoEdit.Size = new Size(509, 289);
            errorTextMemoEdit.TabIndex = 2;
            errorTextMemoEdit.UseOptimizedRendering = true;
            // 
            // myWizardFooterPanelControl1
            // 
            myWizardFooterPanelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myWizardFooterPanelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
            myWizardFooterPanelControl1.Dock = DockStyle.Bottom;
            myWizardFooterPanelControl1.Location = new Point(0, 428);
            myWizardFooterPanelControl1.MaximumSize = new Size(16384, 44);
            myWizardFooterPanelControl1.MinimumSize = new Size(0, 44);
            myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            myWizardFooterPanelControl1.Size = new Size(594, 44);
            myWizardFooterPanelControl1.TabIndex = 5;
            // 
            // wizardTopPanel
            // 
            wizardTopPanel.Dock = DockStyle.Top;
            wizardTopPanel.Location = new Point(0, 0);
            wizardTopPanel.Name = "wizardTopPanel";
            wizardTopPanel.Size = new Size(594, 60);
            wizardTopPanel.TabIndex = 4;
            // 
            // importBackgroundWorker
            // 
            importBackgroundWorker.WorkerReportsProgress = true;
            importBackgroundWorker.WorkerSupportsCancellation = true;
            importBackgroundWorker.DoWork += importBackgroundWorker_DoWork;
            importBackgroundWorker.ProgressChanged += importBackgroundWorker_ProgressChanged;
            importBackgroundWorker.RunWorkerCompleted += importBackgroundWorker_RunWorkerCompleted;
            // 
            // ImportDatabaseSkinnedWizardForm
            // 
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(594, 472);
            Controls.Add(wizardControl);
            Controls.Add(myWizardFooterPanelControl1);
            Controls.Add(wizardTopPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportDatabaseSkinnedWizardForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Datenbank importieren";
            FormClosing += ImportDatabaseWizardForm_FormClosing;
            Load += ImportDatabaseWizardForm_Load;
            ((ISupportInitialize)wizardControl).EndInit();
            wizardControl.ResumeLayout(false);
            fileSelectionWizardPage.ResumeLayout(false);
            fileSelectionWizardPage.PerformLayout();
            ((ISupportInitialize)sourceFilePathTextBox.Properties).EndInit();
            ((ISupportInitialize)sourceFilePathTextBox).EndInit();
            tableSelectionWizardPage.ResumeLayout(false);
            tableSelectionWizardPage.PerformLayout();
            ((ISupportInitialize)tableListView).EndInit();
            ((ISupportInitialize)firstRowContainsHeadlineCheckBox.Properties).EndInit();
            ((ISupportInitialize)rangeRadioButton.Properties).EndInit();
            ((ISupportInitialize)tableRadioButton.Properties).EndInit();
            fieldAssociationsWizardPage.ResumeLayout(false);
            fieldAssociationsWizardPage.PerformLayout();
            ((ISupportInitialize)databaseStyleFieldsListView).EndInit();
            ((ISupportInitialize)associationsListView).EndInit();
            ((ISupportInitialize)fieldsToImportListView).EndInit();
            progressWizardPage.ResumeLayout(false);
            errorOccurredWizardPage.ResumeLayout(false);
            ((ISupportInitialize)errorTextMemoEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Supporting classes...

        /// <summary>
        /// Carries everything processCore needs onto the worker thread: the source table, the
        /// target, the worker for cancellation checks and the associations.
        /// </summary>
        private sealed class DatabaseCreateInformation
        {
            public DatabaseCreateInformation()
            {
                AssociatedItems = new List<ColumnAssociation>();
            }

            public DataTable Table { get; set; }

            public WebDatabase ElementToEdit { get; set; }

            public BackgroundWorker Worker { get; set; }

            public List<ColumnAssociation> AssociatedItems { get; private set; }
        }

        /// <summary>
        /// Entry in tableListView; ToString returns the name that setPreviewActiveTable passes to
        /// the preview.
        /// </summary>
        private class TableItem
        {
            public override string ToString()
            {
                return Name;
            }

            public string Name { private get; set; }
        }

        /// <summary>
        /// Pairs one source column with one destination field. It keeps the original column objects
        /// so buttonRemove_Click can return them to their lists, and copies the index and names for
        /// display and import. ToString gives for example 'Col A -&gt; Price', and CompareTo
        /// compares these texts ordinally.
        /// </summary>
        public class ColumnAssociation : IComparable
        {
            public ColumnAssociation(
                SourceColumn sourceColumn,
                DestinationColumn destinationColumn)
            {
                SourceColumn = sourceColumn;
                DestinationColumn = destinationColumn;
            }

            public DestinationColumn DestinationColumn { get; private set; }

            public SourceColumn SourceColumn { get; private set; }

            public string SourceColumnDisplayName { get; set; }

            public int SourceColumnIndex { get; set; }

            public string DestinationColumnName { get; set; }

            public int CompareTo(object obj)
            {
                return string.CompareOrdinal(obj.ToString(), ToString());
            }

            public override string ToString()
            {
                return string.Format(
                                     "{0} -> {1}",
                                     SourceColumnDisplayName,
                                     DestinationColumnName);
            }
        }

        /// <summary>
        /// Destination field of the database style, shown and compared by Name.
        /// </summary>
        public class DestinationColumn : IComparable
        {
            public string Name { get; set; }

            public int CompareTo(object obj)
            {
                return string.CompareOrdinal(obj.ToString(), ToString());
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Source column from the preview, shown and compared by Name. Index is the cell position
        /// that processCore reads from each DataRow.
        /// </summary>
        public class SourceColumn : IComparable
        {
            public string Name { get; set; }

            public int Index { get; set; }

            public int CompareTo(object obj)
            {
                return string.CompareOrdinal(obj.ToString(), ToString());
            }

            public override string ToString()
            {
                return Name;
            }
        }

        #endregion
    }
}
