/*
 * Shows the rendering and publishing job lists of the current web project in two read-only grids
 * on separate tabs, and lets the user delete selected jobs or clear a whole list. Each list is
 * loaded by a short-lived file-operation manager, which returns the jobs it reports as dirty. Each
 * job is wrapped in a small private class whose property names match the grid columns' FieldName
 * values. Every change refills the affected grid from the manager rather than editing rows in
 * place. The enabled state of the four remove buttons is computed in DoUpdateUI, and the handlers
 * call PerformUpdateUI after each fill, selection change or focus change so that this state keeps
 * up with the grids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Project.Settings
{
  /// <summary>
  /// Fixed-size modal dialog that hosts both job grids; it is built entirely by InitializeComponent
  /// and filled on Load.
  /// </summary>
  public class InternalListsAndQueuesForm : DevExpressXtraFormBase
  {
    #region Members

    /// <summary>
    /// Designer component container; it is disposed together with the form only when it has been
    /// set.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private SolsaRel.Skinning.CustomButton.MySimpleButton CmdOK;
    private SolsaRel.Skinning.CustomButton.MySimpleButton CmdRemoveRenderQueueItem;
    private SolsaRel.Skinning.CustomButton.MySimpleButton CmdRemoveAllRenderQueueItems;
    private SolsaRel.Skinning.CustomButton.MySimpleButton CmdRemovePublishItem;
    private SolsaRel.Skinning.CustomButton.MySimpleButton CmdRemovePublishItemsAll;
    private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
    private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
    private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage publishingTabPage;
    private SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl webSettingsTabPageSelectorControl;
    private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    private SolsaRel.Skinning.CustomGroup.MyGroupControl renderingGroupControl;
    private SolsaRel.Skinning.CustomGroup.MyGroupControl publishingGroupControl;
    private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage renderingTabPage;
    private SolsaRel.Skinning.CustomGrid.MyGridControl renderingGridControl;
    private SolsaRel.Skinning.CustomGrid.MyGridView renderingGridView;
    private GridColumn renderingIDGridColumn;
    private GridColumn renderingTypeGridColumn;
    private GridColumn renderingDateGridColumn;
    private GridColumn renderingSourcePathGridColumn;
    private GridColumn renderingDestinationPathGridColumn;
    private SolsaRel.Skinning.CustomGrid.MyGridControl publishingGridControl;
    private SolsaRel.Skinning.CustomGrid.MyGridView publishingGridView;
    private GridColumn publishingIDGridColumn;
    private GridColumn publishingTypeGridColumn;
    private GridColumn publishingDateGridColumn;
    private GridColumn publishingPathGridColumn;

    #endregion

    #region Ctor and Dtor

    /// <summary>
    /// Releases the component container before the base form cleans up its own controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion


    /// <summary>
    /// Builds the control tree and binds the columns to wrapper properties by name, so renaming a
    /// wrapper property without changing FieldName leaves that column empty. The publishing tab is
    /// added first, but the rendering tab is selected. CmdOK is both AcceptButton and CancelButton,
    /// so Enter and Esc both close the dialog with DialogResult.OK.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(InternalListsAndQueuesForm));
      this.CmdOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.CmdRemoveRenderQueueItem = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.CmdRemoveAllRenderQueueItems = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.CmdRemovePublishItem = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.CmdRemovePublishItemsAll = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.webSettingsTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl();
      this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
      this.renderingTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.renderingGroupControl = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
      this.renderingGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
      this.renderingGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
      this.renderingIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.renderingTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.renderingDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.renderingSourcePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.renderingDestinationPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.publishingTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.publishingGroupControl = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
      this.publishingGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
      this.publishingGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
      this.publishingIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.publishingTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.publishingDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.publishingPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
      ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.tabControl.SuspendLayout();
      this.renderingTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.renderingGroupControl)).BeginInit();
      this.renderingGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.renderingGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.renderingGridView)).BeginInit();
      this.publishingTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.publishingGroupControl)).BeginInit();
      this.publishingGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.publishingGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.publishingGridView)).BeginInit();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // CmdOK
      // 
      resources.ApplyResources(this.CmdOK, "CmdOK");
      this.CmdOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdOK.Appearance.Font")));
      this.CmdOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdOK.Appearance.GradientMode")));
      this.CmdOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdOK.Appearance.Image")));
      this.CmdOK.Appearance.Options.UseFont = true;
      this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.CmdOK.Name = "CmdOK";
      this.CmdOK.WantDrawFocusRectangle = true;
      // 
      // CmdRemoveRenderQueueItem
      // 
      resources.ApplyResources(this.CmdRemoveRenderQueueItem, "CmdRemoveRenderQueueItem");
      this.CmdRemoveRenderQueueItem.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdRemoveRenderQueueItem.Appearance.Font")));
      this.CmdRemoveRenderQueueItem.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdRemoveRenderQueueItem.Appearance.GradientMode")));
      this.CmdRemoveRenderQueueItem.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdRemoveRenderQueueItem.Appearance.Image")));
      this.CmdRemoveRenderQueueItem.Appearance.Options.UseFont = true;
      this.CmdRemoveRenderQueueItem.Name = "CmdRemoveRenderQueueItem";
      this.CmdRemoveRenderQueueItem.WantDrawFocusRectangle = true;
      this.CmdRemoveRenderQueueItem.Click += new System.EventHandler(this.CmdRemoveRenderQueueItem_Click);
      // 
      // CmdRemoveAllRenderQueueItems
      // 
      resources.ApplyResources(this.CmdRemoveAllRenderQueueItems, "CmdRemoveAllRenderQueueItems");
      this.CmdRemoveAllRenderQueueItems.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdRemoveAllRenderQueueItems.Appearance.Font")));
      this.CmdRemoveAllRenderQueueItems.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdRemoveAllRenderQueueItems.Appearance.GradientMode")));
      this.CmdRemoveAllRenderQueueItems.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdRemoveAllRenderQueueItems.Appearance.Image")));
      this.CmdRemoveAllRenderQueueItems.Appearance.Options.UseFont = true;
      this.CmdRemoveAllRenderQueueItems.Name = "CmdRemoveAllRenderQueueItems";
      this.CmdRemoveAllRenderQueueItems.WantDrawFocusRectangle = true;
      this.CmdRemoveAllRenderQueueItems.Click += new System.EventHandler(this.CmdRemoveAllRenderQueueItems_Click);
      // 
      // CmdRemovePublishItem
      // 
      resources.ApplyResources(this.CmdRemovePublishItem, "CmdRemovePublishItem");
      this.CmdRemovePublishItem.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdRemovePublishItem.Appearance.Font")));
      this.CmdRemovePublishItem.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdRemovePublishItem.Appearance.GradientMode")));
      this.CmdRemovePublishItem.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdRemovePublishItem.Appearance.Image")));
      this.CmdRemovePublishItem.Appearance.Options.UseFont = true;
      this.CmdRemovePublishItem.Name = "CmdRemovePublishItem";
      this.CmdRemovePublishItem.WantDrawFocusRectangle = true;
      this.CmdRemovePublishItem.Click += new System.EventHandler(this.CmdRemovePublishItem_Click);
      // 
      // CmdRemovePublishItemsAll
      // 
      resources.ApplyResources(this.CmdRemovePublishItemsAll, "CmdRemovePublishItemsAll");
      this.CmdRemovePublishItemsAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdRemovePublishItemsAll.Appearance.Font")));
      this.CmdRemovePublishItemsAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdRemovePublishItemsAll.Appearance.GradientMode")));
      this.CmdRemovePublishItemsAll.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdRemovePublishItemsAll.Appearance.Image")));
      this.CmdRemovePublishItemsAll.Appearance.Options.UseFont = true;
      this.CmdRemovePublishItemsAll.Name = "CmdRemovePublishItemsAll";
      this.CmdRemovePublishItemsAll.WantDrawFocusRectangle = true;
      this.CmdRemovePublishItemsAll.Click += new System.EventHandler(this.CmdRemovePublishItemsAll_Click);
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
      this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
      this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
      this.panel1.Appearance.Options.UseBackColor = true;
      this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panel1.Controls.Add(this.webSettingsTabPageSelectorControl);
      this.panel1.Controls.Add(this.tabControl);
      this.panel1.Name = "panel1";
      // 
      // webSettingsTabPageSelectorControl
      // 
      resources.ApplyResources(this.webSettingsTabPageSelectorControl, "webSettingsTabPageSelectorControl");
      this.webSettingsTabPageSelectorControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("webSettingsTabPageSelectorControl.Appearance.BackColor")));
      this.webSettingsTabPageSelectorControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("webSettingsTabPageSelectorControl.Appearance.GradientMode")));
      this.webSettingsTabPageSelectorControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("webSettingsTabPageSelectorControl.Appearance.Image")));
      this.webSettingsTabPageSelectorControl.Appearance.Options.UseBackColor = true;
      this.webSettingsTabPageSelectorControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.webSettingsTabPageSelectorControl.Name = "webSettingsTabPageSelectorControl";
      // 
      // tabControl
      // 
      resources.ApplyResources(this.tabControl, "tabControl");
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedTabPage = this.renderingTabPage;
      this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.publishingTabPage,
            this.renderingTabPage});
      // 
      // renderingTabPage
      // 
      resources.ApplyResources(this.renderingTabPage, "renderingTabPage");
      this.renderingTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("renderingTabPage.Appearance.PageClient.BackColor")));
      this.renderingTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingTabPage.Appearance.PageClient.GradientMode")));
      this.renderingTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("renderingTabPage.Appearance.PageClient.Image")));
      this.renderingTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.renderingTabPage.Controls.Add(this.renderingGroupControl);
      this.renderingTabPage.Name = "renderingTabPage";
      // 
      // renderingGroupControl
      // 
      resources.ApplyResources(this.renderingGroupControl, "renderingGroupControl");
      this.renderingGroupControl.Controls.Add(this.renderingGridControl);
      this.renderingGroupControl.Controls.Add(this.CmdRemoveRenderQueueItem);
      this.renderingGroupControl.Controls.Add(this.CmdRemoveAllRenderQueueItems);
      this.renderingGroupControl.HasPadding = true;
      this.renderingGroupControl.Name = "renderingGroupControl";
      // 
      // renderingGridControl
      // 
      resources.ApplyResources(this.renderingGridControl, "renderingGridControl");
      this.renderingGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("renderingGridControl.EmbeddedNavigator.AccessibleDescription");
      this.renderingGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("renderingGridControl.EmbeddedNavigator.AccessibleName");
      this.renderingGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("renderingGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      this.renderingGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("renderingGridControl.EmbeddedNavigator.Anchor")));
      this.renderingGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("renderingGridControl.EmbeddedNavigator.BackgroundImage")));
      this.renderingGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("renderingGridControl.EmbeddedNavigator.BackgroundImageLayout")));
      this.renderingGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("renderingGridControl.EmbeddedNavigator.ImeMode")));
      this.renderingGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("renderingGridControl.EmbeddedNavigator.TextLocation")));
      this.renderingGridControl.EmbeddedNavigator.ToolTip = resources.GetString("renderingGridControl.EmbeddedNavigator.ToolTip");
      this.renderingGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("renderingGridControl.EmbeddedNavigator.ToolTipIconType")));
      this.renderingGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("renderingGridControl.EmbeddedNavigator.ToolTipTitle");
      this.renderingGridControl.MainView = this.renderingGridView;
      this.renderingGridControl.Name = "renderingGridControl";
      this.renderingGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.renderingGridView});
      // 
      // renderingGridView
      // 
      this.renderingGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.Empty.Font")));
      this.renderingGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.Empty.GradientMode")));
      this.renderingGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.Empty.Image")));
      this.renderingGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.EvenRow.Font")));
      this.renderingGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.EvenRow.GradientMode")));
      this.renderingGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.EvenRow.Image")));
      this.renderingGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.FocusedCell.Font")));
      this.renderingGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.FocusedCell.GradientMode")));
      this.renderingGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.FocusedCell.Image")));
      this.renderingGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.FocusedRow.Font")));
      this.renderingGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.FocusedRow.GradientMode")));
      this.renderingGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.FocusedRow.Image")));
      this.renderingGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.GroupPanel.Font")));
      this.renderingGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.GroupPanel.GradientMode")));
      this.renderingGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.GroupPanel.Image")));
      this.renderingGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.GroupRow.Font")));
      this.renderingGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.GroupRow.GradientMode")));
      this.renderingGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.GroupRow.Image")));
      this.renderingGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.HeaderPanel.Font")));
      this.renderingGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.HeaderPanel.GradientMode")));
      this.renderingGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.HeaderPanel.Image")));
      this.renderingGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.OddRow.Font")));
      this.renderingGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.OddRow.GradientMode")));
      this.renderingGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.OddRow.Image")));
      this.renderingGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.Row.Font")));
      this.renderingGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.Row.GradientMode")));
      this.renderingGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.Row.Image")));
      this.renderingGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("renderingGridView.Appearance.SelectedRow.Font")));
      this.renderingGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("renderingGridView.Appearance.SelectedRow.GradientMode")));
      this.renderingGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("renderingGridView.Appearance.SelectedRow.Image")));
      this.renderingGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      resources.ApplyResources(this.renderingGridView, "renderingGridView");
      this.renderingGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.renderingIDGridColumn,
            this.renderingTypeGridColumn,
            this.renderingDateGridColumn,
            this.renderingSourcePathGridColumn,
            this.renderingDestinationPathGridColumn});
      this.renderingGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      this.renderingGridView.GridControl = this.renderingGridControl;
      this.renderingGridView.Name = "renderingGridView";
      this.renderingGridView.OptionsBehavior.Editable = false;
      this.renderingGridView.OptionsCustomization.AllowColumnMoving = false;
      this.renderingGridView.OptionsCustomization.AllowFilter = false;
      this.renderingGridView.OptionsCustomization.AllowGroup = false;
      this.renderingGridView.OptionsCustomization.AllowQuickHideColumns = false;
      this.renderingGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.renderingGridView.OptionsSelection.UseIndicatorForSelection = false;
      this.renderingGridView.OptionsView.EnableAppearanceEvenRow = true;
      this.renderingGridView.OptionsView.ShowGroupPanel = false;
      this.renderingGridView.OptionsView.ShowHorzLines = false;
      this.renderingGridView.OptionsView.ShowIndicator = false;
      this.renderingGridView.OptionsView.ShowVertLines = false;
      this.renderingGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.renderingGridView_RowCellStyle);
      this.renderingGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.renderingGridView_SelectionChanged);
      this.renderingGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.renderingGridView_FocusedRowChanged);
      this.renderingGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.renderingGridView_CustomColumnDisplayText);
      // 
      // renderingIDGridColumn
      // 
      resources.ApplyResources(this.renderingIDGridColumn, "renderingIDGridColumn");
      this.renderingIDGridColumn.FieldName = "ID";
      this.renderingIDGridColumn.Name = "renderingIDGridColumn";
      this.renderingIDGridColumn.OptionsColumn.AllowMove = false;
      this.renderingIDGridColumn.OptionsColumn.AllowShowHide = false;
      this.renderingIDGridColumn.OptionsColumn.AllowSize = false;
      this.renderingIDGridColumn.OptionsColumn.FixedWidth = true;
      // 
      // renderingTypeGridColumn
      // 
      resources.ApplyResources(this.renderingTypeGridColumn, "renderingTypeGridColumn");
      this.renderingTypeGridColumn.FieldName = "Type";
      this.renderingTypeGridColumn.Name = "renderingTypeGridColumn";
      this.renderingTypeGridColumn.OptionsColumn.AllowMove = false;
      this.renderingTypeGridColumn.OptionsColumn.AllowShowHide = false;
      this.renderingTypeGridColumn.OptionsColumn.AllowSize = false;
      this.renderingTypeGridColumn.OptionsColumn.FixedWidth = true;
      // 
      // renderingDateGridColumn
      // 
      resources.ApplyResources(this.renderingDateGridColumn, "renderingDateGridColumn");
      this.renderingDateGridColumn.FieldName = "Date";
      this.renderingDateGridColumn.Name = "renderingDateGridColumn";
      this.renderingDateGridColumn.OptionsColumn.AllowMove = false;
      this.renderingDateGridColumn.OptionsColumn.AllowShowHide = false;
      this.renderingDateGridColumn.OptionsColumn.AllowSize = false;
      this.renderingDateGridColumn.OptionsColumn.FixedWidth = true;
      // 
      // renderingSourcePathGridColumn
      // 
      resources.ApplyResources(this.renderingSourcePathGridColumn, "renderingSourcePathGridColumn");
      this.renderingSourcePathGridColumn.FieldName = "SourcePath";
      this.renderingSourcePathGridColumn.Name = "renderingSourcePathGridColumn";
      // 
      // renderingDestinationPathGridColumn
      // 
      resources.ApplyResources(this.renderingDestinationPathGridColumn, "renderingDestinationPathGridColumn");
      this.renderingDestinationPathGridColumn.FieldName = "DestinationPath";
      this.renderingDestinationPathGridColumn.Name = "renderingDestinationPathGridColumn";
      // 
      // publishingTabPage
      // 
      resources.ApplyResources(this.publishingTabPage, "publishingTabPage");
      this.publishingTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("publishingTabPage.Appearance.PageClient.BackColor")));
      this.publishingTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingTabPage.Appearance.PageClient.GradientMode")));
      this.publishingTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("publishingTabPage.Appearance.PageClient.Image")));
      this.publishingTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.publishingTabPage.Controls.Add(this.publishingGroupControl);
      this.publishingTabPage.Name = "publishingTabPage";
      // 
      // publishingGroupControl
      // 
      resources.ApplyResources(this.publishingGroupControl, "publishingGroupControl");
      this.publishingGroupControl.Controls.Add(this.publishingGridControl);
      this.publishingGroupControl.Controls.Add(this.CmdRemovePublishItem);
      this.publishingGroupControl.Controls.Add(this.CmdRemovePublishItemsAll);
      this.publishingGroupControl.HasPadding = true;
      this.publishingGroupControl.Name = "publishingGroupControl";
      // 
      // publishingGridControl
      // 
      resources.ApplyResources(this.publishingGridControl, "publishingGridControl");
      this.publishingGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("publishingGridControl.EmbeddedNavigator.AccessibleDescription");
      this.publishingGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("publishingGridControl.EmbeddedNavigator.AccessibleName");
      this.publishingGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("publishingGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      this.publishingGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("publishingGridControl.EmbeddedNavigator.Anchor")));
      this.publishingGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("publishingGridControl.EmbeddedNavigator.BackgroundImage")));
      this.publishingGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("publishingGridControl.EmbeddedNavigator.BackgroundImageLayout")));
      this.publishingGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("publishingGridControl.EmbeddedNavigator.ImeMode")));
      this.publishingGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("publishingGridControl.EmbeddedNavigator.TextLocation")));
      this.publishingGridControl.EmbeddedNavigator.ToolTip = resources.GetString("publishingGridControl.EmbeddedNavigator.ToolTip");
      this.publishingGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("publishingGridControl.EmbeddedNavigator.ToolTipIconType")));
      this.publishingGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("publishingGridControl.EmbeddedNavigator.ToolTipTitle");
      this.publishingGridControl.MainView = this.publishingGridView;
      this.publishingGridControl.Name = "publishingGridControl";
      this.publishingGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.publishingGridView});
      // 
      // publishingGridView
      // 
      this.publishingGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.Empty.Font")));
      this.publishingGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.Empty.GradientMode")));
      this.publishingGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.Empty.Image")));
      this.publishingGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.EvenRow.Font")));
      this.publishingGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.EvenRow.GradientMode")));
      this.publishingGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.EvenRow.Image")));
      this.publishingGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.FocusedCell.Font")));
      this.publishingGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.FocusedCell.GradientMode")));
      this.publishingGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.FocusedCell.Image")));
      this.publishingGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.FocusedRow.Font")));
      this.publishingGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.FocusedRow.GradientMode")));
      this.publishingGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.FocusedRow.Image")));
      this.publishingGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.GroupPanel.Font")));
      this.publishingGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.GroupPanel.GradientMode")));
      this.publishingGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.GroupPanel.Image")));
      this.publishingGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.GroupRow.Font")));
      this.publishingGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.GroupRow.GradientMode")));
      this.publishingGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.GroupRow.Image")));
      this.publishingGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.HeaderPanel.Font")));
      this.publishingGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.HeaderPanel.GradientMode")));
      this.publishingGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.HeaderPanel.Image")));
      this.publishingGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.OddRow.Font")));
      this.publishingGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.OddRow.GradientMode")));
      this.publishingGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.OddRow.Image")));
      this.publishingGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.Row.Font")));
      this.publishingGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.Row.GradientMode")));
      this.publishingGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.Row.Image")));
      this.publishingGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("publishingGridView.Appearance.SelectedRow.Font")));
      this.publishingGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishingGridView.Appearance.SelectedRow.GradientMode")));
      this.publishingGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("publishingGridView.Appearance.SelectedRow.Image")));
      this.publishingGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      resources.ApplyResources(this.publishingGridView, "publishingGridView");
      this.publishingGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.publishingIDGridColumn,
            this.publishingTypeGridColumn,
            this.publishingDateGridColumn,
            this.publishingPathGridColumn});
      this.publishingGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      this.publishingGridView.GridControl = this.publishingGridControl;
      this.publishingGridView.Name = "publishingGridView";
      this.publishingGridView.OptionsBehavior.Editable = false;
      this.publishingGridView.OptionsCustomization.AllowColumnMoving = false;
      this.publishingGridView.OptionsCustomization.AllowFilter = false;
      this.publishingGridView.OptionsCustomization.AllowGroup = false;
      this.publishingGridView.OptionsCustomization.AllowQuickHideColumns = false;
      this.publishingGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.publishingGridView.OptionsSelection.UseIndicatorForSelection = false;
      this.publishingGridView.OptionsView.EnableAppearanceEvenRow = true;
      this.publishingGridView.OptionsView.ShowGroupPanel = false;
      this.publishingGridView.OptionsView.ShowHorzLines = false;
      this.publishingGridView.OptionsView.ShowIndicator = false;
      this.publishingGridView.OptionsView.ShowVertLines = false;
      this.publishingGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.publishingGridView_RowCellStyle);
      this.publishingGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.publishingGridView_SelectionChanged);
      this.publishingGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.publishingGridView_FocusedRowChanged);
      this.publishingGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.publishingGridView_CustomColumnDisplayText);
      // 
      // publishingIDGridColumn
      // 
      resources.ApplyResources(this.publishingIDGridColumn, "publishingIDGridColumn");
      this.publishingIDGridColumn.FieldName = "ID";
      this.publishingIDGridColumn.Name = "publishingIDGridColumn";
      this.publishingIDGridColumn.OptionsColumn.AllowMove = false;
      this.publishingIDGridColumn.OptionsColumn.AllowShowHide = false;
      this.publishingIDGridColumn.OptionsColumn.AllowSize = false;
      this.publishingIDGridColumn.OptionsColumn.FixedWidth = true;
      // 
      // publishingTypeGridColumn
      // 
      resources.ApplyResources(this.publishingTypeGridColumn, "publishingTypeGridColumn");
      this.publishingTypeGridColumn.FieldName = "Type";
      this.publishingTypeGridColumn.Name = "publishingTypeGridColumn";
      this.publishingTypeGridColumn.OptionsColumn.AllowMove = false;
      this.publishingTypeGridColumn.OptionsColumn.AllowShowHide = false;
      this.publishingTypeGridColumn.OptionsColumn.AllowSize = false;
      this.publishingTypeGridColumn.OptionsColumn.FixedWidth = true;
      // 
      // publishingDateGridColumn
      // 
      resources.ApplyResources(this.publishingDateGridColumn, "publishingDateGridColumn");
      this.publishingDateGridColumn.FieldName = "Date";
      this.publishingDateGridColumn.Name = "publishingDateGridColumn";
      this.publishingDateGridColumn.OptionsColumn.AllowMove = false;
      this.publishingDateGridColumn.OptionsColumn.AllowShowHide = false;
      this.publishingDateGridColumn.OptionsColumn.AllowSize = false;
      this.publishingDateGridColumn.OptionsColumn.FixedWidth = true;
      // 
      // publishingPathGridColumn
      // 
      resources.ApplyResources(this.publishingPathGridColumn, "publishingPathGridColumn");
      this.publishingPathGridColumn.FieldName = "Path";
      this.publishingPathGridColumn.Name = "publishingPathGridColumn";
      // 
      // formBottomPanel1
      // 
      resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
      this.formBottomPanel1.Controls.Add(this.CmdOK);
      this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
      this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
      this.formBottomPanel1.Name = "formBottomPanel1";
      // 
      // InternalListsAndQueuesForm
      // 
      this.AcceptButton = this.CmdOK;
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("InternalListsAndQueuesForm.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("InternalListsAndQueuesForm.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("InternalListsAndQueuesForm.Appearance.Image")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.CmdOK;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.formBottomPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "InternalListsAndQueuesForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedWebSettingsForm_FormClosing);
      this.Load += new System.EventHandler(this.AdvancedWebSettingsForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.renderingTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.renderingGroupControl)).EndInit();
      this.renderingGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.renderingGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.renderingGridView)).EndInit();
      this.publishingTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.publishingGroupControl)).EndInit();
      this.publishingGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.publishingGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.publishingGridView)).EndInit();
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }


    #region Public Methods

    public InternalListsAndQueuesForm()
    {
      InitializeComponent();
    }

    #endregion

    #region Own Methods

    /// <summary>
    /// Recomputes the enabled state of the buttons. It does nothing in the designer, while the host
    /// runtime is exiting, or when the update controller declines the request. For example, with 3
    /// publishing rows and none selected, the single remove button is disabled and the remove-all
    /// button is enabled.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (!DesignMode)
      {
        var hostRuntime = MainHost.Current as RuntimeBaseHost;
        var isExiting = (hostRuntime != null) && (hostRuntime.IsExiting);
        if (!isExiting)
        {
          if (UuiController.ShouldProcess(information))
          {
            CmdRemovePublishItem.Enabled = (publishingGridView.SelectedRowsCount > 0);
            CmdRemovePublishItemsAll.Enabled = (publishingGridView.RowCount > 0);
            CmdRemoveRenderQueueItem.Enabled = (renderingGridView.SelectedRowsCount > 0);
            CmdRemoveAllRenderQueueItems.Enabled = (renderingGridView.RowCount > 0);
          }
        }
      }
    }

    /// <summary>
    /// Reloads the publishing grid from a new manager, which is disposed once the data has been
    /// read. A null job collection produces an empty grid instead of an error.
    /// </summary>
    private void fillPublishQueueListView()
    {
      using (var publishController = new PublishFileOperationManager(MainHost.Current.WebProject,
                                                                         OutputInformation.All))
      {
        PublishFileOperationJobInfoCollection publishJobs = publishController.GetAllDirtyJobs();
        var wrappers = new List<PublishWrapper>();
        if (publishJobs != null)
        {
          foreach (PublishFileOperationJobInfo publishJob in publishJobs)
          {
            wrappers.Add(new PublishWrapper(publishJob));
          }
        }
        // Binding a fresh array replaces the earlier rows completely; the columns read the ID,
        // Type, Date and Path properties of each wrapper.
        publishingGridControl.DataSource = wrappers.ToArray();
        // Selecting the first row right away lets the single-remove button be enabled without any
        // user click.
        if (publishingGridView.RowCount > 0)
        {
          publishingGridView.SelectRow(0);
        }
      }
      PerformUpdateUI();
    }

    /// <summary>
    /// Rendering counterpart of the publishing fill; it uses the GUI-specific dirty-job query, and
    /// its rows also carry source and destination paths.
    /// </summary>
    private void fillRenderQueueListView()
    {
      using (var renderController = new RenderFileOperationManager(MainHost.Current.WebProject,
                                                                       OutputInformation.All))
      {
        IEnumerable<RenderFileOperationJobInfo> renderJobs = renderController.GetAllDirtyJobsForGui();
        var wrappers = new List<RenderWrapper>();
        if (renderJobs != null)
        {
          foreach (RenderFileOperationJobInfo renderJob in renderJobs)
          {
            wrappers.Add(new RenderWrapper(renderJob));
          }
        }
        renderingGridControl.DataSource = wrappers.ToArray();
        if (renderingGridView.RowCount > 0)
        {
          renderingGridView.SelectRow(0);
        }
      }
      PerformUpdateUI();
    }

    /// <summary>
    /// The zoom is restored with a suggested 80 percent, and the form is centered before the
    /// selector list is bound to the tabs. PerformUpdateUI runs before the fills, so the buttons
    /// start from the empty grids, and again afterward to match the loaded rows.
    /// </summary>
    private void AdvancedWebSettingsForm_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        var restoreInformation = new RestoreInformation { SuggestZoomPercent = 80 };
        PersistanceHelper.ZoomForm(this, restoreInformation);

        CenterToParent();
        webSettingsTabPageSelectorControl.BindToTabControl(tabControl);

        PerformUpdateUI();
        fillRenderQueueListView();
        fillPublishQueueListView();
        PerformUpdateUI();
      }
    }

    private void AdvancedWebSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// The selected handles are read once before any job is deleted. The grid is then rebuilt from
    /// the manager, so it shows what remains after the deletions instead of being trimmed locally.
    /// </summary>
    private void CmdRemovePublishItem_Click(object sender, EventArgs e)
    {
      using (new WaitCursor(this))
      {
        int[] selectedRowHandles = publishingGridView.GetSelectedRows();

        foreach (int selectedRowHandle in selectedRowHandles)
        {
          // The cast holds because fillPublishQueueListView binds only PublishWrapper instances to
          // this grid.
          var wrapper = (PublishWrapper)publishingGridView.GetRow(selectedRowHandle);
          wrapper.Job.Delete();
        }

        fillPublishQueueListView();
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// Asks for confirmation with No as the default button, so pressing Enter does not clear the
    /// list. Only a Yes answer clears the manager's whole cache and then refills the grid.
    /// </summary>
    private void CmdRemovePublishItemsAll_Click(object sender, EventArgs e)
    {
      DialogResult result = MainHost.Current.MessageBoxShow(this,
                                                                Resources.Str_UIWeb_ConfirmEmptyPublishingQueue,
                                                                RuntimeBaseConfiguration.ApplicationTitle,
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question,
                                                                MessageBoxDefaultButton.Button2);
      if (result == DialogResult.Yes)
      {
        using (new WaitCursor(this))
        {
          using (var publishController = new PublishFileOperationManager(MainHost.Current.WebProject,
                                                                             OutputInformation.All))
          {
            publishController.ClearCacheAll();
          }

          fillPublishQueueListView();
          PerformUpdateUI();
        }
      }
    }

    /// <summary>
    /// Deletes each selected rendering job and then reloads the grid, using the same pattern as the
    /// publishing remove.
    /// </summary>
    private void CmdRemoveRenderQueueItem_Click(object sender, EventArgs e)
    {
      using (new WaitCursor(this))
      {
        int[] selectedRowHandles = renderingGridView.GetSelectedRows();

        foreach (int selectedRowHandle in selectedRowHandles)
        {
          var wrapper = (RenderWrapper)renderingGridView.GetRow(selectedRowHandle);
          wrapper.Job.Delete();
        }

        fillRenderQueueListView();
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// Asks for confirmation with No as the default button; only Yes clears the whole rendering
    /// cache through a short-lived manager and then refills the grid.
    /// </summary>
    private void CmdRemoveAllRenderQueueItems_Click(object sender, EventArgs e)
    {
      DialogResult result = MainHost.Current.MessageBoxShow(this,
                                                                Resources.Str_UIWeb_ConfirmClearRenderingQueue,
                                                                RuntimeBaseConfiguration.ApplicationTitle,
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question,
                                                                MessageBoxDefaultButton.Button2);
      if (result == DialogResult.Yes)
      {
        using (var renderController = new RenderFileOperationManager(MainHost.Current.WebProject,
                                                                         OutputInformation.All))
        {
          renderController.ClearCacheAll();
        }

        fillRenderQueueListView();
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// Replaces the default text only for the date column, using the application's date-and-time
    /// format; every other column shows its bound value unchanged.
    /// </summary>
    private void renderingGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if (e.Column == renderingDateGridColumn)
      {
        // e.Value is unboxed directly, which relies on RenderWrapper.Date being a DateTime.
        e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
      }
    }

    private void renderingGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    private void renderingGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    /// <summary>
    /// Colors every cell of a row by the job's operation type, using the color that ColorAttribute
    /// gives that value.
    /// </summary>
    private void renderingGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      var rowObject = (RenderWrapper)renderingGridView.GetRow(e.RowHandle);
      Color rowColor = ColorAttribute.GetColor(rowObject.Job.OperationType);
      e.Appearance.ForeColor = rowColor;
    }

    /// <summary>
    /// Formats the publishing date column the same way as the rendering grid; all other columns
    /// keep their default text.
    /// </summary>
    private void publishingGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if (e.Column == publishingDateGridColumn)
      {
        e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
      }
    }

    private void publishingGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    private void publishingGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    /// <summary>
    /// Sets the text color of each publishing cell from the operation type of its row's job.
    /// </summary>
    private void publishingGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      var rowObject = (PublishWrapper)publishingGridView.GetRow(e.RowHandle);
      Color rowColor = ColorAttribute.GetColor(rowObject.Job.OperationType);
      e.Appearance.ForeColor = rowColor;
    }

    #endregion

    #region Nested type: PublishWrapper

    /// <summary>
    /// Grid row for one publishing job. Its property names are the binding keys used by the
    /// columns, and Job keeps the original object for deletion and coloring.
    /// </summary>
    private class PublishWrapper
    {
      #region Members

      private readonly PublishFileOperationJobInfo _job;

      #endregion

      #region Public Methods

      public PublishWrapper(PublishFileOperationJobInfo job)
      {
        _job = job;
      }

      #endregion

      #region Public Properties

      public PublishFileOperationJobInfo Job
      {
        get { return _job; }
      }

      public int ID
      {
        get { return _job.ID; }
      }

      public string Type
      {
        // Shows the operation type as its enum member name; the coloring handlers use the enum
        // value itself from Job.
        get { return _job.OperationType.ToString(); }
      }

      public DateTime Date
      {
        get { return _job.Date; }
      }

      public string Path
      {
        get { return _job.RelativePath; }
      }

      #endregion
    }

    #endregion

    #region Nested type: RenderWrapper

    /// <summary>
    /// Grid row for one rendering job, shaped like PublishWrapper but with two path columns in
    /// place of one.
    /// </summary>
    private class RenderWrapper
    {
      #region Members

      private readonly RenderFileOperationJobInfo _job;

      #endregion

      #region Public Methods

      public RenderWrapper(RenderFileOperationJobInfo job)
      {
        _job = job;
      }

      #endregion

      #region Public Properties

      public RenderFileOperationJobInfo Job
      {
        get { return _job; }
      }

      public int ID
      {
        get { return _job.ID; }
      }

      public string Type
      {
        get { return _job.OperationType.ToString(); }
      }

      public DateTime Date
      {
        get { return _job.Date; }
      }

      /// <summary>
      /// Feeds the SourcePath column from the job's first relative path.
      /// </summary>
      public string SourcePath
      {
        get { return _job.RelativePath1; }
      }

      /// <summary>
      /// Feeds the DestinationPath column from the job's second relative path.
      /// </summary>
      public string DestinationPath
      {
        get { return _job.RelativePath2; }
      }

      #endregion
    }

    #endregion
  }
}
