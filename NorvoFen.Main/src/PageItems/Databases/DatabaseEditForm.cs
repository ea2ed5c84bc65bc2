/*
 * A dialog for editing a WebDatabase page item: its headline (name, alignment, level) and its
 * rows, shown in a list view. The list view has one column per field definition not marked
 * GUI-only. Assigning PageItem loads the database style, which InitiallyFillLists uses to build
 * the columns and choose manual or automatic sorting; reloadGrid then fills the rows from
 * PageItem.Items. New and copied rows are stored at once, and deletions are applied at once.
 * Edited rows are only flagged Changed and are stored by commit(), from FillControlsToItem or a
 * forced reload. The form also serves as the list view's sort-state storage, keeping the entries
 * in PageItem.DynamicSettings.
 */
namespace NorvoFen.Main.PageItems.Databases
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using System.ComponentModel;
  using System.Drawing;
  using Databases;
  using System.Data;
  using EltaTor.Common;
  using EltaTor.Data;
  using EltaTor.Data.Database.Slots;
  using EltaTor.WinForms.Common;
  using EltaTor.WinForms.Docking;
  using PageItems.DataInputControls;
  using PageItems.PageItemDataInputs;
  using RuntimeBase.App;
  using RuntimeBase.AppHost;
  using RuntimeBase.Model;
  using RuntimeBusinessLogic;
  using RuntimeBusinessLogic.WebCommons.Actions;
  using RuntimeBusinessLogic.Webbing.PageItems.Databases;
  using RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
  using RuntimeGui;
  using RuntimeGui.ExtendedControls;
  using SolsaRel.General.UIUpdating;
  using SolsaRel.Specialized.MessageBox;
  using SolsaRel.Skinning;

  public class DatabaseEditForm : PageItems.Helper.PageItemEditFormBase, EltaTor.Tools.Storage.IPersistentPairStorage
  {
    /// <summary>
    /// Loaded by the PageItem setter. Style, column building, formatting and sorting all read it,
    /// so PageItem must be assigned before the lists are filled.
    /// </summary>
    private WebDatabaseStyle _databaseStyle;
    /// <summary>
    /// Becomes true after the first grid fill. From then on reloadGrid(false) does nothing, and
    /// reloadGrid(true) commits and reloads the items before refilling.
    /// </summary>
    private bool _wasCalled;

    private System.ComponentModel.IContainer components;
    private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
    private NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView elementsListView;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonMoveElementDown;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonMoveElementUp;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCopyElement;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonDeleteElement;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonNewElement;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonEditElement;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonImport;
    private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel myThinBorderPanel1;
    private NorvoFen.Main.PageItems.PageItemDataInputs.SingleHeadlineUserControl nameTextBox;
    private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonOptions;

    public DatabaseEditForm()
    {
      InitializeComponent();

      // Skips runtime wiring in the designer, where the application host and skin helpers are not
      // used.
      if (DesignMode)
      {
        return;
      }

      // Automatic restore and sorting are turned off. The form decides when sort state is restored
      // and sorts explicitly in Sort().
      elementsListView.AutoRestoreState = false;
      elementsListView.AutoSorting = false;
      elementsListView.PersistingSortState += elementsListView_PersistingSortState;
      elementsListView.RestoringSortState += elementsListView_RestoringSortState;

      elementsListView.ForeColor = SolsaRel.Skinning.SkinHelper.DialogElementTextColor;
      nameTextBox.Font = SolsaRel.Skinning.SkinHelper.DialogNormalControlBoldFont;
    }

    /// <summary>
    /// The getter returns null if the base item is not a WebDatabase. The setter calls
    /// SelfLoadStyle on the new value right away to fill _databaseStyle.
    /// </summary>
    public new WebDatabase PageItem
    {
      get
      {
        return base.PageItem as WebDatabase;
      }
      set
      {
        base.PageItem = value;

        _databaseStyle = PageItem.SelfLoadStyle();
      }
    }

    #region IPersistentPairStorage Members

    public string[] GetAllNames()
    {
      return PageItem.DynamicSettings.Keys.Cast<string>().ToArray();
    }

    public void PersistValue(string name, object value)
    {
      // Values are kept as strings, so RetrieveValue returns the string form, not the original
      // object type.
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
      // A name that is not present is ignored.
      if (PageItem.DynamicSettings.ContainsKey(name))
      {
        PageItem.DynamicSettings.Remove(name);
      }
    }

    /// <summary>
    /// Has nothing to do, because every write already goes directly into PageItem.DynamicSettings.
    /// </summary>
    public void Flush()
    {
    }
    #endregion

    protected override NorvoFen.RuntimeBusinessLogic.Webbing.Styles.WebStyleBase Style
    {
      get
      {
        return _databaseStyle;
      }
    }

    protected internal override bool CanChangeDialogSizeByCode
    {
      get
      {
        return base.CanChangeDialogSizeByCode;
      }
    }

    /// <summary>
    /// Is 0 for an empty list; otherwise it is the largest OrderPosition among the row tags. For
    /// example, with positions 1, 4 and 2 it gives 4, so a newly added row gets 5. Every row's Tag
    /// must be a WebDatabaseItem.
    /// </summary>
    private int HighestOrderPosition
    {
      get
      {
        if (elementsListView.Items.Count <= 0)
        {
          return 0;
        }

        return elementsListView.Items.Cast<ListViewItem>().Max(i => ((WebDatabaseItem)i.Tag).OrderPosition);
      }
    }

    /// <summary>
    /// Copies the headline fields back into the page item, then stores every row edited in this
    /// dialog.
    /// </summary>
    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();

      string name;
      string nameAlign;
      string nameLevel;
      nameTextBox.GetInformation(out name, out nameAlign, out nameLevel);
      PageItem.Name = name;
      PageItem.NameAlign = nameAlign;
      PageItem.NameLevel = nameLevel;

      commit();
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Does nothing in design mode, while the application is exiting, or when the UI update
      // controller declines this update.
      if (DesignMode || AppHost.MainHost.Current.IsExiting ||
        !this.UuiController.ShouldProcess(information))
      {
        return;
      }

      base.DoUpdateUI(information);

      bool anyEntriesSelected = elementsListView.SelectedItems.Count > 0;
      bool singleEntrySelected = anyEntriesSelected && elementsListView.SelectedItems.Count == 1;

      buttonEditElement.Enabled = singleEntrySelected;
      buttonDeleteElement.Enabled = anyEntriesSelected;
      buttonCopyElement.Enabled = singleEntrySelected;
      // Up is disabled on the first row and down on the last. With 3 rows and index 2 selected, 2
      // < 2 is false, so down is disabled. SelectedIndices[0] is only read when exactly one row is
      // selected.
      buttonMoveElementUp.Enabled = singleEntrySelected && elementsListView.SelectedIndices[0] > 0;
      buttonMoveElementDown.Enabled = singleEntrySelected && elementsListView.SelectedIndices[0] < elementsListView.Items.Count - 1;
    }

    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      #region Columns
      // Removes the designer placeholder column before the real field columns are added.
      elementsListView.Columns.Clear();
      if (_databaseStyle.FieldDefinitions != null)
      {
        List<Type> columnTypes = new List<Type>();

        // pos counts every field definition, GUI-only ones included, and each column's Tag keeps
        // that index for GetFieldByPosition. With fields A (GUI-only), B and C, B's column gets
        // Tag 1 and C's gets Tag 2. ColumnTypes lists only the shown fields, so it lines up with
        // column indices.
        int pos = 0;
        foreach (WebStyleFieldDefinitionBase fieldDefinition in _databaseStyle.FieldDefinitions)
        {
          if (!fieldDefinition.IsForGuiOnly)
          {
            columnTypes.Add(fieldDefinition.FieldNetType);
            ColumnHeader columnHeader = elementsListView.Columns.Add(fieldDefinition.Name, 150);
            columnHeader.Tag = pos;
          }

          pos++;
        }

        elementsListView.ColumnTypes = columnTypes.ToArray();
      }
      #endregion

      // With manual ordering, the move buttons are shown, and drag reordering is allowed only in
      // advanced GUI mode.
      if (_databaseStyle.SortType == DatabaseSortType.Manual)
      {
        elementsListView.HeaderStyle = ColumnHeaderStyle.Clickable;
        elementsListView.AllowDrop = AppHost.MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode;
        elementsListView.AllowReorder = AppHost.MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode;

        buttonMoveElementUp.Visible = true;
        buttonMoveElementDown.Visible = true;
      }
      else
      {
        elementsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        elementsListView.AllowDrop = false;
        elementsListView.AllowReorder = false;

        // Automatic ordering restores the saved sort state. The RestoringSortState handler
        // supplies this form, so the state comes from DynamicSettings.
        elementsListView.RestoreSortState();

        buttonMoveElementUp.Visible = false;
        buttonMoveElementDown.Visible = false;
      }

      // Forced, so a second call also commits pending edits and reloads the items from the page
      // item.
      reloadGrid(true);
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();

      nameTextBox.SetInformation(PageItem.Name, PageItem.NameAlign, PageItem.NameLevel);
    }

    private void reloadGrid(bool force)
    {
      if (force || !_wasCalled)
      {
        if (_wasCalled)
        {
          // Pending edits are stored before ReloadItems; otherwise reloading would discard the
          // changes made in this dialog.
          commit();

          PageItem.ReloadItems();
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

        PerformUpdateUI(null);

        _wasCalled = true;
      }
    }

    /// <summary>
    /// Assigning a sorter makes the WinForms ListView sort immediately with ItemSorter. Clearing it
    /// right after stops later inserts from being re-sorted automatically. Under manual ordering
    /// the visible order is left alone.
    /// </summary>
    private void Sort()
    {
      if (_databaseStyle.SortType != DatabaseSortType.Manual)
      {
        this.elementsListView.ListViewItemSorter = new ItemSorter();
        this.elementsListView.ListViewItemSorter = null;
      }
    }

    /// <summary>
    /// Orders rows with the WebDatabaseItem's own CompareTo, applied to each row's Tag.
    /// </summary>
    private class ItemSorter : IComparer
    {
      public int Compare(object x, object y)
      {
        ListViewItem itemX = (ListViewItem)x;
        ListViewItem itemY = (ListViewItem)y;

        WebDatabaseItem databaseItemX = (WebDatabaseItem)itemX.Tag;
        WebDatabaseItem databaseItemY = (WebDatabaseItem)itemY.Tag;

        return databaseItemX.CompareTo(databaseItemY);
      }
    }

    private void AddDatabaseItemToList(WebDatabaseItem databaseItem)
    {
      ListViewItem item = new ListViewItem();
      // A freshly listed item counts as saved, because it was either just loaded or just stored.
      // Only later edits set Changed, so commit() skips it.
      databaseItem.CommitState = CommitState.Unchanged;
      updateDatabaseItemInList(item, databaseItem);

      elementsListView.Items.Add(item);
    }

    private void updateDatabaseItemInList(ListViewItem item, WebDatabaseItem databaseItem)
    {
      item.Tag = databaseItem;

      item.ImageKey = "element";

      // Pads the sub-items so every column has a cell to write, including the first time a new
      // ListViewItem is filled.
      while (item.SubItems.Count < elementsListView.Columns.Count)
      {
        item.SubItems.Add(string.Empty);
      }

      foreach (ColumnHeader column in elementsListView.Columns)
      {
        // The column Tag holds the field definition's position, set in InitiallyFillLists. It is
        // used to fetch the value by field name and format it for the grid.
        int pos = (int)column.Tag;
        WebStyleFieldDefinitionBase fieldDefinition = _databaseStyle.GetFieldByPosition(pos);

        object valueObj = databaseItem.Values[fieldDefinition.Name];

        string formattedValue = fieldDefinition.FormatStringForGrid(valueObj, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);

        item.SubItems[column.Index].Text = formattedValue;
      }
    }

    /// <summary>
    /// Stores only rows flagged Changed and resets each one to Unchanged, so repeated commits do
    /// not store the same row twice.
    /// </summary>
    private void commit()
    {
      foreach (ListViewItem item in elementsListView.Items)
      {
        WebDatabaseItem databaseItem = (WebDatabaseItem)item.Tag;

        if (databaseItem.CommitState == CommitState.Changed)
        {
          databaseItem.Store();

          databaseItem.CommitState = CommitState.Unchanged;
        }
      }
    }

    private void elementsListView_DragDrop(object sender, DragEventArgs drgevent)
    {
      using (new WaitCursor(this, WaitCursorOption.DontChangeCursor))
      {
        // After a drag reorder, renumbers the order positions synchronously to match the new
        // visible order.
        this.elementsListView.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Synchronous, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);
      }
    }

    private void elementsListView_RestoringSortState(object sender, DragAndDropListView.RestoringSortStateEventArgs args)
    {
      // Both sort-state events hand the list view this form as storage, so the sort state is saved
      // in the page item's DynamicSettings.
      args.Storage = this;
    }

    private void elementsListView_PersistingSortState(object sender, DragAndDropListView.PersistingSortStateEventArgs args)
    {
      args.Storage = this;
    }

    #region Form event handling
    private void DatabaseEditForm_Load(object sender, EventArgs e)
    {
      PerformUpdateUI(null);

      nameTextBox.Focus();
    }

    private void DatabaseEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    protected override void buttonOK_Click(object sender, EventArgs e)
    {
      // Under manual ordering, the order positions are first renumbered from the visible order, so
      // SortItems sees the user's arrangement.
      if (_databaseStyle.SortType == DatabaseSortType.Manual)
      {
        this.elementsListView.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Synchronous, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);
      }

      PageItem.SortItems();

      base.buttonOK_Click(sender, e);
    }

    private void elementsListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void elementsListView_DoubleClick(object sender, EventArgs e)
    {
      // Refreshes the button states first, so Enabled reflects the current selection; editing then
      // opens only when exactly one row is selected.
      PerformUpdateUI(null);

      if (buttonEditElement.Enabled)
      {
        buttonEditElement.PerformClick();
      }
    }

    private void buttonNewElement_Click(object sender, EventArgs e)
    {
      // Each pass creates a fresh item with the style's defaults. On OK the item is stored at the
      // end position and appended; if the dialog asks to continue, another blank dialog opens.
      // Cancel ends the loop.
      while (true)
      {
        WebDatabaseItem databaseItem = new WebDatabaseItem(PageItem);
        AppHost.MainHost.Current.WebProject.PageItemManager.FillDefaultValuesFromStyle(databaseItem);

        using (DatabaseElementEditForm dialog = new DatabaseElementEditForm())
        {
          dialog.Initialize(databaseItem, true);

          DialogResult result = dialog.ShowDialog(this);
          if (result == DialogResult.OK)
          {
            databaseItem.OrderPosition = HighestOrderPosition + 1;

            databaseItem.Store();

            AddDatabaseItemToList(databaseItem);
            Sort();

            PerformUpdateUI(null);

            if (dialog.WantContinue)
            {
              continue;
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

    private void buttonEditElement_Click(object sender, EventArgs e)
    {
      ListViewItem item = elementsListView.SelectedItems[0];

      WebDatabaseItem databaseItem = (WebDatabaseItem)item.Tag;
      // The dialog edits a clone, so cancelling leaves the original untouched. On OK the clone is
      // copied back and the row is flagged Changed; storing waits for commit().
      WebDatabaseItem clonedDatabaseItem = (WebDatabaseItem)databaseItem.Clone(RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);

      using (DatabaseElementEditForm dialog = new DatabaseElementEditForm())
      {
        dialog.Initialize(clonedDatabaseItem, false);

        DialogResult result = dialog.ShowDialog(this);
        if (result == DialogResult.OK)
        {
          databaseItem.CopyFrom(clonedDatabaseItem);

          databaseItem.CommitState = CommitState.Changed;

          updateDatabaseItemInList(item, databaseItem);

          Sort();

          PerformUpdateUI(null);
        }
      }
    }

    private void buttonCopyElement_Click(object sender, EventArgs e)
    {
      ListViewItem item = elementsListView.SelectedItems[0];

      WebDatabaseItem databaseItem = (WebDatabaseItem)item.Tag;
      WebDatabaseItem clonedDatabaseItem = (WebDatabaseItem)databaseItem.Clone(RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);
      // A new ID makes the copy store as a separate item. It is appended after the current highest
      // position.
      clonedDatabaseItem.ResetID();

      using (DatabaseElementEditForm dialog = new DatabaseElementEditForm())
      {
        dialog.Initialize(clonedDatabaseItem, false);

        DialogResult result = dialog.ShowDialog(this);
        if (result == DialogResult.OK)
        {
          clonedDatabaseItem.OrderPosition = HighestOrderPosition + 1;

          clonedDatabaseItem.Store();

          AddDatabaseItemToList(clonedDatabaseItem);
          Sort();

          PerformUpdateUI(null);
        }
      }
    }

    private void buttonDeleteElement_Click(object sender, EventArgs e)
    {
      // The question and the Yes button text switch between singular and plural by selection
      // count. The default button is No.
      string q = elementsListView.SelectedItems.Count == 1
        ? NorvoFen.Main.Properties.Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedEntry
        : NorvoFen.Main.Properties.Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedEntries;

      string sYes = elementsListView.SelectedItems.Count == 1
        ? NorvoFen.Main.Properties.Resources.SR_DeleteEntry
        : NorvoFen.Main.Properties.Resources.SR_DeleteEntries;

      MyMessageBoxInformation mi = new MyMessageBoxInformation
      {
        Owner = this,
        Text = q,
        Caption = RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle,
        Buttons = MessageBoxButtons.YesNo,
        Icon = MessageBoxIcon.Question,
        DefaultButton = MessageBoxDefaultButton.Button2
      };
      mi.SetButtonText(DialogResult.Yes, sYes);
      mi.SetButtonText(DialogResult.No, NorvoFen.Main.Properties.Resources.SR_Cancel);

      DialogResult result = AppHost.MainHost.Current.MessageBoxShow(mi);

      if (result == DialogResult.Yes)
      {
        foreach (ListViewItem item in elementsListView.SelectedItems)
        {
          WebDatabaseItem databaseItem = (WebDatabaseItem)item.Tag;

          // Each selected item is deleted from storage immediately, not deferred to commit(), and
          // its row is removed.
          databaseItem.Delete();

          item.Remove();
        }

        PerformUpdateUI(null);
      }
    }

    private void buttonMoveElementUp_Click(object sender, EventArgs e)
    {
      // Clears the sorter and renumbers the positions before and after the move, so the stored
      // positions follow the visible order.
      this.elementsListView.ListViewItemSorter = null;
      this.elementsListView.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Synchronous, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);

      this.elementsListView.MoveItemUpByOne(elementsListView.SelectedItems[0]);

      this.elementsListView.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Synchronous, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);

      PerformUpdateUI(null);
    }

    private void buttonMoveElementDown_Click(object sender, EventArgs e)
    {
      // Mirrors moving up: clear the sorter, renumber, move one row down, renumber again.
      this.elementsListView.ListViewItemSorter = null;
      this.elementsListView.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Synchronous, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);

      this.elementsListView.MoveItemDownByOne(elementsListView.SelectedItems[0]);

      this.elementsListView.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Synchronous, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);

      PerformUpdateUI(null);
    }

    protected override void DoValidate()
    {
      base.DoValidate();

      WebDatabase databasePageItem = (WebDatabase)PageItem;

      // A name made only of whitespace counts as missing when the style requires a name.
      if (databasePageItem.DatabaseStyle.NameRequired && nameTextBox.Text.Trim().Length <= 0)
      {
        throw new ValidationException(NorvoFen.Main.Properties.Resources.ArticleEditForm_DoValidate_Please_enter_a_name_);
      }
    }

    private void elementsListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      PerformUpdateUI(null);
    }
    #endregion
    /// <summary>
    /// The wizard edits the page item directly. On OK a forced reload commits pending edits and
    /// refetches the items, then the order positions are renumbered.
    /// </summary>
    private void buttonImport_Click(object sender, EventArgs e)
    {
      using (ImportDatabaseSkinnedWizardForm dlg = new ImportDatabaseSkinnedWizardForm())
      {
        dlg.ElementToEdit = this.PageItem;
        if (DialogResult.OK == dlg.ShowDialog(this))
        {
          reloadGrid(true);

          this.elementsListView.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Synchronous, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);
        }
      }
    }

    private void buttonOptions_Click(object sender, EventArgs e)
    {
      using (DatabaseEditFormAdvanced dialog = new DatabaseEditFormAdvanced())
      {
        // Passes the name as currently typed, which may not yet be saved to the page item.
        dialog.Initialize(this.PageItem, this.nameTextBox.Text, this.AreaInfo);
        DialogResult result = dialog.ShowDialog(this);
        if (DialogResult.OK == result)
        {
          PerformUpdateUI(null);
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the dialog's layout: a name field, the list view, and the row buttons on the right.
    /// The bottom panel holds OK, Cancel and an options button.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseEditForm));
      this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.nameTextBox = new NorvoFen.Main.PageItems.PageItemDataInputs.SingleHeadlineUserControl();
      this.myThinBorderPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
      this.elementsListView = new NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.buttonImport = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonMoveElementDown = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonMoveElementUp = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonCopyElement = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonDeleteElement = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonNewElement = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonEditElement = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
      this.buttonOptions = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).BeginInit();
      this.myThinBorderPanel1.SuspendLayout();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.nameTextBox);
      this.panelControl1.Controls.Add(this.myThinBorderPanel1);
      this.panelControl1.Controls.Add(this.buttonImport);
      this.panelControl1.Controls.Add(this.buttonMoveElementDown);
      this.panelControl1.Controls.Add(this.buttonMoveElementUp);
      this.panelControl1.Controls.Add(this.buttonCopyElement);
      this.panelControl1.Controls.Add(this.buttonDeleteElement);
      this.panelControl1.Controls.Add(this.buttonNewElement);
      this.panelControl1.Controls.Add(this.buttonEditElement);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl1.Location = new System.Drawing.Point(0, 0);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
      this.panelControl1.Size = new System.Drawing.Size(484, 418);
      this.panelControl1.TabIndex = 0;
      // 
      // nameTextBox
      // 
      this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.nameTextBox.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
      this.nameTextBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.nameTextBox.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
      this.nameTextBox.Appearance.Options.UseBackColor = true;
      this.nameTextBox.Appearance.Options.UseFont = true;
      this.nameTextBox.Appearance.Options.UseForeColor = true;
      this.nameTextBox.Location = new System.Drawing.Point(16, 16);
      this.nameTextBox.Name = "nameTextBox";
      this.nameTextBox.Padding = new System.Windows.Forms.Padding(1);
      this.nameTextBox.Size = new System.Drawing.Size(452, 30);
      this.nameTextBox.TabIndex = 0;
      // 
      // myThinBorderPanel1
      // 
      this.myThinBorderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.myThinBorderPanel1.Controls.Add(this.elementsListView);
      this.myThinBorderPanel1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.myThinBorderPanel1.Location = new System.Drawing.Point(16, 53);
      this.myThinBorderPanel1.Name = "myThinBorderPanel1";
      this.myThinBorderPanel1.Padding = new System.Windows.Forms.Padding(1);
      this.myThinBorderPanel1.Size = new System.Drawing.Size(352, 349);
      this.myThinBorderPanel1.TabIndex = 1;
      // 
      // elementsListView
      // 
      this.elementsListView.AllowReorder = false;
      this.elementsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.elementsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.elementsListView.ColumnTypes = null;
      this.elementsListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elementsListView.FullRowSelect = true;
      this.elementsListView.HideSelection = false;
      this.elementsListView.LineColor = System.Drawing.Color.DarkGreen;
      this.elementsListView.Location = new System.Drawing.Point(1, 1);
      this.elementsListView.Name = "elementsListView";
      this.elementsListView.NoItemsMessage = "(Not items)";
      this.elementsListView.Size = new System.Drawing.Size(350, 347);
      this.elementsListView.TabIndex = 1;
      this.elementsListView.UseCompatibleStateImageBehavior = false;
      this.elementsListView.View = System.Windows.Forms.View.Details;
      this.elementsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.elementsListView_ColumnClick);
      this.elementsListView.SelectedIndexChanged += new System.EventHandler(this.elementsListView_SelectedIndexChanged);
      this.elementsListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.elementsListView_DragDrop);
      this.elementsListView.DoubleClick += new System.EventHandler(this.elementsListView_DoubleClick);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Dummy";
      this.columnHeader1.Width = 243;
      // 
      // buttonImport
      // 
      this.buttonImport.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonImport.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonImport.Appearance.Options.UseFont = true;
      this.buttonImport.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonImport.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonImport.Location = new System.Drawing.Point(375, 193);
      this.buttonImport.Name = "buttonImport";
      this.buttonImport.Size = new System.Drawing.Size(93, 28);
      this.buttonImport.TabIndex = 6;
      this.buttonImport.Text = "Import";
      this.buttonImport.WantDrawFocusRectangle = true;
      this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
      // 
      // buttonMoveElementDown
      // 
      this.buttonMoveElementDown.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonMoveElementDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonMoveElementDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonMoveElementDown.Appearance.Options.UseFont = true;
      this.buttonMoveElementDown.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonMoveElementDown.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonMoveElementDown.Location = new System.Drawing.Point(375, 274);
      this.buttonMoveElementDown.Name = "buttonMoveElementDown";
      this.buttonMoveElementDown.Size = new System.Drawing.Size(93, 28);
      this.buttonMoveElementDown.TabIndex = 8;
      this.buttonMoveElementDown.Text = "Nach unten";
      this.buttonMoveElementDown.WantDrawFocusRectangle = true;
      this.buttonMoveElementDown.Click += new System.EventHandler(this.buttonMoveElementDown_Click);
      // 
      // buttonMoveElementUp
      // 
      this.buttonMoveElementUp.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonMoveElementUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonMoveElementUp.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonMoveElementUp.Appearance.Options.UseFont = true;
      this.buttonMoveElementUp.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonMoveElementUp.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonMoveElementUp.Location = new System.Drawing.Point(375, 239);
      this.buttonMoveElementUp.Name = "buttonMoveElementUp";
      this.buttonMoveElementUp.Size = new System.Drawing.Size(93, 28);
      this.buttonMoveElementUp.TabIndex = 7;
      this.buttonMoveElementUp.Text = "Nach oben";
      this.buttonMoveElementUp.WantDrawFocusRectangle = true;
      this.buttonMoveElementUp.Click += new System.EventHandler(this.buttonMoveElementUp_Click);
      // 
      // buttonCopyElement
      // 
      this.buttonCopyElement.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonCopyElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCopyElement.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonCopyElement.Appearance.Options.UseFont = true;
      this.buttonCopyElement.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonCopyElement.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonCopyElement.Location = new System.Drawing.Point(375, 158);
      this.buttonCopyElement.Name = "buttonCopyElement";
      this.buttonCopyElement.Size = new System.Drawing.Size(93, 28);
      this.buttonCopyElement.TabIndex = 5;
      this.buttonCopyElement.Text = "Kopieren";
      this.buttonCopyElement.WantDrawFocusRectangle = true;
      this.buttonCopyElement.Click += new System.EventHandler(this.buttonCopyElement_Click);
      // 
      // buttonDeleteElement
      // 
      this.buttonDeleteElement.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonDeleteElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonDeleteElement.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonDeleteElement.Appearance.Options.UseFont = true;
      this.buttonDeleteElement.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonDeleteElement.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonDeleteElement.Location = new System.Drawing.Point(375, 123);
      this.buttonDeleteElement.Name = "buttonDeleteElement";
      this.buttonDeleteElement.Size = new System.Drawing.Size(93, 28);
      this.buttonDeleteElement.TabIndex = 4;
      this.buttonDeleteElement.Text = "Löschen";
      this.buttonDeleteElement.WantDrawFocusRectangle = true;
      this.buttonDeleteElement.Click += new System.EventHandler(this.buttonDeleteElement_Click);
      // 
      // buttonNewElement
      // 
      this.buttonNewElement.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonNewElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonNewElement.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonNewElement.Appearance.Options.UseFont = true;
      this.buttonNewElement.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonNewElement.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonNewElement.Location = new System.Drawing.Point(375, 53);
      this.buttonNewElement.Name = "buttonNewElement";
      this.buttonNewElement.Size = new System.Drawing.Size(93, 28);
      this.buttonNewElement.TabIndex = 2;
      this.buttonNewElement.Text = "&Neu";
      this.buttonNewElement.WantDrawFocusRectangle = true;
      this.buttonNewElement.Click += new System.EventHandler(this.buttonNewElement_Click);
      // 
      // buttonEditElement
      // 
      this.buttonEditElement.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonEditElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonEditElement.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonEditElement.Appearance.Options.UseFont = true;
      this.buttonEditElement.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonEditElement.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonEditElement.Location = new System.Drawing.Point(375, 88);
      this.buttonEditElement.Name = "buttonEditElement";
      this.buttonEditElement.Size = new System.Drawing.Size(93, 28);
      this.buttonEditElement.TabIndex = 3;
      this.buttonEditElement.Text = "&Bearbeiten";
      this.buttonEditElement.WantDrawFocusRectangle = true;
      this.buttonEditElement.Click += new System.EventHandler(this.buttonEditElement_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonCancel.Location = new System.Drawing.Point(377, 8);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(93, 28);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Abbrechen";
      this.buttonCancel.WantDrawFocusRectangle = true;
      // 
      // buttonOK
      // 
      this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonOK.Location = new System.Drawing.Point(279, 8);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(93, 28);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // formBottomPanel1
      // 
      this.formBottomPanel1.Controls.Add(this.buttonOptions);
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.formBottomPanel1.Location = new System.Drawing.Point(0, 418);
      this.formBottomPanel1.Name = "formBottomPanel1";
      this.formBottomPanel1.Size = new System.Drawing.Size(484, 44);
      this.formBottomPanel1.TabIndex = 1;
      // 
      // buttonOptions
      // 
      this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonOptions.Appearance.Options.UseFont = true;
      this.buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
      this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonOptions.Location = new System.Drawing.Point(12, 8);
      this.buttonOptions.Name = "buttonOptions";
      this.buttonOptions.Size = new System.Drawing.Size(28, 28);
      this.buttonOptions.TabIndex = 7;
      this.buttonOptions.ToolTip = "Weitere Einstellungen";
      this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
      // 
      // DatabaseEditForm
      // 
      this.AcceptButton = this.buttonOK;
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(484, 462);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.formBottomPanel1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(500, 500);
      this.Name = "DatabaseEditForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Datenbank bearbeiten";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseEditForm_FormClosing);
      this.Load += new System.EventHandler(this.DatabaseEditForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).EndInit();
      this.myThinBorderPanel1.ResumeLayout(false);
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
