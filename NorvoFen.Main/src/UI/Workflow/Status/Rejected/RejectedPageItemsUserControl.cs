/*
 * Lists page items in the rejected workflow state in a sortable list, with a read-only details
 * panel and Edit and Preview buttons for a single selected row. FillAsync clears the list and
 * passes AddPageItemToList to PageItemsToReleaseUserControl.CoreDoFillAsync with
 * WorkflowState.Rejected as the callback that adds each delivered item. Every row keeps its
 * WebPageItem in Tag, and the details panel, edit and preview read it back from there. Selection
 * changes refresh the details and call PerformUpdateUI, whose DoUpdateUI override sets button and
 * panel state from the selection count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.UI.Base;
using NorvoFen.Main.UI.Base.MdiParentForms;
using NorvoFen.Main.UI.Workflow.Status.ToRelease;
using NorvoFen.Main.UI.Workflow.Status.MyApproveCandidates;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using NorvoFen.RuntimeBusinessLogic.Base;
using NorvoFen.RuntimeBusinessLogic.Base.LogicContexts;
using NorvoFen.RuntimeBusinessLogic.Webbing.Languages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.DocFol;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Webbing.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Publishing.Preview;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.UserAccess;
using NorvoFen.Security.Base;
using NorvoFen.RalvenorPublish.Base;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBase.Sys;
using Ralvenor.EnterpriseLibrary.Common.Base.Specialized;
using Ralvenor.EnterpriseLibrary.Common.Base.Tools;
using Ralvenor.EnterpriseLibrary.Common.Tools;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.CommandRouting.Core;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Content;
using NorvoFen.RuntimeGui.Code.Preview;
using NorvoFen.RuntimeGui.Code.ProgressIndication;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Workflow.Status.Rejected;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Workflow.Status.Rejected
{
    public class RejectedPageItemsUserControl : DevExpressXtraUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private GroupControl groupBox1;
        private PanelControl versionDetailsPanel;
        private TextEdit detailsComments;
        private LabelControl label5;
        private TextEdit detailsModifiedUserTextBox;
        private TextEdit detailsModifiedDateTextBox;
        private LabelControl label4;
        private TextEdit detailsNameTextBox;
        private LabelControl label3;
        private TextEdit detailsPathTextBox;
        private LabelControl label2;
        private SortingListViewControl pageItemsListView;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private SimpleButton buttonEdit;
        private SimpleButton buttonPreview;
        private LabelControl itemCountLabel;
        private LabelControl label1;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RejectedPageItemsUserControl));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.versionDetailsPanel = new DevExpress.XtraEditors.PanelControl();
            this.detailsComments = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.detailsModifiedUserTextBox = new DevExpress.XtraEditors.TextEdit();
            this.detailsModifiedDateTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.detailsNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.detailsPathTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.pageItemsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.itemCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.versionDetailsPanel)).BeginInit();
            this.versionDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedUserTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedDateTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPathTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.versionDetailsPanel);
            this.groupBox1.Name = "groupBox1";
            // 
            // versionDetailsPanel
            // 
            this.versionDetailsPanel.AccessibleDescription = null;
            this.versionDetailsPanel.AccessibleName = null;
            resources.ApplyResources(this.versionDetailsPanel, "versionDetailsPanel");
            this.versionDetailsPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.versionDetailsPanel.Appearance.Options.UseBackColor = true;
            this.versionDetailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.versionDetailsPanel.Controls.Add(this.detailsComments);
            this.versionDetailsPanel.Controls.Add(this.label5);
            this.versionDetailsPanel.Controls.Add(this.detailsModifiedUserTextBox);
            this.versionDetailsPanel.Controls.Add(this.detailsModifiedDateTextBox);
            this.versionDetailsPanel.Controls.Add(this.label4);
            this.versionDetailsPanel.Controls.Add(this.detailsNameTextBox);
            this.versionDetailsPanel.Controls.Add(this.label3);
            this.versionDetailsPanel.Controls.Add(this.detailsPathTextBox);
            this.versionDetailsPanel.Controls.Add(this.label2);
            this.versionDetailsPanel.Name = "versionDetailsPanel";
            // 
            // detailsComments
            // 
            resources.ApplyResources(this.detailsComments, "detailsComments");
            this.detailsComments.BackgroundImage = null;
            this.detailsComments.EditValue = null;
            this.detailsComments.Name = "detailsComments";
            this.detailsComments.Properties.AccessibleDescription = null;
            this.detailsComments.Properties.AccessibleName = null;
            this.detailsComments.Properties.AutoHeight = ((bool)(resources.GetObject("detailsComments.Properties.AutoHeight")));
            this.detailsComments.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsComments.Properties.Mask.AutoComplete")));
            this.detailsComments.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsComments.Properties.Mask.BeepOnError")));
            this.detailsComments.Properties.Mask.EditMask = resources.GetString("detailsComments.Properties.Mask.EditMask");
            this.detailsComments.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsComments.Properties.Mask.IgnoreMaskBlank")));
            this.detailsComments.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsComments.Properties.Mask.MaskType")));
            this.detailsComments.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsComments.Properties.Mask.PlaceHolder")));
            this.detailsComments.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsComments.Properties.Mask.SaveLiteral")));
            this.detailsComments.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsComments.Properties.Mask.ShowPlaceHolders")));
            this.detailsComments.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsComments.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsComments.Properties.NullValuePrompt = resources.GetString("detailsComments.Properties.NullValuePrompt");
            this.detailsComments.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsComments.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsComments.Properties.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // detailsModifiedUserTextBox
            // 
            resources.ApplyResources(this.detailsModifiedUserTextBox, "detailsModifiedUserTextBox");
            this.detailsModifiedUserTextBox.BackgroundImage = null;
            this.detailsModifiedUserTextBox.EditValue = null;
            this.detailsModifiedUserTextBox.Name = "detailsModifiedUserTextBox";
            this.detailsModifiedUserTextBox.Properties.AccessibleDescription = null;
            this.detailsModifiedUserTextBox.Properties.AccessibleName = null;
            this.detailsModifiedUserTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.AutoHeight")));
            this.detailsModifiedUserTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.AutoComplete")));
            this.detailsModifiedUserTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.BeepOnError")));
            this.detailsModifiedUserTextBox.Properties.Mask.EditMask = resources.GetString("detailsModifiedUserTextBox.Properties.Mask.EditMask");
            this.detailsModifiedUserTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsModifiedUserTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.MaskType")));
            this.detailsModifiedUserTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.PlaceHolder")));
            this.detailsModifiedUserTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.SaveLiteral")));
            this.detailsModifiedUserTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsModifiedUserTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsModifiedUserTextBox.Properties.NullValuePrompt = resources.GetString("detailsModifiedUserTextBox.Properties.NullValuePrompt");
            this.detailsModifiedUserTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsModifiedUserTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsModifiedUserTextBox.Properties.ReadOnly = true;
            // 
            // detailsModifiedDateTextBox
            // 
            resources.ApplyResources(this.detailsModifiedDateTextBox, "detailsModifiedDateTextBox");
            this.detailsModifiedDateTextBox.BackgroundImage = null;
            this.detailsModifiedDateTextBox.EditValue = null;
            this.detailsModifiedDateTextBox.Name = "detailsModifiedDateTextBox";
            this.detailsModifiedDateTextBox.Properties.AccessibleDescription = null;
            this.detailsModifiedDateTextBox.Properties.AccessibleName = null;
            this.detailsModifiedDateTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.AutoHeight")));
            this.detailsModifiedDateTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.AutoComplete")));
            this.detailsModifiedDateTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.BeepOnError")));
            this.detailsModifiedDateTextBox.Properties.Mask.EditMask = resources.GetString("detailsModifiedDateTextBox.Properties.Mask.EditMask");
            this.detailsModifiedDateTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsModifiedDateTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.MaskType")));
            this.detailsModifiedDateTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.PlaceHolder")));
            this.detailsModifiedDateTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.SaveLiteral")));
            this.detailsModifiedDateTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsModifiedDateTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsModifiedDateTextBox.Properties.NullValuePrompt = resources.GetString("detailsModifiedDateTextBox.Properties.NullValuePrompt");
            this.detailsModifiedDateTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsModifiedDateTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsModifiedDateTextBox.Properties.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // detailsNameTextBox
            // 
            resources.ApplyResources(this.detailsNameTextBox, "detailsNameTextBox");
            this.detailsNameTextBox.BackgroundImage = null;
            this.detailsNameTextBox.EditValue = null;
            this.detailsNameTextBox.Name = "detailsNameTextBox";
            this.detailsNameTextBox.Properties.AccessibleDescription = null;
            this.detailsNameTextBox.Properties.AccessibleName = null;
            this.detailsNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsNameTextBox.Properties.AutoHeight")));
            this.detailsNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsNameTextBox.Properties.Mask.AutoComplete")));
            this.detailsNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.BeepOnError")));
            this.detailsNameTextBox.Properties.Mask.EditMask = resources.GetString("detailsNameTextBox.Properties.Mask.EditMask");
            this.detailsNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsNameTextBox.Properties.Mask.MaskType")));
            this.detailsNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsNameTextBox.Properties.Mask.PlaceHolder")));
            this.detailsNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.SaveLiteral")));
            this.detailsNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsNameTextBox.Properties.NullValuePrompt = resources.GetString("detailsNameTextBox.Properties.NullValuePrompt");
            this.detailsNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsNameTextBox.Properties.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // detailsPathTextBox
            // 
            resources.ApplyResources(this.detailsPathTextBox, "detailsPathTextBox");
            this.detailsPathTextBox.BackgroundImage = null;
            this.detailsPathTextBox.EditValue = null;
            this.detailsPathTextBox.Name = "detailsPathTextBox";
            this.detailsPathTextBox.Properties.AccessibleDescription = null;
            this.detailsPathTextBox.Properties.AccessibleName = null;
            this.detailsPathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("detailsPathTextBox.Properties.AutoHeight")));
            this.detailsPathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("detailsPathTextBox.Properties.Mask.AutoComplete")));
            this.detailsPathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.BeepOnError")));
            this.detailsPathTextBox.Properties.Mask.EditMask = resources.GetString("detailsPathTextBox.Properties.Mask.EditMask");
            this.detailsPathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.detailsPathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("detailsPathTextBox.Properties.Mask.MaskType")));
            this.detailsPathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("detailsPathTextBox.Properties.Mask.PlaceHolder")));
            this.detailsPathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.SaveLiteral")));
            this.detailsPathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.ShowPlaceHolders")));
            this.detailsPathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("detailsPathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.detailsPathTextBox.Properties.NullValuePrompt = resources.GetString("detailsPathTextBox.Properties.NullValuePrompt");
            this.detailsPathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("detailsPathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.detailsPathTextBox.Properties.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pageItemsListView
            // 
            this.pageItemsListView.AccessibleDescription = null;
            this.pageItemsListView.AccessibleName = null;
            resources.ApplyResources(this.pageItemsListView, "pageItemsListView");
            this.pageItemsListView.AutoCheckSelected = true;
            this.pageItemsListView.BackgroundImage = null;
            this.pageItemsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.pageItemsListView.ColumnTypes = null;
            this.pageItemsListView.Font = null;
            this.pageItemsListView.FullRowSelect = true;
            this.pageItemsListView.HideSelection = false;
            this.pageItemsListView.MultiSelect = false;
            this.pageItemsListView.Name = "pageItemsListView";
            this.pageItemsListView.ShowItemToolTips = true;
            this.pageItemsListView.UseCompatibleStateImageBehavior = false;
            this.pageItemsListView.UseTriStateCheckBoxes = false;
            this.pageItemsListView.View = System.Windows.Forms.View.Details;
            this.pageItemsListView.SelectedIndexChanged += new System.EventHandler(this.pageItemsListView_SelectedIndexChanged);
            this.pageItemsListView.DoubleClick += new System.EventHandler(this.pageItemsListView_DoubleClick);
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonEdit
            // 
            this.buttonEdit.AccessibleDescription = null;
            this.buttonEdit.AccessibleName = null;
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.BackgroundImage = null;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonPreview
            // 
            this.buttonPreview.AccessibleDescription = null;
            this.buttonPreview.AccessibleName = null;
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.BackgroundImage = null;
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // itemCountLabel
            // 
            this.itemCountLabel.AccessibleDescription = null;
            this.itemCountLabel.AccessibleName = null;
            resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.itemCountLabel.Appearance.Options.UseForeColor = true;
            this.itemCountLabel.Name = "itemCountLabel";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "article");
            this.imageList1.Images.SetKeyName(1, "database");
            // 
            // RejectedPageItemsUserControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pageItemsListView);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.itemCountLabel);
            this.Controls.Add(this.label1);
            this.Name = "RejectedPageItemsUserControl";
            this.Load += new System.EventHandler(this.editorTodoListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.versionDetailsPanel)).EndInit();
            this.versionDetailsPanel.ResumeLayout(false);
            this.versionDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedUserTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedDateTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPathTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Public Methods

        public RejectedPageItemsUserControl()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Does nothing while the host is exiting or when UuiController.ShouldProcess declines the
        /// request. Buttons and the details panel need exactly one selected row: with 0 or 2
        /// selected, both buttons are disabled and the panel is hidden. The count label shows all
        /// rows, not just the selected ones.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!MainHost.Current.IsExiting)
            {
                if (this.UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    int cnt = this.pageItemsListView.SelectedItems.Count;
                    this.buttonEdit.Enabled = cnt == 1;
                    this.buttonPreview.Enabled = cnt == 1;
                    this.versionDetailsPanel.Visible = (cnt == 1);
                    this.itemCountLabel.Text = String.Format(
                        Properties.Resources.SR_PageItemsToReleaseUserControl_UpdateUI_Items,
                        this.pageItemsListView.Items.Count);
                }
            }
        }

        /// <summary>
        /// Clearing the list and updating the UI before the fill starts shows a count of 0 and
        /// disables the buttons until rows arrive.
        /// </summary>
        public void FillAsync()
        {
            this.pageItemsListView.Items.Clear();
            this.PerformUpdateUI();
            PageItemsToReleaseUserControl.CoreDoFillAsync(
                this.AddPageItemToList,
                WorkflowState.Rejected);
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // One entry per column, in column order: path, name, user, date. The fourth is
            // DateTime, matching the raw DateTime that UpdatePageItemInList stores in the date
            // cell's Tag.
            this.pageItemsListView.ColumnTypes =
                new Type[] 
                { 
                    typeof(string), 
                    typeof(string),
                    typeof(string),
                    typeof(DateTime),
                };
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// A new row is filled completely before it is added to the list.
        /// </summary>
        private void AddPageItemToList(WebPageItem pageItem)
        {
            ListViewItem item = new ListViewItem();

            UpdatePageItemInList(item, pageItem);

            this.pageItemsListView.Items.Add(item);
        }

        /// <summary>
        /// Used both for new rows and for refreshing an existing row after an edit. Padding up to
        /// six subitems makes indices 0 to 3 valid in either case; a new ListViewItem starts with a
        /// single subitem.
        /// </summary>
        private static void UpdatePageItemInList(ListViewItem item, WebPageItem pageItem)
        {
            while (item.SubItems.Count < 6)
            {
                item.SubItems.Add(String.Empty);
            }

            item.SubItems[0].Text = pageItem.Page.TreePath;
            item.SubItems[1].Text = pageItem.GetUserReadableName(true);
            item.SubItems[2].Text = pageItem.VersionInfo.ModifiedUserNameIntelligent;

            item.SubItems[3].Text = ProducerStringHelper.FormatDateAndTime(
                pageItem.VersionInfo.ModifiedDate);
            // The formatted text is for display; Tag keeps the unformatted DateTime of the same
            // value.
            item.SubItems[3].Tag = pageItem.VersionInfo.ModifiedDate;

            // Article items get the "article" image key; every other type gets "database". Both
            // keys are named in imageList1.
            item.ImageKey = (pageItem.Type == PageItemType.Article) ? "article" : "database";

            // The details panel, edit and preview all depend on this Tag holding the WebPageItem.
            item.Tag = pageItem;
        }

        /// <summary>
        /// Copies the path, name, user and date texts from the row, so they match the list exactly;
        /// only the comment is read from the item itself. With any other selection count the fields
        /// keep their old text, but DoUpdateUI hides the panel.
        /// </summary>
        private void UpdateDetailsPanel()
        {
            if (this.pageItemsListView.SelectedItems.Count == 1)
            {
                ListViewItem item = this.pageItemsListView.SelectedItems[0];
                WebPageItem pageItem = (WebPageItem)item.Tag;

                this.detailsPathTextBox.Text = item.SubItems[0].Text;
                this.detailsNameTextBox.Text = item.SubItems[1].Text;
                this.detailsModifiedUserTextBox.Text = item.SubItems[2].Text;
                this.detailsModifiedDateTextBox.Text = item.SubItems[3].Text;

                this.detailsComments.Text = pageItem.VersionInfo.ModifiedComment;
            }
        }

        #endregion


        #region Event Processing

        /// <summary>
        /// Runs only at run time, not in the designer, under a wait cursor. Columns are auto-sized
        /// only when rows already exist. RestoreState runs after the auto-size, so any saved state
        /// it restores is applied last, before the final UI update.
        /// </summary>
        private void editorTodoListForm_Load(object sender, System.EventArgs e)
        {
            if (!this.DesignMode)
            {
                using (WaitCursor waitCursor = new WaitCursor(this))
                {
                    this.InitiallyFillLists();

                    if (this.pageItemsListView.Items.Count > 0)
                    {
                        this.pageItemsListView.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent);
                    }

                    PersistanceHelper.RestoreState(this.pageItemsListView);

                    this.PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// The details panel is refreshed before the UI update makes it visible for a single
        /// selection.
        /// </summary>
        private void pageItemsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateDetailsPanel();
            this.PerformUpdateUI();
        }

        private void pageItemsListView_DoubleClick(object sender, System.EventArgs e)
        {
            // Updates the UI first so buttonEdit.Enabled matches the current selection before it
            // is checked.
            this.PerformUpdateUI();

            if (this.buttonEdit.Enabled)
            {
                // Double click triggers editing.
                this.buttonEdit.PerformClick();
            }
        }

        /// <summary>
        /// Reads SelectedItems[0] without checking. The button is enabled only when exactly one row
        /// is selected, so a row is there whenever the click comes from the UI.
        /// </summary>
        private void buttonEdit_Click(object sender, System.EventArgs e)
        {
            ListViewItem item = this.pageItemsListView.SelectedItems[0];
            WebPageItem pageItem = (WebPageItem)item.Tag;

            System.Windows.Forms.DialogResult result = MainHost.Current.MainForm.EditPageItem(pageItem);

            // Any result other than OK leaves the row unchanged.
            if (result == DialogResult.OK)
            {
                // The edit dialog always saves. If it returns DialogResult.OK,
                // then it is saved, hence, this page item was released to live.
                // In this view, it should therefore get removed.
                if (pageItem.WorkflowState == WorkflowState.Released)
                {
                    item.Remove();
                }
                else
                {
                    // The item is still not released, so its row is rewritten from the edited item
                    // in place.
                    RejectedPageItemsUserControl.UpdatePageItemInList(item, pageItem);
                }

                this.PerformUpdateUI();
            }
        }

        /// <summary>
        /// Passes the selected item under the "page-item" key to the routed
        /// ShowPageLatestWorkflowPreview command. Like edit, it relies on the button being enabled
        /// only for a single selection.
        /// </summary>
        private void buttonPreview_Click(object sender, System.EventArgs e)
        {
            WebPageItem pageItem = (WebPageItem)this.pageItemsListView.SelectedItems[0].Tag;

            UICommandArgs args = new UICommandArgs();
            args.Values["page-item"] = pageItem;
            UICommandRoutingEngine.Current.ExecuteCommand(
                AppCommandTypes.ShowPageLatestWorkflowPreview,
                args);
        }
        #endregion
    }
}
