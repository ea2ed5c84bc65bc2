/*
 * Hosts a layout's configuration categories for the fullscreen layout editor: a list of categories
 * above a property grid, with a filter box below. The host first calls Initialize, which seeds the
 * used-colors list and wires the layout's value-changed event; NotifyLoaded, NotifyAfterSwitchTo
 * and NotifyLayoutChanged then fill the list and grid once, deferred through
 * FormHelper.AsyncInvoke. Picking a category or typing a filter ends in updateDetails, which
 * resizes the list and the bordered grid panel and puts a fresh property-grid provider for the
 * chosen category into the grid. The selected category index is saved on close or switch-away and
 * restored on the next fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
 using DevExpress.XtraEditors.Controls;
 using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.UserItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;
using TellaRa.ColorSchemes;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Simple;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.SimpleEditor;
using SolsaRel.Skinning;
using EltaTor.Tools.Storage;
using SolsaRel.Skinning.CustomUserControl;


namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full
{
  public class FullEditor : DevExpressXtraUserControlBase, ILayoutEditor, ISimpleEditControlOwner
  {
    #region Members

    /// <summary>
    /// Vertical gap between the bordered grid panel and the filter box, measured once in the
    /// constructor and reused by updateDetails whenever the panel is moved or resized.
    /// </summary>
    private readonly int _initialBottomDelta;
    private ColorScheme _colorScheme = new ColorScheme();
    private bool _everInternalInitialized;
    /// <summary>
    /// True while doFillItemToControls refills the list, so the selection handler and filter tick
    /// do not rebuild the grid halfway through.
    /// </summary>
    private bool _ignoreSelectionChanges;
    /// <summary>
    /// Guards FullEditor_SizeChanged while updateDetails changes control sizes, so the resize does
    /// not call updateDetails again.
    /// </summary>
    private bool _ignoreSize;
    private bool _isModified;
    private string _previousFilter;
    private LayoutConfigurationCategoryDesignerGridProvider _selectedObject;
    private LayoutDesignerMainForm _owningForm;
    private bool _wasInitialized;
    private Layout _workingCopyOfLayout;
    private IContainer components;
    private SolsaRel.Skinning.CustomListBox.Normal.MyListBoxControl categoriesListView;
    private MyBorderColorPropertyGridControl categoryContentPropertyGridControl;
    private Panel borderColorPanel;
    private Panel clippingPanel;
    private SolsaRel.Skinning.CustomButtonEdit.MyButtonEdit filterTextBox;
    private Timer filterTimer;

    #endregion

    #region Constructors

    public FullEditor()
    {
      InitializeComponent();
      if (!DesignMode)
      {
        categoryContentPropertyGridControl.AutoScaleMode = AutoScaleMode.None;
        categoryContentPropertyGridControl.LineColor = SkinHelper.DialogBackgroundColor;
        borderColorPanel.BackColor = SkinHelper.FormElementThinBorderColor;
        borderColorPanel.Width = categoriesListView.Width;
        // The filter timer works as a debounce: each edit restarts it, and the filter is applied
        // only after at least 900 ms without further typing, or longer if the system hover time is
        // longer.
        filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);
        // Return is treated as an input key and marked handled, so pressing it in the filter box
        // does not reach the form.
        filterTextBox.PreviewKeyDown += (sender, e) => e.IsInputKey = e.KeyCode == Keys.Return || e.KeyCode == Keys.Return;
        filterTextBox.KeyDown += (sender, e) => e.Handled = e.KeyCode == Keys.Return || e.KeyCode == Keys.Return;
        _initialBottomDelta = filterTextBox.Top - borderColorPanel.Bottom;
      }
    }

    #endregion

    #region ILayoutEditor Members

    bool ILayoutEditor.IsModified
    {
      get { return _isModified; }
    }


    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (!DesignMode && !MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);
        // The clear button (the filter box's first button) is shown only while the filter has
        // non-blank text.
        filterTextBox.Properties.Buttons[0].Visible = !string.IsNullOrWhiteSpace(filterTextBox.Text);
      }
    }


    void ILayoutEditor.MarkAsUnmodified()
    {
      _isModified = false;
    }


    /// <summary>
    /// A blank filter is ignored rather than clearing the current one. With immediately set, the
    /// tick handler runs at once instead of waiting for the timer.
    /// </summary>
    void ILayoutEditor.ApplyFilter(string filter, bool immediately)
    {
      if (!string.IsNullOrWhiteSpace(filter))
      {
        filterTextBox.Text = filter.Trim();
        if (immediately) filterTimer_Tick(null, null);
      }
    }


    /// <summary>
    /// Matches each item against the given text by Name or UniqueID, ignoring case, and selects the
    /// first match. When nothing matches, the first item is selected instead. The selection change
    /// then rebuilds the grid through categoriesListView_SelectedIndexChanged.
    /// </summary>
    void ILayoutEditor.SelectCategory(string category, bool immediately)
    {
      if (!string.IsNullOrWhiteSpace(category))
      {
        foreach (object item in categoriesListView.Items)
        {
          var categoryObject = (LayoutConfigurationCategory) item;
          if (isMatch(categoryObject, category))
          {
            categoriesListView.SelectedItem = item;
            return;
          }
        }
        if (categoriesListView.ItemCount > 0) categoriesListView.SelectedIndex = 0;
      }
    }


    void ILayoutEditor.NotifyLoaded()
    {
      internalInitialize();
    }


    /// <summary>
    /// Only the first call takes effect. Later calls just reset the modified flag and keep the
    /// first layout and owning form.
    /// </summary>
    void ILayoutEditor.Initialize(Layout workingCopyOfLayout, LayoutDesignerMainForm owningForm)
    {
      _isModified = false;
      if (!_wasInitialized)
      {
        _wasInitialized = true;
        _colorScheme = new ColorScheme();
        _owningForm = owningForm;
        IEnumerable<Color> usedColors = workingCopyOfLayout.ColorSchemeOfAllUsedColors;
        // int.MaxValue as the cap means no color is dropped while the layout's used colors are
        // loaded.
        foreach (Color usedColor in usedColors)
        {
          ((ISimpleEditControlOwner) this).AddColorToUsedColors(usedColor, int.MaxValue);
        }
        // The layout must be assigned before bindEvents, which subscribes to its
        // UserItemDefinitions.
        _workingCopyOfLayout = workingCopyOfLayout;
        bindEvents();
        PerformUpdateUI(null);
      }
    }

    void ILayoutEditor.NotifyLayoutChanged(Layout layout)
    {
      // Clearing the flag makes internalInitialize fill the list and grid again for the new
      // layout.
      _workingCopyOfLayout = layout;
      _everInternalInitialized = false;
      internalInitialize();
    }


    void ILayoutEditor.Refresh()
    {
      FormHelper.AsyncInvoke(categoryContentPropertyGridControl, delegate
                                                                   {
                                                                     categoryContentPropertyGridControl.Refresh();
                                                                   });
    }

    /// <summary>
    /// Storing the selected provider depends on wantStore, but the selected category index is saved
    /// in either case.
    /// </summary>
    void ILayoutEditor.NotifyClosing(bool wantStore)
    {
      if (wantStore && _selectedObject != null)
      {
        _selectedObject.Store();
      }
      persist();
    }


    void ILayoutEditor.NotifyBeforeSwitchAwayFrom(bool wantStore)
    {
      if (wantStore && _selectedObject != null)
      {
        _selectedObject.Store();
      }
      persist();
    }


    void ILayoutEditor.NotifyAfterSwitchTo()
    {
      internalInitialize();
      FormHelper.AsyncInvoke(categoryContentPropertyGridControl, delegate
                                                                   {
                                                                     categoryContentPropertyGridControl.Refresh();
                                                                   });
    }

    #endregion

    #region ISimpleEditControlOwner Members

    IColorScheme ISimpleEditControlOwner.GetUsedColors()
    {
      return _colorScheme;
    }


    /// <summary>
    /// A color already in the list (compared with ==) is not added again. Otherwise, once the list
    /// has reached maxColors, its last entry is removed before the new color is appended. For
    /// example, with maxColors 3 and [A, B, C], adding D gives [A, B, D].
    /// </summary>
    void ISimpleEditControlOwner.AddColorToUsedColors(Color color, int maxColors)
    {
      bool isInList = _colorScheme.UsedColors.Any(usedColor => (usedColor == color));
      if (!isInList)
      {
        if (_colorScheme.UsedColors.Count >= maxColors && _colorScheme.UsedColors.Count > 0) _colorScheme.UsedColors.RemoveAt(_colorScheme.UsedColors.Count - 1);
        _colorScheme.UsedColors.Add(color);
      }
    }


    LayoutConfiguration ISimpleEditControlOwner.LayoutConfiguration
    {
      get { return _workingCopyOfLayout.Configuration; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Rebuilds the category list from the layout's fullscreen categories and restores the last
    /// saved index. A saved index past the end falls back to 0. Selection events are suppressed
    /// here, so callers must call updateDetails themselves, as internalInitialize does.
    /// </summary>
    private void doFillItemToControls()
    {
      _ignoreSelectionChanges = true;
      try
      {
        categoriesListView.Items.Clear();
        // Category
        foreach (LayoutConfigurationCategory innerCategory in
          _workingCopyOfLayout.Configuration.GetCategories(LayoutElementVisibility.Fullscreen))
        {
          addCategoryToList(innerCategory);
        }
        // Alles auf Init
        if (categoriesListView.Items.Count > 0)
        {
          int initValue =
            PersistanceHelper.RestoreValue("DesignerMainForm.LastSelectedCategoryIndex", 0).ToInt32();
          if (initValue >= categoriesListView.Items.Count) initValue = 0;
          categoriesListView.SelectedIndex = initValue;
        }
      }
      finally
      {
        _ignoreSelectionChanges = false;
      }
    }


    private static bool isMatch(LayoutConfigurationCategory category, string categoryName)
    {
      bool ok = false;
      if (string.Equals(category.Name ?? string.Empty, categoryName, StringComparison.InvariantCultureIgnoreCase))
        ok = true;
      else if (string.Equals(category.UniqueID ?? string.Empty, categoryName,
                             StringComparison.InvariantCultureIgnoreCase))
        ok = true;
      return ok;
    }


    /// <summary>
    /// bindEvents removes its handler before adding it, so calling this repeatedly leaves a single
    /// subscription. The fill runs only once until NotifyLayoutChanged resets
    /// _everInternalInitialized.
    /// </summary>
    private void internalInitialize()
    {
      bindEvents();
      _isModified = false;
      if (!_everInternalInitialized)
      {
        _everInternalInitialized = true;
        FormHelper.AsyncInvoke(this, delegate { doFillItemToControls(); updateDetails(); });
      }
    }


    /// <summary>
    /// Without a filter, the list is shown at the height of all its items plus half an item; for
    /// example, 5 items of 20 px give 110 px. The grid panel then fills the space down to the
    /// filter box, sorted by category, and shows the selected category. With a filter, the list is
    /// hidden, the panel starts at the top, and the grid shows the first category's provider built
    /// with that filter, sorted alphabetically.
    /// </summary>
    private void updateDetails()
    {
      _ignoreSize = true;
      try
      {
        // Begrenzung der Höhe
        string filter = filterTextBox.Text.Trim();
        if (filter.Length <= 0)
        {
          // Kategorien-Auflistung
          if (categoriesListView.Items.Count > 0)
          {
            int itemHeight = categoriesListView.GetItemRectangle(0).Height;
            int newHeight = itemHeight * categoriesListView.Items.Count + itemHeight / 2;
            categoriesListView.Height = newHeight;
            borderColorPanel.Top = categoriesListView.Bottom + _initialBottomDelta;
            borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta - borderColorPanel.Top;
          }
          else
          {
            borderColorPanel.Top = 0;
            borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta;
          }
          categoriesListView.Visible = true;
          categoryContentPropertyGridControl.PropertySort = PropertySort.Categorized;
          if (categoriesListView.SelectedIndex >= 0)
          {
            var category = (LayoutConfigurationCategory) categoriesListView.SelectedItem;
            LayoutConfigurationCategoryDesignerGridProvider pp = category.GetPropertyGridProvider(
              LayoutElementVisibility.Fullscreen, filter, true);
            connectSelectedObject(pp);
            _selectedObject = pp;
            categoryContentPropertyGridControl.SelectedObject = _selectedObject;
          }
          else categoryContentPropertyGridControl.SelectedObject = null;
        }
        else
        {
          borderColorPanel.Top = 0;
          borderColorPanel.Height = filterTextBox.Top - _initialBottomDelta;
          categoriesListView.Visible = false;
          categoryContentPropertyGridControl.PropertySort = PropertySort.Alphabetical;
          if (categoriesListView.Items.Count > 0)
          {
            LayoutConfigurationCategory category = (LayoutConfigurationCategory) categoriesListView.Items[0];
            LayoutConfigurationCategoryDesignerGridProvider pp = category.GetPropertyGridProvider(
              LayoutElementVisibility.Fullscreen, filter, true);
            connectSelectedObject(pp);
            _selectedObject = pp;
            categoryContentPropertyGridControl.SelectedObject = _selectedObject;
          }
          else categoryContentPropertyGridControl.SelectedObject = null;
        }
      }
      finally
      {
        _ignoreSize = false;
      }
    }


    /// <summary>
    /// Each new provider gets this editor under the key "Editor" in its Data before it is put into
    /// the grid.
    /// </summary>
    private void connectSelectedObject(LayoutConfigurationCategoryDesignerGridProvider pp)
    {
      pp.Data["Editor"] = this;
    }


    /// <summary>
    /// Any change to the layout's user item definitions marks the editor as modified until the host
    /// calls MarkAsUnmodified.
    /// </summary>
    private void userItemDefinitions_ValueChanged(object sender, LayoutUserItemDefinitionValueChangedEventArgs args)
    {
      _isModified = true;
    }


    private void addCategoryToList(LayoutConfigurationCategory category)
    {
      categoriesListView.Items.Add(category);
    }


    private void bindEvents()
    {
      _workingCopyOfLayout.UserItemDefinitions.ValueChanged -= userItemDefinitions_ValueChanged;
      _workingCopyOfLayout.UserItemDefinitions.ValueChanged += userItemDefinitions_ValueChanged;
    }


    /// <summary>
    /// When no category is selected, 0 is saved, so the next fill starts at the first category.
    /// </summary>
    private void persist()
    {
      object tempValue = categoriesListView.SelectedIndex >= 0 ? categoriesListView.SelectedIndex : 0;
      PersistanceHelper.SaveValue("DesignerMainForm.LastSelectedCategoryIndex", tempValue);
    }

    #endregion

    #region Control Events

    private void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_ignoreSelectionChanges)
      {
        PerformUpdateUI(null);
        updateDetails();
      }
    }


    private void filterTextBox_EditValueChanged(object sender, EventArgs e)
    {
      filterTimer.Stop();
      filterTimer.Start();
    }


    /// <summary>
    /// The filter is compared trimmed and lower-cased with the last applied one, so a change only
    /// in case or surrounding spaces does not rebuild the grid. It is also called directly with
    /// null arguments by ApplyFilter and the clear button.
    /// </summary>
    private void filterTimer_Tick(object sender, EventArgs e)
    {
      filterTimer.Stop();
      string filter = filterTextBox.Text.Trim().ToLowerInvariant();
      if (_previousFilter != filter)
      {
        _previousFilter = filter;
        if (!_ignoreSelectionChanges)
        {
          SuspendLayout();
          updateDetails();
          PerformUpdateUI(null);
          ResumeLayout(true);
        }
      }
    }

    private void FullEditor_SizeChanged(object sender, EventArgs e)
    {
      if (!_ignoreSize) updateDetails();
    }

    /// <summary>
    /// The border panel's width is set again when the parent form is shown, because the list's
    /// width may change once the form has been laid out.
    /// </summary>
    private void FullEditor_Load(object sender, EventArgs e)
    {
      borderColorPanel.Width = categoriesListView.Width;
      borderColorPanel.Refresh();
      Form fo = FindForm();
      if (fo != null)
      {
        fo.Shown += delegate
                           {
                             borderColorPanel.Width = categoriesListView.Width;
                             borderColorPanel.Refresh();
                           };
      }
      PerformUpdateUI(null);
    }
    private void categoriesListView_SizeChanged(object sender, EventArgs e)
    {
      borderColorPanel.Width = categoriesListView.Width;
      borderColorPanel.Refresh();
    }


    void ISimpleEditControlOwner.AddWebProjectActionToDoOnOK(Action<WebProject> action)
    {
      _owningForm.AddWebProjectActionToDoOnOK(action);
    }

    #endregion

    /// <summary>
    /// Clearing the text also restarts the timer through EditValueChanged. The direct tick applies
    /// the empty filter at once, so the later tick finds nothing changed.
    /// </summary>
    private void filterTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      filterTextBox.Text = null;
      filterTimer_Tick(null, null);
      PerformUpdateUI(null);
    }
    #region Component Designer

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) 
        components.Dispose();
      base.Dispose(disposing);
    }


    #region Component Initialization

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      this.categoriesListView = new SolsaRel.Skinning.CustomListBox.Normal.MyListBoxControl();
      this.borderColorPanel = new System.Windows.Forms.Panel();
      this.clippingPanel = new System.Windows.Forms.Panel();
      this.categoryContentPropertyGridControl = new NorvoFen.Main.LayoutDesigner.Main.Editors.Full.MyBorderColorPropertyGridControl();
      this.filterTextBox = new SolsaRel.Skinning.CustomButtonEdit.MyButtonEdit();
      this.filterTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.categoriesListView)).BeginInit();
      this.borderColorPanel.SuspendLayout();
      this.clippingPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
      this.SuspendLayout();
      // 
      // categoriesListView
      // 
      this.categoriesListView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.categoriesListView.Appearance.Options.UseFont = true;
      this.categoriesListView.Dock = System.Windows.Forms.DockStyle.Top;
      this.categoriesListView.Location = new System.Drawing.Point(0, 0);
      this.categoriesListView.Margin = new System.Windows.Forms.Padding(0);
      this.categoriesListView.Name = "categoriesListView";
      this.categoriesListView.Size = new System.Drawing.Size(181, 140);
      this.categoriesListView.TabIndex = 0;
      this.categoriesListView.WantDisabledBorder = false;
      this.categoriesListView.SelectedIndexChanged += new System.EventHandler(this.categoriesListView_SelectedIndexChanged);
      this.categoriesListView.SizeChanged += new System.EventHandler(this.categoriesListView_SizeChanged);
      // 
      // borderColorPanel
      // 
      this.borderColorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.borderColorPanel.BackColor = System.Drawing.Color.GreenYellow;
      this.borderColorPanel.Controls.Add(this.clippingPanel);
      this.borderColorPanel.Location = new System.Drawing.Point(0, 156);
      this.borderColorPanel.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
      this.borderColorPanel.Name = "borderColorPanel";
      this.borderColorPanel.Padding = new System.Windows.Forms.Padding(1);
      this.borderColorPanel.Size = new System.Drawing.Size(181, 214);
      this.borderColorPanel.TabIndex = 1;
      // 
      // clippingPanel
      // 
      this.clippingPanel.Controls.Add(this.categoryContentPropertyGridControl);
      this.clippingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.clippingPanel.Location = new System.Drawing.Point(1, 1);
      this.clippingPanel.Margin = new System.Windows.Forms.Padding(0);
      this.clippingPanel.Name = "clippingPanel";
      this.clippingPanel.Size = new System.Drawing.Size(179, 212);
      this.clippingPanel.TabIndex = 0;
      // 
      // categoryContentPropertyGridControl
      // 
      this.categoryContentPropertyGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.categoryContentPropertyGridControl.HelpVisible = false;
      this.categoryContentPropertyGridControl.Location = new System.Drawing.Point(-1, -1);
      this.categoryContentPropertyGridControl.Margin = new System.Windows.Forms.Padding(0);
      this.categoryContentPropertyGridControl.Name = "categoryContentPropertyGridControl";
      this.categoryContentPropertyGridControl.PropertySort = System.Windows.Forms.PropertySort.Categorized;
      this.categoryContentPropertyGridControl.Size = new System.Drawing.Size(181, 214);
      this.categoryContentPropertyGridControl.TabIndex = 0;
      this.categoryContentPropertyGridControl.ToolbarVisible = false;
      // 
      // filterTextBox
      // 
      this.filterTextBox.CueText = "Filter";
      this.filterTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.filterTextBox.Location = new System.Drawing.Point(0, 379);
      this.filterTextBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 0);
      this.filterTextBox.Name = "filterTextBox";
      this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.filterTextBox.Properties.Appearance.Options.UseFont = true;
      this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
      this.filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
      this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.filterTextBox.Properties.AutoHeight = false;
      serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      serializableAppearanceObject1.Options.UseForeColor = true;
      serializableAppearanceObject1.Options.UseTextOptions = true;
      this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Löschen", null, null, true)});
      this.filterTextBox.Properties.NullValuePrompt = null;
      this.filterTextBox.Size = new System.Drawing.Size(181, 30);
      this.filterTextBox.TabIndex = 2;
      this.filterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_ButtonClick);
      this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
      // 
      // filterTimer
      // 
      this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
      // 
      // FullEditor
      // 
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.categoriesListView);
      this.Controls.Add(this.filterTextBox);
      this.Controls.Add(this.borderColorPanel);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "FullEditor";
      this.Size = new System.Drawing.Size(181, 409);
      this.Load += new System.EventHandler(this.FullEditor_Load);
      this.SizeChanged += new System.EventHandler(this.FullEditor_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.categoriesListView)).EndInit();
      this.borderColorPanel.ResumeLayout(false);
      this.clippingPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    #endregion
  }

  /// <summary>
  /// Property grid used inside the bordered panel, with automatic scaling turned off.
  /// </summary>
  public class MyBorderColorPropertyGridControl : PropertyGrid
  {
    public MyBorderColorPropertyGridControl()
    {
      AutoScaleMode = AutoScaleMode.None;
    }

  }

}
