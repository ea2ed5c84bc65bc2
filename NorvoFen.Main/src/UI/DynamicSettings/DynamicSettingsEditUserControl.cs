/*
 * Shows the name/value pairs of an IAttributesStorage in a two-column list and lets the user add,
 * edit or delete them. ElementToEdit must be set before the Load event, because Load calls
 * FillItemToControls, which rebuilds the list from _elementToEdit.Attributes. Each list item keeps
 * its Pair in Tag, and the New and Edit handlers read the existing names back from those tags to
 * pass them to a modal DynamicSettingEditForm. After OK, every change is written straight into the
 * store and only the affected item is updated. UpdateUI then enables Edit and Delete only while a
 * row is selected.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities;
using NorvoFen.RuntimeGui.Code;

#endregion

namespace NorvoFen.Main.UI.DynamicSettings
{
  public class DynamicSettingsEditUserControl : UserControlBase
  {
  	#region Member Variables

    /// <summary>
    /// The store whose Attributes dictionary both fills the list and receives every add, edit and
    /// delete. It stays null until ElementToEdit is set.
    /// </summary>
    private IAttributesStorage _elementToEdit = null;

    private IContainer components;
    private Button buttonEdit;
    private Button buttonDelete;
    private SortingListViewControl attributeListView;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private Button buttonNew;
    private ImageList attributeImageList;

    #endregion

    public DynamicSettingsEditUserControl( )
    {
      InitializeComponent();
    }
    public override void UpdateUI( )
    {
      base.UpdateUI();

      // MultiSelect is off, so the count is 0 or 1. The Edit and Delete handlers read
      // SelectedItems[0] and rely on these buttons being disabled when nothing is selected.
      if (attributeListView.SelectedItems.Count <= 0)
      {
        buttonDelete.Enabled = false;
        buttonEdit.Enabled = false;
      }
      else
      {
        buttonDelete.Enabled = true;
        buttonEdit.Enabled = true;
      }
    }


    /// <summary>
    /// Zugriff, um die Elemente im Listcontrol erneut aus dem übergebenen
    /// DynamicSetting-Objekt einzufüllen.
    /// </summary>
    public void Refill( )
    {
      FillAttributesList();
    }

    public override void FillItemToControls( )
    {    			
      base.FillItemToControls();

      FillAttributesList();
    }

    public IAttributesStorage ElementToEdit
    {
      get { return _elementToEdit; }
      set { _elementToEdit = value; }
    }



    /// <summary>
    /// Füllt den Inhalt der Liste auf.
    /// </summary>
    /// <returns>void</returns>
    private void FillAttributesList( )
    {
      Pair<string, string> attribute;

      using (new TemporaryRedrawPauser(attributeListView))
      {
        // The list is rebuilt from scratch, so any current selection is lost and items follow the
        // dictionary's key order.
        attributeListView.Items.Clear();

        foreach (string key in _elementToEdit.Attributes.Keys)
        {
          attribute = new Pair<string, string>(key, _elementToEdit.Attributes[key]);
          AddAttributeToList(attribute);
        }
      }
    }

    private ListViewItem AddAttributeToList(Pair<string, string> a)
    {
      ListViewItem item = new ListViewItem();

      DynamicSettingsEditUserControl.UpdateAttributeInList(item, a);

      // zum Container hinzufügen
      attributeListView.Items.Add(item);
      return item;
    }

    private static void UpdateAttributeInList(ListViewItem item, Pair<string, string> a)
    {
      // A new ListViewItem already has one subitem for its own text, so this adds a second one for
      // the value column. A reused item already has two and gets none.
      while (item.SubItems.Count < 2)
        item.SubItems.Add(string.Empty);

      item.SubItems[0].Text = a.Name;
      item.SubItems[1].Text = a.Value;

      // Tag holds this same Pair instance, so the Edit handler can change it in place and the item
      // stays consistent.
      item.Tag = a;

      // Matches the key that InitializeComponent gives image 0 in attributeImageList.
      item.ImageKey = "attribute";
    }



    #region Neues Attribut

    private void HandleNew(string newAtttributeName, string newAttributeValue)
    {
      // The dialog writes the user's input into p; the store is changed only after OK.
      Pair<string, string> p = new Pair<string, string>();
      p.Name = newAtttributeName;
      p.Value = newAttributeValue;

      // The names come from the item tags, which mirror the store's keys after each fill or
      // change.
      List<string> existingAttributeNames = new List<string>();
      foreach (ListViewItem item in attributeListView.Items)
      {
        Pair<string, string> a = (Pair<string, string>)item.Tag;
        existingAttributeNames.Add(a.Name);
      }

      using (DynamicSettingEditForm dlg = new DynamicSettingEditForm())
      {
        // The last argument is true when no start name is given, which is always the case from the
        // New button.
        dlg.Initialize(p, existingAttributeNames, string.IsNullOrEmpty(newAtttributeName));
        if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
          return;

        // The indexer adds the key, or overwrites its value if the key already exists.
        _elementToEdit.Attributes[p.Name] = p.Value;

        AddAttributeToList(p).Selected = true;
        UpdateUI();
      }
    }

    #endregion



    #region DisplayData
    private void AttributesEditUserControl_Load( object sender, EventArgs e )
    {
      // In the designer there is no element to edit, so the filling is skipped.
      if (Zeta.EnterpriseLibrary.Windows.Base.UserControlBase.IsDesignMode(this))
        return;
     
      InitiallyFillLists();
      
      FillItemToControls();

      // Called directly so the columns get their split at load and not only after a later resize.
      attributeListView_SizeChanged(null, null);

      UpdateUI();
    }
    #endregion     

    private void attributeListView_SelectedIndexChanged( object sender, EventArgs e )
    {
    	UpdateUI();
    }

    private void attributeListView_DoubleClick( object sender, EventArgs e )
    {
      UpdateUI();
      // UpdateUI runs first so the button state is current; a double-click on empty space then
      // does nothing.
      if (buttonEdit.Enabled)
        buttonEdit.PerformClick();      
    }

    private void attributeListView_SizeChanged( object sender, EventArgs e )
    {
      // Splits the width 40/60 between name and value. For example, 300 pixels gives about 120 and
      // 180.
      FormHelper.ResizeListViewColumns(attributeListView, new double[] { .4, .6 });
    }

    #region Buttons
    private void buttonNew_Click( object sender, EventArgs e )
    {
      HandleNew(string.Empty, string.Empty);
    }

    private void buttonEdit_Click( object sender, EventArgs e )
    {
      // Rowhandle ermitteln
      ListViewItem item = attributeListView.SelectedItems[0];
      Pair<string, string> attribute = (Pair<string, string>)item.Tag;

      // A copy is edited, so Cancel leaves the stored Pair and the list untouched.
      Pair<string, string> p = new Pair<string, string>();
      p.Name = attribute.Name;
      p.Value = attribute.Value;

      List<string> existingAttributeNames = new List<string>();
      foreach (ListViewItem listViewItem in this.attributeListView.Items)
      {
        Pair<string, string> a = (Pair<string, string>)listViewItem.Tag;
        existingAttributeNames.Add(a.Name);
      }

      using (DynamicSettingEditForm dlg = new DynamicSettingEditForm())
      {
        dlg.Initialize(p, existingAttributeNames, false);
        if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
          return;

        // Writes back into the tagged Pair so later edits and deletes see the new name.
        _elementToEdit.Attributes.Remove(attribute.Name);
        attribute.Name = p.Name;
        attribute.Value = p.Value;

        _elementToEdit.Attributes[attribute.Name] = attribute.Value;

        UpdateAttributeInList(item, attribute);

        UpdateUI();
      }
    }

    private void buttonDelete_Click( object sender, EventArgs e )
    {
      // Button2 (No) is the default, so pressing Enter keeps the attribute.
      if (AppHost.Host.Current.MessageBoxShow(
        this, 
        Resources.Str_UIAttributes_DoYouReallyWantToDeleteTheSelectedAttribute, 
        RuntimeBaseConfiguration.ApplicationTitle, 
        MessageBoxButtons.YesNo, 
        MessageBoxIcon.Question, 
        MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        return;

      ListViewItem item = attributeListView.SelectedItems[0];
      Pair<string, string> attribute = (Pair<string, string>)item.Tag;

      // Removes the entry by its name key, then removes the matching row.
      _elementToEdit.Attributes.Remove(attribute.Name);

      item.Remove();
      UpdateUI();
    }
  	#endregion

    #region Component Designer generated code

    protected override void Dispose( bool disposing )
    {
      // Disposes the components container, which owns attributeImageList.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent( )
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DynamicSettingsEditUserControl));
      this.buttonEdit = new Button();
      this.buttonDelete = new Button();
      this.attributeListView = new SortingListViewControl();
      this.columnHeader1 = new ColumnHeader();
      this.columnHeader2 = new ColumnHeader();
      this.attributeImageList = new ImageList(this.components);
      this.buttonNew = new Button();
      this.SuspendLayout();
      // 
      // buttonEdit
      // 
      this.buttonEdit.AccessibleDescription = null;
      this.buttonEdit.AccessibleName = null;
      resources.ApplyResources(this.buttonEdit, "buttonEdit");
      this.buttonEdit.BackgroundImage = null;
      this.buttonEdit.Font = null;
      this.buttonEdit.Name = "buttonEdit";
      this.buttonEdit.UseVisualStyleBackColor = true;
      this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
      // 
      // buttonDelete
      // 
      this.buttonDelete.AccessibleDescription = null;
      this.buttonDelete.AccessibleName = null;
      resources.ApplyResources(this.buttonDelete, "buttonDelete");
      this.buttonDelete.BackgroundImage = null;
      this.buttonDelete.Font = null;
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.UseVisualStyleBackColor = true;
      this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
      // 
      // attributeListView
      // 
      this.attributeListView.AccessibleDescription = null;
      this.attributeListView.AccessibleName = null;
      resources.ApplyResources(this.attributeListView, "attributeListView");
      this.attributeListView.AutoCheckSelected = true;
      this.attributeListView.BackgroundImage = null;
      this.attributeListView.Columns.AddRange(new ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2});
      this.attributeListView.ColumnTypes = null;
      this.attributeListView.Font = null;
      this.attributeListView.FullRowSelect = true;
      this.attributeListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      this.attributeListView.HideSelection = false;
      this.attributeListView.MultiSelect = false;
      this.attributeListView.Name = "attributeListView";
      this.attributeListView.ShowItemToolTips = true;
      this.attributeListView.SmallImageList = this.attributeImageList;
      this.attributeListView.UseCompatibleStateImageBehavior = false;
      this.attributeListView.UseTriStateCheckBoxes = false;
      this.attributeListView.View = View.Details;
      this.attributeListView.SelectedIndexChanged += new EventHandler(this.attributeListView_SelectedIndexChanged);
      this.attributeListView.DoubleClick += new EventHandler(this.attributeListView_DoubleClick);
      this.attributeListView.SizeChanged += new EventHandler(this.attributeListView_SizeChanged);
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // attributeImageList
      // 
      this.attributeImageList.ImageStream = (ImageListStreamer)resources.GetObject("attributeImageList.ImageStream");
      this.attributeImageList.TransparentColor = Color.Transparent;
      this.attributeImageList.Images.SetKeyName(0, "attribute");
      // 
      // buttonNew
      // 
      this.buttonNew.AccessibleDescription = null;
      this.buttonNew.AccessibleName = null;
      resources.ApplyResources(this.buttonNew, "buttonNew");
      this.buttonNew.BackgroundImage = null;
      this.buttonNew.Font = null;
      this.buttonNew.Name = "buttonNew";
      this.buttonNew.UseVisualStyleBackColor = true;
      this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
      // 
      // DynamicSettingsEditUserControl
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackgroundImage = null;
      this.Controls.Add(this.buttonNew);
      this.Controls.Add(this.buttonEdit);
      this.Controls.Add(this.buttonDelete);
      this.Controls.Add(this.attributeListView);
      this.Font = null;
      this.MinimumSize = new Size(338, 271);
      this.Name = "DynamicSettingsEditUserControl";
      this.Load += new EventHandler(this.AttributesEditUserControl_Load);
      this.ResumeLayout(false);
    }

    #endregion

	}
}
