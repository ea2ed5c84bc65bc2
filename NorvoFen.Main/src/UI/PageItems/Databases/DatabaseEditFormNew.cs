/*
 * Edits a WebDatabase page item in a dialog: a name box and a list view of the database's entries,
 * with one column per field of the item's style. Setting PageItem loads that style into
 * _databaseStyle, which InitiallyFillLists, the row builder and Sort all read, so PageItem must be
 * set before the lists are filled. Entries are edited through DatabaseElementEditFormNew. New and
 * copied entries, deletions and reorders are written to storage at once. Edited entries are only
 * marked NeedsCommit and are stored later by Commit. The form also serves as the
 * IPersistentPairStorage for the list view's sort state, keeping it in the page item's
 * DynamicSettings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Windows;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.ChangeLog;
using NorvoFen.Main.UI.Common;
using NorvoFen.Main.UI.PageItems.Common;
using NorvoFen.Main.Utilities;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeGui.Localizing;
using NorvoFen.RuntimeGui.Code.SortingHelper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Pickers;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Windows.Sorting;
using Zeta.EnterpriseLibrary.Tools.Storage;
using Zeta.EnterpriseLibrary.Tools;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.UI.PageItems.Databases
{
public class DatabaseEditFormNew : PageItemEditFormNewBase, IPersistentPairStorage
{
	#region Subclasses

	/// <summary>
	/// Orders rows by comparing the WebDatabaseItem held in each row's Tag; any row whose Tag is
	/// not a WebDatabaseItem makes the cast throw.
	/// </summary>
	private class ItemSorter: IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			ListViewItem firstItem = (ListViewItem)x;
			ListViewItem secondItem = (ListViewItem)y;
			WebDatabaseItem first = (WebDatabaseItem)firstItem.Tag;
			WebDatabaseItem second = (WebDatabaseItem)secondItem.Tag;

			return first.CompareTo(second);
		}

		#endregion
	}

	#endregion

	#region Fields

	/// <summary>
	/// Style of the edited database, reloaded whenever PageItem is set; SortType and
	/// FieldDefinitions are read from it throughout the form.
	/// </summary>
	private WebDatabaseStyle _databaseStyle;
	/// <summary>
	/// Set after the first grid fill; reloadGrid uses it to skip repeat loads unless forced, and to
	/// commit and reload items from the source on every later load.
	/// </summary>
	private bool _wasCalled;

	private IContainer components;
	private PanelControl panelControl1;
	private SimpleButton buttonCancel;
	private SimpleButton buttonOK;
	private SimpleButton buttonPreview;
	private SimpleButton buttonFullDialog;
	private TextEdit nameTextBox;
	private LabelControl nameLabel;
	private DragAndDropListView elementsListView;
	private ColumnHeader columnHeader1;
	private LineUserControl lineUserControl1;
	private LabelControl labelControl1;
	private SimpleButton buttonMoveElementDown;
	private SimpleButton buttonMoveElementUp;
	private SimpleButton buttonCopyElement;
	private SimpleButton buttonDeleteElement;
	private SimpleButton buttonNewElement;
	private SimpleButton buttonEditElement;
	private SimpleButton buttonImport;

	#endregion

	/// <summary>
	/// Automatic restore and sorting are turned off so that InitiallyFillLists restores sort state
	/// only for styles that are not manually sortable. The storage handlers route that state into
	/// this form.
	/// </summary>
	public DatabaseEditFormNew()
	{
		InitializeComponent();

		if (!DesignMode)
		{
			elementsListView.AutoRestoreState = false;
			elementsListView.AutoSorting = false;

			elementsListView.PersistingSortState +=
				elementsListView_PersistingSortState;
			elementsListView.RestoringSortState +=
				elementsListView_RestoringSortState;
		}
	}


	 /// <summary>
	 /// Besides copying the name back, stores every entry edit still marked NeedsCommit.
	 /// </summary>
	 protected override void FillControlsToItem()
	 {
		 base.FillControlsToItem();

		 PageItem.Name = nameTextBox.Text;

		 Commit();
	 }

	/// <summary>
	/// Up is enabled only for a single selected row that is not first, and Down only for one that
	/// is not last. For example, with 3 rows and row 2 selected, Up is true and Down is false,
	/// because 2 &lt; 3 - 1 fails. Preview is hidden under inline editing, and nothing here shows
	/// it again.
	/// </summary>
	public override void DoUpdateUI(UpdateUIInformation information)
	{
		if (MainHost.Current.IsExiting)
		{
			return;
		}

		if (!UuiController.ShouldProcess(information))
		{
			return;
		}

		base.DoUpdateUI(information);

		bool somethingSelected = elementsListView.SelectedItems.Count > 0;
		bool onlyOneSelected = somethingSelected &&
			elementsListView.SelectedItems.Count == 1;

		buttonEditElement.Enabled = onlyOneSelected;
		buttonDeleteElement.Enabled = somethingSelected;
		buttonCopyElement.Enabled = onlyOneSelected;

		buttonMoveElementUp.Enabled = onlyOneSelected &&
			elementsListView.SelectedIndices[0] > 0;
		buttonMoveElementDown.Enabled = onlyOneSelected &&
			elementsListView.SelectedIndices[0] <
			elementsListView.Items.Count - 1;

		if (MainHost.Current.WebProject.Settings.UseInlineEditing)
		{
			buttonPreview.Visible = false;
		}

	}


	/// <summary>
	/// Builds one column per field definition that is not GUI-only. Each column's Tag keeps the
	/// definition's position counted over all definitions, including skipped ones, so
	/// UpdateDatabaseItemInList can find it with GetFieldByPosition. For example, with definitions
	/// A, B (GUI-only) and C, the columns are A with tag 0 and C with tag 2. ColumnTypes follows
	/// the visible columns only.
	/// </summary>
	protected override void InitiallyFillLists()
	{
		base.InitiallyFillLists();

		elementsListView.Columns.Clear();

		if (_databaseStyle.FieldDefinitions != null)
		{
			List<Type> types = new List<Type>();
			int i = 0;
			foreach (WebStyleFieldDefinitionBase fieldDefinition in
				_databaseStyle.FieldDefinitions)
			{
				if (!fieldDefinition.IsForGuiOnly)
				{
					types.Add(fieldDefinition.FieldNetType);
					ColumnHeader column = elementsListView.Columns.Add(
						fieldDefinition.Name, 150);

					column.Tag = i;
				}

				i++;
			}

			elementsListView.ColumnTypes = types.ToArray();
		}

		// Manually sortable styles keep the list order the user sets: drag and reorder are allowed
		// only in advanced GUI mode, and the move buttons are shown. Other styles restore their
		// saved column sort instead.
		if (_databaseStyle.SortType == DatabaseSortType.ManualSortableCustom)
		{
			elementsListView.HeaderStyle = ColumnHeaderStyle.Clickable;
			elementsListView.AllowDrop =
				MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode;
			elementsListView.AllowReorder =
				MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode;

			buttonMoveElementUp.Visible = true;
			buttonMoveElementDown.Visible = true;
		}
		else
		{
			elementsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			elementsListView.AllowDrop = false;
			elementsListView.AllowReorder = false;
			elementsListView.RestoreSortState();

			buttonMoveElementUp.Visible = false;
			buttonMoveElementDown.Visible = false;
		}

		reloadGrid(true);
	}

	protected override void FillItemToControls()
	{
		base.FillItemToControls();

		nameTextBox.Text = PageItem.Name;
	}


	/// <summary>
	/// Each assignment reloads the style, so the columns and formatting follow the newly assigned
	/// database.
	/// </summary>
	public WebDatabase PageItem
	{
		get { return base.PageItem as WebDatabase; }
		set
		{
			base.PageItem = value;

			_databaseStyle = PageItem.SelfLoadStyle();
		}
	}

	/// <summary>
	/// This form has no change-log panel.
	/// </summary>
	protected override ItemChangeLogUserControl ChangeLogUserControl
	{
		get { return null; }
	}

	/// <summary>
	/// Without force, only the first call fills the grid. On any later load, pending edits are
	/// committed first, because ReloadItems replaces the in-memory entries and edits marked
	/// NeedsCommit would otherwise be lost. Rows are then rebuilt, sorted and the buttons
	/// refreshed.
	/// </summary>
	private void reloadGrid(bool force)
	{
		if (force || !_wasCalled)
		{
			if (_wasCalled)
			{
				// On re-load, we have to have them commited first
				Commit();

				PageItem.ReloadItems(OutputInformation.All);
			}

			elementsListView.Items.Clear();

			WebDatabaseItemCollection items = PageItem.Items;
			if (items != null)
			{
				foreach (WebDatabaseItem databaseItem in items)
				{
					AddDatabaseItemToList(databaseItem);
				}
			}

			Sort();

			PerformUpdateUI();

			_wasCalled = true;
		}
	}

	/// <summary>
	/// Manually sortable styles keep the row order as it stands. Otherwise the sorter is assigned
	/// so the list view sorts once, then removed so that rows added later are not re-sorted
	/// automatically.
	/// </summary>
	private void Sort()
	{
		if (_databaseStyle.SortType ==
			DatabaseSortType.ManualSortableCustom)
		{
			return;
		}

		elementsListView.ListViewItemSorter = new ItemSorter();
		elementsListView.ListViewItemSorter = null;
	}

	/// <summary>
	/// New rows are marked CommitSuccessful because every caller has either just stored the entry
	/// or just loaded it from storage.
	/// </summary>
	private void AddDatabaseItemToList(WebDatabaseItem databaseItem)
	{
		ListViewItem item = new ListViewItem();

		databaseItem.CommitState = CommitState.CommitSuccessful;

		UpdateDatabaseItemInList(item, databaseItem);

		elementsListView.Items.Add(item);
	}

	/// <summary>
	/// A row starts with a single subitem, so it is padded to the column count first; otherwise the
	/// assignment by column.Index would go out of range. Each column's Tag gives the field
	/// position, and the cell text comes from that field's grid formatter.
	/// </summary>
	private void UpdateDatabaseItemInList(ListViewItem item,
		WebDatabaseItem databaseItem)
	{
		item.Tag = databaseItem;
		item.ImageKey = "element";

		while (item.SubItems.Count < elementsListView.Columns.Count)
		{
			item.SubItems.Add(string.Empty);
		}

		foreach (ColumnHeader column in elementsListView.Columns)
		{
			int subItemIndex = (int)column.Tag;
			WebStyleFieldDefinitionBase fieldDefinition =
				_databaseStyle.GetFieldByPosition(subItemIndex);

			object subItemValue = databaseItem.Values[fieldDefinition.Name];

			string cellText =
				fieldDefinition.FormatStringForGrid(subItemValue,
					OutputInformation.All);

			item.SubItems[column.Index].Text = cellText;
		}
	}

	/// <summary>
	/// Stores only entries marked NeedsCommit and then marks them successful, so calling this again
	/// does not store anything twice.
	/// </summary>
	private void Commit()
	{
		foreach (ListViewItem item in elementsListView.Items)
		{
			WebObjectBase webDatabaseItem = (WebObjectBase)item.Tag;

			if (webDatabaseItem.CommitState == CommitState.NeedsCommit)
			{
				webDatabaseItem.Store(OutputInformation.All);
				webDatabaseItem.CommitState = CommitState.CommitSuccessful;
			}
		}
	}

	/// <summary>
	/// Takes the OrderPosition of the last row, not the maximum over all rows, and 0 when the list
	/// is empty. For example, an empty list gives the first new entry position 1, and a last row at
	/// 5 gives 6.
	/// </summary>
	private int HighestOrderPosition
	{
		get
		{
			if (elementsListView.Items.Count > 0)
			{
				WebDatabaseItem lastItem = (WebDatabaseItem)elementsListView
					.Items[elementsListView.Items.Count - 1].Tag;

				return lastItem.OrderPosition;
			}

			return 0;
		}
	}

	/// <summary>
	/// Returns every DynamicSettings key, not only the keys written for sort state.
	/// </summary>
	public string[] GetAllNames()
	{
		List<string> allNames = new List<string>();

		foreach (string key in PageItem.DynamicSettings.Keys)
		{
			allNames.Add(key);
		}

		return allNames.ToArray();
	}

	/// <summary>
	/// Values are stored as strings, so RetrieveValue hands back the string form, not the original
	/// type.
	/// </summary>
	public void PersistValue(string name, object value)
	{
		PageItem.DynamicSettings[name] = ConvertHelper.ToString(value);
	}

	public object RetrieveValue(string name, object fallbackValue)
	{
		if (PageItem.DynamicSettings.ContainsKey(name))
		{
			return PageItem.DynamicSettings[name];
		}

		return fallbackValue;
	}

	public object RetrieveValue(string name)
	{
		return RetrieveValue(name, null);
	}

	public void DeleteValue(string name)
	{
		if (PageItem.DynamicSettings.ContainsKey(name))
		{
			PageItem.DynamicSettings.Remove(name);
		}
	}

	/// <summary>
	/// There is nothing to flush, because values are written straight into DynamicSettings.
	/// </summary>
	public void Flush()
	{
		// nothing
	}

	/// <summary>
	/// After a drop, renumbers the order positions from the new row order, blocking until that
	/// finishes.
	/// </summary>
	private void elementsListView_DragDrop(object sender,
		DragEventArgs drgevent)
	{
		using (new WaitCursor(this, WaitCursorOption.ShortSleep))
		{
			elementsListView.EnsureItemsOrderPositionsSet(
				MainHost.Current.ThreadPoolManager,
				null, AsynchronousMode.Blocking,
				OutputInformation.All);
		}
	}

	/// <summary>
	/// Sort state is read from and written to this form's IPersistentPairStorage implementation.
	/// </summary>
	private void elementsListView_RestoringSortState(object sender,
		SortingListViewControl.RestoringSortStateEventArgs args)
	{
		args.Storage = this;
	}

	private void elementsListView_PersistingSortState(object sender,
		SortingListViewControl.PersistingSortStateEventArgs args)
	{
		args.Storage = this;
	}

	private void DatabaseEditForm_Load(object sender, EventArgs e)
	{
		PerformUpdateUI();

		nameTextBox.Focus();
	}

	private void DatabaseEditForm_FormClosing(object sender,
		FormClosingEventArgs e)
	{
		// nothing
	}

	/// <summary>
	/// For manual sorting, order positions are written from the visible row order before SortItems
	/// runs, so the item collection ends up in the order shown.
	/// </summary>
	protected override void buttonOK_Click(object sender, EventArgs e)
	{
		if (_databaseStyle.SortType ==
			DatabaseSortType.ManualSortableCustom)
		{
			elementsListView.EnsureItemsOrderPositionsSet(
				MainHost.Current.ThreadPoolManager,
				null, AsynchronousMode.Blocking,
				OutputInformation.All);
		}

		PageItem.SortItems();

		base.buttonOK_Click(sender, e);
	}

	private void elementsListView_SelectedIndexChanged(object sender,
		EventArgs e)
	{
		PerformUpdateUI();
	}

	/// <summary>
	/// Refreshes the buttons first so that the Edit button's enabled state matches the row just
	/// clicked before the edit is triggered.
	/// </summary>
	private void elementsListView_DoubleClick(object sender, EventArgs e)
	{
		PerformUpdateUI();

		if (buttonEditElement.Enabled)
		{
			buttonEditElement.PerformClick();
		}
	}

	/// <summary>
	/// Keeps opening the dialog for fresh entries while the user confirms with WantContinue;
	/// cancelling or declining to continue ends the loop. Each accepted entry is filled with the
	/// style defaults, stored at once and placed after the last row.
	/// </summary>
	private void buttonNewElement_Click(object sender, EventArgs e)
	{
		while (true)
		{
			WebDatabaseItem itemToAdd = new WebDatabaseItem(PageItem);

			// Apply default values from style
			MainHost.Current.WebProject.PageItemManager.
				FillDefaultValuesFromStyle(itemToAdd);

			using (DatabaseElementEditFormNew form =
				new DatabaseElementEditFormNew())
			{
				form.Initialize(itemToAdd, true);

				if (form.ShowDialog(this) == DialogResult.OK)
				{
					// Add always to bottom
					itemToAdd.OrderPosition = HighestOrderPosition + 1;

					itemToAdd.Store(OutputInformation.All);

					AddDatabaseItemToList(itemToAdd);

					Sort();
					PerformUpdateUI();

					if (form.WantContinue)
					{
						// Continue...
					}
					else
					{
						break;
					}
				}
				else
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Edits a clone, so Cancel leaves the original untouched. On OK the changes are copied back
	/// and the entry is marked NeedsCommit; it is stored later by Commit.
	/// </summary>
	private void buttonEditElement_Click(object sender, EventArgs e)
	{
		ListViewItem itemInGrid = elementsListView.SelectedItems[0];
		WebDatabaseItem itemToEdit = (WebDatabaseItem)itemInGrid.Tag;

		WebDatabaseItem itemToEditTemp =
			(WebDatabaseItem)itemToEdit.Clone(OutputInformation.All);

		using (DatabaseElementEditFormNew form = new DatabaseElementEditFormNew())
		{
			form.Initialize(itemToEditTemp, false);

			if (form.ShowDialog(this) == DialogResult.OK)
			{
				itemToEdit.CopyFrom(itemToEditTemp, OutputInformation.All);
				itemToEdit.CommitState = CommitState.NeedsCommit;

				UpdateDatabaseItemInList(itemInGrid, itemToEdit);

				Sort();
				PerformUpdateUI();
			}
		}
	}

	/// <summary>
	/// ResetID makes the clone a separate entry when it is stored, placed after the last row.
	/// </summary>
	private void buttonCopyElement_Click(object sender, EventArgs e)
	{
		ListViewItem itemInGrid = elementsListView.SelectedItems[0];
		WebDatabaseItem itemToCopy = (WebDatabaseItem)itemInGrid.Tag;

		WebDatabaseItem itemToCopyTemp =
			(WebDatabaseItem)itemToCopy.Clone(OutputInformation.All);

		itemToCopyTemp.ResetID();

		using (DatabaseElementEditFormNew form =
			new DatabaseElementEditFormNew())
		{
			form.Initialize(itemToCopyTemp, false);

			if (form.ShowDialog(this) == DialogResult.OK)
			{
				// We put it at bottom always
				itemToCopyTemp.OrderPosition = HighestOrderPosition + 1;

				itemToCopyTemp.Store(OutputInformation.All);

				AddDatabaseItemToList(itemToCopyTemp);

				Sort();
				PerformUpdateUI();
			}
		}
	}

	/// <summary>
	/// The prompt text is chosen by how many rows are selected. After a Yes, each selected entry is
	/// deleted from storage and its row is removed.
	/// </summary>
	private void buttonDeleteElement_Click(object sender, EventArgs e)
	{
		string fmt =
			elementsListView.SelectedItems.Count == 1 ?
			Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedEntry :
			Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedEntries;

		if (MainHost.Current.MessageBoxShow(
			this, fmt,
			RuntimeBaseConfiguration.ApplicationTitle,
			MessageBoxButtons.YesNo,
			MessageBoxIcon.Question,
			MessageBoxDefaultButton.Button2) == DialogResult.Yes)
		{
			foreach (ListViewItem itemInGrid in elementsListView.SelectedItems)
			{
				WebDatabaseItem itemToDelete =
					(WebDatabaseItem)itemInGrid.Tag;

				itemToDelete.Delete(OutputInformation.All);

				itemInGrid.Remove();
			}

			PerformUpdateUI();
		}
	}

	/// <summary>
	/// Order positions are set before the move so they match the current rows, and set again
	/// afterwards to store the new order.
	/// </summary>
	private void buttonMoveElementUp_Click(object sender, EventArgs e)
	{
		elementsListView.ListViewItemSorter = null; // Deactivate custom sorting

		elementsListView.EnsureItemsOrderPositionsSet(
			MainHost.Current.ThreadPoolManager,
			null, AsynchronousMode.Blocking,
			OutputInformation.All);

		elementsListView.MoveItemUpByOne(elementsListView.SelectedItems[0]);

		elementsListView.EnsureItemsOrderPositionsSet(
			MainHost.Current.ThreadPoolManager,
			null, AsynchronousMode.Blocking,
			OutputInformation.All);

		PerformUpdateUI();
	}

	/// <summary>
	/// Mirrors the move-up handler, one row downward.
	/// </summary>
	private void buttonMoveElementDown_Click(object sender, EventArgs e)
	{
		elementsListView.ListViewItemSorter = null; // Deactivate custom sorting

		elementsListView.EnsureItemsOrderPositionsSet(
			MainHost.Current.ThreadPoolManager,
			null, AsynchronousMode.Blocking,
			OutputInformation.All);

		elementsListView.MoveItemDownByOne(elementsListView.SelectedItems[0]);

		elementsListView.EnsureItemsOrderPositionsSet(
			MainHost.Current.ThreadPoolManager,
			null, AsynchronousMode.Blocking,
			OutputInformation.All);

		PerformUpdateUI();
	}

	protected override void buttonPreview_Click(object sender, EventArgs e)
	{
		base.buttonPreview_Click(sender, e);
	}

	private void elementsListView_ColumnClick(object sender,
		ColumnClickEventArgs e)
	{
		PerformUpdateUI();
	}

	/// <summary>
	/// Passes the name text as currently typed, which is not yet copied to the item. On OK only the
	/// buttons are refreshed; the grid is not reloaded.
	/// </summary>
	private void buttonFullDialog_Click(object sender, EventArgs e)
	{
		using (DatabaseEditFormNewAdvanced form =
			new DatabaseEditFormNewAdvanced())
		{
			form.Initialize(PageItem, nameTextBox.Text, AreaInfo);

			if (form.ShowDialog(this) == DialogResult.OK)
			{
				PerformUpdateUI();
			}
		}
	}

	/// <summary>
	/// After an import the grid is force-reloaded, which commits pending edits first, and order
	/// positions are then assigned to the imported rows.
	/// </summary>
	private void buttonImport_Click(object sender, EventArgs e)
	{
		using (ImportDatabaseWizardForm form = new ImportDatabaseWizardForm())
		{
			form.ElementToEdit = PageItem;

			if (form.ShowDialog(this) == DialogResult.OK)
			{
				reloadGrid(true);

				elementsListView.EnsureItemsOrderPositionsSet(
					MainHost.Current.ThreadPoolManager,
					null, AsynchronousMode.Blocking,
					OutputInformation.All);
			}
		}
	}

	#region Designer

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: the controls take their positions and texts from resources. The OK and
	/// Cancel buttons carry their dialog results, and the list, button and form events are wired to
	/// the handlers above.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources =
			new ComponentResourceManager(typeof(DatabaseEditFormNew));
		panelControl1 = new PanelControl();
		elementsListView = new DragAndDropListView();
		columnHeader1 = new ColumnHeader();
		lineUserControl1 = new LineUserControl();
		nameTextBox = new TextEdit();
		labelControl1 = new LabelControl();
		buttonFullDialog = new SimpleButton();
		buttonCancel = new SimpleButton();
		buttonImport = new SimpleButton();
		buttonMoveElementDown = new SimpleButton();
		buttonPreview = new SimpleButton();
		buttonMoveElementUp = new SimpleButton();
		buttonOK = new SimpleButton();
		buttonCopyElement = new SimpleButton();
		nameLabel = new LabelControl();
		buttonDeleteElement = new SimpleButton();
		buttonNewElement = new SimpleButton();
		buttonEditElement = new SimpleButton();
		((ISupportInitialize)panelControl1).BeginInit();
		panelControl1.SuspendLayout();
		((ISupportInitialize)nameTextBox.Properties).BeginInit();
		SuspendLayout();
		// 
		// panelControl1
		// 
		panelControl1.Appearance.BackColor =
			(System.Drawing.Color)resources.GetObject("panelControl1.Appearance.BackColor");
		panelControl1.Appearance.Options.UseBackColor = true;
		panelControl1.BorderStyle =
			DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		panelControl1.Controls.Add(elementsListView);
		panelControl1.Controls.Add(lineUserControl1);
		panelControl1.Controls.Add(nameTextBox);
		panelControl1.Controls.Add(labelControl1);
		panelControl1.Controls.Add(buttonFullDialog);
		panelControl1.Controls.Add(buttonCancel);
		panelControl1.Controls.Add(buttonImport);
		panelControl1.Controls.Add(buttonMoveElementDown);
		panelControl1.Controls.Add(buttonPreview);
		panelControl1.Controls.Add(buttonMoveElementUp);
		panelControl1.Controls.Add(buttonOK);
		panelControl1.Controls.Add(buttonCopyElement);
		panelControl1.Controls.Add(nameLabel);
		panelControl1.Controls.Add(buttonDeleteElement);
		panelControl1.Controls.Add(buttonNewElement);
		panelControl1.Controls.Add(buttonEditElement);
		resources.ApplyResources(panelControl1, "panelControl1");
		panelControl1.Name = "panelControl1";
		// 
		// elementsListView
		// 
		elementsListView.AllowReorder = false;
		resources.ApplyResources(elementsListView, "elementsListView");
		elementsListView.AutoCheckSelected = true;
		elementsListView.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
		elementsListView.ColumnTypes = null;
		elementsListView.FullRowSelect = true;
		elementsListView.HideSelection = false;
		elementsListView.LineColor = System.Drawing.Color.DarkGreen;
		elementsListView.Name = "elementsListView";
		elementsListView.UseCompatibleStateImageBehavior = false;
		elementsListView.UseTriStateCheckBoxes = false;
		elementsListView.View = View.Details;
		elementsListView.ColumnClick += elementsListView_ColumnClick;
		elementsListView.SelectedIndexChanged +=
			elementsListView_SelectedIndexChanged;
		elementsListView.DragDrop += elementsListView_DragDrop;
		elementsListView.DoubleClick += elementsListView_DoubleClick;
		// 
		// columnHeader1
		// 
		resources.ApplyResources(columnHeader1, "columnHeader1");
		// 
		// lineUserControl1
		// 
		resources.ApplyResources(lineUserControl1, "lineUserControl1");
		lineUserControl1.Name = "lineUserControl1";
		// 
		// nameTextBox
		// 
		resources.ApplyResources(nameTextBox, "nameTextBox");
		nameTextBox.Name = "nameTextBox";
		// 
		// labelControl1
		// 
		resources.ApplyResources(labelControl1, "labelControl1");
		labelControl1.Name = "labelControl1";
		// 
		// buttonFullDialog
		// 
		resources.ApplyResources(buttonFullDialog, "buttonFullDialog");
		buttonFullDialog.Name = "buttonFullDialog";
		buttonFullDialog.Click += buttonFullDialog_Click;
		// 
		// buttonCancel
		// 
		resources.ApplyResources(buttonCancel, "buttonCancel");
		buttonCancel.DialogResult = DialogResult.Cancel;
		buttonCancel.Name = "buttonCancel";
		// 
		// buttonImport
		// 
		resources.ApplyResources(buttonImport, "buttonImport");
		buttonImport.Name = "buttonImport";
		buttonImport.Click += buttonImport_Click;
		// 
		// buttonMoveElementDown
		// 
		resources.ApplyResources(buttonMoveElementDown, "buttonMoveElementDown");
		buttonMoveElementDown.Name = "buttonMoveElementDown";
		buttonMoveElementDown.Click += buttonMoveElementDown_Click;
		// 
		// buttonPreview
		// 
		resources.ApplyResources(buttonPreview, "buttonPreview");
		buttonPreview.Name = "buttonPreview";
		buttonPreview.Click += buttonPreview_Click;
		// 
		// buttonMoveElementUp
		// 
		resources.ApplyResources(buttonMoveElementUp, "buttonMoveElementUp");
		buttonMoveElementUp.Name = "buttonMoveElementUp";
		buttonMoveElementUp.Click += buttonMoveElementUp_Click;
		// 
		// buttonOK
		// 
		resources.ApplyResources(buttonOK, "buttonOK");
		buttonOK.DialogResult = DialogResult.OK;
		buttonOK.Name = "buttonOK";
		buttonOK.Click += buttonOK_Click;
		// 
		// buttonCopyElement
		// 
		resources.ApplyResources(buttonCopyElement, "buttonCopyElement");
		buttonCopyElement.Name = "buttonCopyElement";
		buttonCopyElement.Click += buttonCopyElement_Click;
		// 
		// nameLabel
		// 
		resources.ApplyResources(nameLabel, "nameLabel");
		nameLabel.Name = "nameLabel";
		// 
		// buttonDeleteElement
		// 
		resources.ApplyResources(buttonDeleteElement, "buttonDeleteElement");
		buttonDeleteElement.Name = "buttonDeleteElement";
		buttonDeleteElement.Click += buttonDeleteElement_Click;
		// 
		// buttonNewElement
		// 
		resources.ApplyResources(buttonNewElement, "buttonNewElement");
		buttonNewElement.Name = "buttonNewElement";
		buttonNewElement.Click += buttonNewElement_Click;
		// 
		// buttonEditElement
		// 
		resources.ApplyResources(buttonEditElement, "buttonEditElement");
		buttonEditElement.Name = "buttonEditElement";
		buttonEditElement.Click += buttonEditElement_Click;
		// 
		// DatabaseEditFormNew
		// 
		AcceptButton = buttonOK;
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = buttonCancel;
		Controls.Add(panelControl1);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "DatabaseEditFormNew";
		ShowIcon = false;
		ShowInTaskbar = false;
		FormClosing += DatabaseEditForm_FormClosing;
		Load += DatabaseEditForm_Load;
		((ISupportInitialize)panelControl1).EndInit();
		panelControl1.ResumeLayout(false);
		panelControl1.PerformLayout();
		((ISupportInitialize)nameTextBox.Properties).EndInit();
		ResumeLayout(false);
	}

	#endregion
}
}
