/*
 * Walks the user through a five-page wizard (welcome, file, table or range, field mapping,
 * processing) and then copies rows from an Access or Excel file into the database element in
 * ElementToEdit. When the table page opens, initConnection reads the table and view names over
 * OleDb into _tableNames and _viewNames. fillList shows one of these lists, and the preview
 * control loads the selected one. The mapping page fills one list with the preview's column titles
 * and another with the element's style field names. Each pair the user connects becomes a
 * ColumnAssociation, and processCore uses those to copy every row into a new item.
 * _everDisplayedPage makes each page initialize only on its first visit; choosing another file or
 * changing the preview removes pages from it so they are rebuilt. Nearly every handler ends with
 * UpdateUI so the wizard buttons follow the current state.
 */
namespace NorvoFen.Main.UI.PageItems
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	using NorvoFen.Main.Code;
	using NorvoFen.Main.Code.AppHost;
	using NorvoFen.Main.Properties;
	using NorvoFen.RuntimeBase.Code.App;
	using NorvoFen.RuntimeBase.Code.Model;
	using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
	using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles.FieldDefinitions;
	using NorvoFen.RuntimeGui.Code;

	using Ralvenor.EnterpriseLibrary.Data;
	using Ralvenor.EnterpriseLibrary.Data.OleDB;
	using Ralvenor.EnterpriseLibrary.Common;
	using Ralvenor.EnterpriseLibrary.Common.Collections;
	using Ralvenor.EnterpriseLibrary.Windows.Common;
	using Ralvenor.EnterpriseLibrary.Windows.Persistance;

	/// <summary>
	/// Form for importing pages from another database.
	/// </summary>
	public class ImportDatabaseForm : FormBase
	{
		#region Constructors & Destructor

		#region ImportDatabaseForm()
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportDatabaseForm"/> class.
		/// </summary>
		public ImportDatabaseForm()
		{
			InitializeComponent();
			// This must come after InitializeComponent, which sets the marquee to false;
			// processCore reports no per-row progress, so an indeterminate bar is shown.
			this.progressControl.UseProgressBarMarquee = true;
		}
		#endregion

		#endregion

		#region Public Methods

		#region UpdateUI()
		/// <summary>
		/// Updates the display, e.g. enabled-state of controls and so on.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();

			// Decide the enabled-state of the wizards next and finish buttons:
			bool? canGotoNextPage = null;
			// Null means "leave unchanged": on the welcome and processing pages no branch below
			// matches, so the button states that process() sets on the processing page are kept.
			bool? canFinish = null;

			if (this.wizardControl.SelectedPage == this.fileSelectionWizardPage)
			{
				// Only existing files with a supported extension can be imported.
				canGotoNextPage =
					(this.SourceFilePath != null) &&
					(this.SourceFilePath.Exists) &&
					(isValidImportExtension(this.SourceFilePath.Extension));
				// Finish is only offered on the mapping page; earlier pages must be walked through
				// in order.
				canFinish = false;

				// The open button uses the same test as Next, so buttonOpenFile_Click only runs
				// with a path that existed when UpdateUI last ran.
				this.buttonOpenFile.Enabled = canGotoNextPage.Value;
			}
			else if (this.wizardControl.SelectedPage == this.tableSelectionWizardPage)
			{
				// A selected table is required because setPreviewActiveTable hands that selection
				// to the preview, and processCore later reads its rows from the preview.
				canGotoNextPage = (this.tableListView.SelectedItems.Count > 0);
				canFinish = false;
			}
			else if (this.wizardControl.SelectedPage == this.fieldAssociationsWizardPage)
			{
				canGotoNextPage = false;
				// At least one association is needed to finish; without any, every imported item
				// would get no values.
				canFinish = (this.associationsListView.Items.Count > 0);

				// Exactly one selection in each list is required because buttonConnect_Click reads
				// SelectedItems[0] of both lists.
				this.buttonConnect.Enabled = (this.fieldsToImportListView.SelectedItems.Count == 1 && this.databaseStyleFieldsListView.SelectedItems.Count == 1);
				this.buttonRemove.Enabled = (this.associationsListView.SelectedItems.Count > 0);
				// This enables when both lists have any selection, but buttonSuggestion_Click then
				// rebuilds all pairs from the full lists, whatever is selected.
				this.buttonSuggestion.Enabled = (this.fieldsToImportListView.SelectedItems.Count > 0 && this.databaseStyleFieldsListView.SelectedItems.Count > 0);
			}

			if (canGotoNextPage.HasValue)
			{
				this.wizardControl.SelectedPage.NextButtonEnabled = canGotoNextPage.Value ? DevComponents.DotNetBar.eWizardButtonState.True : DevComponents.DotNetBar.eWizardButtonState.False;
			}

			if (canFinish.HasValue)
			{
				this.wizardControl.SelectedPage.FinishButtonEnabled = canFinish.Value ? DevComponents.DotNetBar.eWizardButtonState.True : DevComponents.DotNetBar.eWizardButtonState.False;
			}
		}
		#endregion

		#endregion

		#region Public Properties

		#region ElementToEdit
		/// <summary>
		/// Gets or sets the database element the imported items are stored into.
		/// </summary>
		public WebDatabase ElementToEdit { get; set; }
		#endregion

		#endregion

		#region Private Methods

		#region initializeTableSelectionPage()
		/// <summary>
		/// Initializes the table selection wizard page.
		/// </summary>
		private void initializeTableSelectionPage()
		{
			// initConnection returns true when it has reloaded the names for the current path.
			bool haveChanged = this.initConnection();

			// The connection string is passed on every visit, including when no reload happened.
			this.previewListView.ConnectionString = this.ConnectionString;

			if (haveChanged)
			{
				this.tableRadioButton.Checked = true;
				// The handler is called directly because setting Checked to true on an already
				// checked button raises no CheckedChanged, and the table list would then not be
				// refilled for the new file.
				this.tableRadioButton_CheckedChanged(null, null);
			}
			this.updatePreview();

			this.UpdateUI();
		}
		#endregion

		#region initializeFieldAssociationsPage()
		/// <summary>
		/// Initializes the field associations wizard page.
		/// </summary>
		private void initializeFieldAssociationsPage()
		{
			// Selecting the first items below raises the lists' SelectedIndexChanged handlers,
			// which call UpdateUI again once the lists are filled.
			this.UpdateUI();

			this.fillSourceFields();
			// fillSourceFields has just put every source column and style field back into the
			// lists, so old associations are dropped to avoid pairing a column twice.
			this.associationsListView.Items.Clear();

			if (this.fieldsToImportListView.Items.Count > 0)
			{
				this.fieldsToImportListView.Items[0].Selected = true;
			}
			if (this.databaseStyleFieldsListView.Items.Count > 0)
			{
				this.databaseStyleFieldsListView.Items[0].Selected = true;
			}
		}
		#endregion

		#region updatePreview()
		/// <summary>
		/// Updates the preview list.
		/// </summary>
		private void updatePreview()
		{
			// Access sources always take column names from the schema; Excel sources use the first
			// row only when the check box is ticked, otherwise no headline.
			if (this.ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
			{
				this.previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema, true);
			}
			else if (this.firstRowContainsHeadlineCheckBox.Checked)
			{
				this.previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.FirstLine, true);
			}
			else
			{
				this.previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.None, true);
			}

			this.setPreviewActiveTable();

			// After any preview change, the mapping page is taken out of _everDisplayedPage so its
			// column lists and associations are rebuilt from the new preview on the next visit.
			this.UpdateUI();

			// Fuer den Fall, dass die Seite schon mal angezeigt wurde...
			this._everDisplayedPage.Remove(this.fieldAssociationsWizardPage);
		}
		#endregion

		#region process()
		/// <summary>
		/// Does the actual work
		/// </summary>
		private void process()
		{
			// All buttons are disabled first because the import runs synchronously on the UI
			// thread and the user must not leave the page while it runs.
			this.processingWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			this.processingWizardPage.BackButtonEnabled =  DevComponents.DotNetBar.eWizardButtonState.False;
			this.processingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;

			// Set for the duration of processCore and cleared in the finally block.
			this._isProcessing = true;
			this._exceptionReported = false;
			try
			{
				// While processCore runs, exceptions reported through the host go to
				// current_ExceptionOccured and appear in this page's log. Removing with a new
				// delegate works because delegates with the same target and method compare equal.
				Host.Current.ExceptionOccured += new ExceptionOccuredEventHandler(this.current_ExceptionOccured);
				this.UpdateUI();
				this.processCore();
			}
			catch (Exception ex)
			{
				this.progressControl.LogError(ex);
				this._exceptionReported = true;
			}
			finally
			{
				this._isProcessing = false;
				Host.Current.ExceptionOccured -= new ExceptionOccuredEventHandler(this.current_ExceptionOccured);
			}

			// After an error, Back and Cancel are re-enabled so the user can change the mapping or
			// quit; Finish stays disabled on this page.
			if (this._exceptionReported)
			{
				this.processingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
				this.processingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			}
			else
			{
				// close with success:
				this.DialogResult = DialogResult.OK;
				this.Close();
			}

			// UpdateUI has no branch for the processing page, so the button states set above stay
			// in effect.
			this.UpdateUI();
		}
		#endregion

		#region processCore()
		/// <summary>
		/// Does the actual work
		/// </summary>
		private void processCore()
		{
			// Die angezeigte Tabelle ist ja nicht vollständig, inbesondere wenn der Benutzer nur Teilbereiche
			// in Excel-Tabellen eingegeben hat. Daher brauchen wir eine "private" Variante, weil in
			// der Präsentationsschicht werden auch noch Dummy-Ergebnisse hinzugefügt.
			DataTable table = this.previewListView.GetTable();

			// When GetTable returns null, existing items are kept, but the element itself is still
			// stored below.
			if (table != null)
			{
				// remove the existing items
				this.ElementToEdit.Items.Clear();

				// iterate all the rows in the source
				foreach (DataRow row in table.Rows)
				{
					// create new item
					WebDatabaseItem item = new WebDatabaseItem(ElementToEdit);

					// Each association copies one column. For example, "Name -> Title" with
					// SourceColumnIndex 2 stores row[2] under the key "Title". Style fields
					// without an association get no value on the item.
					foreach (ListViewItem associationItem in this.associationsListView.Items)
					{
						// The Tag was set to a ColumnAssociation in connect; the association list
						// holds no other kind of item.
						ColumnAssociation association = (ColumnAssociation)associationItem.Tag;

						// get the value from the imported source table
						object val = row[association.SourceColumnIndex];
						// and store it in the new item
						item.Values[association.DestinationColumnName] = val;
					}

					// Each item is stored as it is built; the element is stored once after all
					// rows.
					item.Store();
				}
			}

			// save database - the element - to BACKEND
			ElementToEdit.Store();
		}
		#endregion

		#region isValidImportExtension(extension)
		/// <summary>
		/// Checks, if the given extension is a valid importable DataSource.
		/// </summary>
		private static bool isValidImportExtension(string extension)
		{
			// Null, "" and "." are rejected. For a file named "data" with no extension,
			// FileInfo.Extension is "", so this returns false.
			if (string.IsNullOrEmpty(extension) || string.IsNullOrEmpty(extension.Trim('.')))
				return false;

			// The extension is lower-cased and the dot is removed, so ".XLSX" becomes "xlsx". This
			// list must stay in step with the switch in ConnectionMode and the browse dialog's
			// filter.
			string normalizedExt = extension.ToLowerInvariant().Trim('.');

			switch (normalizedExt)
			{
				case "mdb": return true;
				case "accdb": return true;
				case "xlsx": return true;
				case "xlc": return true;
				case "xls": return true;
			}
			return false;
		}
		#endregion

		#region initConnection()
		/// <summary>
		/// Initializes the connection and returns a value indicating, if source and connection-mode have changed.
		/// </summary>
		private bool initConnection()
		{
			if (!string.Equals(this._lastConnectionFilePath == null ? null : this._lastConnectionFilePath.FullName, this.SourceFilePath == null ? null : this.SourceFilePath.FullName, StringComparison.OrdinalIgnoreCase))
			{
				this.setPreviewActiveTable();
				// The preview switches to the new mode and reloads with the headline treatment
				// that fits the source type. The check box is disabled for Access because Access
				// headers come from the schema.
				this.previewListView.ConnectionMode = this.ConnectionMode;

				if (this.ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
				{
					this.previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema, false);
					this.previewListView.Reload();
					this.firstRowContainsHeadlineCheckBox.Enabled = false;
				}
				else if (this.ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel)
				{
					this.previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.None, false);
					this.previewListView.Reload();
					// Unticking raises firstRowContainsHeadlineCheckBox_CheckedChanged if the box
					// was ticked, which runs updatePreview.
					this.firstRowContainsHeadlineCheckBox.Checked = false;
					this.firstRowContainsHeadlineCheckBox.Enabled = true;
				}

				AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();

				// Load tables:
				string[] tableNames = querier.GetTableNames(this.ConnectionString);

				// Both lists are cleared first so names from a previously chosen file do not
				// remain.
				this._tableNames.Clear();
				this._viewNames.Clear();

				// Fill _tableNames and _viewNames:
				if (this.ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
				{
					// For Access, the tables come from GetTableNames and the second list from
					// GetViewNames; either call may return null, which leaves that list empty.
					if (tableNames != null)
					{
						this._tableNames.AddRange(tableNames);
					}

					// Append other Views:
					string[] otherViewNames = querier.GetViewNames(this.ConnectionString);
					if (otherViewNames != null)
					{
						this._viewNames.AddRange(otherViewNames);
					}

				} // Builder.DataSource is MSAccess
				else if (this.ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel)
				{
					if (tableNames != null)
					{
						foreach (string tableOrViewNme in tableNames)
						{
							// Jet reports Excel worksheets with a trailing "$" and named ranges
							// without one. So "Sheet1$" goes to the table list and "Prices" to the
							// list shown under the range radio button.
							if (tableOrViewNme.EndsWith("$"))
							{
								_tableNames.Add(tableOrViewNme);
							}
							else
							{
								_viewNames.Add(tableOrViewNme);
							}
						}
					}
				} // Builder.DataSource is MSExcel

				// The path used for this load is recorded in _lastConnectionFilePath.
				this._lastConnectionFilePath = this.SourceFilePath;
				return true;
			}
			else // no change detected, return false.
			{
				return false;
			}
		}
		#endregion

		#region fillList()
		/// <summary>
		/// Füllt von den übergebenen Namen die Liste.
		/// </summary>
		/// <param name="names">Die Namen, die angezeigt werden sollen.</param>
		private void fillList(IEnumerable<string> names)
		{
			// The list is rebuilt from scratch each time the radio buttons switch between tables
			// and ranges.
			this.tableListView.Items.Clear();

			foreach (string name in names)
			{
				ListViewItem item = new ListViewItem();
				item.Text = name;
				item.ImageKey = "table";
				this.tableListView.Items.Add(item);
			}

			if (this.tableListView.Items.Count > 0)
			{
				// Selecting the first entry raises tableListView_SelectedIndexChanged, which
				// refreshes the preview. With no names, nothing is selected and Next stays
				// disabled.
				this.tableListView.Items[0].Selected = true;
			}
		}
		#endregion

		#region fillSourceFields()
		/// <summary>
		/// Fillst die Liste der Quellfelder.
		/// </summary>
		private void fillSourceFields()
		{
			this.fieldsToImportListView.Items.Clear();
			this.databaseStyleFieldsListView.Items.Clear();

			// get the webstyle
			WebDatabaseStyle xStyle = ElementToEdit.DatabaseStyle;

			// iterate all fielddefs of webstyle
			if (xStyle.FieldDefinitions != null)
			{
				// The destination list shows the style's field definition names; these same
				// strings later become keys into item.Values.
				foreach (WebStyleFieldDefinitionBase def in xStyle.FieldDefinitions)
				{
					// add it to database-style-fields-list
					ListViewItem item = new ListViewItem();
					item.Text = def.Name;
					item.ImageKey = "field";
					this.databaseStyleFieldsListView.Items.Add(item);
				}
			}

			// iterate all column titles of preview list
			IList<ImportDatabasePreviewControl.ColumnTitle> titles = this.previewListView.ColumnTitles;
			// When the preview has no column titles, the source list stays empty and no
			// association can be made.
			if (titles != null)
			{
				foreach (ImportDatabasePreviewControl.ColumnTitle title in titles)
				{
					// add all items to fields-to-import-list
					ListViewItem item = new ListViewItem();
					// The title shown depends on the preview's headline treatment: schema names,
					// first-row values, or none.
					item.Text = title.Title;
					// Store the real column index in Tag-property:
					item.Tag = title.ColumnIndex;
					item.ImageKey = "field";
					this.fieldsToImportListView.Items.Add(item);
				}
			}
		}
		#endregion

		#region setPreviewActiveTable()
		/// <summary>
		/// Setzt die aktive Tabelle auf die ausgewählte in der Tabellenliste. Wenn nichts ausgewählt ist, dann
		/// wird ein leerer Tabellenname gesetzt.
		/// </summary>
		private void setPreviewActiveTable()
		{
			this.previewListView.SetActiveTable(
				(this.tableListView.SelectedItems.Count > 0) ? this.tableListView.SelectedItems[0].Text : string.Empty, true);
		}
		#endregion

		#region connect()
		/// <summary>
		/// Builds an association from one source and one destination entry, adds a "source -&gt;
		/// destination" entry carrying it in Tag, and removes both originals. Removing them means
		/// each column and each field is used at most once. The source Tag must be an int column
		/// index, or the cast throws.
		/// </summary>
		private void connect(ListViewItem sourceItem, ListViewItem destinationItem)
		{
			ColumnAssociation assoc =
				new ColumnAssociation();

			assoc.SourceColumnIndex = (int)sourceItem.Tag;
			assoc.SourceColumnDisplayName = sourceItem.Text;
			assoc.DestinationColumnName = destinationItem.Text;

			ListViewItem item = new ListViewItem();
			item.Text = string.Format("{0} -> {1}", sourceItem.Text, destinationItem.Text);
			item.Tag = assoc;
			item.ImageKey = "association";
			this.associationsListView.Items.Add(item);

			sourceItem.Remove();
			destinationItem.Remove();

			// Selecting the new entry raises associationsListView_SelectedIndexChanged, so the
			// Remove button's state is updated.
			item.Selected = true;
		}
		#endregion

		#endregion

		#region Private Properties

		#region LastImportSourceFolderPath
		/// <summary>
		/// The folder is read from persisted settings under the same key the setter writes. The
		/// path of the user's Personal folder is passed to RestoreValue as the second argument.
		/// </summary>
		private static DirectoryInfo LastImportSourceFolderPath
		{
			get
			{
				string tmp = ConvertHelper.ToString(
					PersistanceHelper.RestoreValue("LastImportSourceFolderPath", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)));
				return new DirectoryInfo(tmp);
			} // get
			set
			{
				PersistanceHelper.SaveValue("LastImportSourceFolderPath", (value == null) ? string.Empty : value.FullName);
			} // set
		} // LastImportSourceFolderPath
		#endregion

		#region SourceFilePath
		/// <summary>
		/// The path is kept in a read-only text box that only the browse dialog and Load set. The
		/// getter returns a new FileInfo on each call, or null when the text is empty.
		/// </summary>
		private FileInfo SourceFilePath
		{
			get
			{
				if (string.IsNullOrEmpty(this.sourceFilePathTextBox.Text))
					return null;
				else
					return new FileInfo(this.sourceFilePathTextBox.Text);
			} // get
			set
			{
				// Clearing the path also clears the persisted folder; setting it stores the file's
				// directory for the next browse.
				if (value == null)
				{
					this.sourceFilePathTextBox.Text = null;
					LastImportSourceFolderPath = null;
				}
				else
				{
					this.sourceFilePathTextBox.Text = value.FullName;
					LastImportSourceFolderPath = value.Directory;
				}
			} // set
		}
		#endregion

		#region ConnectionString
		private SmartConnectionString ConnectionString
		{
			get
			{
				// Only the Excel branch reads SourceFilePath.FullName directly. It is reached only
				// when ConnectionMode returned MSExcel, which requires a non-null, existing file.
				switch (this.ConnectionMode)
				{
					case ImportDatabasePreviewControl.ConnectionModeType.MSAccess:
						return AdoNetOleDBQuerier.GetJetFilePathConnectionString(this.SourceFilePath);
					case ImportDatabasePreviewControl.ConnectionModeType.MSExcel:
						// With HDR=NO, Jet returns the first row as data, so the
						// first-row-as-headline option is handled by the preview instead. IMEX=1
						// makes Jet read columns with mixed content as text.
						return new SmartConnectionString(string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}; Extended Properties=\"Excel 8.0; HDR=NO; IMEX=1;\"", this.SourceFilePath.FullName));
				}

				// For Unknown mode there is no connection string, and null is returned.
				return null;
			} // get
		} // ConnectionString
		#endregion

		#region ConnectionMode
		private ImportDatabasePreviewControl.ConnectionModeType ConnectionMode
		{
			get
			{
				// The mode is recomputed from the file on every call; a missing or unsupported
				// file gives Unknown.
				if (this.SourceFilePath == null || !this.SourceFilePath.Exists || !isValidImportExtension(this.SourceFilePath.Extension))
					return ImportDatabasePreviewControl.ConnectionModeType.Unknown;

				string normalizedExt = this.SourceFilePath.Extension.ToLowerInvariant().Trim('.');
				switch (normalizedExt)
				{
					case "mdb": return ImportDatabasePreviewControl.ConnectionModeType.MSAccess;
					case "accdb": return ImportDatabasePreviewControl.ConnectionModeType.MSAccess;
					case "xlsx": return ImportDatabasePreviewControl.ConnectionModeType.MSExcel;
					case "xlc": return ImportDatabasePreviewControl.ConnectionModeType.MSExcel;
					case "xls": return ImportDatabasePreviewControl.ConnectionModeType.MSExcel;
				}
				return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
			} // get
		} // ConnectionMode
		#endregion

		#endregion

		#region Event-Handler

		#region ImportDatabaseForm_Load()
		/// <summary>
		/// Handles the Load event of the ImportDatabaseForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ImportDatabaseForm_Load(object sender, EventArgs e)
		{
			PersistanceHelper.RestoreState(this);
			this.CenterToParent();
			// The last used path is restored; going through the setter also stores its folder for
			// the browse dialog.
			string filePath = PersistanceHelper.RestoreValue("SourceFilePath") as string;
			if (!string.IsNullOrEmpty(filePath))
			{
				this.SourceFilePath = new FileInfo(filePath);
			}

			// Hier die Listen so füllen, daß wir sie bei Gelegenheit nur noch anzeigen müssen und nicht viel ändern müssen.
			this.InitiallyFillLists();

			FillItemToControls();

			// Hack to initially resize the columns in this tabcontrol:
			this.tableListView_SizeChanged(null, null);
			// The size handlers ignore sender and e, so they are called here with null to set the
			// initial column widths.
			this.fieldsToImportListView_SizeChanged(null, null);
			this.databaseStyleFieldsListView_SizeChanged(null, null);
			this.associationsListView_SizeChanged(null, null);

			// UpdateUI then applies the button states for the restored path.
			this.UpdateUI();
		}
		#endregion

		#region ImportDatabaseForm_FormClosing()
		/// <summary>
		/// Handles the form closing.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
		private void ImportDatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The path is saved only when one is set, so closing with an empty box keeps the
			// previously saved path.
			PersistanceHelper.SaveState(this);
			FileInfo filePath = SourceFilePath;
			if (filePath != null)
			{
				PersistanceHelper.SaveValue("SourceFilePath", filePath.FullName);
			}
		}
		#endregion

		#region current_ExceptionOccured()
		private void current_ExceptionOccured(object sender, ExceptionOccuredEventArgs args)
		{
			// SuppressDefault stops the host's own exception handling for this event. This handler
			// is subscribed only while process() runs.
			this.progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
			this.progressControl.LogError(args.Exception);
			this._exceptionReported = true;
			args.RoutingResult = ExceptionOccuredEventArgs.HandlerRoutingResult.SuppressDefault;
		}
		#endregion

		#region wizardControl_WizardPageChanged()
		/// <summary>
		/// Handles the WizardPageChanged event of the wizardControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevComponents.DotNetBar.WizardPageChangeEventArgs"/> instance containing the event data.</param>
		private void wizardControl_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
		{
			// Table and mapping pages initialize only on their first visit. Going back and forth
			// keeps the user's selections until updatePreview or a new file removes the page from
			// the set.
			if (!_everDisplayedPage.Contains(e.NewPage))
			{
				if (e.NewPage == this.tableSelectionWizardPage)
				{
					this.initializeTableSelectionPage();
				}
				else if (e.NewPage == this.fieldAssociationsWizardPage)
				{
					this.initializeFieldAssociationsPage();
				}

				// The page is recorded even if no initializer ran for it, as for the welcome page.
				_everDisplayedPage.Add(e.NewPage);
			}

			this.UpdateUI();
		}
		#endregion

		#region wizardControl_FinishButtonClick()
		/// <summary>
		/// Handles the FinishButtonClick event of the wizardControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
		private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
		{
			// The wizard moves to the processing page before the import starts. DoEvents lets that
			// page paint before process() blocks the UI thread.
			this.wizardControl.SelectedPage = this.processingWizardPage;
			this.progressControl.ClearLog();
			Application.DoEvents();

			this.process();
		}
		#endregion

		#region buttonBrowseForFile_Click()
		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// The combined pattern lists both Excel and Access extensions for the first filter
				// entry; each filter is a description followed by its pattern, separated by "|".
				string allImportableFileExts = string.Format("{0};{1}", "*.xls;*.xlc;*.xlsx", "*.mdb;*.accdb");

				dialog.Filter = string.Format(
					"{0}|{1}|{2}|{3}|{4}|{5}||",
					Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_AllImportableFiles,
					allImportableFileExts,
					Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftExcelDocuments,
					"*.xls;*.xlc;*.xlsx",
					Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftAccessDatabases,
					"*.mdb;*.accdb"
				);
				dialog.FilterIndex = 0;
				// The dialog opens in the folder of the last chosen file, read from persisted
				// settings.
				dialog.InitialDirectory = LastImportSourceFolderPath.FullName;
				dialog.CheckFileExists = true;
				dialog.Multiselect = false;

				if (dialog.ShowDialog(Form.ActiveForm) == DialogResult.OK)
				{
					// Removing both pages from _everDisplayedPage makes the next visit reload
					// table names and rebuild the mapping for the new file.
					this.SourceFilePath = new FileInfo(dialog.FileName);

					// Löschen der Seitentabs, dass die Logik greift:
					this._everDisplayedPage.Remove(this.tableSelectionWizardPage);
					this._everDisplayedPage.Remove(this.fieldAssociationsWizardPage);
					this.UpdateUI();
				}
			}
		}
		#endregion

		#region fileSelectionWizardPage_BeforePageDisplayed()
		private void fileSelectionWizardPage_BeforePageDisplayed(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
		{
			// Next is recomputed whenever the file page is about to be shown, including on Back.
			this.UpdateUI();
		}
		#endregion

		#region tableListView_SizeChanged()
		/// <summary>
		/// All four list views resize through the same helper with the factor 0.99; Load also calls
		/// these handlers once directly.
		/// </summary>
		private void tableListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(this.tableListView, 0.99);
		}
		#endregion

		#region fieldsToImportListView_SizeChanged()
		private void fieldsToImportListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(this.fieldsToImportListView, 0.99);
		}
		#endregion

		#region databaseStyleFieldsListView_SizeChanged()
		private void databaseStyleFieldsListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(this.databaseStyleFieldsListView, 0.99);
		}
		#endregion

		#region associationsListView_SizeChanged()
		private void associationsListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(this.associationsListView, 0.99);
		}
		#endregion

		#region dataSourceTypeRadioButton_CheckedChanged()
		/// <summary>
		/// Technical name of the selected data source type has changed.
		/// </summary>
		private void tableRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons lead here, and switching raises CheckedChanged on both, so this
			// runs twice per switch with the same result.
			if (this.tableRadioButton.Checked)
			{
				this.fillList(this._tableNames);
			}
			else // views
			{
				this.fillList(this._viewNames);
			}

			// fillList already refreshes the preview through the selection change; this call also
			// covers an empty list, where no selection event occurs.
			this.updatePreview();
			this.UpdateUI();
		} // dataSourceTypeRadioButton_CheckedChanged()
		#endregion

		#region rangeRadioButton_CheckedChanged()
		private void rangeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Calls tableRadioButton_CheckedChanged() in ad hoc and updates preview too:
			this.tableRadioButton_CheckedChanged(null, null);
		}
		#endregion

		#region firstRowContainsHeadlineCheckBox_CheckedChanged()
		/// <summary>
		/// Handles the firstRowContainsHeadlineCheckBox_CheckedChanged event
		/// </summary>
		private void firstRowContainsHeadlineCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The check box is disabled for Access sources, so this only changes Excel previews.
			this.updatePreview();
			this.UpdateUI();

		} // firstRowContainsHeadlineCheckBox_CheckedChanged()
		#endregion

		#region buttonSuggestion_Click()
		private void buttonSuggestion_Click(object sender, EventArgs e)
		{
			// The suggestion starts from a full reset: manual associations are dropped and
			// fillSourceFields restores every column and field.
			this.associationsListView.Items.Clear();
			this.fillSourceFields();

			// Redrawing is suspended because many items may move between the three lists.
			this.fieldsToImportListView.BeginUpdate();
			this.databaseStyleFieldsListView.BeginUpdate();
			this.associationsListView.BeginUpdate();
			try
			{
				// The loop walks backwards because connect removes the source item from this list;
				// indexes below i still point to items not yet visited.
				for (int i = this.fieldsToImportListView.Items.Count - 1; i >= 0; i--)
				{
					// iterate all fields-to-import-list items
					ListViewItem src = this.fieldsToImportListView.Items[i];

					for (int j = 0; j < this.databaseStyleFieldsListView.Items.Count; j++)
					{
						// iterate the database-style-fields-list
						ListViewItem dst = this.databaseStyleFieldsListView.Items[j];

						// If an equal text is found:
						if (String.Compare(src.Text, dst.Text, true) == 0)
						{
							// connect both items - removes the associated items from their lists
							connect(src, dst);
							break;
						}
					} // foreach assoc'ted items
				} // foreach fields-to-import
			}
			finally
			{
				this.fieldsToImportListView.EndUpdate();
				this.databaseStyleFieldsListView.EndUpdate();
				this.associationsListView.EndUpdate();
			}

			this.UpdateUI();
		} // buttonSuggestion_Click()
		#endregion

		private void buttonConnect_Click(object sender, EventArgs e)
		{
			// get selected items
			ListViewItem src = this.fieldsToImportListView.SelectedItems[0];
			ListViewItem dst = this.databaseStyleFieldsListView.SelectedItems[0];

			connect(src, dst);

			// The first remaining items are selected again so the user can keep connecting without
			// clicking first.
			if (this.fieldsToImportListView.Items.Count > 0)
			{
				this.fieldsToImportListView.Items[0].Selected = true;
			}
			if (this.databaseStyleFieldsListView.Items.Count > 0)
			{
				this.databaseStyleFieldsListView.Items[0].Selected = true;
			}

			this.UpdateUI();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// get selected item
			ListViewItem associationItem = this.associationsListView.SelectedItems[0];

			// get underlying association object
			ColumnAssociation association = (ColumnAssociation)associationItem.Tag;


			// readd entries to lists
			ListViewItem src = new ListViewItem();
			// The source entry is rebuilt from the association exactly as fillSourceFields creates
			// it, with the int index in Tag, so connect can cast it again.
			src.Text = association.SourceColumnDisplayName;
			// Store the real column index in Tag-property:
			src.Tag = association.SourceColumnIndex;
			src.ImageKey = "field";
			this.fieldsToImportListView.Items.Add(src);
			src.Selected = true;

			ListViewItem dst = new ListViewItem();
			// The destination entry needs no Tag; connect only reads its text.
			dst.Text = association.DestinationColumnName;
			dst.ImageKey = "field";
			this.databaseStyleFieldsListView.Items.Add(dst);
			dst.Selected = true;

			// remove association item
			associationItem.Remove();

			// Both lists are sorted after the returned entries have been added.
			this.fieldsToImportListView.Sort();
			this.databaseStyleFieldsListView.Sort();

			this.UpdateUI();
		}

		#region someListView_SelectedIndexChanged
		private void tableListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A new table resets the mapping page through updatePreview, because its columns may
			// differ.
			this.updatePreview();
			this.UpdateUI();
		} // tableListView_SelectedIndexChanged()

		private void fieldsToImportListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		}

		private void databaseStyleFieldsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		}

		private void associationsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		}
		#endregion

		private void buttonOpenFile_Click(object sender, EventArgs e)
		{
			// The shell opens the file with its associated program; the button is enabled only on
			// the file page when the path exists.
			Host.Current.ShellExecute(this.SourceFilePath.FullName);
		}

		#endregion

		#region Private Classes

		#region ColumnAssociation
		/// <summary>
		/// Holds one column mapping. SourceColumnIndex indexes the columns of the table from
		/// GetTable, DestinationColumnName is the key written into item.Values, and the display
		/// name lets buttonRemove_Click rebuild the source entry.
		/// </summary>
		public class ColumnAssociation
		{
			public string SourceColumnDisplayName { get; set; }

			public int SourceColumnIndex { get; set; }

			public string DestinationColumnName { get; set; }
		}
		#endregion

		#endregion

		#region Private Fields
		/// <summary>
		/// True only while process() runs processCore.
		/// </summary>
		private bool _isProcessing = false;

		/// <summary>
		/// True when processCore threw, or the host reported an exception, while process() ran it.
		/// </summary>
		private bool _exceptionReported = false;

		/// <summary>
		/// To check, if connection string must be recreated...
		/// </summary>
		private FileInfo _lastConnectionFilePath = null;

		/// <summary>
		/// Holds the pages whose one-time initialization has run; wizardControl_WizardPageChanged
		/// adds to it, and updatePreview and the browse handler remove from it.
		/// </summary>
		private readonly Set<DevComponents.DotNetBar.WizardPage> _everDisplayedPage = new Set<DevComponents.DotNetBar.WizardPage>();

		/// <summary>
		/// Holds Access table names or Excel worksheet names ending in "$"; shown when the table
		/// radio button is checked. _viewNames holds the names shown in range mode.
		/// </summary>
		private readonly List<string> _tableNames = new List<string>();

		/// <summary>
		/// Maybe empty, if SourceFilePath is an Access file (Access has no views, it has queries, which are different things)
		/// </summary>
		private readonly List<string> _viewNames = new List<string>();
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's component container owns the image list and tool tip created with it.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Auto-generated code in InitializeComponent

		#region Private Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button buttonSuggestion;
		private System.Windows.Forms.Button buttonOpenFile;
		#endregion

		#region InitializeComponent()
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDatabaseForm));
            this.wizardControl = new DevComponents.DotNetBar.Wizard();
            this.welcomeWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fileSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.buttonBrowseForFile = new System.Windows.Forms.Button();
            this.sourceFilePathTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tableSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.previewListView = new NorvoFen.Main.UI.PageItems.ImportDatabasePreviewControl();
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.firstRowContainsHeadlineCheckBox = new System.Windows.Forms.CheckBox();
            this.tableListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.rangeRadioButton = new System.Windows.Forms.RadioButton();
            this.tableRadioButton = new System.Windows.Forms.RadioButton();
            this.fieldAssociationsWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.databaseStyleFieldsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.fieldsToImportListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSuggestion = new System.Windows.Forms.Button();
            this.associationsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.processingWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.progressControl = new NorvoFen.RuntimeGui.UI.WizardProgressUserControl();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.fileSelectionWizardPage.SuspendLayout();
            this.tableSelectionWizardPage.SuspendLayout();
            this.fieldAssociationsWizardPage.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.processingWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.ButtonHeight = 26;
            this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.FinishButtonTabIndex = 3;
            // 
            // 
            // 
            this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
            this.wizardControl.FooterStyle.BorderBottomWidth = 1;
            this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderLeftWidth = 1;
            this.wizardControl.FooterStyle.BorderRightWidth = 1;
            this.wizardControl.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderTopWidth = 1;
            this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.wizardControl.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.HeaderImage")));
            this.wizardControl.HeaderImageSize = new System.Drawing.Size(48, 48);
            // 
            // 
            // 
            this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardControl.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
            this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
            this.wizardControl.HeaderStyle.BorderRightWidth = 1;
            this.wizardControl.HeaderStyle.BorderTopWidth = 1;
            this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.wizardControl.HelpButtonVisible = false;
            this.wizardControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizardControl.MinimumSize = new System.Drawing.Size(518, 394);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.welcomeWizardPage,
            this.fileSelectionWizardPage,
            this.tableSelectionWizardPage,
            this.fieldAssociationsWizardPage,
            this.processingWizardPage});
            this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
            this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Controls.Add(this.pictureBox1);
            this.welcomeWizardPage.Controls.Add(this.label1);
            this.welcomeWizardPage.Controls.Add(this.label2);
            this.welcomeWizardPage.Controls.Add(this.label3);
            this.welcomeWizardPage.InteriorPage = false;
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            // 
            // 
            // 
            this.welcomeWizardPage.Style.BackColor = System.Drawing.Color.White;
            this.welcomeWizardPage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Style.BackgroundImage")));
            this.welcomeWizardPage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // fileSelectionWizardPage
            // 
            resources.ApplyResources(this.fileSelectionWizardPage, "fileSelectionWizardPage");
            this.fileSelectionWizardPage.AntiAlias = false;
            this.fileSelectionWizardPage.Controls.Add(this.buttonOpenFile);
            this.fileSelectionWizardPage.Controls.Add(this.buttonBrowseForFile);
            this.fileSelectionWizardPage.Controls.Add(this.sourceFilePathTextBox);
            this.fileSelectionWizardPage.Controls.Add(this.label4);
            this.fileSelectionWizardPage.Name = "fileSelectionWizardPage";
            this.fileSelectionWizardPage.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.fileSelectionWizardPage_BeforePageDisplayed);
            // 
            // buttonOpenFile
            // 
            resources.ApplyResources(this.buttonOpenFile, "buttonOpenFile");
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.toolTip1.SetToolTip(this.buttonOpenFile, resources.GetString("buttonOpenFile.ToolTip"));
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonBrowseForFile
            // 
            resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
            this.buttonBrowseForFile.Name = "buttonBrowseForFile";
            this.buttonBrowseForFile.UseVisualStyleBackColor = true;
            this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
            // 
            // sourceFilePathTextBox
            // 
            resources.ApplyResources(this.sourceFilePathTextBox, "sourceFilePathTextBox");
            this.sourceFilePathTextBox.Name = "sourceFilePathTextBox";
            this.sourceFilePathTextBox.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tableSelectionWizardPage
            // 
            resources.ApplyResources(this.tableSelectionWizardPage, "tableSelectionWizardPage");
            this.tableSelectionWizardPage.AntiAlias = false;
            this.tableSelectionWizardPage.Controls.Add(this.previewListView);
            this.tableSelectionWizardPage.Controls.Add(this.label5);
            this.tableSelectionWizardPage.Controls.Add(this.firstRowContainsHeadlineCheckBox);
            this.tableSelectionWizardPage.Controls.Add(this.tableListView);
            this.tableSelectionWizardPage.Controls.Add(this.rangeRadioButton);
            this.tableSelectionWizardPage.Controls.Add(this.tableRadioButton);
            this.tableSelectionWizardPage.Name = "tableSelectionWizardPage";
            // 
            // previewListView
            // 
            resources.ApplyResources(this.previewListView, "previewListView");
            this.previewListView.AutoCheckSelected = true;
            this.previewListView.ColumnTypes = null;
            this.previewListView.ConnectionMode = NorvoFen.Main.UI.PageItems.ImportDatabasePreviewControl.ConnectionModeType.Unknown;
            this.previewListView.ConnectionString = null;
            this.previewListView.FullRowSelect = true;
            this.previewListView.GridLines = true;
            this.previewListView.HideSelection = false;
            this.previewListView.Name = "previewListView";
            this.previewListView.ShowItemToolTips = true;
            this.previewListView.SmallImageList = this.listViewImageList;
            this.previewListView.UseCompatibleStateImageBehavior = false;
            this.previewListView.UseTriStateCheckBoxes = false;
            this.previewListView.View = System.Windows.Forms.View.Details;
            // 
            // listViewImageList
            // 
            this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listViewImageList.Images.SetKeyName(0, "table");
            this.listViewImageList.Images.SetKeyName(1, "association");
            this.listViewImageList.Images.SetKeyName(2, "field");
            this.listViewImageList.Images.SetKeyName(3, "record");
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // firstRowContainsHeadlineCheckBox
            // 
            resources.ApplyResources(this.firstRowContainsHeadlineCheckBox, "firstRowContainsHeadlineCheckBox");
            this.firstRowContainsHeadlineCheckBox.Name = "firstRowContainsHeadlineCheckBox";
            this.firstRowContainsHeadlineCheckBox.UseVisualStyleBackColor = true;
            this.firstRowContainsHeadlineCheckBox.CheckedChanged += new System.EventHandler(this.firstRowContainsHeadlineCheckBox_CheckedChanged);
            // 
            // tableListView
            // 
            resources.ApplyResources(this.tableListView, "tableListView");
            this.tableListView.AutoCheckSelected = true;
            this.tableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.tableListView.ColumnTypes = null;
            this.tableListView.FullRowSelect = true;
            this.tableListView.HideSelection = false;
            this.tableListView.Name = "tableListView";
            this.tableListView.ShowItemToolTips = true;
            this.tableListView.SmallImageList = this.listViewImageList;
            this.tableListView.UseCompatibleStateImageBehavior = false;
            this.tableListView.UseTriStateCheckBoxes = false;
            this.tableListView.View = System.Windows.Forms.View.Details;
            this.tableListView.SelectedIndexChanged += new System.EventHandler(this.tableListView_SelectedIndexChanged);
            this.tableListView.SizeChanged += new System.EventHandler(this.tableListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // rangeRadioButton
            // 
            resources.ApplyResources(this.rangeRadioButton, "rangeRadioButton");
            this.rangeRadioButton.Name = "rangeRadioButton";
            this.rangeRadioButton.TabStop = true;
            this.rangeRadioButton.UseVisualStyleBackColor = true;
            this.rangeRadioButton.CheckedChanged += new System.EventHandler(this.rangeRadioButton_CheckedChanged);
            // 
            // tableRadioButton
            // 
            resources.ApplyResources(this.tableRadioButton, "tableRadioButton");
            this.tableRadioButton.Name = "tableRadioButton";
            this.tableRadioButton.TabStop = true;
            this.tableRadioButton.UseVisualStyleBackColor = true;
            this.tableRadioButton.CheckedChanged += new System.EventHandler(this.tableRadioButton_CheckedChanged);
            // 
            // fieldAssociationsWizardPage
            // 
            resources.ApplyResources(this.fieldAssociationsWizardPage, "fieldAssociationsWizardPage");
            this.fieldAssociationsWizardPage.Controls.Add(this.tableLayoutPanel2);
            this.fieldAssociationsWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
            this.fieldAssociationsWizardPage.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.databaseStyleFieldsListView);
            this.panel2.Controls.Add(this.label6);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // databaseStyleFieldsListView
            // 
            resources.ApplyResources(this.databaseStyleFieldsListView, "databaseStyleFieldsListView");
            this.databaseStyleFieldsListView.AutoCheckSelected = true;
            this.databaseStyleFieldsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.databaseStyleFieldsListView.FullRowSelect = true;
            this.databaseStyleFieldsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.databaseStyleFieldsListView.HideSelection = false;
            this.databaseStyleFieldsListView.MultiSelect = false;
            this.databaseStyleFieldsListView.Name = "databaseStyleFieldsListView";
            this.databaseStyleFieldsListView.SmallImageList = this.listViewImageList;
            this.databaseStyleFieldsListView.UseCompatibleStateImageBehavior = false;
            this.databaseStyleFieldsListView.UseTriStateCheckBoxes = false;
            this.databaseStyleFieldsListView.View = System.Windows.Forms.View.Details;
            this.databaseStyleFieldsListView.SelectedIndexChanged += new System.EventHandler(this.databaseStyleFieldsListView_SelectedIndexChanged);
            this.databaseStyleFieldsListView.SizeChanged += new System.EventHandler(this.databaseStyleFieldsListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.fieldsToImportListView);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // fieldsToImportListView
            // 
            resources.ApplyResources(this.fieldsToImportListView, "fieldsToImportListView");
            this.fieldsToImportListView.AutoCheckSelected = true;
            this.fieldsToImportListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.fieldsToImportListView.FullRowSelect = true;
            this.fieldsToImportListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fieldsToImportListView.HideSelection = false;
            this.fieldsToImportListView.MultiSelect = false;
            this.fieldsToImportListView.Name = "fieldsToImportListView";
            this.fieldsToImportListView.SmallImageList = this.listViewImageList;
            this.fieldsToImportListView.UseCompatibleStateImageBehavior = false;
            this.fieldsToImportListView.UseTriStateCheckBoxes = false;
            this.fieldsToImportListView.View = System.Windows.Forms.View.Details;
            this.fieldsToImportListView.SelectedIndexChanged += new System.EventHandler(this.fieldsToImportListView_SelectedIndexChanged);
            this.fieldsToImportListView.SizeChanged += new System.EventHandler(this.fieldsToImportListView_SizeChanged);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonSuggestion);
            this.groupBox2.Controls.Add(this.associationsListView);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonSuggestion
            // 
            resources.ApplyResources(this.buttonSuggestion, "buttonSuggestion");
            this.buttonSuggestion.Name = "buttonSuggestion";
            this.buttonSuggestion.UseVisualStyleBackColor = true;
            this.buttonSuggestion.Click += new System.EventHandler(this.buttonSuggestion_Click);
            // 
            // associationsListView
            // 
            resources.ApplyResources(this.associationsListView, "associationsListView");
            this.associationsListView.AutoCheckSelected = true;
            this.associationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.associationsListView.FullRowSelect = true;
            this.associationsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.associationsListView.HideSelection = false;
            this.associationsListView.MultiSelect = false;
            this.associationsListView.Name = "associationsListView";
            this.associationsListView.SmallImageList = this.listViewImageList;
            this.associationsListView.UseCompatibleStateImageBehavior = false;
            this.associationsListView.UseTriStateCheckBoxes = false;
            this.associationsListView.View = System.Windows.Forms.View.Details;
            this.associationsListView.SelectedIndexChanged += new System.EventHandler(this.associationsListView_SelectedIndexChanged);
            this.associationsListView.SizeChanged += new System.EventHandler(this.associationsListView_SizeChanged);
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonConnect);
            this.panel3.Controls.Add(this.buttonRemove);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // processingWizardPage
            // 
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
            this.processingWizardPage.AntiAlias = false;
            this.processingWizardPage.Controls.Add(this.progressControl);
            this.processingWizardPage.Name = "processingWizardPage";
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = false;
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // ImportDatabaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.wizardControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDatabaseForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ImportDatabaseForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDatabaseForm_FormClosing);
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.fileSelectionWizardPage.ResumeLayout(false);
            this.fileSelectionWizardPage.PerformLayout();
            this.tableSelectionWizardPage.ResumeLayout(false);
            this.tableSelectionWizardPage.PerformLayout();
            this.fieldAssociationsWizardPage.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.processingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Private Controls

		private DevComponents.DotNetBar.Wizard wizardControl;
        private DevComponents.DotNetBar.WizardPage welcomeWizardPage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private DevComponents.DotNetBar.WizardPage fileSelectionWizardPage;
		private System.Windows.Forms.Button buttonBrowseForFile;
		private System.Windows.Forms.TextBox sourceFilePathTextBox;
		private System.Windows.Forms.Label label4;
		private DevComponents.DotNetBar.WizardPage tableSelectionWizardPage;
		private DevComponents.DotNetBar.WizardPage processingWizardPage;
		private NorvoFen.RuntimeGui.UI.WizardProgressUserControl progressControl;
		private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
		private System.Windows.Forms.RadioButton rangeRadioButton;
		private System.Windows.Forms.RadioButton tableRadioButton;
		/// <summary>
		/// This control serves both as the on-screen preview and as the row source that processCore
		/// reads through GetTable.
		/// </summary>
		private ImportDatabasePreviewControl previewListView;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox firstRowContainsHeadlineCheckBox;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl tableListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private DevComponents.DotNetBar.WizardPage fieldAssociationsWizardPage;
		private System.Windows.Forms.ImageList listViewImageList;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel2;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl databaseStyleFieldsListView;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label7;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl fieldsToImportListView;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.GroupBox groupBox2;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl associationsListView;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button buttonConnect;
		private System.Windows.Forms.Button buttonRemove;

		#endregion

		private PictureBox pictureBox1;

		#endregion
	}
}
