/*
 * Runs a wizard that imports rows from an Access database file or an Excel workbook into a
 * WebDatabase. The user first picks a file, then a table, view or range shown in a preview, and
 * then pairs source columns with the database style's field definitions, either by hand or by name
 * matching. After that a BackgroundWorker replaces the database's items with one item per source
 * row. Each page is set up only the first time it is shown, and `_everDisplayedPage` tracks which
 * pages are done. Changing the file, table or headline setting removes entries from that set, so
 * the dependent pages are rebuilt. Every event ends in PerformUpdateUI, which leads to DoUpdateUI
 * recomputing the button states for the current page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.OleDB;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.PageItems.Databases
{
    public partial class ImportDatabaseSkinnedWizardForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// List entry for one table, view or range name. Its ToString result is the text shown in
		/// the list and also the name that setPreviewActiveTable passes to the preview.
		/// </summary>
		private class TableItem
		{
        	/// <summary>
        	/// The getter is private, so other code reads the name only through ToString.
        	/// </summary>
        	public string Name { private get; set; }

			public override string ToString()
			{
				return Name;
			}
		}

        /// <summary>
        /// One pairing made in connect. It keeps the original source and destination objects so
        /// buttonRemove_Click can put them back into their lists. processCore uses only the copied
        /// index and destination name.
        /// </summary>
        public class ColumnAssociation : IComparable
		{
			public ColumnAssociation(SourceColumn sourceColumn,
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

			public override string ToString()
			{
				return
					string.Format("{0} -> {1}",
									SourceColumnDisplayName,
									DestinationColumnName);
			}

			#region IComparable Member

			public int CompareTo(object obj)
			{
				return
					string.CompareOrdinal(obj.ToString(), ToString());
			}

			#endregion
		}

		/// <summary>
		/// A column of the previewed table. Index is the column position that processCore reads
		/// from each DataRow.
		/// </summary>
		public class SourceColumn : IComparable
		{
			public string Name { get; set; }
			public int Index { get; set; }

			public override string ToString()
			{
				return Name;
			}

			#region IComparable Member

			public int CompareTo(object obj)
			{
				return
					string.CompareOrdinal(obj.ToString(), ToString());
			}

			#endregion
		}

		/// <summary>
		/// A field definition of the database style. Its name becomes the key into
		/// WebDatabaseItem.Values.
		/// </summary>
		public class DestinationColumn : IComparable
		{
			public string Name { get; set; }

			public override string ToString()
			{
				return Name;
			}

			#region IComparable Member

			public int CompareTo(object obj)
			{
				return
					string.CompareOrdinal(obj.ToString(), ToString());
			}

			#endregion
		}

		/// <summary>
		/// Holds everything processCore needs. process gathers it on the UI thread and passes it as
		/// the worker argument, so DoWork reads no controls.
		/// </summary>
		private sealed class DatabaseCreateInformation
		{
			public DatabaseCreateInformation()
			{
				AssociatedItems = new List<ColumnAssociation>();
			}

        	public DataTable Table { get; set; }

			public WebDatabase ElementToEdit { get; set; }

			public List<ColumnAssociation> AssociatedItems { get; private set; }

			/// <summary>
			/// When Worker is null, processCore never checks for cancellation.
			/// </summary>
			public BackgroundWorker Worker { get; set; }
		}

		/// <summary>
		/// Pages already initialized. wizardControl_SelectedPageChanged initializes a page only
		/// while it is absent from this set.
		/// </summary>
		private readonly Set<XtraTabPage> _everDisplayedPage = new Set<XtraTabPage>();
		/// <summary>
		/// Filled by initConnection. The radio buttons decide whether these names or _viewNames are
		/// listed.
		/// </summary>
		private readonly List<string> _tableNames = new List<string>();
		private readonly List<string> _viewNames = new List<string>();

		public ImportDatabaseSkinnedWizardForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must be set before the field associations page opens, because fillSourceFields and
		/// processCore dereference it without a null check.
		/// </summary>
		public WebDatabase ElementToEdit { get; set; }

		/// <summary>
		/// Resets the wizard buttons, then adjusts them for the selected page. A page other than
		/// the five handled here throws.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if ( UuiController.ShouldProcess(information) )
			{
				base.DoUpdateUI(information);
				wizardControl.ResetButtons();

				if ( wizardControl.SelectedTabPage == fileSelectionWizardPage )
				{
					// For example, an existing "a.xlsx" enables Next, while a missing file or an
					// existing "a.txt" disables both Next and the open button.
					bool isFilled = (sourceFilePath != null)
							&& sourceFilePath.Exists
							&& isValidImportExtension(sourceFilePath.Extension);

					buttonOpenFile.Enabled = isFilled;

					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Enabled = isFilled;
				}
				else if ( wizardControl.SelectedTabPage == tableSelectionWizardPage )
				{
					wizardControl.NextButton.Enabled = tableListView.SelectedItems.Count > 0;
				}
				else if ( wizardControl.SelectedTabPage == fieldAssociationsWizardPage )
				{
					wizardControl.NextButton.Enabled = associationsListView.Items.Count > 0;
					// On this page Next starts the import (see wizardControl_NextButtonClick),
					// hence the start text.
					wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;

					// Exactly one item is required on each side, because buttonConnect_Click reads
					// SelectedItems[0] from both lists.
					buttonConnect.Enabled =
							(fieldsToImportListView.SelectedItems.Count == 1)
							&& (databaseStyleFieldsListView.SelectedItems.Count == 1);

					buttonRemove.Enabled = associationsListView.SelectedItems.Count > 0;
					// buttonSuggestion_Click rematches all columns whatever is selected; the
					// selection only enables the button.
					buttonSuggestion.Enabled =
							(fieldsToImportListView.SelectedItems.Count > 0)
							&& (databaseStyleFieldsListView.SelectedItems.Count > 0);
				}
				else if ( wizardControl.SelectedTabPage == progressWizardPage )
				{
					// While importing, only Cancel stays usable; wizardControl_CancelButtonClick
					// asks for confirmation before stopping the worker.
					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Visible = false;
				}
				else if ( wizardControl.SelectedTabPage == errorOccurredWizardPage )
				{
					wizardControl.NextButton.Enabled = false;
				}
				else
				{
					// Unbekannter Wizard!
					throw new Exception();
				}
			}
		}

		/// <summary>
		/// Skipped in the designer. Restores the last used file path before the lists and controls
		/// are filled.
		/// </summary>
		private void ImportDatabaseWizardForm_Load(object sender, EventArgs e)
		{
			if ( !DesignMode )
			{
				CenterToParent();

				string lastSourceFilePath = PersistanceHelper.RestoreValue("SourceFilePath") as string;
				if ( !string.IsNullOrEmpty(lastSourceFilePath) )
				{
					// The setter also writes the text box and saves the file's folder as the last
					// import folder.
					sourceFilePath = new ZlpFileInfo(lastSourceFilePath);
					sourceFilePathTextBox.Text = lastSourceFilePath;
				}

				InitiallyFillLists();

				// Füllen der Controls
				FillItemToControls();

				// Update
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Reconnects only when the file differs from the last connected one. In that case it
		/// switches to table mode and refills the list with the new names.
		/// </summary>
		private void initializeTableSelectionPage()
		{
			bool everConnected = initConnection();

			// Assigned on every call, even when no reconnect happened.
			previewListView.ConnectionString = ConnectionString;

			if ( everConnected )
			{
				tableRadioButton.Checked = true;
				// Called directly because setting Checked to a value it already has raises no
				// CheckedChanged event.
				tableRadioButton_CheckedChanged(null, null);
			}

			updatePreview();

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Rebuilds both column lists from scratch and drops every association, then preselects the
		/// first item in each list.
		/// </summary>
		private void initializeFieldAssociationsPage()
		{
			PerformUpdateUI(null);

			fillSourceFields();

			associationsListView.Items.Clear();

			if ( fieldsToImportListView.Items.Count > 0 )
			{
				int index = fieldsToImportListView.Items.IndexOf(fieldsToImportListView.Items[0]);
				fieldsToImportListView.SetSelected(index, true);
			}

			if ( databaseStyleFieldsListView.Items.Count > 0 )
			{
				int index = databaseStyleFieldsListView.Items.IndexOf(databaseStyleFieldsListView.Items[0]);
				databaseStyleFieldsListView.SetSelected(index, true);
			}
		}

		/// <summary>
		/// Access files always take column names from the schema. Excel uses the headline check
		/// box. Then the selected table is applied to the preview.
		/// </summary>
		private void updatePreview()
		{
			if ( ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess )
			{
				previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema,
				                            true);
			}
			else
			{
				previewListView.SetHeadline(firstRowContainsHeadlineCheckBox.Checked
				                                	? ImportDatabasePreviewControl.HeadlineTreatment.Headline
				                                	: ImportDatabasePreviewControl.HeadlineTreatment.None,
				                            true);
			}

			setPreviewActiveTable();

			PerformUpdateUI(null);

			// The preview's columns may have changed, so the field associations page is rebuilt
			// the next time it is shown.
			_everDisplayedPage.Remove(fieldAssociationsWizardPage);
		}

		/// <summary>
		/// Runs on the worker thread. Existing items are cleared first, so the import replaces the
		/// database contents. When cancelled it returns before the final Store, keeping the items
		/// already stored. With a null table the items are left as they are and only the element is
		/// stored.
		/// </summary>
		private static void processCore(DatabaseCreateInformation info)
		{
			DataTable table = info.Table;
			if ( null != table )
			{
				info.ElementToEdit.Items.Clear();

				foreach ( DataRow row in table.Rows )
				{
					if ( info.Worker != null && info.Worker.CancellationPending )
					{
						return;
					}

					WebDatabaseItem item = new WebDatabaseItem(info.ElementToEdit);

					foreach ( ColumnAssociation association in info.AssociatedItems )
					{
						// Example: an association with source index 2 and destination "Price"
						// copies row[2] into Values["Price"]. Destination fields that have no
						// association are not set.
						item.Values[association.DestinationColumnName] = row[association.SourceColumnIndex];
					}

					// Each item is stored as soon as it is filled.
					item.Store(OutputInformation.All);
				}
			}

			info.ElementToEdit.Store(OutputInformation.All);
		}

		/// <summary>
		/// Accepts an extension with or without a leading dot, in any case. For example ".XLS"
		/// gives "xls", which is true, while "." fails the first check.
		/// </summary>
		private static bool isValidImportExtension(string extension)
		{
			if ( string.IsNullOrEmpty(extension)
				|| string.IsNullOrEmpty(extension.Trim('.')) )
			{
				return false;
			}

			// Trim removes dots at both ends, so ".mdb" becomes "mdb".
			string ext = extension.ToLowerInvariant().Trim('.');

			switch ( ext )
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
		/// File used by the last successful initConnection. A path that compares equal to it skips
		/// the reconnect.
		/// </summary>
		private ZlpFileInfo _lastConnectionFilePath;

		private bool initConnection()
		{
			// Full names are compared ordinally. Two null paths count as equal, so no reconnect
			// happens.
			if ( !string.Equals(_lastConnectionFilePath?.FullName, sourceFilePath?.FullName, StringComparison.Ordinal) )
			{
				setPreviewActiveTable();
				previewListView.ConnectionMode = ConnectionMode;
				if ( ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess )
				{
					previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema, false);
					previewListView.Reload();
					// Access previews use schema headers, so the headline option does not apply.
					firstRowContainsHeadlineCheckBox.Enabled = false;
				}
				else if ( ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel )
				{
					previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.None, false);
					previewListView.Reload();
					// Every newly connected workbook starts with the option unchecked.
					firstRowContainsHeadlineCheckBox.Checked = false;
					firstRowContainsHeadlineCheckBox.Enabled = true;
				}
				else
				{
					// ungültiger connectionMode
					throw new Exception();
				}

				AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
				// Either list may come back null, and both uses check for that.
				string[] tableNameList = querier.GetTableNames(ConnectionString);

				_tableNames.Clear();
				_viewNames.Clear();

				if ( ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess )
				{
					if ( null != tableNameList )
					{
						_tableNames.AddRange(tableNameList);
					}

					string[] viewNameList = querier.GetViewNames(ConnectionString);
					if ( null != viewNameList )
					{
						_viewNames.AddRange(viewNameList);
					}
				}
				else if ( ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel )
				{
					if ( null != tableNameList )
					{
						foreach ( string tableName in tableNameList )
						{
							// OLE DB reports worksheet names with a trailing "$". Other entries,
							// such as named ranges, go to _viewNames, which is listed when the
							// table radio button is unchecked.
							if ( tableName.EndsWith("$") )
							{
								_tableNames.Add(tableName);
							}
							else
							{
								_viewNames.Add(tableName);
							}
						}
					}
				}

				// Recorded only after the names were read, so a call that throws is retried the
				// next time.
				_lastConnectionFilePath = sourceFilePath;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Replaces the list contents and selects the first name if there is one.
		/// </summary>
		private void fillList(IEnumerable<string> names)
		{
			tableListView.Items.Clear();

			foreach ( string name in names )
			{
				tableListView.Items.Add(new TableItem { Name = name });
			}

			if ( tableListView.Items.Count > 0 )
			{
				int index = tableListView.Items.IndexOf(tableListView.Items[0]);
				tableListView.SetSelected(index, true);
			}
		}

		/// <summary>
		/// Destinations come from the style's field definitions and sources from the preview's
		/// column titles. ElementToEdit must not be null here.
		/// </summary>
		private void fillSourceFields()
		{
			fieldsToImportListView.Items.Clear();
			databaseStyleFieldsListView.Items.Clear();

			WebDatabaseStyle databaseStyle = ElementToEdit.DatabaseStyle;

			if ( databaseStyle.FieldDefinitions != null )
			{
				foreach ( WebStyleFieldDefinitionBase fieldDefinition in databaseStyle.FieldDefinitions )
				{
					DestinationColumn destinationColumn = new DestinationColumn { Name = fieldDefinition.Name };
					databaseStyleFieldsListView.Items.Add(destinationColumn);
				}
			}

			if ( previewListView.ColumnTitles != null )
			{
				foreach (ImportDatabasePreviewControl.ColumnTitle columnTitle in previewListView.ColumnTitles)
				{
					SourceColumn sourceColumn = new SourceColumn
					                            	{
					                            		Index = columnTitle.ColumnIndex,
					                            		Name = columnTitle.Title
					                            	};

					fieldsToImportListView.Items.Add(sourceColumn);
				}
			}
		}

		/// <summary>
		/// With nothing selected, the preview gets an empty table name.
		/// </summary>
		private void setPreviewActiveTable()
		{
			previewListView.SetActiveTable(tableListView.SelectedItems.Count > 0
			                               	? tableListView.SelectedItems[0].ToString()
			                               	: string.Empty,
			                               true);
		}

		/// <summary>
		/// Moves the pair out of both lists into the associations, so each column can appear in at
		/// most one association at a time.
		/// </summary>
		private void connect(SourceColumn sourceItem, DestinationColumn destinationItem)
		{
			ColumnAssociation assoc = new ColumnAssociation(sourceItem, destinationItem)
			                          	{
			                          		SourceColumnIndex = sourceItem.Index,
			                          		SourceColumnDisplayName = sourceItem.Name,
			                          		DestinationColumnName = destinationItem.Name
			                          	};

			int index = associationsListView.Items.Add(assoc);
			associationsListView.SetSelected(index, true);

			fieldsToImportListView.Items.Remove(sourceItem);
			databaseStyleFieldsListView.Items.Remove(destinationItem);
		}

		/// <summary>
		/// Persisted folder for the open dialog, defaulting to the Personal folder. Assigning null
		/// saves an empty string.
		/// </summary>
		private static ZlpDirectoryInfo LastImportSourceFolderPath
		{
			get
			{
				string lastImportSourceFolderPath =
						ConvertHelper.ToString(
								PersistanceHelper.RestoreValue(
										"LastImportSourceFolderPath",
										Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

				return new ZlpDirectoryInfo(lastImportSourceFolderPath);
			}

			set
			{
				PersistanceHelper.SaveValue("LastImportSourceFolderPath",
				                            (null == value) ? string.Empty : value.FullName);
			}
		}

		/// <summary>
		/// Rebuilt from the text box on every read. Empty text gives null.
		/// </summary>
		private ZlpFileInfo sourceFilePath
		{
			get
			{
				if ( string.IsNullOrEmpty(sourceFilePathTextBox.Text) )
				{
					return null;
				}

				return new ZlpFileInfo(sourceFilePathTextBox.Text);
			}

			set
			{
				if ( null == value )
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
	    /// Null when the mode is Unknown. Both cases need a non-null sourceFilePath.
	    /// </summary>
	    private SmartConnectionString ConnectionString
		{
			get
			{
				switch ( ConnectionMode )
				{
					case ImportDatabasePreviewControl.ConnectionModeType.MSAccess:
						return AdoNetOleDBQuerier.GetJetFilePathConnectionString(sourceFilePath.FullName);

					case ImportDatabasePreviewControl.ConnectionModeType.MSExcel:
						// HDR=NO returns the first row as data. The preview decides whether to
						// treat it as a headline through SetHeadline.
						return
							new SmartConnectionString(
								string.Format(
									"Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}; Extended Properties=\"Excel 8.0; HDR=NO; IMEX=1;\"",
									sourceFilePath.FullName));
				}

				return null;
			}
   		}

  		/// <summary>
  		/// Unknown for no path, a missing file or an unsupported extension. Otherwise "mdb"/"accdb"
  		/// map to Access and "xls"/"xlsx"/"xlc" map to Excel.
  		/// </summary>
  		private ImportDatabasePreviewControl.ConnectionModeType ConnectionMode
		{
			get
			{
                if ( (null == sourceFilePath) || !sourceFilePath.Exists ||
                    !isValidImportExtension(sourceFilePath.Extension) )
                {
                    return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
                }

                string ext = sourceFilePath.Extension.ToLowerInvariant().Trim('.');

				switch ( ext )
				{
					case "mdb":
					case "accdb":
						return ImportDatabasePreviewControl.ConnectionModeType.MSAccess;

					case "xlsx":
					case "xlc":
					case "xls":
						return ImportDatabasePreviewControl.ConnectionModeType.MSExcel;
				}

				return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
			}
		}

		/// <summary>
		/// A user close is refused while the import runs. Other closes stop the worker first, then
		/// save the current path.
		/// </summary>
		private void ImportDatabaseWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ( (CloseReason.UserClosing == e.CloseReason)
			     && importBackgroundWorker.IsBusy )
			{
				e.Cancel = true;

				return;
			}

			checkStopCreateBackupBackgroundWorker();

			ZlpFileInfo sfp = sourceFilePath;
			if ( null != sfp )
			{
				PersistanceHelper.SaveValue("SourceFilePath", sfp.FullName);
			}
		}

		private Exception _exception;

		/// <summary>
		/// Requests cancellation and waits in 200 ms steps. DoEvents is needed because the worker's
		/// completion is posted to the UI thread, and IsBusy would stay true without it.
		/// processCore checks the flag only between rows.
		/// </summary>
		private void checkStopCreateBackupBackgroundWorker()
		{
			if ( importBackgroundWorker.IsBusy )
			{
				importBackgroundWorker.CancelAsync();
				while ( importBackgroundWorker.IsBusy )
				{
					Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Snapshots the preview table and the associations on the UI thread, then starts the
		/// worker.
		/// </summary>
		private void process()
		{
			progressControl.ClearLog();
			progressControl.ShowProgressBar();
			PerformUpdateUI(null);

			DatabaseCreateInformation info = new DatabaseCreateInformation();

			info.Table = previewListView.GetTable();

			info.ElementToEdit = ElementToEdit;
			info.Worker = importBackgroundWorker;

			// Associations are copied in list order, which is the order processCore assigns
			// values.
			foreach ( ColumnAssociation association in associationsListView.Items )
			{
				info.AssociatedItems.Add(association);
			}

			importBackgroundWorker.RunWorkerAsync(info);

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Runs on a pool thread, so the application culture is applied there first. Setting Cancel
		/// makes RunWorkerCompleted report Cancelled.
		/// </summary>
		private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Current.ApplyCulture();
			DatabaseCreateInformation info = (DatabaseCreateInformation)e.Argument;
			processCore(info);
			if ( importBackgroundWorker.CancellationPending )
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// A percentage of 0 sets the status line, any other value appends to the log, and
		/// non-string states are ignored.
		/// </summary>
		private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string message = e.UserState as string;

			if ( message != null )
			{
				if ( 0 == e.ProgressPercentage )
				{
					progressControl.StatusMessage = message;
				}
				else
				{
					progressControl.Log(message);
				}
			}
		}

		/// <summary>
		/// Cancellation closes with Cancel. An error keeps the form open on the error page. Success
		/// closes with OK.
		/// </summary>
		private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            if ( e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error) )
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if ( e.Error != null )
			{
				// Kept for mySimpleButton1_Click, which shows the full trace.
				_exception = e.Error;
				errorTextMemoEdit.Text = e.Error.Message;
				wizardControl.SelectedTabPage = errorOccurredWizardPage;
				PerformUpdateUI(null);
			}
			else
			{
				DialogResult = DialogResult.OK;
				Close();

				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Offers a combined filter plus one filter each for Excel and Access. Choosing a file
		/// invalidates both dependent pages.
		/// </summary>
		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			using ( OpenFileDialog openFileDialog = new OpenFileDialog() )
			{
				string allExtensions = string.Format("{0};{1}", "*.xls;*.xlc;*.xlsx", "*.mdb;*.accdb");
				openFileDialog.Filter =
						string.Format(
								"{0}|{1}|{2}|{3}|{4}|{5}||",
								Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_AllImportableFiles,
								allExtensions,
								Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftExcelDocuments,
								"*.xls;*.xlc;*.xlsx",
								Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftAccessDatabases,
								"*.mdb;*.accdb");

				openFileDialog.FilterIndex = 0;
				openFileDialog.InitialDirectory = LastImportSourceFolderPath.FullName;
				openFileDialog.CheckFileExists = true;
				openFileDialog.Multiselect = false;

				if ( DialogResult.OK == openFileDialog.ShowDialog(ActiveForm) )
				{
					sourceFilePath = new ZlpFileInfo(openFileDialog.FileName);
					_everDisplayedPage.Remove(tableSelectionWizardPage);
					_everDisplayedPage.Remove(fieldAssociationsWizardPage);
					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Lists table names when the table radio button is checked and view or range names
		/// otherwise, then refreshes the preview.
		/// </summary>
		private void tableRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			fillList((tableRadioButton.Checked) ? _tableNames : _viewNames);
			updatePreview();
			PerformUpdateUI(null);
		}

		private void rangeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			tableRadioButton_CheckedChanged(null, null);
		}

		private void firstRowContainsHeadlineCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			updatePreview();
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Rebuilds the lists and pairs columns whose names match ignoring case, for example
		/// "price" with "Price". Sources are walked backward because connect removes them from the
		/// list. Each destination is removed once matched, so duplicate source names pair only
		/// once.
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
				for ( int fieldsToImportIndex = fieldsToImportListView.Items.Count - 1;
					0 <= fieldsToImportIndex;
					fieldsToImportIndex-- )
				{
					SourceColumn sourceItem =
							(SourceColumn)fieldsToImportListView.Items[fieldsToImportIndex];

					for ( int i = 0; i < databaseStyleFieldsListView.Items.Count; i++ )
					{
						DestinationColumn destinationItem =
								(DestinationColumn)databaseStyleFieldsListView.Items[i];

						if ( 0 == string.Compare(sourceItem.Name,
						                         destinationItem.Name,
						                         StringComparison.OrdinalIgnoreCase) )
						{
							connect(sourceItem, destinationItem);
							break;
						}
					}
				}
			}
			finally
			{
				fieldsToImportListView.EndUpdate();
				databaseStyleFieldsListView.EndUpdate();
				associationsListView.EndUpdate();
			}

			PerformUpdateUI(null);
		}

		private void buttonConnect_Click(object sender, EventArgs e)
		{
			// Relies on DoUpdateUI enabling this button only when one item is selected on each
			// side.
			SourceColumn sourceItem = (SourceColumn)fieldsToImportListView.SelectedItems[0];
			DestinationColumn destinationItem = (DestinationColumn)databaseStyleFieldsListView.SelectedItems[0];
			connect(sourceItem, destinationItem);

			if ( fieldsToImportListView.Items.Count > 0 )
			{
				int index = fieldsToImportListView.Items.IndexOf(fieldsToImportListView.Items[0]);
				fieldsToImportListView.SetSelected(index, true);
			}

			if ( databaseStyleFieldsListView.Items.Count > 0 )
			{
				int index = databaseStyleFieldsListView.Items.IndexOf(databaseStyleFieldsListView.Items[0]);
				databaseStyleFieldsListView.SetSelected(index, true);
			}

			PerformUpdateUI(null);
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// The original column objects are added back at the end of their lists and selected.
			ColumnAssociation columnAssociation = (ColumnAssociation)associationsListView.SelectedItems[0];

			int index = fieldsToImportListView.Items.Add(columnAssociation.SourceColumn);
			fieldsToImportListView.SetSelected(index, true);
			index = databaseStyleFieldsListView.Items.Add(columnAssociation.DestinationColumn);
			databaseStyleFieldsListView.SetSelected(index, true);
			associationsListView.Items.Remove(columnAssociation);

			PerformUpdateUI(null);
		}

		private void tableListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			updatePreview();
			PerformUpdateUI(null);
		}

		private void fieldsToImportListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void databaseStyleFieldsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void associationsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void buttonOpenFile_Click(object sender, EventArgs e)
		{
			MainHost.Current.ShellExecute(sourceFilePath.FullName);
		}

		/// <summary>
		/// Any edit of the path invalidates both dependent pages.
		/// </summary>
		private void sourceFilePathTextBox_EditValueChanged(object sender, EventArgs e)
		{
			_everDisplayedPage.Remove(tableSelectionWizardPage);
			_everDisplayedPage.Remove(fieldAssociationsWizardPage);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Shows the trace of the exception stored by importBackgroundWorker_RunWorkerCompleted.
		/// </summary>
		private void mySimpleButton1_Click(object sender, EventArgs e)
		{
			string message = Logger.MakeTraceMessage(_exception);

			using ( TextBoxForm form = new TextBoxForm(message, Resources.SR_ErrorMessage) )
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// On the progress page, cancelling needs confirmation, with No as the default. On other
		/// pages the form closes with OK.
		/// </summary>
		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
		{
			if ( wizardControl.SelectedTabPage == progressWizardPage )
			{
				if ( DialogResult.Yes == MainHost.Current.MessageBoxShow(
						this,
						Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
						RuntimeBaseConfiguration.ApplicationTitle,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button2) )
				{
					checkStopCreateBackupBackgroundWorker();

					DialogResult = DialogResult.Cancel;
					Close();
				}
				else
				{
					// None keeps the form open and the import running.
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
		/// Only the move from field associations to progress is handled here, and it starts the
		/// import.
		/// </summary>
		private void wizardControl_NextButtonClick(object sender, EventArgs e)
		{
			if ( wizardControl.SelectedTabPage == fieldAssociationsWizardPage )
			{
				progressControl.SetLogTextBoxInvisible();
				wizardControl.SelectedTabPage = progressWizardPage;
				process();
			}
		}

		/// <summary>
		/// Leaving the error page returns to the associations so the import can be started again.
		/// </summary>
		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
		{
			if ( wizardControl.SelectedTabPage == errorOccurredWizardPage )
			{
				wizardControl.SelectedTabPage = fieldAssociationsWizardPage;
			}

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Initializes the table and association pages only on their first display since they were
		/// last invalidated.
		/// </summary>
		private void wizardControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if ( e.Page == fileSelectionWizardPage )
			{
				buttonBrowseForFile.Focus();
			}

			if ( !_everDisplayedPage.Contains(e.Page) )
			{
				if ( e.Page == tableSelectionWizardPage )
				{
					initializeTableSelectionPage();
				}
				else if ( e.Page == fieldAssociationsWizardPage )
				{
					initializeFieldAssociationsPage();
				}

				_everDisplayedPage.Add(e.Page);
			}

			PerformUpdateUI(null);
		}

		private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
			PerformUpdateUI(null);
		}
	}
}
