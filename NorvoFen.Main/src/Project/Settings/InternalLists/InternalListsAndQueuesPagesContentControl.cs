/*
 * Shows, in a read-only DevExpress grid, every project page whose preview or output build state is
 * not up to date, each wrapped in a PageWrapper row. The owner calls Initialize after
 * construction, and the base lifecycle's InitiallyFillLists then loads the grid. Grid focus and
 * selection events call PerformUpdateUI, whose DoUpdateUI override enables the two buttons from
 * the grid's row and selection counts. Both buttons pass pages to the project's dependency manager
 * to be marked built, then reload the grid so those pages drop out. The page and dependency
 * managers are reached through the MainHost singleton rather than through the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;


namespace NorvoFen.Main.Project.Settings.InternalLists
{
  /// <summary>
  /// Panel listing pages queued for preview or output regeneration; removing entries marks those
  /// pages as built rather than deleting them.
  /// </summary>
  public class InternalListsAndQueuesPagesContentControl : DevExpressXtraUserControlBase
  {
    private InternalListsAndQueuesForm _owner;

    public InternalListsAndQueuesPagesContentControl()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Stores the owning dialog and runs the grid view's own Init; the constructor only builds the
    /// controls and does neither.
    /// </summary>
    public void Initialize(InternalListsAndQueuesForm owner)
    {
      _owner = owner;
      pagesGridView.Init();
    }


    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Returns before the base update and the button logic, so in the designer or during
      // application exit the buttons keep whatever state they had.
      if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
      {
        return;
      }

      if (UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);

        // Remove needs a selected row, while Remove All only needs any row: with 3 rows and none
        // selected, only Remove All is enabled.
        CmdRemovePage.Enabled = pagesGridView.SelectedRowsCount > 0;
        CmdRemoveAllPages.Enabled = pagesGridView.RowCount > 0;
      }
    }


    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      fillPagesListView();
    }


    public override void FillControlsToItem()
    {
      base.FillControlsToItem();
    }


    public override void FillItemToControls()
    {
      base.FillItemToControls();
    }


    private void fillPagesListView()
    {
      // Pulls every page regardless of active, dirty or store state, so the build-state filter
      // below is the only criterion for appearing in the list.
      IEnumerable<WebPage> allPagesDeep = MainHost.Instance.Project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All);
      // A page is listed when either its preview or its output state matches, so one page yields
      // one row even if both match.
      var pages = new List<PageWrapper>(
          from p in allPagesDeep
          where p.PreviewBuildState != PageBuildState.Up2Date || p.OutputBuildState != PageBuildState.Up2Date
          select new PageWrapper(p));

      // Bound as an array snapshot; changes to build states only show after this method runs
      // again.
      pagesGridControl.DataSource = pages.ToArray();

      // Selecting the first row keeps the remove button enabled right after a refill; an empty
      // grid leaves nothing selected.
      if (pagesGridView.RowCount > 0)
      {
        pagesGridView.SelectRow(0);
      }

      // Buttons are re-evaluated before column fitting so their state reflects the new row count.
      base.PerformUpdateUI();
      pagesGridView.BestFitColumns(true);
    }


    private void pagesGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if (e.Column == pageDateColumn)
      {
        // Assumes the Date field always holds a DateTime; a null or other type would throw on this
        // cast.
        e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
      }
    }


    /// <summary>
    /// Focus and selection changes both re-run the UI update so the Remove button follows the grid
    /// immediately.
    /// </summary>
    private void pagesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      base.PerformUpdateUI();
    }


    private void pagesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      base.PerformUpdateUI();
    }


    private void CmdRemovePage_Click(object sender, EventArgs e)
    {
      using (new WaitCursor(this))
      {
        // Rows are read before any page is marked built, because the grid is only refilled after
        // the loop, keeping these handles valid.
        int[] selectedRows = pagesGridView.GetSelectedRows();
        foreach (int rowHandle in selectedRows)
        {
          var plc = (PageWrapper)pagesGridView.GetRow(rowHandle);
          // Each selected page is marked built one at a time with a single-element ID list.
          MainHost.Instance.Project.DependencyManager.SetPagesBuilt(new List<int> { plc.Page.ID }, StoreInformation.All, "Benutzer hat explizit in Listen-Dialogfenster geklickt.");
        }

        // Re-queries all pages, so the ones just marked built no longer match the filter and
        // vanish, and the first remaining row is selected again.
        fillPagesListView();
        base.PerformUpdateUI();
      }
    }


    private void CmdRemoveAllPages_Click(object sender, EventArgs e)
    {
      // Unlike single removal, this path shows no wait cursor around the work.
      CoreRemoveAllPages();
      base.PerformUpdateUI();
    }


    /// <summary>
    /// Internal so the owning dialog can clear this queue as part of clearing all lists at once.
    /// </summary>
    internal void CoreRemoveAllPages()
    {
      // Clears the whole queue in one call instead of per row; the refill then lists only pages
      // whose build state is still stale afterwards.
      MainHost.Instance.Project.DependencyManager.SetAllPagesBuilt("Manuell durch Benutzer in Listen-Dialogfenster ausgelöst.");
      fillPagesListView();
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }


    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      myPanelControl2 = new MyPanelControl();
      pagesGridControl = new MyGridControl();
      pagesGridView = new MyGridView();
      pageIDColumn = new GridColumn();
      pageDateColumn = new GridColumn();
      pageOutputColumn = new GridColumn();
      pageGridColumn = new GridColumn();
      pagePathColumn = new GridColumn();
      CmdRemovePage = new MySimpleButton();
      CmdRemoveAllPages = new MySimpleButton();
      ((System.ComponentModel.ISupportInitialize)myPanelControl2).BeginInit();
      myPanelControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pagesGridControl).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pagesGridView).BeginInit();
      SuspendLayout();

      myPanelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      myPanelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
      myPanelControl2.Appearance.Options.UseBackColor = true;
      myPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      myPanelControl2.Controls.Add(pagesGridControl);
      myPanelControl2.Location = new System.Drawing.Point(0, 0);
      myPanelControl2.Name = "myPanelControl2";
      myPanelControl2.Size = new System.Drawing.Size(382, 473);
      myPanelControl2.TabIndex = 3;

      pagesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      pagesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridControl.Location = new System.Drawing.Point(0, 0);
      pagesGridControl.MainView = pagesGridView;
      pagesGridControl.Name = "pagesGridControl";
      pagesGridControl.Size = new System.Drawing.Size(382, 473);
      pagesGridControl.TabIndex = 3;
      pagesGridControl.ViewCollection.AddRange(new BaseView[] {
            pagesGridView});

      pagesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      pagesGridView.Columns.AddRange(new GridColumn[] {
            pageIDColumn,
            pageDateColumn,
            pageOutputColumn,
            pageGridColumn,
            pagePathColumn});
      pagesGridView.EmptyText = "Keine Elemente";
      pagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      pagesGridView.GridControl = pagesGridControl;
      pagesGridView.Name = "pagesGridView";
      pagesGridView.OptionsBehavior.Editable = false;
      pagesGridView.OptionsCustomization.AllowColumnMoving = false;
      pagesGridView.OptionsCustomization.AllowFilter = false;
      pagesGridView.OptionsCustomization.AllowGroup = false;
      pagesGridView.OptionsCustomization.AllowQuickHideColumns = false;
      pagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      pagesGridView.OptionsSelection.UseIndicatorForSelection = false;
      pagesGridView.OptionsView.ColumnAutoWidth = false;
      pagesGridView.OptionsView.EnableAppearanceEvenRow = true;
      pagesGridView.OptionsView.EnableAppearanceOddRow = true;
      pagesGridView.OptionsView.ShowGroupPanel = false;
      pagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
      pagesGridView.OptionsView.ShowIndicator = false;
      pagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
      pagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(pagesGridView_SelectionChanged);
      pagesGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(pagesGridView_FocusedRowChanged);
      pagesGridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(pagesGridView_CustomColumnDisplayText);

      pageIDColumn.Caption = "ID";
      pageIDColumn.FieldName = "ID";
      pageIDColumn.Name = "pageIDColumn";
      pageIDColumn.OptionsColumn.AllowMove = false;
      pageIDColumn.OptionsColumn.AllowShowHide = false;
      pageIDColumn.OptionsColumn.AllowSize = false;
      pageIDColumn.OptionsColumn.FixedWidth = true;
      pageIDColumn.Visible = true;
      pageIDColumn.VisibleIndex = 0;
      pageIDColumn.Width = 80;

      pageDateColumn.Caption = "Datum";
      pageDateColumn.FieldName = "Date";
      pageDateColumn.Name = "pageDateColumn";
      pageDateColumn.OptionsColumn.AllowMove = false;
      pageDateColumn.OptionsColumn.AllowShowHide = false;
      pageDateColumn.OptionsColumn.AllowSize = false;
      pageDateColumn.OptionsColumn.FixedWidth = true;
      pageDateColumn.Visible = true;
      pageDateColumn.VisibleIndex = 1;
      pageDateColumn.Width = 140;

      pageOutputColumn.AppearanceCell.Options.UseTextOptions = true;
      pageOutputColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      pageOutputColumn.AppearanceHeader.Options.UseTextOptions = true;
      pageOutputColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      pageOutputColumn.Caption = "Ausgabe";
      pageOutputColumn.FieldName = "Output";
      pageOutputColumn.Name = "pageOutputColumn";
      pageOutputColumn.OptionsColumn.AllowMove = false;
      pageOutputColumn.OptionsColumn.AllowShowHide = false;
      pageOutputColumn.OptionsColumn.AllowSize = false;
      pageOutputColumn.OptionsColumn.FixedWidth = true;
      pageOutputColumn.Visible = true;
      pageOutputColumn.VisibleIndex = 2;
      pageOutputColumn.Width = 70;

      pageGridColumn.AppearanceCell.Options.UseTextOptions = true;
      pageGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      pageGridColumn.AppearanceHeader.Options.UseTextOptions = true;
      pageGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      pageGridColumn.Caption = "Vorschau";
      pageGridColumn.FieldName = "Preview";
      pageGridColumn.Name = "pageGridColumn";
      pageGridColumn.OptionsColumn.AllowMove = false;
      pageGridColumn.OptionsColumn.AllowShowHide = false;
      pageGridColumn.OptionsColumn.AllowSize = false;
      pageGridColumn.OptionsColumn.FixedWidth = true;
      pageGridColumn.Visible = true;
      pageGridColumn.VisibleIndex = 3;
      pageGridColumn.Width = 70;

      pagePathColumn.Caption = "Pfad";
      pagePathColumn.FieldName = "Path";
      pagePathColumn.Name = "pagePathColumn";
      pagePathColumn.Visible = true;
      pagePathColumn.VisibleIndex = 4;
      pagePathColumn.Width = 20;

      CmdRemovePage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      CmdRemovePage.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      CmdRemovePage.Appearance.Options.UseFont = true;
      CmdRemovePage.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      CmdRemovePage.AppearanceDisabled.Options.UseForeColor = true;
      CmdRemovePage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
      CmdRemovePage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      CmdRemovePage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      CmdRemovePage.InternalImageOffset = new System.Drawing.Point(0, 0);
      CmdRemovePage.Location = new System.Drawing.Point(390, 0);
      CmdRemovePage.Name = "CmdRemovePage";
      CmdRemovePage.Size = new System.Drawing.Size(93, 26);
      CmdRemovePage.TabIndex = 4;
      CmdRemovePage.Text = "&ENTFERNEN";
      CmdRemovePage.WantDrawFocusRectangle = true;
      CmdRemovePage.Click += new System.EventHandler(CmdRemovePage_Click);

      CmdRemoveAllPages.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
      CmdRemoveAllPages.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      CmdRemoveAllPages.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      CmdRemoveAllPages.Appearance.Options.UseFont = true;
      CmdRemoveAllPages.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      CmdRemoveAllPages.AppearanceDisabled.Options.UseForeColor = true;
      CmdRemoveAllPages.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
      CmdRemoveAllPages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      CmdRemoveAllPages.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      CmdRemoveAllPages.InternalImageOffset = new System.Drawing.Point(0, 0);
      CmdRemoveAllPages.Location = new System.Drawing.Point(390, 33);
      CmdRemoveAllPages.Name = "CmdRemoveAllPages";
      CmdRemoveAllPages.Size = new System.Drawing.Size(93, 26);
      CmdRemoveAllPages.TabIndex = 5;
      CmdRemoveAllPages.Text = "&ALLE ENTF.";
      CmdRemoveAllPages.ToolTip = "Strg+A zum Leeren <i>aller</i> Listen";
      CmdRemoveAllPages.WantDrawFocusRectangle = true;
      CmdRemoveAllPages.Click += new System.EventHandler(CmdRemoveAllPages_Click);

      Appearance.BackColor = System.Drawing.Color.Transparent;
      Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      Controls.Add(myPanelControl2);
      Controls.Add(CmdRemovePage);
      Controls.Add(CmdRemoveAllPages);
      Name = "InternalListsAndQueuesPagesContentControl";
      Size = new System.Drawing.Size(483, 473);

      ((System.ComponentModel.ISupportInitialize)myPanelControl2).EndInit();
      myPanelControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pagesGridControl).EndInit();
      ((System.ComponentModel.ISupportInitialize)pagesGridView).EndInit();
      ResumeLayout(false);
    }

    #endregion

    private MyPanelControl myPanelControl2;
    private MyGridControl pagesGridControl;
    /// <summary>
    /// Its selected-row and row counts decide the button states, and its row handles are mapped
    /// back to PageWrapper objects in the remove handler.
    /// </summary>
    private MyGridView pagesGridView;
    private GridColumn pageIDColumn;
    private GridColumn pageDateColumn;
    private GridColumn pageOutputColumn;
    /// <summary>
    /// Despite its name, this column is bound to the Preview field and captioned as the preview
    /// state, next to the Output column.
    /// </summary>
    private GridColumn pageGridColumn;
    private GridColumn pagePathColumn;
    private MySimpleButton CmdRemovePage;
    private MySimpleButton CmdRemoveAllPages;
    private System.ComponentModel.IContainer components = null;
  }
}
