/*
 * Shows a dialog where the user picks a group in the left grid and then a member of that group in
 * the right grid. On load the groups grid is filled, the group holding the current User is
 * selected (or else the first row), and the users grid is refilled from that group. After that,
 * each focus or selection change in the groups grid refills the users grid. OK stores the single
 * selected user in User, while the no-user button closes with OK and a null User. The
 * _ignoreGroupSelectionChange flag stops the users grid from being refilled while the groups grid
 * is still being populated.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using SolsaRel.General.Base;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Content;
using NorvoFen.RuntimeBusinessLogic.CMS.Core;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.General.Utilities;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.RuntimeBusinessLogic.Webbing.ContentManagement;
using DevExpress.XtraGrid;
using System.Drawing.Drawing2D;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
#endregion

// *****************************************************************************
namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
  /// <summary>
  /// Dialog for selecting a user from one of the user groups.
  /// </summary>
  public class UserSelectForm : DevExpressXtraFormBase
  {
    #region Methods

    #region Dispose
    /// <summary>
    /// Releases the designer's component container only on explicit disposal, then lets the base
    /// form release the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSelectForm));
      this.buttonNoUser = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.groupsGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
      this.groupsGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
      this.groupCategoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.groupNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.panel2 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.usersGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
      this.usersGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
      this.userCategoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.userNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupsGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupsGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.usersGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.usersGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonNoUser
      // 
      resources.ApplyResources(this.buttonNoUser, "buttonNoUser");
      this.buttonNoUser.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNoUser.Appearance.Font")));
      this.buttonNoUser.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNoUser.Appearance.GradientMode")));
      this.buttonNoUser.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNoUser.Appearance.Image")));
      this.buttonNoUser.Appearance.Options.UseFont = true;
      this.buttonNoUser.Name = "buttonNoUser";
      this.buttonNoUser.Click += new System.EventHandler(this.buttonNoUser_Click);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
      this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
      this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
      this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
      this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
      this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
      this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
      this.panel1.Appearance.Options.UseBackColor = true;
      this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panel1.Controls.Add(this.groupsGridControl);
      this.panel1.Name = "panel1";
      // 
      // groupsGridControl
      // 
      resources.ApplyResources(this.groupsGridControl, "groupsGridControl");
      // 
      // groupsGridControl.EmbeddedNavigator
      // 
      this.groupsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("groupsGridControl.EmbeddedNavigator.AccessibleDescription");
      this.groupsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("groupsGridControl.EmbeddedNavigator.AccessibleName");
      this.groupsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("groupsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      this.groupsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupsGridControl.EmbeddedNavigator.Anchor")));
      this.groupsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupsGridControl.EmbeddedNavigator.BackgroundImage")));
      this.groupsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("groupsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
      this.groupsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupsGridControl.EmbeddedNavigator.ImeMode")));
      this.groupsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("groupsGridControl.EmbeddedNavigator.TextLocation")));
      this.groupsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("groupsGridControl.EmbeddedNavigator.ToolTip");
      this.groupsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("groupsGridControl.EmbeddedNavigator.ToolTipIconType")));
      this.groupsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("groupsGridControl.EmbeddedNavigator.ToolTipTitle");
      this.groupsGridControl.MainView = this.groupsGridView;
      this.groupsGridControl.Name = "groupsGridControl";
      this.groupsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.groupsGridView});
      // 
      // groupsGridView
      // 
      this.groupsGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.Empty.Font")));
      this.groupsGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.Empty.GradientMode")));
      this.groupsGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.Empty.Image")));
      this.groupsGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.EvenRow.Font")));
      this.groupsGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.EvenRow.GradientMode")));
      this.groupsGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.EvenRow.Image")));
      this.groupsGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.FocusedCell.Font")));
      this.groupsGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.FocusedCell.GradientMode")));
      this.groupsGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.FocusedCell.Image")));
      this.groupsGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.FocusedRow.Font")));
      this.groupsGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.FocusedRow.GradientMode")));
      this.groupsGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.FocusedRow.Image")));
      this.groupsGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.GroupPanel.Font")));
      this.groupsGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.GroupPanel.GradientMode")));
      this.groupsGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.GroupPanel.Image")));
      this.groupsGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.GroupRow.Font")));
      this.groupsGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.GroupRow.GradientMode")));
      this.groupsGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.GroupRow.Image")));
      this.groupsGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.HeaderPanel.Font")));
      this.groupsGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.HeaderPanel.GradientMode")));
      this.groupsGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.HeaderPanel.Image")));
      this.groupsGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.OddRow.Font")));
      this.groupsGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.OddRow.GradientMode")));
      this.groupsGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.OddRow.Image")));
      this.groupsGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.Row.Font")));
      this.groupsGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.Row.GradientMode")));
      this.groupsGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.Row.Image")));
      this.groupsGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("groupsGridView.Appearance.SelectedRow.Font")));
      this.groupsGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupsGridView.Appearance.SelectedRow.GradientMode")));
      this.groupsGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("groupsGridView.Appearance.SelectedRow.Image")));
      resources.ApplyResources(this.groupsGridView, "groupsGridView");
      this.groupsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.groupCategoryGridColumn,
            this.groupNameGridColumn});
      this.groupsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.groupsGridView.GridControl = this.groupsGridControl;
      this.groupsGridView.GroupCount = 1;
      this.groupsGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
      this.groupsGridView.Name = "groupsGridView";
      this.groupsGridView.OptionsBehavior.AllowIncrementalSearch = true;
      this.groupsGridView.OptionsBehavior.AutoExpandAllGroups = true;
      this.groupsGridView.OptionsBehavior.Editable = false;
      this.groupsGridView.OptionsCustomization.AllowFilter = false;
      this.groupsGridView.OptionsCustomization.AllowGroup = false;
      this.groupsGridView.OptionsDetail.EnableMasterViewMode = false;
      this.groupsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.groupsGridView.OptionsSelection.MultiSelect = true;
      this.groupsGridView.OptionsView.EnableAppearanceEvenRow = true;
      this.groupsGridView.OptionsView.ShowGroupPanel = false;
      this.groupsGridView.OptionsView.ShowHorzLines = false;
      this.groupsGridView.OptionsView.ShowIndicator = false;
      this.groupsGridView.OptionsView.ShowVertLines = false;
      this.groupsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.groupCategoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.groupsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.groupsGridView_SelectionChanged);
      this.groupsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.groupsGridView_FocusedRowChanged);
      // 
      // groupCategoryGridColumn
      // 
      resources.ApplyResources(this.groupCategoryGridColumn, "groupCategoryGridColumn");
      this.groupCategoryGridColumn.FieldName = "CategoryName";
      this.groupCategoryGridColumn.Name = "groupCategoryGridColumn";
      // 
      // groupNameGridColumn
      // 
      resources.ApplyResources(this.groupNameGridColumn, "groupNameGridColumn");
      this.groupNameGridColumn.FieldName = "Name";
      this.groupNameGridColumn.Name = "groupNameGridColumn";
      // 
      // panel2
      // 
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel2.Appearance.BackColor")));
      this.panel2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel2.Appearance.GradientMode")));
      this.panel2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel2.Appearance.Image")));
      this.panel2.Appearance.Options.UseBackColor = true;
      this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panel2.Controls.Add(this.usersGridControl);
      this.panel2.Name = "panel2";
      // 
      // usersGridControl
      // 
      resources.ApplyResources(this.usersGridControl, "usersGridControl");
      // 
      // usersGridControl.EmbeddedNavigator
      // 
      this.usersGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("usersGridControl.EmbeddedNavigator.AccessibleDescription");
      this.usersGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("usersGridControl.EmbeddedNavigator.AccessibleName");
      this.usersGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("usersGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      this.usersGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("usersGridControl.EmbeddedNavigator.Anchor")));
      this.usersGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("usersGridControl.EmbeddedNavigator.BackgroundImage")));
      this.usersGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("usersGridControl.EmbeddedNavigator.BackgroundImageLayout")));
      this.usersGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("usersGridControl.EmbeddedNavigator.ImeMode")));
      this.usersGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("usersGridControl.EmbeddedNavigator.TextLocation")));
      this.usersGridControl.EmbeddedNavigator.ToolTip = resources.GetString("usersGridControl.EmbeddedNavigator.ToolTip");
      this.usersGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("usersGridControl.EmbeddedNavigator.ToolTipIconType")));
      this.usersGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("usersGridControl.EmbeddedNavigator.ToolTipTitle");
      this.usersGridControl.MainView = this.usersGridView;
      this.usersGridControl.Name = "usersGridControl";
      this.usersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.usersGridView});
      // 
      // usersGridView
      // 
      this.usersGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.Empty.Font")));
      this.usersGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.Empty.GradientMode")));
      this.usersGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.Empty.Image")));
      this.usersGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.EvenRow.Font")));
      this.usersGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.EvenRow.GradientMode")));
      this.usersGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.EvenRow.Image")));
      this.usersGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.FocusedCell.Font")));
      this.usersGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.FocusedCell.GradientMode")));
      this.usersGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.FocusedCell.Image")));
      this.usersGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.FocusedRow.Font")));
      this.usersGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.FocusedRow.GradientMode")));
      this.usersGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.FocusedRow.Image")));
      this.usersGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.GroupPanel.Font")));
      this.usersGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.GroupPanel.GradientMode")));
      this.usersGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.GroupPanel.Image")));
      this.usersGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.GroupRow.Font")));
      this.usersGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.GroupRow.GradientMode")));
      this.usersGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.GroupRow.Image")));
      this.usersGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.HeaderPanel.Font")));
      this.usersGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.HeaderPanel.GradientMode")));
      this.usersGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.HeaderPanel.Image")));
      this.usersGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.OddRow.Font")));
      this.usersGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.OddRow.GradientMode")));
      this.usersGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.OddRow.Image")));
      this.usersGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.Row.Font")));
      this.usersGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.Row.GradientMode")));
      this.usersGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.Row.Image")));
      this.usersGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("usersGridView.Appearance.SelectedRow.Font")));
      this.usersGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("usersGridView.Appearance.SelectedRow.GradientMode")));
      this.usersGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("usersGridView.Appearance.SelectedRow.Image")));
      resources.ApplyResources(this.usersGridView, "usersGridView");
      this.usersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.userCategoryGridColumn,
            this.userNameGridColumn});
      this.usersGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.usersGridView.GridControl = this.usersGridControl;
      this.usersGridView.GroupCount = 1;
      this.usersGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
      this.usersGridView.Name = "usersGridView";
      this.usersGridView.OptionsBehavior.AllowIncrementalSearch = true;
      this.usersGridView.OptionsBehavior.AutoExpandAllGroups = true;
      this.usersGridView.OptionsBehavior.Editable = false;
      this.usersGridView.OptionsCustomization.AllowFilter = false;
      this.usersGridView.OptionsCustomization.AllowGroup = false;
      this.usersGridView.OptionsDetail.EnableMasterViewMode = false;
      this.usersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.usersGridView.OptionsSelection.MultiSelect = true;
      this.usersGridView.OptionsView.EnableAppearanceEvenRow = true;
      this.usersGridView.OptionsView.ShowGroupPanel = false;
      this.usersGridView.OptionsView.ShowHorzLines = false;
      this.usersGridView.OptionsView.ShowIndicator = false;
      this.usersGridView.OptionsView.ShowVertLines = false;
      this.usersGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.userCategoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.usersGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.usersGridView_SelectionChanged);
      this.usersGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.usersGridView_FocusedRowChanged);
      this.usersGridView.DoubleClick += new System.EventHandler(this.usersListView_DoubleClick);
      // 
      // userCategoryGridColumn
      // 
      resources.ApplyResources(this.userCategoryGridColumn, "userCategoryGridColumn");
      this.userCategoryGridColumn.FieldName = "CategoryName";
      this.userCategoryGridColumn.Name = "userCategoryGridColumn";
      // 
      // userNameGridColumn
      // 
      resources.ApplyResources(this.userNameGridColumn, "userNameGridColumn");
      this.userNameGridColumn.FieldName = "NameIntelli";
      this.userNameGridColumn.Name = "userNameGridColumn";
      this.userNameGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
      // 
      // panelControl1
      // 
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
      this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.tableLayoutPanel1);
      this.panelControl1.Name = "panelControl1";
      // 
      // formBottomPanel1
      // 
      resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      this.formBottomPanel1.Controls.Add(this.buttonNoUser);
      this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
      this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
      this.formBottomPanel1.Name = "formBottomPanel1";
      // 
      // UserSelectForm
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("UserSelectForm.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("UserSelectForm.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("UserSelectForm.Appearance.Image")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.formBottomPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UserSelectForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserSelectForm_FormClosing);
      this.Load += new System.EventHandler(this.UserSelectForm_Load);
      this.tableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupsGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupsGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.usersGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.usersGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #region ctor
    /// <summary>
    /// Only builds the controls here; the grids stay empty until the Load handler fills them.
    /// </summary>
    public UserSelectForm()
      : base()
    {
      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();
    }
    #endregion

    #region DoUpdateState
    /// <summary>
    /// Skipped in the designer and while the host shuts down; UuiController.ShouldProcess decides
    /// whether this particular update request is handled.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (!DesignMode && !MainHost.Current.IsExiting)
      {
        if (UuiController.ShouldProcess(information))
        {
          base.DoUpdateUI(information);

          // Both grids allow multi-select and may be grouped by category, so OK is enabled only
          // for exactly one row that is a real user row. Selecting two users, or a category header
          // row, leaves it disabled.
          buttonOK.Enabled = usersGridView.SelectedRowsCount == 1 &&
            usersGridView.IsDataRow(usersGridView.GetSelectedRows()[0]);
        }
      }
    }
    #endregion

    #region InitiallyFillLists
    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      WebUserGroupCollection groups = MainHost.Current.WebProject.UserManager.GetAllUserGroups();
      // SelectRow below raises selection events; the flag makes handleGroupSelectionChanged skip
      // refilling users for each of them. The finally block clears the flag even if loading
      // throws.
      _ignoreGroupSelectionChange = true;
      try
      {
        if (groups != null)
        {
          // Stays 0 when no group contains User, so a group whose ID is 0 or below is never
          // preselected.
          int fromIDToSelect = 0;
          if (User != null && groups.Count > 0)
          {
            // The first group in collection order that contains the user wins when the user
            // belongs to several groups.
            for (int g = 0; g < groups.Count; g++)
            {
              WebUserCollection groupUsers = groups[g].Users;
              if (groupUsers != null && Array.Exists(groupUsers.ToArray(), u => u.ID == User.ID))
              {
                fromIDToSelect = groups[g].ID;
                break;
              }
            }
          }

          groupsGridControl.DataSource = groups.ToArray();

          groupsGridView.RefreshData();

          if (fromIDToSelect > 0)
          {
            // Searches by visible index because the grid sorts and may group rows, so row order
            // differs from the array order. Rows that are not WebUserGroup, such as category rows,
            // come back as null and are skipped.
            for (int index = 0; index < groupsGridView.RowCount; index++)
            {
              int rowHandle = groupsGridView.GetRowHandle(index);
              WebUserGroup webGroup = groupsGridView.GetRow(rowHandle) as WebUserGroup;
              if (webGroup != null && webGroup.ID == fromIDToSelect)
              {
                groupsGridView.SelectRow(rowHandle);
                break;
              };
            }
          }

          //if nothing selected, select the first entry
          if (groupsGridView.RowCount > 0 && groupsGridView.SelectedRowsCount <= 0)
          {
            int rowHandle = groupsGridView.GetRowHandle(0);
            groupsGridView.SelectRow(rowHandle);
          }

          // With one category, GroupIndex -1 removes grouping and the hidden column gives a flat
          // list. With two or more categories, rows are grouped under category headers.
          bool hasMultipleCategories = groups.CategoryCount > 1;
          groupCategoryGridColumn.Visible = hasMultipleCategories;
          groupCategoryGridColumn.GroupIndex = (hasMultipleCategories ? 0 : -1);
        }
      }
      finally
      {
        _ignoreGroupSelectionChange = false;
      }
      //this needs to be done because the selection changed event might not be triggered
      handleGroupSelectionChanged();
    } //InitiallyFillLists
    #endregion
    #endregion

    #region Properties
    /// <summary>
    /// Read on load to preselect the group that contains this user's ID. After the dialog closes
    /// with OK, it holds the chosen user, or null from the no-user button.
    /// </summary>
    public WebUser User { get; set; }
    #endregion

    #region Events

    #region UserSelectForm_Load
    private void UserSelectForm_Load(object sender, System.EventArgs e)
    {
      if (!DesignMode)
      {
        CenterToParent();
        // Must run before handleGroupSelectionChanged so that a group is already selected when the
        // users grid is filled.
        InitiallyFillLists();
        FillItemToControls();
        handleGroupSelectionChanged();
        PerformUpdateUI();
      }
    }
    #endregion

    private void UserSelectForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// True only inside InitiallyFillLists while the groups grid is being populated.
    /// </summary>
    private bool _ignoreGroupSelectionChange;
    private void handleGroupSelectionChanged()
    {
      if (!_ignoreGroupSelectionChange)
      {
        // Cleared first so a missing selection, a non-group row or a group with null Users leaves
        // the users grid empty instead of stale.
        usersGridControl.DataSource = null;

        if (groupsGridView.SelectedRowsCount > 0)
        {
          // Only the first selected group is used, even though the groups grid allows several
          // selections.
          WebUserGroup webUserGroup = (groupsGridView.GetRow(groupsGridView.GetSelectedRows()[0]) as WebUserGroup);

          WebUserCollection users = webUserGroup != null ? webUserGroup.Users : null;
          if (users != null)
          {

            usersGridControl.DataSource = users.ToArray();

            bool hasMultipleCategories = users.CategoryCount > 1;
            userCategoryGridColumn.Visible = hasMultipleCategories;
            userCategoryGridColumn.GroupIndex = (hasMultipleCategories ? 0 : -1);
          }
        }

        if (usersGridView.RowCount > 0)
        {
          // When the users list is grouped, this first row can be a category row, and DoUpdateUI
          // then keeps OK disabled until a user row is picked.
          usersGridView.SelectRow(usersGridView.GetRowHandle(0));
        }
      }
      // Runs even while the flag is set, so button state still follows the grids.
      PerformUpdateUI();
    }

    private void usersListView_DoubleClick(object sender, System.EventArgs e)
    {
      // Refreshes button state first so Enabled reflects the row just double-clicked before it is
      // checked.
      PerformUpdateUI();
      if (buttonOK.Enabled)
      {
        buttonOK.PerformClick();
      }
    }

    /// <summary>
    /// Closes with OK rather than Cancel, so a caller can tell that the user was cleared from a
    /// dialog that was dismissed.
    /// </summary>
    private void buttonNoUser_Click(object sender, System.EventArgs e)
    {
      this.User = null;
      this.DialogResult = DialogResult.OK;
    }

    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      // Depends on DoUpdateUI enabling OK only for exactly one selected data row; otherwise the
      // first selected row may not be a WebUser and User becomes null.
      this.User = usersGridView.GetRow(usersGridView.GetSelectedRows()[0]) as WebUser;
      this.DialogResult = DialogResult.OK;
    }

    private void groupsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      handleGroupSelectionChanged();
      PerformUpdateUI();
    }

    private void groupsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      handleGroupSelectionChanged();
      PerformUpdateUI();
    }

    private void usersGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    private void usersGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      PerformUpdateUI();
    }
    #endregion

    #region Controls
    private System.ComponentModel.IContainer components;
    private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNoUser;
    private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
    private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
    private SolsaRel.Skinning.CustomPanel.MyPanelControl panel2;
    private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
    private SolsaRel.Skinning.CustomGrid.MyGridControl usersGridControl;
    private SolsaRel.Skinning.CustomGrid.MyGridView usersGridView;
    private DevExpress.XtraGrid.Columns.GridColumn userCategoryGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn userNameGridColumn;
    private SolsaRel.Skinning.CustomGrid.MyGridControl groupsGridControl;
    private SolsaRel.Skinning.CustomGrid.MyGridView groupsGridView;
    private DevExpress.XtraGrid.Columns.GridColumn groupCategoryGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn groupNameGridColumn;
    private FormBottomPanel formBottomPanel1;
    #endregion
  }
  // *****************************************************************************
}
