#region Using...
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text;
using Microsoft.Win32;
using System.Security.AccessControl;
using NorvoFen.LicensingV11;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeBase;
using Zeta.EnterpriseLibrary.Common;
using System.Drawing.Imaging;


using SolsaRel.Skinning.CustomForm;
using SolsaRel.General.Base;

#endregion

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
	public partial class RawDirtyBuildItemsForm : DevExpressXtraFormBase
	{
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RawDirtyBuildItemsForm));
            this.buttonClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.RenderItemCountLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.groupBox4 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.RenderQueueItemDetailsPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.RenderQueueItemIDTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label16 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label17 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label18 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label19 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.RenderQueueItemTypeTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.RenderQueueItemDateTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.RenderQueueItemSourcePathTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.RenderQueueItemDestinationPathTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label20 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.CmdRemoveAllRenderQueueItems = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.dirtyPagesDisplayModeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.dirtyPageDetailsPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.dirtyPageDateTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dirtyPageIDTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label10 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.dirtyPageNameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dirtyPagePathTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dirtyJobsDisplayModeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.dirtyJobDetailsPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.dirtyJobOriginalIDTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label12 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.dirtyJobIDTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label11 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label15 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.dirtyJobOriginalTypeTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.dirtyJobTypeTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dirtyJobNameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dirtyJobDateTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dirtyJobSourceTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dirtyJobDestinationTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.webSettingsTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl();
            this.xtraTabControl1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.xtraTabPage1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.dirtyPagesGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.dirtyPagesGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.dirtyPageIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyPageNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyPageDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyPagePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.dirtyJobsGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.dirtyJobsGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.dirtyJobsIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsSourcePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsDestinationPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDetailsPanel)).BeginInit();
            this.RenderQueueItemDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemIDTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemTypeTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDateTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemSourcePathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageDetailsPanel)).BeginInit();
            this.dirtyPageDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageDateTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageIDTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagePathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsDisplayModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobDetailsPanel)).BeginInit();
            this.dirtyJobDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobOriginalIDTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobIDTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobOriginalTypeTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobTypeTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobDateTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobSourceTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobDestinationTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridView)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
            this.myGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonClose.Appearance.GradientMode")));
            this.buttonClose.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Appearance.Image")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // RenderItemCountLabel
            // 
            resources.ApplyResources(this.RenderItemCountLabel, "RenderItemCountLabel");
            this.RenderItemCountLabel.Name = "RenderItemCountLabel";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.RenderQueueItemDetailsPanel);
            this.groupBox4.HasPadding = true;
            this.groupBox4.Name = "groupBox4";
            // 
            // RenderQueueItemDetailsPanel
            // 
            resources.ApplyResources(this.RenderQueueItemDetailsPanel, "RenderQueueItemDetailsPanel");
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemIDTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label16);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label17);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label18);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label19);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemTypeTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemDateTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemSourcePathTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemDestinationPathTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label20);
            this.RenderQueueItemDetailsPanel.Name = "RenderQueueItemDetailsPanel";
            // 
            // RenderQueueItemIDTextBox
            // 
            resources.ApplyResources(this.RenderQueueItemIDTextBox, "RenderQueueItemIDTextBox");
            this.RenderQueueItemIDTextBox.Bold = false;
            this.RenderQueueItemIDTextBox.Name = "RenderQueueItemIDTextBox";
            this.RenderQueueItemIDTextBox.Properties.AccessibleDescription = resources.GetString("RenderQueueItemIDTextBox.Properties.AccessibleDescription");
            this.RenderQueueItemIDTextBox.Properties.AccessibleName = resources.GetString("RenderQueueItemIDTextBox.Properties.AccessibleName");
            this.RenderQueueItemIDTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemIDTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Appearance.GradientMode")));
            this.RenderQueueItemIDTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Appearance.Image")));
            this.RenderQueueItemIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemIDTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("RenderQueueItemIDTextBox.Properties.AutoHeight")));
            this.RenderQueueItemIDTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.AutoComplete")));
            this.RenderQueueItemIDTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.BeepOnError")));
            this.RenderQueueItemIDTextBox.Properties.Mask.EditMask = resources.GetString("RenderQueueItemIDTextBox.Properties.Mask.EditMask");
            this.RenderQueueItemIDTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.RenderQueueItemIDTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.MaskType")));
            this.RenderQueueItemIDTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.PlaceHolder")));
            this.RenderQueueItemIDTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.SaveLiteral")));
            this.RenderQueueItemIDTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.ShowPlaceHolders")));
            this.RenderQueueItemIDTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.RenderQueueItemIDTextBox.Properties.NullValuePrompt = resources.GetString("RenderQueueItemIDTextBox.Properties.NullValuePrompt");
            this.RenderQueueItemIDTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("RenderQueueItemIDTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.RenderQueueItemIDTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemIDTextBox.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.DisabledImage")));
            this.label16.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label16.Appearance.Font")));
            this.label16.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label16.Appearance.GradientMode")));
            this.label16.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.HoverImage")));
            this.label16.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.Image")));
            this.label16.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.PressedImage")));
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label17.Appearance.DisabledImage")));
            this.label17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label17.Appearance.Font")));
            this.label17.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label17.Appearance.GradientMode")));
            this.label17.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label17.Appearance.HoverImage")));
            this.label17.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label17.Appearance.Image")));
            this.label17.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label17.Appearance.PressedImage")));
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.DisabledImage")));
            this.label18.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label18.Appearance.Font")));
            this.label18.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label18.Appearance.GradientMode")));
            this.label18.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.HoverImage")));
            this.label18.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.Image")));
            this.label18.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.PressedImage")));
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label19.Appearance.DisabledImage")));
            this.label19.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label19.Appearance.Font")));
            this.label19.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label19.Appearance.GradientMode")));
            this.label19.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label19.Appearance.HoverImage")));
            this.label19.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label19.Appearance.Image")));
            this.label19.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label19.Appearance.PressedImage")));
            this.label19.Name = "label19";
            // 
            // RenderQueueItemTypeTextBox
            // 
            resources.ApplyResources(this.RenderQueueItemTypeTextBox, "RenderQueueItemTypeTextBox");
            this.RenderQueueItemTypeTextBox.Bold = false;
            this.RenderQueueItemTypeTextBox.Name = "RenderQueueItemTypeTextBox";
            this.RenderQueueItemTypeTextBox.Properties.AccessibleDescription = resources.GetString("RenderQueueItemTypeTextBox.Properties.AccessibleDescription");
            this.RenderQueueItemTypeTextBox.Properties.AccessibleName = resources.GetString("RenderQueueItemTypeTextBox.Properties.AccessibleName");
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemTypeTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Appearance.GradientMode")));
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Appearance.Image")));
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemTypeTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.AutoHeight")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.AutoComplete")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.BeepOnError")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.EditMask = resources.GetString("RenderQueueItemTypeTextBox.Properties.Mask.EditMask");
            this.RenderQueueItemTypeTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.MaskType")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.PlaceHolder")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.SaveLiteral")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.ShowPlaceHolders")));
            this.RenderQueueItemTypeTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.RenderQueueItemTypeTextBox.Properties.NullValuePrompt = resources.GetString("RenderQueueItemTypeTextBox.Properties.NullValuePrompt");
            this.RenderQueueItemTypeTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.RenderQueueItemTypeTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemTypeTextBox.TabStop = false;
            // 
            // RenderQueueItemDateTextBox
            // 
            resources.ApplyResources(this.RenderQueueItemDateTextBox, "RenderQueueItemDateTextBox");
            this.RenderQueueItemDateTextBox.Bold = false;
            this.RenderQueueItemDateTextBox.Name = "RenderQueueItemDateTextBox";
            this.RenderQueueItemDateTextBox.Properties.AccessibleDescription = resources.GetString("RenderQueueItemDateTextBox.Properties.AccessibleDescription");
            this.RenderQueueItemDateTextBox.Properties.AccessibleName = resources.GetString("RenderQueueItemDateTextBox.Properties.AccessibleName");
            this.RenderQueueItemDateTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemDateTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Appearance.GradientMode")));
            this.RenderQueueItemDateTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Appearance.Image")));
            this.RenderQueueItemDateTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemDateTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("RenderQueueItemDateTextBox.Properties.AutoHeight")));
            this.RenderQueueItemDateTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.AutoComplete")));
            this.RenderQueueItemDateTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.BeepOnError")));
            this.RenderQueueItemDateTextBox.Properties.Mask.EditMask = resources.GetString("RenderQueueItemDateTextBox.Properties.Mask.EditMask");
            this.RenderQueueItemDateTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.RenderQueueItemDateTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.MaskType")));
            this.RenderQueueItemDateTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.PlaceHolder")));
            this.RenderQueueItemDateTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.SaveLiteral")));
            this.RenderQueueItemDateTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.ShowPlaceHolders")));
            this.RenderQueueItemDateTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.RenderQueueItemDateTextBox.Properties.NullValuePrompt = resources.GetString("RenderQueueItemDateTextBox.Properties.NullValuePrompt");
            this.RenderQueueItemDateTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("RenderQueueItemDateTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.RenderQueueItemDateTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemDateTextBox.TabStop = false;
            // 
            // RenderQueueItemSourcePathTextBox
            // 
            resources.ApplyResources(this.RenderQueueItemSourcePathTextBox, "RenderQueueItemSourcePathTextBox");
            this.RenderQueueItemSourcePathTextBox.Bold = false;
            this.RenderQueueItemSourcePathTextBox.Name = "RenderQueueItemSourcePathTextBox";
            this.RenderQueueItemSourcePathTextBox.Properties.AccessibleDescription = resources.GetString("RenderQueueItemSourcePathTextBox.Properties.AccessibleDescription");
            this.RenderQueueItemSourcePathTextBox.Properties.AccessibleName = resources.GetString("RenderQueueItemSourcePathTextBox.Properties.AccessibleName");
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Appearance.GradientMode")));
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Appearance.Image")));
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemSourcePathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.AutoHeight")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.AutoComplete")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.BeepOnError")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.EditMask = resources.GetString("RenderQueueItemSourcePathTextBox.Properties.Mask.EditMask");
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.MaskType")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.PlaceHolder")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.SaveLiteral")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.ShowPlaceHolders")));
            this.RenderQueueItemSourcePathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.RenderQueueItemSourcePathTextBox.Properties.NullValuePrompt = resources.GetString("RenderQueueItemSourcePathTextBox.Properties.NullValuePrompt");
            this.RenderQueueItemSourcePathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.RenderQueueItemSourcePathTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemSourcePathTextBox.TabStop = false;
            // 
            // RenderQueueItemDestinationPathTextBox
            // 
            resources.ApplyResources(this.RenderQueueItemDestinationPathTextBox, "RenderQueueItemDestinationPathTextBox");
            this.RenderQueueItemDestinationPathTextBox.Bold = false;
            this.RenderQueueItemDestinationPathTextBox.Name = "RenderQueueItemDestinationPathTextBox";
            this.RenderQueueItemDestinationPathTextBox.Properties.AccessibleDescription = resources.GetString("RenderQueueItemDestinationPathTextBox.Properties.AccessibleDescription");
            this.RenderQueueItemDestinationPathTextBox.Properties.AccessibleName = resources.GetString("RenderQueueItemDestinationPathTextBox.Properties.AccessibleName");
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Appearance.GradientMode")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Appearance.Image")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemDestinationPathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.AutoHeight")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.AutoComplete")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.BeepOnError")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.EditMask = resources.GetString("RenderQueueItemDestinationPathTextBox.Properties.Mask.EditMask");
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.MaskType")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.PlaceHolder")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.SaveLiteral")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.ShowPlaceHolders")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.RenderQueueItemDestinationPathTextBox.Properties.NullValuePrompt = resources.GetString("RenderQueueItemDestinationPathTextBox.Properties.NullValuePrompt");
            this.RenderQueueItemDestinationPathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.RenderQueueItemDestinationPathTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemDestinationPathTextBox.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label20.Appearance.DisabledImage")));
            this.label20.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label20.Appearance.Font")));
            this.label20.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label20.Appearance.GradientMode")));
            this.label20.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label20.Appearance.HoverImage")));
            this.label20.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label20.Appearance.Image")));
            this.label20.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label20.Appearance.PressedImage")));
            this.label20.Name = "label20";
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // CmdRemoveAllRenderQueueItems
            // 
            resources.ApplyResources(this.CmdRemoveAllRenderQueueItems, "CmdRemoveAllRenderQueueItems");
            this.CmdRemoveAllRenderQueueItems.Name = "CmdRemoveAllRenderQueueItems";
            this.CmdRemoveAllRenderQueueItems.WantDrawFocusRectangle = false;
            // 
            // dirtyPagesDisplayModeComboBox
            // 
            resources.ApplyResources(this.dirtyPagesDisplayModeComboBox, "dirtyPagesDisplayModeComboBox");
            this.dirtyPagesDisplayModeComboBox.Name = "dirtyPagesDisplayModeComboBox";
            this.dirtyPagesDisplayModeComboBox.Properties.AccessibleDescription = resources.GetString("dirtyPagesDisplayModeComboBox.Properties.AccessibleDescription");
            this.dirtyPagesDisplayModeComboBox.Properties.AccessibleName = resources.GetString("dirtyPagesDisplayModeComboBox.Properties.AccessibleName");
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.Appearance.Font")));
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.Appearance.GradientMode")));
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.Appearance.Image")));
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPagesDisplayModeComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.AutoHeight")));
            this.dirtyPagesDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.Buttons"))))});
            this.dirtyPagesDisplayModeComboBox.Properties.NullValuePrompt = resources.GetString("dirtyPagesDisplayModeComboBox.Properties.NullValuePrompt");
            this.dirtyPagesDisplayModeComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyPagesDisplayModeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dirtyPagesDisplayModeComboBox.SelectedIndexChanged += new System.EventHandler(this.dirtyPagesDisplayModeComboBox_SelectedIndexChanged);
            // 
            // dirtyPageDetailsPanel
            // 
            resources.ApplyResources(this.dirtyPageDetailsPanel, "dirtyPageDetailsPanel");
            this.dirtyPageDetailsPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dirtyPageDetailsPanel.Appearance.BackColor")));
            this.dirtyPageDetailsPanel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPageDetailsPanel.Appearance.GradientMode")));
            this.dirtyPageDetailsPanel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPageDetailsPanel.Appearance.Image")));
            this.dirtyPageDetailsPanel.Appearance.Options.UseBackColor = true;
            this.dirtyPageDetailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dirtyPageDetailsPanel.Controls.Add(this.label1);
            this.dirtyPageDetailsPanel.Controls.Add(this.dirtyPageDateTextBox);
            this.dirtyPageDetailsPanel.Controls.Add(this.dirtyPageIDTextBox);
            this.dirtyPageDetailsPanel.Controls.Add(this.label7);
            this.dirtyPageDetailsPanel.Controls.Add(this.label8);
            this.dirtyPageDetailsPanel.Controls.Add(this.label10);
            this.dirtyPageDetailsPanel.Controls.Add(this.dirtyPageNameTextBox);
            this.dirtyPageDetailsPanel.Controls.Add(this.dirtyPagePathTextBox);
            this.dirtyPageDetailsPanel.Name = "dirtyPageDetailsPanel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
            this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
            this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
            this.label1.Name = "label1";
            // 
            // dirtyPageDateTextBox
            // 
            resources.ApplyResources(this.dirtyPageDateTextBox, "dirtyPageDateTextBox");
            this.dirtyPageDateTextBox.Bold = false;
            this.dirtyPageDateTextBox.Name = "dirtyPageDateTextBox";
            this.dirtyPageDateTextBox.Properties.AccessibleDescription = resources.GetString("dirtyPageDateTextBox.Properties.AccessibleDescription");
            this.dirtyPageDateTextBox.Properties.AccessibleName = resources.GetString("dirtyPageDateTextBox.Properties.AccessibleName");
            this.dirtyPageDateTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPageDateTextBox.Properties.Appearance.Font")));
            this.dirtyPageDateTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPageDateTextBox.Properties.Appearance.GradientMode")));
            this.dirtyPageDateTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPageDateTextBox.Properties.Appearance.Image")));
            this.dirtyPageDateTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPageDateTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyPageDateTextBox.Properties.AutoHeight")));
            this.dirtyPageDateTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.AutoComplete")));
            this.dirtyPageDateTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.BeepOnError")));
            this.dirtyPageDateTextBox.Properties.Mask.EditMask = resources.GetString("dirtyPageDateTextBox.Properties.Mask.EditMask");
            this.dirtyPageDateTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyPageDateTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.MaskType")));
            this.dirtyPageDateTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyPageDateTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyPageDateTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyPageDateTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyPageDateTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyPageDateTextBox.Properties.NullValuePrompt = resources.GetString("dirtyPageDateTextBox.Properties.NullValuePrompt");
            this.dirtyPageDateTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyPageDateTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyPageDateTextBox.Properties.ReadOnly = true;
            this.dirtyPageDateTextBox.TabStop = false;
            // 
            // dirtyPageIDTextBox
            // 
            resources.ApplyResources(this.dirtyPageIDTextBox, "dirtyPageIDTextBox");
            this.dirtyPageIDTextBox.Bold = false;
            this.dirtyPageIDTextBox.Name = "dirtyPageIDTextBox";
            this.dirtyPageIDTextBox.Properties.AccessibleDescription = resources.GetString("dirtyPageIDTextBox.Properties.AccessibleDescription");
            this.dirtyPageIDTextBox.Properties.AccessibleName = resources.GetString("dirtyPageIDTextBox.Properties.AccessibleName");
            this.dirtyPageIDTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPageIDTextBox.Properties.Appearance.Font")));
            this.dirtyPageIDTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPageIDTextBox.Properties.Appearance.GradientMode")));
            this.dirtyPageIDTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPageIDTextBox.Properties.Appearance.Image")));
            this.dirtyPageIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPageIDTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyPageIDTextBox.Properties.AutoHeight")));
            this.dirtyPageIDTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.AutoComplete")));
            this.dirtyPageIDTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.BeepOnError")));
            this.dirtyPageIDTextBox.Properties.Mask.EditMask = resources.GetString("dirtyPageIDTextBox.Properties.Mask.EditMask");
            this.dirtyPageIDTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyPageIDTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.MaskType")));
            this.dirtyPageIDTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyPageIDTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyPageIDTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyPageIDTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyPageIDTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyPageIDTextBox.Properties.NullValuePrompt = resources.GetString("dirtyPageIDTextBox.Properties.NullValuePrompt");
            this.dirtyPageIDTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyPageIDTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyPageIDTextBox.Properties.ReadOnly = true;
            this.dirtyPageIDTextBox.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.DisabledImage")));
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
            this.label7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label7.Appearance.GradientMode")));
            this.label7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.HoverImage")));
            this.label7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.Image")));
            this.label7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.PressedImage")));
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.DisabledImage")));
            this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
            this.label8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label8.Appearance.GradientMode")));
            this.label8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.HoverImage")));
            this.label8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.Image")));
            this.label8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.PressedImage")));
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.DisabledImage")));
            this.label10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label10.Appearance.Font")));
            this.label10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label10.Appearance.GradientMode")));
            this.label10.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.HoverImage")));
            this.label10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.Image")));
            this.label10.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.PressedImage")));
            this.label10.Name = "label10";
            // 
            // dirtyPageNameTextBox
            // 
            resources.ApplyResources(this.dirtyPageNameTextBox, "dirtyPageNameTextBox");
            this.dirtyPageNameTextBox.Bold = false;
            this.dirtyPageNameTextBox.Name = "dirtyPageNameTextBox";
            this.dirtyPageNameTextBox.Properties.AccessibleDescription = resources.GetString("dirtyPageNameTextBox.Properties.AccessibleDescription");
            this.dirtyPageNameTextBox.Properties.AccessibleName = resources.GetString("dirtyPageNameTextBox.Properties.AccessibleName");
            this.dirtyPageNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPageNameTextBox.Properties.Appearance.Font")));
            this.dirtyPageNameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPageNameTextBox.Properties.Appearance.GradientMode")));
            this.dirtyPageNameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPageNameTextBox.Properties.Appearance.Image")));
            this.dirtyPageNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPageNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyPageNameTextBox.Properties.AutoHeight")));
            this.dirtyPageNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.AutoComplete")));
            this.dirtyPageNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.BeepOnError")));
            this.dirtyPageNameTextBox.Properties.Mask.EditMask = resources.GetString("dirtyPageNameTextBox.Properties.Mask.EditMask");
            this.dirtyPageNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyPageNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.MaskType")));
            this.dirtyPageNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyPageNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyPageNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyPageNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyPageNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyPageNameTextBox.Properties.NullValuePrompt = resources.GetString("dirtyPageNameTextBox.Properties.NullValuePrompt");
            this.dirtyPageNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyPageNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyPageNameTextBox.Properties.ReadOnly = true;
            this.dirtyPageNameTextBox.TabStop = false;
            // 
            // dirtyPagePathTextBox
            // 
            resources.ApplyResources(this.dirtyPagePathTextBox, "dirtyPagePathTextBox");
            this.dirtyPagePathTextBox.Bold = false;
            this.dirtyPagePathTextBox.Name = "dirtyPagePathTextBox";
            this.dirtyPagePathTextBox.Properties.AccessibleDescription = resources.GetString("dirtyPagePathTextBox.Properties.AccessibleDescription");
            this.dirtyPagePathTextBox.Properties.AccessibleName = resources.GetString("dirtyPagePathTextBox.Properties.AccessibleName");
            this.dirtyPagePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagePathTextBox.Properties.Appearance.Font")));
            this.dirtyPagePathTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagePathTextBox.Properties.Appearance.GradientMode")));
            this.dirtyPagePathTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagePathTextBox.Properties.Appearance.Image")));
            this.dirtyPagePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPagePathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyPagePathTextBox.Properties.AutoHeight")));
            this.dirtyPagePathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.AutoComplete")));
            this.dirtyPagePathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.BeepOnError")));
            this.dirtyPagePathTextBox.Properties.Mask.EditMask = resources.GetString("dirtyPagePathTextBox.Properties.Mask.EditMask");
            this.dirtyPagePathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyPagePathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.MaskType")));
            this.dirtyPagePathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyPagePathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyPagePathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyPagePathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyPagePathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyPagePathTextBox.Properties.NullValuePrompt = resources.GetString("dirtyPagePathTextBox.Properties.NullValuePrompt");
            this.dirtyPagePathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyPagePathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyPagePathTextBox.Properties.ReadOnly = true;
            this.dirtyPagePathTextBox.TabStop = false;
            // 
            // dirtyJobsDisplayModeComboBox
            // 
            resources.ApplyResources(this.dirtyJobsDisplayModeComboBox, "dirtyJobsDisplayModeComboBox");
            this.dirtyJobsDisplayModeComboBox.Name = "dirtyJobsDisplayModeComboBox";
            this.dirtyJobsDisplayModeComboBox.Properties.AccessibleDescription = resources.GetString("dirtyJobsDisplayModeComboBox.Properties.AccessibleDescription");
            this.dirtyJobsDisplayModeComboBox.Properties.AccessibleName = resources.GetString("dirtyJobsDisplayModeComboBox.Properties.AccessibleName");
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.Appearance.Font")));
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.Appearance.GradientMode")));
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.Appearance.Image")));
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobsDisplayModeComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.AutoHeight")));
            this.dirtyJobsDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.Buttons"))))});
            this.dirtyJobsDisplayModeComboBox.Properties.NullValuePrompt = resources.GetString("dirtyJobsDisplayModeComboBox.Properties.NullValuePrompt");
            this.dirtyJobsDisplayModeComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobsDisplayModeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dirtyJobsDisplayModeComboBox.SelectedIndexChanged += new System.EventHandler(this.dirtyJobsDisplayModeComboBox_SelectedIndexChanged);
            // 
            // dirtyJobDetailsPanel
            // 
            resources.ApplyResources(this.dirtyJobDetailsPanel, "dirtyJobDetailsPanel");
            this.dirtyJobDetailsPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dirtyJobDetailsPanel.Appearance.BackColor")));
            this.dirtyJobDetailsPanel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobDetailsPanel.Appearance.GradientMode")));
            this.dirtyJobDetailsPanel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobDetailsPanel.Appearance.Image")));
            this.dirtyJobDetailsPanel.Appearance.Options.UseBackColor = true;
            this.dirtyJobDetailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobOriginalIDTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.label12);
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobIDTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.label11);
            this.dirtyJobDetailsPanel.Controls.Add(this.label15);
            this.dirtyJobDetailsPanel.Controls.Add(this.label2);
            this.dirtyJobDetailsPanel.Controls.Add(this.label3);
            this.dirtyJobDetailsPanel.Controls.Add(this.label4);
            this.dirtyJobDetailsPanel.Controls.Add(this.label9);
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobOriginalTypeTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.label5);
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobTypeTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobNameTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobDateTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobSourceTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.dirtyJobDestinationTextBox);
            this.dirtyJobDetailsPanel.Controls.Add(this.label6);
            this.dirtyJobDetailsPanel.Name = "dirtyJobDetailsPanel";
            // 
            // dirtyJobOriginalIDTextBox
            // 
            resources.ApplyResources(this.dirtyJobOriginalIDTextBox, "dirtyJobOriginalIDTextBox");
            this.dirtyJobOriginalIDTextBox.Bold = false;
            this.dirtyJobOriginalIDTextBox.Name = "dirtyJobOriginalIDTextBox";
            this.dirtyJobOriginalIDTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobOriginalIDTextBox.Properties.AccessibleDescription");
            this.dirtyJobOriginalIDTextBox.Properties.AccessibleName = resources.GetString("dirtyJobOriginalIDTextBox.Properties.AccessibleName");
            this.dirtyJobOriginalIDTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Appearance.Font")));
            this.dirtyJobOriginalIDTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobOriginalIDTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Appearance.Image")));
            this.dirtyJobOriginalIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobOriginalIDTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.AutoHeight")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobOriginalIDTextBox.Properties.Mask.EditMask");
            this.dirtyJobOriginalIDTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.MaskType")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobOriginalIDTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobOriginalIDTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobOriginalIDTextBox.Properties.NullValuePrompt");
            this.dirtyJobOriginalIDTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobOriginalIDTextBox.Properties.ReadOnly = true;
            this.dirtyJobOriginalIDTextBox.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label12.Appearance.DisabledImage")));
            this.label12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label12.Appearance.Font")));
            this.label12.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label12.Appearance.GradientMode")));
            this.label12.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label12.Appearance.HoverImage")));
            this.label12.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label12.Appearance.Image")));
            this.label12.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label12.Appearance.PressedImage")));
            this.label12.Name = "label12";
            // 
            // dirtyJobIDTextBox
            // 
            resources.ApplyResources(this.dirtyJobIDTextBox, "dirtyJobIDTextBox");
            this.dirtyJobIDTextBox.Bold = false;
            this.dirtyJobIDTextBox.Name = "dirtyJobIDTextBox";
            this.dirtyJobIDTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobIDTextBox.Properties.AccessibleDescription");
            this.dirtyJobIDTextBox.Properties.AccessibleName = resources.GetString("dirtyJobIDTextBox.Properties.AccessibleName");
            this.dirtyJobIDTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobIDTextBox.Properties.Appearance.Font")));
            this.dirtyJobIDTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobIDTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobIDTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobIDTextBox.Properties.Appearance.Image")));
            this.dirtyJobIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobIDTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobIDTextBox.Properties.AutoHeight")));
            this.dirtyJobIDTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobIDTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobIDTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobIDTextBox.Properties.Mask.EditMask");
            this.dirtyJobIDTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobIDTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.MaskType")));
            this.dirtyJobIDTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobIDTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobIDTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobIDTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobIDTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobIDTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobIDTextBox.Properties.NullValuePrompt");
            this.dirtyJobIDTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobIDTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobIDTextBox.Properties.ReadOnly = true;
            this.dirtyJobIDTextBox.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.DisabledImage")));
            this.label11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label11.Appearance.Font")));
            this.label11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label11.Appearance.GradientMode")));
            this.label11.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.HoverImage")));
            this.label11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.Image")));
            this.label11.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label11.Appearance.PressedImage")));
            this.label11.Name = "label11";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label15.Appearance.DisabledImage")));
            this.label15.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label15.Appearance.Font")));
            this.label15.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label15.Appearance.ForeColor")));
            this.label15.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label15.Appearance.GradientMode")));
            this.label15.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label15.Appearance.HoverImage")));
            this.label15.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label15.Appearance.Image")));
            this.label15.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label15.Appearance.PressedImage")));
            this.label15.Name = "label15";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
            this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
            this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
            this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
            this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
            this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
            this.label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
            this.label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
            this.label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
            this.label4.Name = "label4";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.DisabledImage")));
            this.label9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label9.Appearance.Font")));
            this.label9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label9.Appearance.GradientMode")));
            this.label9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.HoverImage")));
            this.label9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.Image")));
            this.label9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.PressedImage")));
            this.label9.Name = "label9";
            // 
            // dirtyJobOriginalTypeTextBox
            // 
            resources.ApplyResources(this.dirtyJobOriginalTypeTextBox, "dirtyJobOriginalTypeTextBox");
            this.dirtyJobOriginalTypeTextBox.Bold = false;
            this.dirtyJobOriginalTypeTextBox.Name = "dirtyJobOriginalTypeTextBox";
            this.dirtyJobOriginalTypeTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobOriginalTypeTextBox.Properties.AccessibleDescription");
            this.dirtyJobOriginalTypeTextBox.Properties.AccessibleName = resources.GetString("dirtyJobOriginalTypeTextBox.Properties.AccessibleName");
            this.dirtyJobOriginalTypeTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Appearance.Font")));
            this.dirtyJobOriginalTypeTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobOriginalTypeTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Appearance.Image")));
            this.dirtyJobOriginalTypeTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobOriginalTypeTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.AutoHeight")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobOriginalTypeTextBox.Properties.Mask.EditMask");
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.MaskType")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobOriginalTypeTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobOriginalTypeTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobOriginalTypeTextBox.Properties.NullValuePrompt");
            this.dirtyJobOriginalTypeTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobOriginalTypeTextBox.Properties.ReadOnly = true;
            this.dirtyJobOriginalTypeTextBox.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.DisabledImage")));
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            this.label5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label5.Appearance.GradientMode")));
            this.label5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.HoverImage")));
            this.label5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.Image")));
            this.label5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.PressedImage")));
            this.label5.Name = "label5";
            // 
            // dirtyJobTypeTextBox
            // 
            resources.ApplyResources(this.dirtyJobTypeTextBox, "dirtyJobTypeTextBox");
            this.dirtyJobTypeTextBox.Bold = false;
            this.dirtyJobTypeTextBox.Name = "dirtyJobTypeTextBox";
            this.dirtyJobTypeTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobTypeTextBox.Properties.AccessibleDescription");
            this.dirtyJobTypeTextBox.Properties.AccessibleName = resources.GetString("dirtyJobTypeTextBox.Properties.AccessibleName");
            this.dirtyJobTypeTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobTypeTextBox.Properties.Appearance.Font")));
            this.dirtyJobTypeTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobTypeTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobTypeTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobTypeTextBox.Properties.Appearance.Image")));
            this.dirtyJobTypeTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobTypeTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobTypeTextBox.Properties.AutoHeight")));
            this.dirtyJobTypeTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobTypeTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobTypeTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobTypeTextBox.Properties.Mask.EditMask");
            this.dirtyJobTypeTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobTypeTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.MaskType")));
            this.dirtyJobTypeTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobTypeTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobTypeTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobTypeTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobTypeTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobTypeTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobTypeTextBox.Properties.NullValuePrompt");
            this.dirtyJobTypeTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobTypeTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobTypeTextBox.Properties.ReadOnly = true;
            this.dirtyJobTypeTextBox.TabStop = false;
            // 
            // dirtyJobNameTextBox
            // 
            resources.ApplyResources(this.dirtyJobNameTextBox, "dirtyJobNameTextBox");
            this.dirtyJobNameTextBox.Bold = false;
            this.dirtyJobNameTextBox.Name = "dirtyJobNameTextBox";
            this.dirtyJobNameTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobNameTextBox.Properties.AccessibleDescription");
            this.dirtyJobNameTextBox.Properties.AccessibleName = resources.GetString("dirtyJobNameTextBox.Properties.AccessibleName");
            this.dirtyJobNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobNameTextBox.Properties.Appearance.Font")));
            this.dirtyJobNameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobNameTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobNameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobNameTextBox.Properties.Appearance.Image")));
            this.dirtyJobNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobNameTextBox.Properties.AutoHeight")));
            this.dirtyJobNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobNameTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobNameTextBox.Properties.Mask.EditMask");
            this.dirtyJobNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.MaskType")));
            this.dirtyJobNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobNameTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobNameTextBox.Properties.NullValuePrompt");
            this.dirtyJobNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobNameTextBox.Properties.ReadOnly = true;
            this.dirtyJobNameTextBox.TabStop = false;
            // 
            // dirtyJobDateTextBox
            // 
            resources.ApplyResources(this.dirtyJobDateTextBox, "dirtyJobDateTextBox");
            this.dirtyJobDateTextBox.Bold = false;
            this.dirtyJobDateTextBox.Name = "dirtyJobDateTextBox";
            this.dirtyJobDateTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobDateTextBox.Properties.AccessibleDescription");
            this.dirtyJobDateTextBox.Properties.AccessibleName = resources.GetString("dirtyJobDateTextBox.Properties.AccessibleName");
            this.dirtyJobDateTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobDateTextBox.Properties.Appearance.Font")));
            this.dirtyJobDateTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobDateTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobDateTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobDateTextBox.Properties.Appearance.Image")));
            this.dirtyJobDateTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobDateTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobDateTextBox.Properties.AutoHeight")));
            this.dirtyJobDateTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobDateTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobDateTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobDateTextBox.Properties.Mask.EditMask");
            this.dirtyJobDateTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobDateTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.MaskType")));
            this.dirtyJobDateTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobDateTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobDateTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobDateTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobDateTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobDateTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobDateTextBox.Properties.NullValuePrompt");
            this.dirtyJobDateTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobDateTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobDateTextBox.Properties.ReadOnly = true;
            this.dirtyJobDateTextBox.TabStop = false;
            // 
            // dirtyJobSourceTextBox
            // 
            resources.ApplyResources(this.dirtyJobSourceTextBox, "dirtyJobSourceTextBox");
            this.dirtyJobSourceTextBox.Bold = false;
            this.dirtyJobSourceTextBox.Name = "dirtyJobSourceTextBox";
            this.dirtyJobSourceTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobSourceTextBox.Properties.AccessibleDescription");
            this.dirtyJobSourceTextBox.Properties.AccessibleName = resources.GetString("dirtyJobSourceTextBox.Properties.AccessibleName");
            this.dirtyJobSourceTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobSourceTextBox.Properties.Appearance.Font")));
            this.dirtyJobSourceTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobSourceTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobSourceTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobSourceTextBox.Properties.Appearance.Image")));
            this.dirtyJobSourceTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobSourceTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobSourceTextBox.Properties.AutoHeight")));
            this.dirtyJobSourceTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobSourceTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobSourceTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobSourceTextBox.Properties.Mask.EditMask");
            this.dirtyJobSourceTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobSourceTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.MaskType")));
            this.dirtyJobSourceTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobSourceTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobSourceTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobSourceTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobSourceTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobSourceTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobSourceTextBox.Properties.NullValuePrompt");
            this.dirtyJobSourceTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobSourceTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobSourceTextBox.Properties.ReadOnly = true;
            this.dirtyJobSourceTextBox.TabStop = false;
            // 
            // dirtyJobDestinationTextBox
            // 
            resources.ApplyResources(this.dirtyJobDestinationTextBox, "dirtyJobDestinationTextBox");
            this.dirtyJobDestinationTextBox.Bold = false;
            this.dirtyJobDestinationTextBox.Name = "dirtyJobDestinationTextBox";
            this.dirtyJobDestinationTextBox.Properties.AccessibleDescription = resources.GetString("dirtyJobDestinationTextBox.Properties.AccessibleDescription");
            this.dirtyJobDestinationTextBox.Properties.AccessibleName = resources.GetString("dirtyJobDestinationTextBox.Properties.AccessibleName");
            this.dirtyJobDestinationTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Appearance.Font")));
            this.dirtyJobDestinationTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Appearance.GradientMode")));
            this.dirtyJobDestinationTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Appearance.Image")));
            this.dirtyJobDestinationTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobDestinationTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("dirtyJobDestinationTextBox.Properties.AutoHeight")));
            this.dirtyJobDestinationTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.AutoComplete")));
            this.dirtyJobDestinationTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.BeepOnError")));
            this.dirtyJobDestinationTextBox.Properties.Mask.EditMask = resources.GetString("dirtyJobDestinationTextBox.Properties.Mask.EditMask");
            this.dirtyJobDestinationTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.dirtyJobDestinationTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.MaskType")));
            this.dirtyJobDestinationTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.PlaceHolder")));
            this.dirtyJobDestinationTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.SaveLiteral")));
            this.dirtyJobDestinationTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.ShowPlaceHolders")));
            this.dirtyJobDestinationTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dirtyJobDestinationTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dirtyJobDestinationTextBox.Properties.NullValuePrompt = resources.GetString("dirtyJobDestinationTextBox.Properties.NullValuePrompt");
            this.dirtyJobDestinationTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dirtyJobDestinationTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.dirtyJobDestinationTextBox.Properties.ReadOnly = true;
            this.dirtyJobDestinationTextBox.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.DisabledImage")));
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label6.Appearance.GradientMode")));
            this.label6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.HoverImage")));
            this.label6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.Image")));
            this.label6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.PressedImage")));
            this.label6.Name = "label6";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.webSettingsTabPageSelectorControl);
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Name = "panelControl1";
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
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage1.Appearance.PageClient.BackColor")));
            this.xtraTabPage1.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabPage1.Appearance.PageClient.GradientMode")));
            this.xtraTabPage1.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage1.Appearance.PageClient.Image")));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.dirtyPageDetailsPanel);
            this.groupControl1.Controls.Add(this.dirtyPagesGridControl);
            this.groupControl1.Controls.Add(this.dirtyPagesDisplayModeComboBox);
            this.groupControl1.HasPadding = true;
            this.groupControl1.Name = "groupControl1";
            // 
            // dirtyPagesGridControl
            // 
            resources.ApplyResources(this.dirtyPagesGridControl, "dirtyPagesGridControl");
            this.dirtyPagesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("dirtyPagesGridControl.EmbeddedNavigator.AccessibleDescription");
            this.dirtyPagesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("dirtyPagesGridControl.EmbeddedNavigator.AccessibleName");
            this.dirtyPagesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("dirtyPagesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.dirtyPagesGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dirtyPagesGridControl.EmbeddedNavigator.Anchor")));
            this.dirtyPagesGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridControl.EmbeddedNavigator.BackgroundImage")));
            this.dirtyPagesGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("dirtyPagesGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.dirtyPagesGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dirtyPagesGridControl.EmbeddedNavigator.ImeMode")));
            this.dirtyPagesGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("dirtyPagesGridControl.EmbeddedNavigator.TextLocation")));
            this.dirtyPagesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("dirtyPagesGridControl.EmbeddedNavigator.ToolTip");
            this.dirtyPagesGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("dirtyPagesGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.dirtyPagesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("dirtyPagesGridControl.EmbeddedNavigator.ToolTipTitle");
            this.dirtyPagesGridControl.MainView = this.dirtyPagesGridView;
            this.dirtyPagesGridControl.Name = "dirtyPagesGridControl";
            this.dirtyPagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dirtyPagesGridView});
            // 
            // dirtyPagesGridView
            // 
            this.dirtyPagesGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.Empty.Font")));
            this.dirtyPagesGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.Empty.GradientMode")));
            this.dirtyPagesGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.Empty.Image")));
            this.dirtyPagesGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.EvenRow.Font")));
            this.dirtyPagesGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.EvenRow.GradientMode")));
            this.dirtyPagesGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.EvenRow.Image")));
            this.dirtyPagesGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedCell.Font")));
            this.dirtyPagesGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedCell.GradientMode")));
            this.dirtyPagesGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedCell.Image")));
            this.dirtyPagesGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedRow.Font")));
            this.dirtyPagesGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedRow.GradientMode")));
            this.dirtyPagesGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedRow.Image")));
            this.dirtyPagesGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.GroupPanel.Font")));
            this.dirtyPagesGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.GroupPanel.GradientMode")));
            this.dirtyPagesGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.GroupPanel.Image")));
            this.dirtyPagesGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.GroupRow.Font")));
            this.dirtyPagesGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.GroupRow.GradientMode")));
            this.dirtyPagesGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.GroupRow.Image")));
            this.dirtyPagesGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.HeaderPanel.Font")));
            this.dirtyPagesGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.HeaderPanel.GradientMode")));
            this.dirtyPagesGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.HeaderPanel.Image")));
            this.dirtyPagesGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.OddRow.Font")));
            this.dirtyPagesGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.OddRow.GradientMode")));
            this.dirtyPagesGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.OddRow.Image")));
            this.dirtyPagesGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.Row.Font")));
            this.dirtyPagesGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.Row.GradientMode")));
            this.dirtyPagesGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.Row.Image")));
            this.dirtyPagesGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyPagesGridView.Appearance.SelectedRow.Font")));
            this.dirtyPagesGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyPagesGridView.Appearance.SelectedRow.GradientMode")));
            this.dirtyPagesGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyPagesGridView.Appearance.SelectedRow.Image")));
            this.dirtyPagesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.dirtyPagesGridView, "dirtyPagesGridView");
            this.dirtyPagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dirtyPageIDGridColumn,
            this.dirtyPageNameGridColumn,
            this.dirtyPageDateGridColumn,
            this.dirtyPagePathGridColumn});
            this.dirtyPagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dirtyPagesGridView.GridControl = this.dirtyPagesGridControl;
            this.dirtyPagesGridView.Name = "dirtyPagesGridView";
            this.dirtyPagesGridView.OptionsBehavior.Editable = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowFilter = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowGroup = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.dirtyPagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dirtyPagesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.dirtyPagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.dirtyPagesGridView.OptionsView.ShowGroupPanel = false;
            this.dirtyPagesGridView.OptionsView.ShowHorzLines = false;
            this.dirtyPagesGridView.OptionsView.ShowIndicator = false;
            this.dirtyPagesGridView.OptionsView.ShowVertLines = false;
            this.dirtyPagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dirtyPagesGridView_SelectionChanged);
            this.dirtyPagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dirtyPagesGridView_FocusedRowChanged);
            this.dirtyPagesGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dirtyPagesGridView_CustomColumnDisplayText);
            // 
            // dirtyPageIDGridColumn
            // 
            resources.ApplyResources(this.dirtyPageIDGridColumn, "dirtyPageIDGridColumn");
            this.dirtyPageIDGridColumn.FieldName = "ID";
            this.dirtyPageIDGridColumn.Name = "dirtyPageIDGridColumn";
            this.dirtyPageIDGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyPageIDGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyPageIDGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyPageIDGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // dirtyPageNameGridColumn
            // 
            resources.ApplyResources(this.dirtyPageNameGridColumn, "dirtyPageNameGridColumn");
            this.dirtyPageNameGridColumn.FieldName = "Name";
            this.dirtyPageNameGridColumn.Name = "dirtyPageNameGridColumn";
            // 
            // dirtyPageDateGridColumn
            // 
            resources.ApplyResources(this.dirtyPageDateGridColumn, "dirtyPageDateGridColumn");
            this.dirtyPageDateGridColumn.FieldName = "Date";
            this.dirtyPageDateGridColumn.Name = "dirtyPageDateGridColumn";
            this.dirtyPageDateGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyPageDateGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyPageDateGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyPageDateGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // dirtyPagePathGridColumn
            // 
            resources.ApplyResources(this.dirtyPagePathGridColumn, "dirtyPagePathGridColumn");
            this.dirtyPagePathGridColumn.FieldName = "Path";
            this.dirtyPagePathGridColumn.Name = "dirtyPagePathGridColumn";
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage2.Appearance.PageClient.BackColor")));
            this.xtraTabPage2.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabPage2.Appearance.PageClient.GradientMode")));
            this.xtraTabPage2.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage2.Appearance.PageClient.Image")));
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.myGroupControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // myGroupControl1
            // 
            resources.ApplyResources(this.myGroupControl1, "myGroupControl1");
            this.myGroupControl1.Controls.Add(this.dirtyJobsGridControl);
            this.myGroupControl1.Controls.Add(this.dirtyJobDetailsPanel);
            this.myGroupControl1.Controls.Add(this.dirtyJobsDisplayModeComboBox);
            this.myGroupControl1.HasPadding = true;
            this.myGroupControl1.Name = "myGroupControl1";
            // 
            // dirtyJobsGridControl
            // 
            resources.ApplyResources(this.dirtyJobsGridControl, "dirtyJobsGridControl");
            this.dirtyJobsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("dirtyJobsGridControl.EmbeddedNavigator.AccessibleDescription");
            this.dirtyJobsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("dirtyJobsGridControl.EmbeddedNavigator.AccessibleName");
            this.dirtyJobsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("dirtyJobsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.dirtyJobsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dirtyJobsGridControl.EmbeddedNavigator.Anchor")));
            this.dirtyJobsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridControl.EmbeddedNavigator.BackgroundImage")));
            this.dirtyJobsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("dirtyJobsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.dirtyJobsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dirtyJobsGridControl.EmbeddedNavigator.ImeMode")));
            this.dirtyJobsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("dirtyJobsGridControl.EmbeddedNavigator.TextLocation")));
            this.dirtyJobsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("dirtyJobsGridControl.EmbeddedNavigator.ToolTip");
            this.dirtyJobsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("dirtyJobsGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.dirtyJobsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("dirtyJobsGridControl.EmbeddedNavigator.ToolTipTitle");
            this.dirtyJobsGridControl.MainView = this.dirtyJobsGridView;
            this.dirtyJobsGridControl.Name = "dirtyJobsGridControl";
            this.dirtyJobsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dirtyJobsGridView});
            // 
            // dirtyJobsGridView
            // 
            this.dirtyJobsGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.Empty.Font")));
            this.dirtyJobsGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.Empty.GradientMode")));
            this.dirtyJobsGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.Empty.Image")));
            this.dirtyJobsGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.EvenRow.Font")));
            this.dirtyJobsGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.EvenRow.GradientMode")));
            this.dirtyJobsGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.EvenRow.Image")));
            this.dirtyJobsGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedCell.Font")));
            this.dirtyJobsGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedCell.GradientMode")));
            this.dirtyJobsGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedCell.Image")));
            this.dirtyJobsGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedRow.Font")));
            this.dirtyJobsGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedRow.GradientMode")));
            this.dirtyJobsGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedRow.Image")));
            this.dirtyJobsGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.GroupPanel.Font")));
            this.dirtyJobsGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.GroupPanel.GradientMode")));
            this.dirtyJobsGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.GroupPanel.Image")));
            this.dirtyJobsGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.GroupRow.Font")));
            this.dirtyJobsGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.GroupRow.GradientMode")));
            this.dirtyJobsGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.GroupRow.Image")));
            this.dirtyJobsGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.HeaderPanel.Font")));
            this.dirtyJobsGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.HeaderPanel.GradientMode")));
            this.dirtyJobsGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.HeaderPanel.Image")));
            this.dirtyJobsGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.OddRow.Font")));
            this.dirtyJobsGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.OddRow.GradientMode")));
            this.dirtyJobsGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.OddRow.Image")));
            this.dirtyJobsGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.Row.Font")));
            this.dirtyJobsGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.Row.GradientMode")));
            this.dirtyJobsGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.Row.Image")));
            this.dirtyJobsGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("dirtyJobsGridView.Appearance.SelectedRow.Font")));
            this.dirtyJobsGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dirtyJobsGridView.Appearance.SelectedRow.GradientMode")));
            this.dirtyJobsGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("dirtyJobsGridView.Appearance.SelectedRow.Image")));
            this.dirtyJobsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.dirtyJobsGridView, "dirtyJobsGridView");
            this.dirtyJobsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dirtyJobsIDGridColumn,
            this.dirtyJobsNameGridColumn,
            this.dirtyJobsTypeGridColumn,
            this.dirtyJobsDateGridColumn,
            this.dirtyJobsSourcePathGridColumn,
            this.dirtyJobsDestinationPathGridColumn});
            this.dirtyJobsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dirtyJobsGridView.GridControl = this.dirtyJobsGridControl;
            this.dirtyJobsGridView.Name = "dirtyJobsGridView";
            this.dirtyJobsGridView.OptionsBehavior.Editable = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowFilter = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowGroup = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.dirtyJobsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dirtyJobsGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.dirtyJobsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.dirtyJobsGridView.OptionsView.ShowGroupPanel = false;
            this.dirtyJobsGridView.OptionsView.ShowHorzLines = false;
            this.dirtyJobsGridView.OptionsView.ShowIndicator = false;
            this.dirtyJobsGridView.OptionsView.ShowVertLines = false;
            this.dirtyJobsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dirtyJobsGridView_SelectionChanged);
            this.dirtyJobsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dirtyJobsGridView_FocusedRowChanged);
            this.dirtyJobsGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dirtyJobsGridView_CustomColumnDisplayText);
            // 
            // dirtyJobsIDGridColumn
            // 
            resources.ApplyResources(this.dirtyJobsIDGridColumn, "dirtyJobsIDGridColumn");
            this.dirtyJobsIDGridColumn.FieldName = "ID";
            this.dirtyJobsIDGridColumn.Name = "dirtyJobsIDGridColumn";
            this.dirtyJobsIDGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyJobsIDGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyJobsIDGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyJobsIDGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // dirtyJobsNameGridColumn
            // 
            resources.ApplyResources(this.dirtyJobsNameGridColumn, "dirtyJobsNameGridColumn");
            this.dirtyJobsNameGridColumn.FieldName = "Name";
            this.dirtyJobsNameGridColumn.Name = "dirtyJobsNameGridColumn";
            // 
            // dirtyJobsTypeGridColumn
            // 
            resources.ApplyResources(this.dirtyJobsTypeGridColumn, "dirtyJobsTypeGridColumn");
            this.dirtyJobsTypeGridColumn.FieldName = "Type";
            this.dirtyJobsTypeGridColumn.Name = "dirtyJobsTypeGridColumn";
            // 
            // dirtyJobsDateGridColumn
            // 
            resources.ApplyResources(this.dirtyJobsDateGridColumn, "dirtyJobsDateGridColumn");
            this.dirtyJobsDateGridColumn.FieldName = "Date";
            this.dirtyJobsDateGridColumn.Name = "dirtyJobsDateGridColumn";
            this.dirtyJobsDateGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyJobsDateGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyJobsDateGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyJobsDateGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // dirtyJobsSourcePathGridColumn
            // 
            resources.ApplyResources(this.dirtyJobsSourcePathGridColumn, "dirtyJobsSourcePathGridColumn");
            this.dirtyJobsSourcePathGridColumn.FieldName = "SourcePath";
            this.dirtyJobsSourcePathGridColumn.Name = "dirtyJobsSourcePathGridColumn";
            // 
            // dirtyJobsDestinationPathGridColumn
            // 
            resources.ApplyResources(this.dirtyJobsDestinationPathGridColumn, "dirtyJobsDestinationPathGridColumn");
            this.dirtyJobsDestinationPathGridColumn.FieldName = "DestinationPath";
            this.dirtyJobsDestinationPathGridColumn.Name = "dirtyJobsDestinationPathGridColumn";
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // RawDirtyBuildItemsForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RawDirtyBuildItemsForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RawDirtyBuildItemsForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RawDirtyBuildItemsForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RawDirtyBuildItemsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.rawDirtyBuildItemsForm_FormClosing);
            this.Load += new System.EventHandler(this.rawDirtyBuildItemsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDetailsPanel)).EndInit();
            this.RenderQueueItemDetailsPanel.ResumeLayout(false);
            this.RenderQueueItemDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemIDTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemTypeTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDateTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemSourcePathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageDetailsPanel)).EndInit();
            this.dirtyPageDetailsPanel.ResumeLayout(false);
            this.dirtyPageDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageDateTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageIDTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPageNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagePathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsDisplayModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobDetailsPanel)).EndInit();
            this.dirtyJobDetailsPanel.ResumeLayout(false);
            this.dirtyJobDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobOriginalIDTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobIDTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobOriginalTypeTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobTypeTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobDateTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobSourceTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobDestinationTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridView)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	}
}
