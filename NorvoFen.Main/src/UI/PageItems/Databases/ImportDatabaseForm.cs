/*
 * Runs a wizard that loads rows from an Access or Excel file into the WebDatabase held in
 * ElementToEdit. The file page sets sourceFilePath, from which ConnectionMode and ConnectionString
 * are derived. On entering the table page, initConnection fills _tableNames and _viewNames, and
 * previewListView shows the chosen table. The field page pairs preview columns with the style's
 * field definitions as ColumnAssociation tags. Finish runs processCore, which replaces the
 * element's items with one item per preview row. _everDisplayedPage makes each page initialise
 * only once, and dropping a page from it forces that page to rebuild on its next visit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Data;
using Ralvenor.EnterpriseLibrary.Data.OleDB;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using DevComponents.DotNetBar;

namespace NorvoFen.Main.UI.PageItems.Databases
{
	public partial class ImportDatabaseForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// One source-to-destination pairing, kept as the Tag of an item in associationsListView.
		/// processCore reads only SourceColumnIndex and DestinationColumnName; buttonRemove_Click
		/// uses the display name to put the source item back.
		/// </summary>
		public class ColumnAssociation
		{
			public string SourceColumnDisplayName { get; set; }

			/// <summary>
			/// Position of the column in the DataTable returned by previewListView.GetTable();
			/// processCore reads each row by this index, not by name.
			/// </summary>
			public int SourceColumnIndex { get; set; }

			public string DestinationColumnName { get; set; }
		}

		/// <summary>
		/// Pages whose init code has already run. Removing a page forces
		/// wizardControl_WizardPageChanged to run that init again the next time the page is shown.
		/// </summary>
		private readonly Set<WizardPage> _everDisplayedPage = new Set<WizardPage>();

		private bool _isProcessing;

		/// <summary>
		/// True when processCore threw, or the host reported an exception, while process() ran it.
		/// </summary>
		private bool _exceptionReported;

		/// <summary>
		/// FileInfo recorded at the end of initConnection, compared against sourceFilePath to
		/// decide whether to rebuild the connection state.
		/// </summary>
		private FileInfo _lastConnectionFilePath;

		/// <summary>
		/// Names listed when tableRadioButton is checked: every Access table, or Excel names ending
		/// in "$".
		/// </summary>
		private readonly List<string> _tableNames = new List<string>();

		/// <summary>
		/// Names listed when tableRadioButton is unchecked: Access views, or Excel names without a
		/// trailing "$".
		/// </summary>
		private readonly List<string> _viewNames = new List<string>();

		public ImportDatabaseForm()
		{
			InitializeComponent();
			progressControl.UseProgressBarMarquee = true;
		}

		/// <summary>
		/// Sets Next/Finish for the current page; a null canGoNext or canFinish leaves that button as it is.
		/// On the file page, Next needs an existing file with an accepted extension. On the table
		/// page, Next needs a selected name. On the field page, Finish needs at least one
		/// association.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				bool? canGoNext = null;
				bool? canFinish = null;
				if (wizardControl.SelectedPage == fileSelectionWizardPage)
				{
					canGoNext = ((sourceFilePath != null) && sourceFilePath.Exists && isValidImportExtension(sourceFilePath.Extension));
					canFinish = false;
					buttonOpenFile.Enabled = canGoNext.Value;
				}
				else if (wizardControl.SelectedPage == tableSelectionWizardPage)
				{
					canGoNext = (tableListView.SelectedItems.Count > 0);
					canFinish = false;
				}
				else if (wizardControl.SelectedPage == fieldAssociationsWizardPage)
				{
					canGoNext = false;
					canFinish = (associationsListView.Items.Count > 0);
					// Connect pairs exactly one source with one destination, so it needs a single
					// selection in each list.
					buttonConnect.Enabled = ((fieldsToImportListView.SelectedItems.Count == 1) && (databaseStyleFieldsListView.SelectedItems.Count == 1));
					buttonRemove.Enabled = (associationsListView.SelectedItems.Count > 0);
					buttonSuggestion.Enabled = ((fieldsToImportListView.SelectedItems.Count > 0) && (databaseStyleFieldsListView.SelectedItems.Count > 0));
				}
				if (canGoNext.HasValue)
				{
					wizardControl.SelectedPage.NextButtonEnabled = (canGoNext.Value ? eWizardButtonState.True : eWizardButtonState.False);
				}
				if (canFinish.HasValue)
				{
					wizardControl.SelectedPage.FinishButtonEnabled = (canFinish.Value ? eWizardButtonState.True : eWizardButtonState.False);
				}
			}
		}

		public WebDatabase ElementToEdit { get; set; }

        /// <summary>
        /// initConnection returns true after rebuilding the name lists. The radio is then set to
        /// tables and its handler is called directly, because setting Checked to a value it already
        /// has raises no CheckedChanged, and the list would stay stale.
        /// </summary>
        private void initializeTableSelectionPage()
		{
			bool force = initConnection();
			previewListView.ConnectionString = ConnectionString;
			if (force)
			{
				tableRadioButton.Checked = true;
				tableRadioButton_CheckedChanged(null, null);
			}
			updatePreview();
			PerformUpdateUI();
		}

		/// <summary>
		/// Rebuilds both field lists from the current preview columns and style definitions. It
		/// also drops every association, so a mapping never refers to columns from an earlier
		/// preview.
		/// </summary>
		private void initializeFieldAssociationsPage()
		{
			PerformUpdateUI();
			fillSourceFields();
			associationsListView.Items.Clear();
			if (fieldsToImportListView.Items.Count > 0)
			{
				fieldsToImportListView.Items[0].Selected = true;
			}
			if (databaseStyleFieldsListView.Items.Count > 0)
			{
				databaseStyleFieldsListView.Items[0].Selected = true;
			}
		}

		/// <summary>
		/// Access headers come from the schema. Excel headers come from the first row only when the
		/// checkbox is ticked. Because the columns may change, the field page is dropped from
		/// _everDisplayedPage so its mapping is rebuilt.
		/// </summary>
		private void updatePreview()
		{
			if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
			{
				previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema, true);
			}
			else
			{
				previewListView.SetHeadline((firstRowContainsHeadlineCheckBox.Checked ? ImportDatabasePreviewControl.HeadlineTreatment.UserColumns : ImportDatabasePreviewControl.HeadlineTreatment.None), true);
			}
			setPreviewActiveTable();
			PerformUpdateUI();
			_everDisplayedPage.Remove(fieldAssociationsWizardPage);
		}

		/// <summary>
		/// The wizard buttons are disabled while the import runs. Host exceptions are routed into
		/// progressControl for the duration, and the handler is removed in finally so it never
		/// outlives the import. On failure, Back and Cancel come back so the user can change the
		/// mapping. On success, the form closes with DialogResult.OK.
		/// </summary>
		private void process()
		{
			processingWizardPage.FinishButtonEnabled = eWizardButtonState.False;
			processingWizardPage.BackButtonEnabled = eWizardButtonState.False;
			processingWizardPage.CancelButtonEnabled = eWizardButtonState.False;
			_isProcessing = true;
			_exceptionReported = false;
			try
			{
				MainHost.Current.ExceptionOccurred += CurrentExceptionOccurred;
				PerformUpdateUI();
				processCore();
			}
			catch (Exception ex)
			{
				progressControl.LogError(ex);
				_exceptionReported = true;
			}
			finally
			{
				_isProcessing = false;
				MainHost.Current.ExceptionOccurred -= CurrentExceptionOccurred;
			}
			if (_exceptionReported)
			{
				processingWizardPage.BackButtonEnabled = eWizardButtonState.True;
				processingWizardPage.CancelButtonEnabled = eWizardButtonState.True;
			}
			else
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			PerformUpdateUI();
		}

		/// <summary>
		/// Clearing Items first means the import replaces, not appends. Each row becomes one
		/// WebDatabaseItem whose Values are keyed by destination field name. For example, an
		/// association of index 2 with "Price" copies dr[2] into Values["Price"]. When GetTable
		/// returns null, the items are kept and only the element is stored.
		/// </summary>
		private void processCore()
		{
			DataTable table = previewListView.GetTable();
			if (table != null)
			{
				ElementToEdit.Items.Clear();
				foreach (DataRow dr in table.Rows)
				{
					var wdi = new WebDatabaseItem(ElementToEdit);
					foreach (ListViewItem lvItem in associationsListView.Items)
					{
						ColumnAssociation association = (ColumnAssociation)lvItem.Tag;
						object value = dr[association.SourceColumnIndex];
						wdi.Values[association.DestinationColumnName] = value;
					}
					wdi.Store(new OutputInformation());
				}
			}
			ElementToEdit.Store(new OutputInformation());
		}

		/// <summary>
		/// The extension is lowercased and leading/trailing dots are trimmed before matching. So
		/// ".XLSX" becomes "xlsx" and is accepted, while "." trims to empty and is rejected by the
		/// first check.
		/// </summary>
		private static bool isValidImportExtension(string extension)
		{
			if (string.IsNullOrEmpty(extension) || string.IsNullOrEmpty(extension.Trim(new char[]
			{
				'.'
			})))
			{
				return false;
			}
			string normalizedExtension = extension.ToLowerInvariant().Trim(new char[]
			{
				'.'
			});
			if (normalizedExtension != null && (normalizedExtension == "mdb" || normalizedExtension == "accdb" || normalizedExtension == "xlsx" || normalizedExtension == "xlc" || normalizedExtension == "xls"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Rebuilds the preview mode, header treatment and name lists for the current file, then
		/// returns true. It returns false when _lastConnectionFilePath equals sourceFilePath.
		/// Access disables the header checkbox because its headers come from the schema. Excel
		/// resets the checkbox to unchecked.
		/// </summary>
		private bool initConnection()
		{
			FileInfo currentFilePath = sourceFilePath;
			if (_lastConnectionFilePath == null || currentFilePath == null || !string.Equals(_lastConnectionFilePath.FullName, currentFilePath.FullName, StringComparison.Ordinal))
			{
				setPreviewActiveTable();
				previewListView.ConnectionMode = ConnectionMode;
				if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
				{
					previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema, false);
					previewListView.Reload();
					firstRowContainsHeadlineCheckBox.Enabled = false;
				}
				else if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel)
				{
					previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.None, false);
					previewListView.Reload();
					firstRowContainsHeadlineCheckBox.Checked = false;
					firstRowContainsHeadlineCheckBox.Enabled = true;
				}
				AdoNetOleDBQuerier adoNetOleDBQuerier = new AdoNetOleDBQuerier();
				string[] tableNames = adoNetOleDBQuerier.GetTableNames(ConnectionString);
				_tableNames.Clear();
				_viewNames.Clear();
				if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
				{
					if (tableNames != null)
					{
						_tableNames.AddRange(tableNames);
					}
					string[] viewNames = adoNetOleDBQuerier.GetViewNames(ConnectionString);
					if (viewNames != null)
					{
						_viewNames.AddRange(viewNames);
					}
				}
				else
				{
					// For Excel, the OLE DB table names are split by suffix. "Sheet1$" goes to
					// _tableNames; a name without "$" goes to _viewNames and appears under the
					// range option.
					if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel && tableNames != null)
					{
						for (int i = 0; i < tableNames.Length; i++)
						{
							string tableName = tableNames[i];
							if (tableName.EndsWith("$"))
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
				_lastConnectionFilePath = sourceFilePath;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Replaces the list content and selects the first entry. Selecting it raises
		/// SelectedIndexChanged, which refreshes the preview.
		/// </summary>
		private void fillList(IEnumerable<string> names)
		{
			tableListView.Items.Clear();
			foreach (string current in names)
			{
				ListViewItem listViewItem = new ListViewItem
				{
					Text = current,
					ImageKey = "table"
				};
				tableListView.Items.Add(listViewItem);
			}
			if (tableListView.Items.Count > 0)
			{
				tableListView.Items[0].Selected = true;
			}
		}

		/// <summary>
		/// The destination list comes from the style's field definitions. Each source item stores
		/// the preview ColumnIndex as an int Tag, which connect casts back to int.
		/// </summary>
		private void fillSourceFields()
		{
			fieldsToImportListView.Items.Clear();
			databaseStyleFieldsListView.Items.Clear();
			WebDatabaseStyle databaseStyle = ElementToEdit.DatabaseStyle;
			if (databaseStyle.FieldDefinitions != null)
			{
				foreach (WebStyleFieldDefinitionBase current in ((WebDatabaseStyle)databaseStyle).FieldDefinitions)
				{
					ListViewItem listViewItem = new ListViewItem
					{
						Text = current.Name,
						ImageKey = "field"
					};
					databaseStyleFieldsListView.Items.Add(listViewItem);
				}
			}
			IList<ImportDatabasePreviewControl.ColumnTitle> columnTitles = previewListView.ColumnTitles;
			if (columnTitles != null)
			{
				foreach (ImportDatabasePreviewControl.ColumnTitle current2 in columnTitles)
				{
					ListViewItem listViewItem2 = new ListViewItem
					{
						Text = current2.Title,
						Tag = current2.ColumnIndex,
						ImageKey = "field"
					};
					fieldsToImportListView.Items.Add(listViewItem2);
				}
			}
		}

		/// <summary>
		/// With nothing selected, an empty name is passed as the active table.
		/// </summary>
		private void setPreviewActiveTable()
		{
			previewListView.SetActiveTable((tableListView.SelectedItems.Count > 0) ? tableListView.SelectedItems[0].Text : string.Empty, true);
		}

		/// <summary>
		/// Moves a source/destination pair out of both lists into one association item. Because
		/// both items are removed, each source column and each destination field can be mapped at
		/// most once.
		/// </summary>
		private void connect(ListViewItem sourceItem, ListViewItem destinationItem)
		{
			ColumnAssociation tag = new ColumnAssociation
			{
				SourceColumnIndex = (int)sourceItem.Tag,
				SourceColumnDisplayName = sourceItem.Text,
				DestinationColumnName = destinationItem.Text
			};
			ListViewItem listViewItem = new ListViewItem
			{
				Text = string.Format("{0} -> {1}", sourceItem.Text, destinationItem.Text),
				Tag = tag,
				ImageKey = "association"
			};
			associationsListView.Items.Add(listViewItem);
			sourceItem.Remove();
			destinationItem.Remove();
			listViewItem.Selected = true;
		}

		/// <summary>
		/// Persisted folder for the open dialog; with nothing saved, it defaults to the user's
		/// Personal folder.
		/// </summary>
		private static DirectoryInfo LastImportSourceFolderPath
		{
			get
			{
				string path = ConvertHelper.ToString(PersistanceHelper.RestoreValue("LastImportSourceFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
				return new DirectoryInfo(path);
			}
			set
			{
				PersistanceHelper.SaveValue("LastImportSourceFolderPath", (value != null) ? value.FullName : string.Empty);
			}
		}

		/// <summary>
		/// Backed by the read-only text box; an empty text gives null. Setting a file also stores
		/// its directory as the next browse start folder, and setting null clears both.
		/// </summary>
		private FileInfo sourceFilePath
		{
			get
			{
				if (string.IsNullOrEmpty(sourceFilePathTextBox.Text))
				{
					return null;
				}
				return new FileInfo(sourceFilePathTextBox.Text);
			}
			set
			{
				if (value == null)
				{
					sourceFilePathTextBox.Text = null;
					LastImportSourceFolderPath = null;
					return;
				}
				sourceFilePathTextBox.Text = value.FullName;
				LastImportSourceFolderPath = value.Directory;
			}
		}

		/// <summary>
		/// Null for Unknown mode. The Excel string asks the Jet provider for HDR=NO, so the first
		/// row comes back as data and the header checkbox decides how it is treated.
		/// </summary>
		private SmartConnectionString ConnectionString
		{
			get
			{
				switch (ConnectionMode)
				{
					case ImportDatabasePreviewControl.ConnectionModeType.MSAccess:
						return AdoNetOleDBQuerier.GetJetFilePathConnectionString(sourceFilePath);
					case ImportDatabasePreviewControl.ConnectionModeType.MSExcel:
						return new SmartConnectionString(string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}; Extended Properties=\"Excel 8.0; HDR=NO; IMEX=1;\"", sourceFilePath.FullName));
				}
				return null;
			}
		}

		/// <summary>
		/// Unknown unless the file exists and has an accepted extension. "mdb" and "accdb" map to
		/// MSAccess; "xlsx", "xlc" and "xls" map to MSExcel.
		/// </summary>
		private ImportDatabasePreviewControl.ConnectionModeType ConnectionMode
		{
			get
			{
				if (sourceFilePath == null || !sourceFilePath.Exists || !isValidImportExtension(sourceFilePath.Extension))
				{
					return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
				}
				string normalizedExtension = sourceFilePath.Extension.ToLowerInvariant().Trim(new char[]
				{
					'.'
				});
				if (normalizedExtension != null)
				{
					ImportDatabasePreviewControl.ConnectionModeType result;
					if (!(normalizedExtension == "mdb") && !(normalizedExtension == "accdb"))
					{
						if (normalizedExtension != "xlsx" && normalizedExtension != "xlc" && normalizedExtension != "xls")
						{
							return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
						}
						result = ImportDatabasePreviewControl.ConnectionModeType.MSExcel;
					}
					else
					{
						result = ImportDatabasePreviewControl.ConnectionModeType.MSAccess;
					}
					return result;
				}
				return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
			}
		}

		/// <summary>
		/// Skipped in design mode. A saved source path is restored before the lists are filled. The
		/// size handlers are called with nulls so the columns get their width before any resize
		/// happens.
		/// </summary>
		private void ImportDatabaseForm_Load(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				PersistanceHelper.RestoreState(this);
				base.CenterToParent();
				string savedPath = PersistanceHelper.RestoreValue("SourceFilePath") as string;
				if (!string.IsNullOrEmpty(savedPath))
				{
					sourceFilePath = new FileInfo(savedPath);
				}
				InitiallyFillLists();
				FillItemToControls();
				tableListView_SizeChanged(null, null);
				fieldsToImportListView_SizeChanged(null, null);
				databaseStyleFieldsListView_SizeChanged(null, null);
				associationsListView_SizeChanged(null, null);
				PerformUpdateUI();
			}
		}

		/// <summary>
		/// The source path is saved only when one is set, so closing with an empty box keeps the
		/// earlier saved path.
		/// </summary>
		private void ImportDatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveState(this);
			FileInfo fileInfo = sourceFilePath;
			if (fileInfo != null)
			{
				PersistanceHelper.SaveValue("SourceFilePath", fileInfo.FullName);
			}
		}

		/// <summary>
		/// Marking the exception HandledLog keeps it in the wizard's log.
		/// </summary>
		private void CurrentExceptionOccurred(object sender, ExceptionOccurredEventArgs args)
		{
			progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
			progressControl.LogError(args.Exception);
			_exceptionReported = true;
			args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.HandledLog;
		}

		/// <summary>
		/// Per-page init runs only on the first visit, or after the page was dropped from
		/// _everDisplayedPage.
		/// </summary>
		private void wizardControl_WizardPageChanged(object sender, WizardPageChangeEventArgs e)
		{
			if (!_everDisplayedPage.Contains(e.NewPage))
			{
				if (e.NewPage == tableSelectionWizardPage)
				{
					initializeTableSelectionPage();
				}
				else if (e.NewPage == fieldAssociationsWizardPage)
				{
					initializeFieldAssociationsPage();
				}
				_everDisplayedPage.Add(e.NewPage);
			}
			PerformUpdateUI();
		}

        /// <summary>
        /// DoEvents lets the processing page paint before process() runs synchronously on the UI
        /// thread.
        /// </summary>
        private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
		{
			wizardControl.SelectedPage = processingWizardPage;
			progressControl.ClearLog();
			Application.DoEvents();
            process();
		}

		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				// The first filter entry joins the Excel and Access patterns so every accepted
				// type shows at once.
				string allImportablePatterns = string.Format("{0};{1}", "*.xls;*.xlc;*.xlsx", "*.mdb;*.accdb");
				openFileDialog.Filter = string.Format("{0}|{1}|{2}|{3}|{4}|{5}||", new object[]
				{
					Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_AllImportableFiles,
					allImportablePatterns,
					Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftExcelDocuments,
					"*.xls;*.xlc;*.xlsx",
					Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftAccessDatabases,
					"*.mdb;*.accdb"
				});
				openFileDialog.FilterIndex = 0;
				openFileDialog.InitialDirectory = LastImportSourceFolderPath.FullName;
				openFileDialog.CheckFileExists = true;
				openFileDialog.Multiselect = false;
				if (openFileDialog.ShowDialog(Form.ActiveForm) == DialogResult.OK)
				{
					sourceFilePath = new FileInfo(openFileDialog.FileName);
					// A new file makes the table and field pages stale, so both initialise again
					// on their next visit.
					_everDisplayedPage.Remove(tableSelectionWizardPage);
					_everDisplayedPage.Remove(fieldAssociationsWizardPage);
					PerformUpdateUI();
				}
			}
		}

		private void fileSelectionWizardPage_BeforePageDisplayed(object sender, WizardCancelPageChangeEventArgs e)
		{
			PerformUpdateUI();
		}

		private void tableListView_SizeChanged(object sender, EventArgs e)
		{
			// Each list has one column, and the helper is given a single width ratio for it.
			FormHelper.ResizeListViewColumns(tableListView, new double[]
			{
				0.99
			});
		}

		private void fieldsToImportListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(fieldsToImportListView, new double[]
			{
				0.99
			});
		}

		private void databaseStyleFieldsListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(databaseStyleFieldsListView, new double[]
			{
				0.99
			});
		}

		private void associationsListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(associationsListView, new double[]
			{
				0.99
			});
		}

		/// <summary>
		/// Refills the name list from the chosen set, then refreshes the preview for the newly
		/// selected name.
		/// </summary>
		private void tableRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			fillList(tableRadioButton.Checked ? _tableNames : _viewNames);
			updatePreview();
			PerformUpdateUI();
		}

		/// <summary>
		/// Range and table are paired radios, and the shared handler reads tableRadioButton.Checked
		/// to pick the list.
		/// </summary>
		private void rangeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			tableRadioButton_CheckedChanged(null, null);
		}

		private void firstRowContainsHeadlineCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			updatePreview();
			PerformUpdateUI();
		}

		/// <summary>
		/// Starts over from full lists, then pairs names that match ignoring case, so "name" pairs
		/// with "Name". The source list is walked from the end because connect removes the source
		/// item, and removal must not shift indices still to be visited. BeginUpdate/EndUpdate hold
		/// repainting until all moves are done.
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
				for (int i = fieldsToImportListView.Items.Count - 1; i >= 0; i--)
				{
					ListViewItem listViewItem = fieldsToImportListView.Items[i];
					for (int j = 0; j < databaseStyleFieldsListView.Items.Count; j++)
					{
						ListViewItem listViewItem2 = databaseStyleFieldsListView.Items[j];
						if (string.Compare(listViewItem.Text, listViewItem2.Text, true) == 0)
						{
							connect(listViewItem, listViewItem2);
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
			PerformUpdateUI();
		}

		/// <summary>
		/// Both selections are assumed, as DoUpdateUI enables this button only with one item
		/// selected in each list. After the move, the first remaining items are selected for the
		/// next pairing.
		/// </summary>
		private void buttonConnect_Click(object sender, EventArgs e)
		{
			ListViewItem sourceItem = fieldsToImportListView.SelectedItems[0];
			ListViewItem destinationItem = databaseStyleFieldsListView.SelectedItems[0];
			connect(sourceItem, destinationItem);
			if (fieldsToImportListView.Items.Count > 0)
			{
				fieldsToImportListView.Items[0].Selected = true;
			}
			if (databaseStyleFieldsListView.Items.Count > 0)
			{
				databaseStyleFieldsListView.Items[0].Selected = true;
			}
			PerformUpdateUI();
		}

		/// <summary>
		/// Undoes connect by rebuilding a source item with its int Tag and a destination item, then
		/// re-sorting both lists. Only the first selected association is undone.
		/// </summary>
		private void buttonRemove_Click(object sender, EventArgs e)
		{
			ListViewItem listViewItem = associationsListView.SelectedItems[0];
			ColumnAssociation columnAssociation = (ColumnAssociation)listViewItem.Tag;
			ListViewItem listViewItem2 = new ListViewItem
			{
				Text = columnAssociation.SourceColumnDisplayName,
				Tag = columnAssociation.SourceColumnIndex,
				ImageKey = "field"
			};
			fieldsToImportListView.Items.Add(listViewItem2);
			listViewItem2.Selected = true;
			ListViewItem listViewItem3 = new ListViewItem
			{
				Text = columnAssociation.DestinationColumnName,
				ImageKey = "field"
			};
			databaseStyleFieldsListView.Items.Add(listViewItem3);
			listViewItem3.Selected = true;
			listViewItem.Remove();
			fieldsToImportListView.Sort();
			databaseStyleFieldsListView.Sort();
			PerformUpdateUI();
		}

		private void tableListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			updatePreview();
			PerformUpdateUI();
		}

		private void fieldsToImportListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void databaseStyleFieldsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void associationsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Opens the chosen file through the host shell; the button is enabled only when DoUpdateUI
		/// found an existing file with an accepted extension.
		/// </summary>
		private void buttonOpenFile_Click(object sender, EventArgs e)
		{
			MainHost.Current.ShellExecute(sourceFilePath.FullName, new OutputInformation());
		}
	}
}
