/*
 * Searches the web project's pages and their page items in the database and lists up to 50 hits,
 * from which the caller reads the chosen page and item IDs after the dialog closes. doSearch
 * copies the option controls into a SearchInfo and hands it to a BackgroundWorker, which builds an
 * SQL string for the search type and scope, runs it, can filter rows with a Regex, and reports
 * each hit back to the UI thread. A state field drives DoUpdateUI and blocks closing during a run.
 * Options are saved on close and restored on load, while the last hits and the collapsed layout
 * are static, so they outlive each form.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors.Controls;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.Caching;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using System.Text;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Main.PageSection;
using SolsaRel.General.ExtendedTree;
using SolsaRel.Skinning;

namespace NorvoFen.Main.UI.Tools
{
	/// <summary>
	/// Summary description for SearchForm.
	/// </summary>
	public class SearchForm : SolsaRel.General.Base.DevExpressXtraFormBase
	{
		#region Form code
		#region Construction and Destruction
		/// <summary>
		/// Reports each hit through ProgressChanged and supports CancelAsync. Its DoWork,
		/// ProgressChanged and RunWorkerCompleted handlers are the wordGeneration methods further
		/// down.
		/// </summary>
		private System.ComponentModel.BackgroundWorker scanningBackgroundWorker;
		private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonSearch;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonGoto;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonClose;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.General.HistoryComboBox searchForComboBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit searchMoreFieldsCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit wholeWordsCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit caseSensitiveCheckBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchWithComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchWhatComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchInComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomTreeList.MyTreeList resultListView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn projectFolderTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn pageTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn elementTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn pathTreeListColumn;
        private PictureBox progressControll;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.General.LineUserControl lineUserControl2;
        private SolsaRel.General.LineUserControl lineUserControl1;
        /// <summary>
        /// Its Text, "+" or "-", is the only record of whether the option rows are shown, and
        /// isExpanded reads it back.
        /// </summary>
        protected SolsaRel.Skinning.CustomButton.MySimpleButton buttonExpandCollapse;

         /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, and the base form
			// always gets the call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
        #endregion Construction and Destruction

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.buttonExpandCollapse = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.searchMoreFieldsCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.lineUserControl2 = new SolsaRel.General.LineUserControl();
            this.wholeWordsCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.lineUserControl1 = new SolsaRel.General.LineUserControl();
            this.caseSensitiveCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.resultListView = new SolsaRel.Skinning.CustomTreeList.MyTreeList();
            this.projectFolderTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pageTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.elementTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pathTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.searchWithComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.searchWhatComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.searchInComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.searchForComboBox = new SolsaRel.General.HistoryComboBox();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonSearch = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressControll = new System.Windows.Forms.PictureBox();
            this.buttonGoto = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchMoreFieldsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wholeWordsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchWithComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchWhatComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchInComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchForComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressControll)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scanningBackgroundWorker
            // 
            this.scanningBackgroundWorker.WorkerReportsProgress = true;
            this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
            this.scanningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wordGenerationBackgroundWorker_DoWork);
            this.scanningBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.wordGenerationBackgroundWorker_ProgressChanged);
            this.scanningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wordGenerationBackgroundWorker_RunWorkerCompleted);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonExpandCollapse);
            this.panelControl1.Controls.Add(this.searchMoreFieldsCheckBox);
            this.panelControl1.Controls.Add(this.lineUserControl2);
            this.panelControl1.Controls.Add(this.wholeWordsCheckBox);
            this.panelControl1.Controls.Add(this.lineUserControl1);
            this.panelControl1.Controls.Add(this.caseSensitiveCheckBox);
            this.panelControl1.Controls.Add(this.resultListView);
            this.panelControl1.Controls.Add(this.searchWithComboBox);
            this.panelControl1.Controls.Add(this.searchWhatComboBox);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.searchInComboBox);
            this.panelControl1.Controls.Add(this.searchForComboBox);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.buttonSearch);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonExpandCollapse
            // 
            resources.ApplyResources(this.buttonExpandCollapse, "buttonExpandCollapse");
            this.buttonExpandCollapse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExpandCollapse.Appearance.Font")));
            this.buttonExpandCollapse.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonExpandCollapse.Appearance.GradientMode")));
            this.buttonExpandCollapse.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonExpandCollapse.Appearance.Image")));
            this.buttonExpandCollapse.Appearance.Options.UseFont = true;
            this.buttonExpandCollapse.Name = "buttonExpandCollapse";
            this.buttonExpandCollapse.WantDrawFocusRectangle = true;
            this.buttonExpandCollapse.Click += new System.EventHandler(this.buttonExpandCollapse_Click);
            // 
            // searchMoreFieldsCheckBox
            // 
            resources.ApplyResources(this.searchMoreFieldsCheckBox, "searchMoreFieldsCheckBox");
            this.searchMoreFieldsCheckBox.Name = "searchMoreFieldsCheckBox";
            this.searchMoreFieldsCheckBox.Properties.AccessibleDescription = resources.GetString("searchMoreFieldsCheckBox.Properties.AccessibleDescription");
            this.searchMoreFieldsCheckBox.Properties.AccessibleName = resources.GetString("searchMoreFieldsCheckBox.Properties.AccessibleName");
            this.searchMoreFieldsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("searchMoreFieldsCheckBox.Properties.Appearance.Font")));
            this.searchMoreFieldsCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("searchMoreFieldsCheckBox.Properties.Appearance.GradientMode")));
            this.searchMoreFieldsCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("searchMoreFieldsCheckBox.Properties.Appearance.Image")));
            this.searchMoreFieldsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.searchMoreFieldsCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("searchMoreFieldsCheckBox.Properties.AutoHeight")));
            this.searchMoreFieldsCheckBox.Properties.AutoWidth = true;
            this.searchMoreFieldsCheckBox.Properties.Caption = resources.GetString("searchMoreFieldsCheckBox.Properties.Caption");
            this.searchMoreFieldsCheckBox.Properties.DisplayValueChecked = resources.GetString("searchMoreFieldsCheckBox.Properties.DisplayValueChecked");
            this.searchMoreFieldsCheckBox.Properties.DisplayValueGrayed = resources.GetString("searchMoreFieldsCheckBox.Properties.DisplayValueGrayed");
            this.searchMoreFieldsCheckBox.Properties.DisplayValueUnchecked = resources.GetString("searchMoreFieldsCheckBox.Properties.DisplayValueUnchecked");
            // 
            // lineUserControl2
            // 
            resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
            this.lineUserControl2.Name = "lineUserControl2";
            this.lineUserControl2.Click += new System.EventHandler(this.lineUserControl2_Click);
            // 
            // wholeWordsCheckBox
            // 
            resources.ApplyResources(this.wholeWordsCheckBox, "wholeWordsCheckBox");
            this.wholeWordsCheckBox.Name = "wholeWordsCheckBox";
            this.wholeWordsCheckBox.Properties.AccessibleDescription = resources.GetString("wholeWordsCheckBox.Properties.AccessibleDescription");
            this.wholeWordsCheckBox.Properties.AccessibleName = resources.GetString("wholeWordsCheckBox.Properties.AccessibleName");
            this.wholeWordsCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wholeWordsCheckBox.Properties.Appearance.Font")));
            this.wholeWordsCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("wholeWordsCheckBox.Properties.Appearance.GradientMode")));
            this.wholeWordsCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("wholeWordsCheckBox.Properties.Appearance.Image")));
            this.wholeWordsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.wholeWordsCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("wholeWordsCheckBox.Properties.AutoHeight")));
            this.wholeWordsCheckBox.Properties.AutoWidth = true;
            this.wholeWordsCheckBox.Properties.Caption = resources.GetString("wholeWordsCheckBox.Properties.Caption");
            this.wholeWordsCheckBox.Properties.DisplayValueChecked = resources.GetString("wholeWordsCheckBox.Properties.DisplayValueChecked");
            this.wholeWordsCheckBox.Properties.DisplayValueGrayed = resources.GetString("wholeWordsCheckBox.Properties.DisplayValueGrayed");
            this.wholeWordsCheckBox.Properties.DisplayValueUnchecked = resources.GetString("wholeWordsCheckBox.Properties.DisplayValueUnchecked");
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            // 
            // caseSensitiveCheckBox
            // 
            resources.ApplyResources(this.caseSensitiveCheckBox, "caseSensitiveCheckBox");
            this.caseSensitiveCheckBox.Name = "caseSensitiveCheckBox";
            this.caseSensitiveCheckBox.Properties.AccessibleDescription = resources.GetString("caseSensitiveCheckBox.Properties.AccessibleDescription");
            this.caseSensitiveCheckBox.Properties.AccessibleName = resources.GetString("caseSensitiveCheckBox.Properties.AccessibleName");
            this.caseSensitiveCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("caseSensitiveCheckBox.Properties.Appearance.Font")));
            this.caseSensitiveCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("caseSensitiveCheckBox.Properties.Appearance.GradientMode")));
            this.caseSensitiveCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("caseSensitiveCheckBox.Properties.Appearance.Image")));
            this.caseSensitiveCheckBox.Properties.Appearance.Options.UseFont = true;
            this.caseSensitiveCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("caseSensitiveCheckBox.Properties.AutoHeight")));
            this.caseSensitiveCheckBox.Properties.AutoWidth = true;
            this.caseSensitiveCheckBox.Properties.Caption = resources.GetString("caseSensitiveCheckBox.Properties.Caption");
            this.caseSensitiveCheckBox.Properties.DisplayValueChecked = resources.GetString("caseSensitiveCheckBox.Properties.DisplayValueChecked");
            this.caseSensitiveCheckBox.Properties.DisplayValueGrayed = resources.GetString("caseSensitiveCheckBox.Properties.DisplayValueGrayed");
            this.caseSensitiveCheckBox.Properties.DisplayValueUnchecked = resources.GetString("caseSensitiveCheckBox.Properties.DisplayValueUnchecked");
            // 
            // resultListView
            // 
            resources.ApplyResources(this.resultListView, "resultListView");
            this.resultListView.AutoCheckChilds = false;
            this.resultListView.AutoCheckParents = false;
            this.resultListView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.projectFolderTreeListColumn,
            this.pageTreeListColumn,
            this.elementTreeListColumn,
            this.pathTreeListColumn});
            this.resultListView.EnableNavigationList = false;
            this.resultListView.Name = "resultListView";
            this.resultListView.OptionsBehavior.Editable = false;
            this.resultListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.resultListView.OptionsView.EnableAppearanceEvenRow = true;
            this.resultListView.OptionsView.ShowButtons = false;
            this.resultListView.OptionsView.ShowFocusedFrame = false;
            this.resultListView.OptionsView.ShowHorzLines = false;
            this.resultListView.OptionsView.ShowIndicator = false;
            this.resultListView.OptionsView.ShowRoot = false;
            this.resultListView.OptionsView.ShowVertLines = false;
            this.resultListView.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.resultListView_NodeCellStyle);
            this.resultListView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.resultListView.SelectionChanged += new System.EventHandler(this.resultListView_SelectedIndexChanged);
            this.resultListView.DoubleClick += new System.EventHandler(this.resultListView_DoubleClick);
            // 
            // projectFolderTreeListColumn
            // 
            resources.ApplyResources(this.projectFolderTreeListColumn, "projectFolderTreeListColumn");
            this.projectFolderTreeListColumn.FieldName = "ProjectFolder";
            this.projectFolderTreeListColumn.Name = "projectFolderTreeListColumn";
            // 
            // pageTreeListColumn
            // 
            resources.ApplyResources(this.pageTreeListColumn, "pageTreeListColumn");
            this.pageTreeListColumn.FieldName = "Page";
            this.pageTreeListColumn.Name = "pageTreeListColumn";
            // 
            // elementTreeListColumn
            // 
            resources.ApplyResources(this.elementTreeListColumn, "elementTreeListColumn");
            this.elementTreeListColumn.FieldName = "Element";
            this.elementTreeListColumn.Name = "elementTreeListColumn";
            // 
            // pathTreeListColumn
            // 
            resources.ApplyResources(this.pathTreeListColumn, "pathTreeListColumn");
            this.pathTreeListColumn.FieldName = "Path";
            this.pathTreeListColumn.Name = "pathTreeListColumn";
            // 
            // searchWithComboBox
            // 
            resources.ApplyResources(this.searchWithComboBox, "searchWithComboBox");
            this.searchWithComboBox.Name = "searchWithComboBox";
            this.searchWithComboBox.Properties.AccessibleDescription = resources.GetString("searchWithComboBox.Properties.AccessibleDescription");
            this.searchWithComboBox.Properties.AccessibleName = resources.GetString("searchWithComboBox.Properties.AccessibleName");
            this.searchWithComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("searchWithComboBox.Properties.Appearance.Font")));
            this.searchWithComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("searchWithComboBox.Properties.Appearance.GradientMode")));
            this.searchWithComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("searchWithComboBox.Properties.Appearance.Image")));
            this.searchWithComboBox.Properties.Appearance.Options.UseFont = true;
            this.searchWithComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("searchWithComboBox.Properties.AutoHeight")));
            this.searchWithComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchWithComboBox.Properties.Buttons"))))});
            this.searchWithComboBox.Properties.DropDownRows = 20;
            this.searchWithComboBox.Properties.NullValuePrompt = resources.GetString("searchWithComboBox.Properties.NullValuePrompt");
            this.searchWithComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchWithComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.searchWithComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // searchWhatComboBox
            // 
            resources.ApplyResources(this.searchWhatComboBox, "searchWhatComboBox");
            this.searchWhatComboBox.Name = "searchWhatComboBox";
            this.searchWhatComboBox.Properties.AccessibleDescription = resources.GetString("searchWhatComboBox.Properties.AccessibleDescription");
            this.searchWhatComboBox.Properties.AccessibleName = resources.GetString("searchWhatComboBox.Properties.AccessibleName");
            this.searchWhatComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("searchWhatComboBox.Properties.Appearance.Font")));
            this.searchWhatComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("searchWhatComboBox.Properties.Appearance.GradientMode")));
            this.searchWhatComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("searchWhatComboBox.Properties.Appearance.Image")));
            this.searchWhatComboBox.Properties.Appearance.Options.UseFont = true;
            this.searchWhatComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("searchWhatComboBox.Properties.AutoHeight")));
            this.searchWhatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchWhatComboBox.Properties.Buttons"))))});
            this.searchWhatComboBox.Properties.DropDownRows = 20;
            this.searchWhatComboBox.Properties.NullValuePrompt = resources.GetString("searchWhatComboBox.Properties.NullValuePrompt");
            this.searchWhatComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchWhatComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.searchWhatComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            // searchInComboBox
            // 
            resources.ApplyResources(this.searchInComboBox, "searchInComboBox");
            this.searchInComboBox.Name = "searchInComboBox";
            this.searchInComboBox.Properties.AccessibleDescription = resources.GetString("searchInComboBox.Properties.AccessibleDescription");
            this.searchInComboBox.Properties.AccessibleName = resources.GetString("searchInComboBox.Properties.AccessibleName");
            this.searchInComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("searchInComboBox.Properties.Appearance.Font")));
            this.searchInComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("searchInComboBox.Properties.Appearance.GradientMode")));
            this.searchInComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("searchInComboBox.Properties.Appearance.Image")));
            this.searchInComboBox.Properties.Appearance.Options.UseFont = true;
            this.searchInComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("searchInComboBox.Properties.AutoHeight")));
            this.searchInComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchInComboBox.Properties.Buttons"))))});
            this.searchInComboBox.Properties.DropDownRows = 20;
            this.searchInComboBox.Properties.NullValuePrompt = resources.GetString("searchInComboBox.Properties.NullValuePrompt");
            this.searchInComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchInComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.searchInComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // searchForComboBox
            // 
            resources.ApplyResources(this.searchForComboBox, "searchForComboBox");
            this.searchForComboBox.Name = "searchForComboBox";
            this.searchForComboBox.Properties.AccessibleDescription = resources.GetString("searchForComboBox.Properties.AccessibleDescription");
            this.searchForComboBox.Properties.AccessibleName = resources.GetString("searchForComboBox.Properties.AccessibleName");
            this.searchForComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("searchForComboBox.Properties.Appearance.Font")));
            this.searchForComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("searchForComboBox.Properties.Appearance.GradientMode")));
            this.searchForComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("searchForComboBox.Properties.Appearance.Image")));
            this.searchForComboBox.Properties.Appearance.Options.UseFont = true;
            this.searchForComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("searchForComboBox.Properties.AutoHeight")));
            this.searchForComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchForComboBox.Properties.Buttons"))))});
            this.searchForComboBox.Properties.DropDownRows = 20;
            this.searchForComboBox.Properties.NullValuePrompt = resources.GetString("searchForComboBox.Properties.NullValuePrompt");
            this.searchForComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchForComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.searchForComboBox.SelectedIndexChanged += new System.EventHandler(this.searchForComboBox_SelectedIndexChanged);
            this.searchForComboBox.EditValueChanged += new System.EventHandler(this.searchForComboBox_EditValueChanged);
            this.searchForComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchForComboBox_KeyDown);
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
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSearch.Appearance.Font")));
            this.buttonSearch.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSearch.Appearance.GradientMode")));
            this.buttonSearch.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearch.Appearance.Image")));
            this.buttonSearch.Appearance.Options.UseFont = true;
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.WantDrawFocusRectangle = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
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
            // progressControll
            // 
            resources.ApplyResources(this.progressControll, "progressControll");
            this.progressControll.BackColor = System.Drawing.Color.Transparent;
            this.progressControll.Name = "progressControll";
            this.progressControll.TabStop = false;
            // 
            // buttonGoto
            // 
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonGoto.Appearance.Font")));
            this.buttonGoto.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonGoto.Appearance.GradientMode")));
            this.buttonGoto.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Appearance.Image")));
            this.buttonGoto.Appearance.Options.UseFont = true;
            this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonGoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Image")));
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.WantDrawFocusRectangle = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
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
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.progressControll);
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.Controls.Add(this.buttonGoto);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SearchForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SearchForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SearchForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.searchForm_FormClosing);
            this.Load += new System.EventHandler(this.searchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchMoreFieldsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wholeWordsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchWithComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchWhatComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchInComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchForComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressControll)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code
		#endregion

		#region Functionality
		#region Fields
		#endregion Fields
		#region Construction and Destruction
		/// <summary>
		/// InitializeComponent must run first, because the grid position captured next comes from
		/// the designer layout.
		/// </summary>
		public SearchForm()
		{
			InitializeComponent();
            if (!DesignMode)
            {
                // This is taken before Load can call toggleExpand, so it holds the grid's top in
                // the designer layout, and expanding moves the grid back there.
                _initialGridTop = this.resultListView.Top;
            }
		}

        private readonly    int _initialGridTop;
        #endregion Construction and Destruction

        #region Form Logic

		#region Expanding
		/// <summary>
		/// The state is read from the button caption and not from a field, so anything that changes
		/// that caption also changes what toggleExpand does next.
		/// </summary>
		private bool isExpanded
		{
			get
			{
				return this.buttonExpandCollapse.Text == "-";
			}
		}
        /// <summary>
        /// This field is static, so every SearchForm shares it. It starts true, which makes the
        /// first form open collapsed, and after that each form opens in the state the last toggle
        /// left.
        /// </summary>
        private static bool _initiallyCollapsed = true;
		/// <summary>
		/// Collapsing hides the option rows, moves the grid up to where searchInComboBox sits and
		/// grows it by the same amount. Expanding moves it back to _initialGridTop and shrinks it
		/// by the distance moved. For example, with the grid designed at top 150 and
		/// searchInComboBox at top 60, collapsing sets top 60 and adds 90 to the height, and
		/// expanding computes 150 - 60 = 90 and takes it off again.
		/// </summary>
		private void toggleExpand()
		{
			if (this.isExpanded == true)
			{
				// The static flag records the new state, so the next form opens collapsed too.
				_initiallyCollapsed = true;
                this.buttonExpandCollapse.Text = "+";
				this.label2.Visible = false;
				this.label3.Visible = false;
				this.label4.Visible = false;
				this.searchInComboBox.Visible = false;
				this.searchWhatComboBox.Visible = false;
				this.searchWithComboBox.Visible = false;
				this.caseSensitiveCheckBox.Visible = false;
				this.wholeWordsCheckBox.Visible = false;
				this.searchMoreFieldsCheckBox.Visible = false;
				this.lineUserControl1.Visible = false;
				int oldTop = this.resultListView.Top;
				this.resultListView.Top = this.searchInComboBox.Top;
				// oldTop was read before Top changed, so the growth equals the distance the grid
				// moved up, and its bottom edge stays put.
				this.resultListView.Height += (oldTop - this.searchInComboBox.Top);
			}
			else
			{
				// The state is recorded so the next form opens expanded.
				_initiallyCollapsed = false;
                this.buttonExpandCollapse.Text = "-";
                this.label2.Visible = true;
				this.label3.Visible = true;
				this.label4.Visible = true;
				this.searchInComboBox.Visible = true;
				this.searchWhatComboBox.Visible = true;
				this.searchWithComboBox.Visible = true;
				this.caseSensitiveCheckBox.Visible = true;
				this.wholeWordsCheckBox.Visible = true;
				this.searchMoreFieldsCheckBox.Visible = true;
				this.lineUserControl1.Visible = true;
				// This is computed from the current top, so the move is right wherever the
				// collapse left the grid.
				int heightDifference = _initialGridTop - this.resultListView.Top;
				this.resultListView.Top = _initialGridTop;
				// The height shrinks by the distance the grid moves down, which keeps its bottom
				// edge where it was.
				this.resultListView.Height -= heightDifference;
			}
		}
		#endregion Expanding

		#region GUI Update
		/// <summary>
		/// Recomputes each control's enabled and visible state from _state, the search text and the
		/// selection. The many event handlers only call PerformUpdateUI, which ends here when the
		/// UuiController lets the update through.
		/// </summary>
		public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
		{
			if (DesignMode == true)
				return;

			if (MainHost.Current.IsExiting == true)
				return;

			if (this.UuiController.ShouldProcess(information) == true)
			{
				base.DoUpdateUI(information);

			    // Goto is reset to enabled first, so each state branch starts from the same value,
			    // and the last line then narrows it.
			    buttonGoto.Enabled = true;
				switch (_state)
				{
					case StateMachineState.Initial:
					case StateMachineState.Cancelled:
					case StateMachineState.Finished:
						// In the three idle states all option controls can be used again.
						setEnabled(true);
						buttonSearch.Text = Resources.Str_UITools_SearchButtonSearchText;
						this.progressControll.Visible = false;
						// A text of only spaces keeps Search disabled, because it is trimmed
						// before the length check.
						this.buttonSearch.Enabled = this.searchForComboBox.Text.Trim().Length > 0;
						this.buttonClose.Enabled = true;
						// Goto stays hidden until at least one hit is listed, and the selection
						// rule at the end can still disable it.
						this.buttonGoto.Visible = this.resultListView.Nodes.Count > 0;
						this.buttonGoto.Enabled = true;
						this.searchForComboBox.Enabled = true;
						this.buttonExpandCollapse.Enabled = true;
						this.lineUserControl2.Enabled = true;
						break;
					case StateMachineState.Running:
						// While the search runs, the button turns into a stop button and stays
						// enabled, so a second click takes the cancel path in buttonSearch_Click.
						// Close and the search text are locked meanwhile.
						setEnabled(false);
						buttonSearch.Text = Resources.Str_UITools_SearchButtonSearchTextStop;
						this.progressControll.Visible = true;
						this.buttonSearch.Enabled = true;
						this.buttonClose.Enabled = false;
						this.buttonGoto.Visible = false;
						this.buttonGoto.Enabled = false;
						this.searchForComboBox.Enabled = false;
						this.buttonExpandCollapse.Enabled = false;
						this.lineUserControl2.Enabled = false;
						break;
					// While canceling, even the stop button is disabled, because
					// buttonSearch_Click is still waiting for the worker. The button text is left
					// as it was.
					case StateMachineState.Canceling:
						setEnabled(false);
						this.progressControll.Visible = false;
						this.buttonSearch.Enabled = false;
						this.buttonClose.Enabled = false;
						this.buttonGoto.Visible = false;
						this.buttonGoto.Enabled = false;
						this.searchForComboBox.Enabled = false;
						this.buttonExpandCollapse.Enabled = false;
						this.lineUserControl2.Enabled = false;
						break;
					default:
						// A value outside the five enum states throws instead of leaving the
						// controls in an unknown state.
						throw new Exception(string.Format("Unknown state '{0}'.", _state));
				}

				// Goto ends up enabled only with exactly one selected result, and buttonGoto_Click
				// relies on this when it reads Selection[0].
				this.buttonGoto.Enabled = this.buttonGoto.Enabled && this.resultListView.Selection.Count == 1;
			}
		}

		/// <summary>
		/// One chained assignment gives the same value to the nine option controls, which are three
		/// labels, three combos and three check boxes. searchForComboBox, the buttons and
		/// lineUserControl2 are set separately in DoUpdateUI.
		/// </summary>
		private void setEnabled(bool enabled)
		{
			this.label2.Enabled = this.label3.Enabled = this.label4.Enabled = this.searchInComboBox.Enabled = this.searchWhatComboBox.Enabled = this.searchWithComboBox.Enabled = this.caseSensitiveCheckBox.Enabled = this.wholeWordsCheckBox.Enabled = this.searchMoreFieldsCheckBox.Enabled = enabled;
		}

		private void updateItemCountLabel()
		{
		}
		#endregion GUI Update

		#region Retrieving an Presetting Options
		/// <summary>
		/// Each combo item is a Pair of display text and enum value, and doSearch reads the enum
		/// back from Pair.Second, so the list order need not follow the enum order. The scopes
		/// offered depend on what the caller passed in before Load: Globally always,
		/// CurrentProjectFolder with a folder or a page, and the two page scopes only with a page.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

		    searchInComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchGlobally, SearchInType.Globally));
		    // A page alone is enough here, because currentProjectFolderID falls back to the page's
		    // ProjectFolderID.
		    if (isProjectFolderSelected || isPageSelected)
		    {
		        searchInComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchCurrentProjectFolder,
		                                                       SearchInType.CurrentProjectFolder));
		    }
		    // The page scopes need _selectedPage, since currentPageID is 0 without one.
		    if (isPageSelected)
		    {
		        searchInComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchCurrentPageAndChildPages,
		                                                       SearchInType.CurrentPageAndChilds));
		        searchInComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchCurrentPageOnly,
		                                                       SearchInType.CurrentPage));
		    }

		    searchWhatComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchArticlesAndPages,
		                                                     SearchWhatType.ArticlesAndPages));
		    searchWhatComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchArticlesOnly,
		                                                     SearchWhatType.Articles));
		    searchWhatComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchPagesOnly,
		                                                     SearchWhatType.Pages));

		    searchWithComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchSubstringMatch,
		                                                     SearchWithType.Substring));
		    searchWithComboBox.Properties.Items.Add(new Pair(Resources.Str_UITools_SearchRegularExpressions,
		                                                     SearchWithType.RegEx));
            // The main form's page tree decides the column layout, and addResultListItem checks
            // the same RootMode, so the values it appends line up with the columns left here.
            var mainForm = ((MainForm)NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm);
            var pageTreeControl = mainForm.PageTreeControl;
            if (pageTreeControl.TreeView.RootMode != TreeRootMode.Normal)
            {
                // Outside the Normal root mode the project folder column is removed, which leaves
                // three columns for the three values that addResultListItem then passes.
                this.resultListView.Columns.Remove(this.projectFolderTreeListColumn);
            }
		}

		/// <summary>
		/// This map is static and is shared by all forms and by the worker thread. Every read and
		/// write goes through _mapLock, because SearchResultItem's getters run both on the worker,
		/// in Calculate, and on the UI thread, in addResultListItem.
		/// </summary>
		private static Dictionary<int, string> _projectFolderIDToNameMap = new Dictionary<int, string>();
		/// <summary>
		/// This one lock object guards both this map and SearchResultItem's page path map.
		/// </summary>
		private static readonly object _mapLock = new object();

		/// <summary>
		/// Must be called before the form loads, because InitiallyFillLists reads the selection to
		/// decide which scopes to offer.
		/// </summary>
		public void InitializeWithProjectFolder(WebProjectFolder pf)
		{
			_selectedProjectFolder = pf;
		}

		/// <summary>
		/// The timing rule is the same as for InitializeWithProjectFolder. When both are set,
		/// currentPageAndChildIDs and currentProjectFolderID use the folder.
		/// </summary>
		public void InitializeWithPage(WebPage page)
		{
			_selectedPage = page;
		}

		private WebPage			_selectedPage;
		private WebProjectFolder	_selectedProjectFolder;
		/// <summary>
		/// Both IDs stay 0 until buttonGoto_Click copies them from the selected hit.
		/// </summary>
		private int _pageID;
		private int _pageItemID;
		#endregion Retrieving an Presetting Options

		/// <summary>
		/// For a hit from a pages-only query the item ID was never set, so this reads 0.
		/// </summary>
		public int SelectedPageItemID
		{
			get
			{
				return _pageItemID;
			}
		}

		/// <summary>
		/// The caller reads this after the dialog has returned OK through the Goto button.
		/// </summary>
		public int SelectedPageID
		{
			get
			{
				return _pageID;
			}
		}

		#endregion Form Logic

		#region History
		/// <summary>
		/// Called from FormClosing once no search is running. Besides the control states, it
		/// replaces the static result list with the Tag of every listed node, so the next form can
		/// show the same hits.
		/// </summary>
		private void saveHistory()
		{
			this.searchForComboBox.SaveHistory();
			SaveState(this.searchForComboBox);
			SaveState(this.searchInComboBox);
			SaveState(this.searchWhatComboBox);
			SaveState(this.searchWithComboBox);
			SaveState(this.caseSensitiveCheckBox);
			SaveState(this.wholeWordsCheckBox);
			SaveState(this.searchMoreFieldsCheckBox);
			SaveState(this.resultListView);

			_lastSearchResultItems = new List<SearchResultItem>();
			// Node order is kept, so restoreHistory appends the hits in the order they were
			// listed.
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.resultListView.Nodes)
			{
				var sri = node.Tag as SearchResultItem;
				_lastSearchResultItems.Add(sri);
			}
		}

		/// <summary>
		/// Runs on Load after InitiallyFillLists, so the restored combo indexes point into lists
		/// that are already filled.
		/// </summary>
		private void restoreHistory()
		{
			this.searchForComboBox.LoadHistory();
			RestoreState(this.searchForComboBox);
			RestoreState(this.searchInComboBox);
			RestoreState(this.searchWhatComboBox);
			RestoreState(this.searchWithComboBox);
			RestoreState(this.caseSensitiveCheckBox);
			RestoreState(this.wholeWordsCheckBox);
			RestoreState(this.searchMoreFieldsCheckBox);

			// A restored index of -1 becomes 0, so each option combo has a selected Pair. doSearch
			// casts SelectedItem and reads Pair.Second directly, so it depends on this.
			this.searchInComboBox.SelectedIndex = Math.Max(0, this.searchInComboBox.SelectedIndex);
			this.searchWhatComboBox.SelectedIndex = Math.Max(0, this.searchWhatComboBox.SelectedIndex);
			this.searchWithComboBox.SelectedIndex = Math.Max(0, this.searchWithComboBox.SelectedIndex);

			// The grid's own state is restored before the saved hits are appended to it.
			RestoreState(this.resultListView);

			// The list stays null until some form has closed once in this process, so the first
			// form starts with an empty list.
			if (_lastSearchResultItems != null)
			{
				foreach (SearchResultItem sri in _lastSearchResultItems)
				{
					this.addResultListItem(sri);
				}
			}
		}
		#endregion History

		#region Searching
        /// <summary>
        /// Runs on the UI thread and copies every option into a SearchInfo, so the worker never
        /// touches a control. The search text is taken as typed, without trimming.
        /// </summary>
        private void doSearch()
        {
            var searchInfo = new SearchInfo();
            searchInfo.SearchFor = this.searchForComboBox.Text;
            // The text goes into the history as soon as a search starts, even when that search is
            // cancelled later.
            this.searchForComboBox.AddHistoryItem();
            Pair pair;
            pair = (Pair)this.searchInComboBox.SelectedItem;
            searchInfo.SearchIn = (SearchInType)pair.Second;
            pair = (Pair)this.searchWhatComboBox.SelectedItem;
            searchInfo.SearchWhat = (SearchWhatType)pair.Second;
            pair = (Pair)this.searchWithComboBox.SelectedItem;
            searchInfo.SearchWith = (SearchWithType)pair.Second;
            searchInfo.SearchCaseSensitive = this.caseSensitiveCheckBox.Checked;
            searchInfo.SearchWholeWords = this.wholeWordsCheckBox.Checked;
            searchInfo.SearchMoreFields = this.searchMoreFieldsCheckBox.Checked;
            // The list is cleared before the worker starts, so ProgressChanged appends the new
            // hits to an empty list.
            this.resultListView.Nodes.Clear();
            // The SearchInfo arrives in DoWork as e.Argument. buttonSearch_Click reaches this call
            // only from the idle states, so the worker is not busy here.
            this.scanningBackgroundWorker.RunWorkerAsync(searchInfo);
        }

        /// <summary>
        /// Runs on the worker thread. Both paths end in fillTableToResultList, and a SearchWith
        /// value other than the two known ones throws.
        /// </summary>
        private void doSearch(System.ComponentModel.BackgroundWorker bw, SearchInfo searchInfo)
        {
            switch (searchInfo.SearchWith)
            {
                case SearchWithType.Substring:
                    doSearchSubstring(bw, searchInfo);
                    break;
                case SearchWithType.RegEx:
                    doSearchRegEx(bw, searchInfo);
                    break;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Holds one hit. It is built on the worker thread, handed to the UI through ReportProgress
        /// and kept as the node's Tag, where Goto, cell styling and saveHistory read it.
        /// </summary>
        class SearchResultItem
        {
            public bool PageIsActive { get; set; }
            public bool PageItemIsActive { get; set; }
            public bool PageIsVisible { get; set; }

            public int PageID { get; set; }
            public int PageItemID { get; set; }
            public string DisplayTextPage { get; set; }
            public string DisplayTextPageItem { get; set; }

            private string _precalculatedDisplayTextProjectFolder;

            /// <summary>
            /// Looks the page up on every read, then asks the static map for the name of its
            /// folder. On a miss it falls back to the folder's own Name and stores it for later
            /// reads. An empty name counts as a miss, so it is stored again on each read.
            /// </summary>
            public string DisplayTextProjectFolder
            {
                get
                {
                    WebPage wp = MainHost.Current.WebProject.PageManager.GetPageByID(PageID);
                    WebProjectFolder wpf = wp.ProjectFolder;

                    lock (_mapLock)
                    {
                        // The field is overwritten from the map on every read, while
                        // DisplayTextPath returns its field first.
                        _precalculatedDisplayTextProjectFolder = CollectionHelper.GetDictionaryString(_projectFolderIDToNameMap, wpf.ID);
                    }

                    if (String.IsNullOrEmpty(_precalculatedDisplayTextProjectFolder))
                    {
                        _precalculatedDisplayTextProjectFolder = wpf.Name;
                        lock (_mapLock)
                        {
                            _projectFolderIDToNameMap[wpf.ID] = wpf.Name;
                        }
                    }

                    return _precalculatedDisplayTextProjectFolder;
                }
            }
            private string _precalculatedDisplayTextPath;

            /// <summary>
            /// Resolved in three steps: the instance field, then the static map keyed by PageID,
            /// then a walk to the root through the page manager. The names are joined with "/", so
            /// pages named Home, News and Sport, in the order returned, give "Home/News/Sport". A
            /// null list gives an empty path, and an empty path is never taken as cached, so it is
            /// built again on the next read.
            /// </summary>
            public string DisplayTextPath
            {
                get
                {
                    if (!String.IsNullOrEmpty(_precalculatedDisplayTextPath))
                        return _precalculatedDisplayTextPath;

                    lock (_mapLock)
                    {
                        _precalculatedDisplayTextPath =
                            CollectionHelper.GetDictionaryString(_pageIDToPathMap, PageID);
                    }

                    if (String.IsNullOrEmpty(_precalculatedDisplayTextPath))
                    {
                        var pathPages = MainHost.Current.WebProject.PageManager.GetPathToRootPagesIgnoreProjectFolders(this.PageID);
                        string path = string.Empty;
                        if (pathPages != null)
                        {
                            foreach (var pp in pathPages)
                            {
                                // The separator goes in front of every name once path is no longer
                                // empty.
                                if (!string.IsNullOrEmpty(path))
                                    path += "/";
                                path += pp.Name;
                            }
                        }

                        _precalculatedDisplayTextPath = path;
                        lock (_mapLock)
                        {
                            // The write is made under the lock. If another thread stored the same
                            // page meanwhile, the indexer just overwrites its entry.
                            _pageIDToPathMap[PageID] = path;
                        }
                    }

                    return _precalculatedDisplayTextPath;
                }
            }

            /// <summary>
            /// Called on the worker thread, so both lookups and the map updates happen there. When
            /// addResultListItem later reads the same properties on the UI thread, the path comes
            /// from the field and the folder name from the map. The two values read here are
            /// discarded.
            /// </summary>
            public void Calculate()
            {
                string path1 = this.DisplayTextPath;
                string path2 = this.DisplayTextProjectFolder;
            }

            // The form is not open all the time the application runs, so we cache erverything in static memory areas.
            private static Dictionary<int, string> _pageIDToPathMap = new Dictionary<int, string>();
        }

        /// <summary>
        /// Static, so the hits listed when the last form closed survive until the next form loads.
        /// </summary>
        private static List<SearchResultItem> _lastSearchResultItems;

        private bool isProjectFolderSelected
        {
            get
            {
                return _selectedProjectFolder != null;
            }
        }

        private bool isPageSelected
        {
            get
            {
                return _selectedPage != null;
            }
        }

        /// <summary>
        /// 0 when no page was passed in. Only the CurrentPage branches use it, and those scopes are
        /// offered only when a page was passed in.
        /// </summary>
        private int currentPageID
        {
            get
            {
                if (_selectedPage == null)
                    return 0;
                else
                    return _selectedPage.ID;
            }
        }

        /// <summary>
        /// A new collection is built on every read. With a project folder it holds all pages the
        /// page manager finds under that folder's ID. With only a page it holds that page's
        /// descendants and then the page itself, and with neither it is empty. For example, if the
        /// page manager returns 7 and 9 for page 5, the list is 7, 9, 5, which combine turns into
        /// "7,9,5".
        /// </summary>
        private IEnumerable<int> currentPageAndChildIDs
        {
            get
            {
                IntCollection ids = new IntCollection();
                if (_selectedProjectFolder != null)
                {
                    IntCollection all = MainHost.Current.WebProject.PageManager.GetAllChildPageIDsDeep(_selectedProjectFolder.ID, PageRetrieveActiveMode.All, PageRetrieveDirtyMode.Active, OutputInformation.All);
                    if (all != null && all.Count > 0)
                        ids.AddRange(all);
                }
                else if (_selectedPage != null)
                {
                    IntCollection all = MainHost.Current.WebProject.PageManager.GetAllChildPageIDsDeep(_selectedPage.ID, PageRetrieveActiveMode.All, PageRetrieveDirtyMode.Active, OutputInformation.All);
                    if (all != null && all.Count > 0)
                        ids.AddRange(all);
                    ids.Add(_selectedPage.ID);
                }                
                return ids;
            }
        }

        /// <summary>
        /// The folder's own ID wins, then the folder of the selected page, and 0 is returned with
        /// neither.
        /// </summary>
        private int currentProjectFolderID
        {
            get
            {
                if (_selectedProjectFolder == null)
                {
                    if (_selectedPage == null)
                        return 0;
                    else
                        return _selectedPage.ProjectFolderID;
                }
                else
                    return _selectedProjectFolder.ID;
            }
        }

        /// <summary>
        /// These values, not the combo indexes, are stored in the Pair items and choose the SQL
        /// branch.
        /// </summary>
        private enum SearchInType
        {
            Globally,
            CurrentProjectFolder,
            CurrentPageAndChilds,
            CurrentPage
        }

        /// <summary>
        /// The combo lists Articles before Pages, which differs from this order. That is harmless
        /// because the Pair holds the value.
        /// </summary>
        private enum SearchWhatType
        {
            ArticlesAndPages,
            Pages,
            Articles
        }

        private enum SearchWithType
        {
            Substring,
            RegEx
        }

        /// <summary>
        /// A snapshot of the options, taken on the UI thread. doSearchSubstring overwrites
        /// SearchFor with its escaped form, so the raw text has to be saved separately before that.
        /// </summary>
        private class SearchInfo
        {
            public string SearchFor { get; set; }
            public SearchInType SearchIn { get; set; }
            public SearchWhatType SearchWhat { get; set; }
            public SearchWithType SearchWith { get; set; }
            public bool SearchCaseSensitive { get; set; }
            public bool SearchMoreFields { get; set; }
            public bool SearchWholeWords { get; set; }
        }
		#endregion Searching

		#region Event Handling
		/// <summary>
		/// buttonGoto has DialogResult OK, so a modal form closes after this handler, and the IDs
		/// are copied here first. Selection[0] exists because DoUpdateUI enables Goto only when
		/// exactly one node is selected.
		/// </summary>
		private void buttonGoto_Click(object sender, System.EventArgs e)
		{
			SearchResultItem sri = (SearchResultItem)this.resultListView.Selection[0].Tag;
			_pageID = sri.PageID;
			_pageItemID = sri.PageItemID;
		}

		private void searchForComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Order matters here. The lists are filled before restoreHistory sets indexes into them,
		/// and the update at the end runs only after text, options and hits have all been restored.
		/// </summary>
		private void searchForm_Load(object sender, System.EventArgs e)
		{
			if (DesignMode == false)
			{
				InitiallyFillLists();

			    // Starting from the designer layout, one toggle collapses the options when the
			    // last form was left collapsed.
			    if (_initiallyCollapsed)
					toggleExpand();

				this.restoreHistory();

				this.CenterToParent();

				this.FillItemToControls();

				// Runs after the restore, so the Search and Goto buttons match the restored text
				// and hits.
				PerformUpdateUI();

				this.updateItemCountLabel();
			}
		}

		/// <summary>
		/// Closing is refused while the worker is running or canceling, so it never reports into a
		/// closed form, and history is saved only for a finished list.
		/// </summary>
		private void searchForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (_state == StateMachineState.Running || _state == StateMachineState.Canceling)
			{
				e.Cancel = true;
				return;
			}

			// History is saved only on a close that goes through.
			this.saveHistory();
		}

		private void resultListView_DoubleClick(object sender, System.EventArgs e)
		{
			// The UI is updated first, so Goto's Enabled matches the selection made by the double
			// click before it is tested.
			this.PerformUpdateUI();

			// PerformClick goes through the same Click handler and DialogResult as pressing Goto.
			if (this.buttonGoto.Enabled == true)
				this.buttonGoto.PerformClick();
		}

		private void resultListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PerformUpdateUI();
		}
		#endregion Event Handling

		#region Search Action
		/// <summary>
		/// Starts at Initial, and only buttonSearch_Click and RunWorkerCompleted change it.
		/// </summary>
		private StateMachineState _state = StateMachineState.Initial;

		private enum StateMachineState
		{
			Initial = 0, // Processe not started.
			Running = 1, // User pressed start.
			Canceling = 2, // User pressed cancel.
			Cancelled = 3, // Process cancelled.
			Finished = 4 // Process completed.
		}

		/// <summary>
		/// The button means Start in the Initial, Cancelled and Finished states and Stop otherwise.
		/// The state is set and the UI refreshed before the worker is started or stopped, so the
		/// controls are locked first.
		/// </summary>
		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			if (_state == StateMachineState.Cancelled || _state == StateMachineState.Initial || _state == StateMachineState.Finished)
			{
				// Start
				_state = StateMachineState.Running;
				PerformUpdateUI();
				this.doSearch();
			}
			else
			{
				// Cancel
				_state = StateMachineState.Canceling;
				PerformUpdateUI();
				// This only sets CancellationPending. The worker sees it at its next row in
				// fillTableToResultList and throws CancelOperationException, but a worker still
				// inside ExecuteTable runs on until that call returns.
				this.scanningBackgroundWorker.CancelAsync();
				// The loop pumps messages every 100 ms, so the worker's ProgressChanged and
				// RunWorkerCompleted can run on this UI thread. IsBusy turns false only when the
				// completion is handled on this thread, so without DoEvents the loop would never
				// end.
				while (this.scanningBackgroundWorker.IsBusy == true)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
                // RunWorkerCompleted has already set Finished during the pumping. This overwrites
                // it with Cancelled, which DoUpdateUI handles the same way.
                _state = StateMachineState.Cancelled;
                PerformUpdateUI();
            }
		}
		#endregion Search Action

		#region Search Action - Worker Methods
		/// <summary>
		/// Runs on a thread-pool thread. A cancel arrives as CancelOperationException from
		/// fillTableToResultList and becomes e.Cancel. Any other exception reaches
		/// RunWorkerCompleted as e.Error.
		/// </summary>
		private void wordGenerationBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The host's culture is applied on this thread, which is not the UI thread, before any
			// work reads resource text.
			MainHost.Current.ApplyCulture();

			// Work!
			var bw = (System.ComponentModel.BackgroundWorker)sender;
			var searchInfo = (SearchInfo)e.Argument;
			try
			{
                doSearch(bw, searchInfo);
            }
            catch (CancelOperationException)
            {
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // A different exception type can still count as a cancel when ExceptionHelper
                // recognises it.
                if (NorvoFen.RuntimeBase.Sys.ExceptionHelper.IsCancelOperationException(ex))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // throw without an operand keeps the original stack trace in e.Error.
                    throw;
                }
            }
		}

		/// <summary>
		/// Builds a LIKE query for the chosen kind and scope, with the search text placed inside
		/// '%...%'. The text is rewritten so LIKE reads it literally: a quote is doubled, and [, %
		/// and _ are each wrapped in brackets. "[" goes first, because the later replacements add
		/// brackets of their own. For example, 50%_a'b becomes 50[%][_]a''b.
		/// </summary>
		private void doSearchSubstring(System.ComponentModel.BackgroundWorker bw, SearchInfo searchInfo)
		{
			DataTable table;
		    string sql;
            // The raw text is kept for the regex filter, which must not see the LIKE escapes.
            string originalSearchFor = searchInfo.SearchFor;
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("'", "''");
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("[", "[[]");
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("%", "[%]");
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("_", "[_]");

            // An integer text such as 42 contains none of the escaped characters, so it is
            // unchanged and is also matched against the ID columns.
            bool isNumber = ConvertHelper.IsInteger(searchInfo.SearchFor);

            if (searchInfo.SearchWhat == SearchWhatType.ArticlesAndPages)
            {
                if (searchInfo.SearchIn == SearchInType.Globally)
                {
                    // A global search across pages joined to their items. Double braces survive
                    // string.Format as single braces, which leaves {PageItem.RealTableName} for
                    // prepareSql to replace. The LEFT OUTER JOIN yields one row for each page and
                    // item, so a page with three matching items can give three hits.
                    sql = string.Format(@"SELECT TOP 50 
				 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn07_,
						 [Page].[FileName] AS SearchIn08_, 
						 [Page].[TargetUrl] AS SearchIn09_, 
						 [Page].[Folder] AS SearchIn10_, 
						 [Page].[FileType] AS SearchIn11_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
							[Page].[Name] LIKE '%{0}%' 
						 OR [Page].[Description] LIKE '%{0}%' 
						 OR [Page].[Title] LIKE '%{0}%' 
						 OR [{{PageItem.RealTableName}}].[Name] LIKE '%{0}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{0}%' 
						 ", searchInfo.SearchFor);

                    // Appended after the last OR without parentheses, since the global WHERE is a
                    // plain OR chain.
                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    // The extra page columns are tested in SQL only when the more-fields box is
                    // checked. The SearchIn08_ to SearchIn11_ columns carry them to the regex
                    // filter either way.
                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
                {
                    // The folder condition is ANDed with a parenthesis that stays open, so the ID
                    // and more-field clauses land inside it.
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn07_,
						 [Page].[FileName] AS SearchIn08_, 
						 [Page].[TargetUrl] AS SearchIn09_, 
						 [Page].[Folder] AS SearchIn10_, 
						 [Page].[FileType] AS SearchIn11_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ProjectFolderID]={0} 
						 AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						 ", currentProjectFolderID, searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }

                    // Closes the parenthesis opened in the template, so the folder filter applies
                    // to every OR above it.
                    sql += " ) ";
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
                {
                    // The page list comes from currentPageAndChildIDs joined by combine, for
                    // example IN (7,9,5).
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						 [Page].[FileName] AS SearchIn08_, 
						 [Page].[TargetUrl] AS SearchIn09_, 
						 [Page].[Folder] AS SearchIn10_, 
						 [Page].[FileType] AS SearchIn11_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ID] IN ({0}) 
						 AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						 ", combine(currentPageAndChildIDs, ","), searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }

                    sql += " ) ";
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentPage)
                {
                    // This template closes its own parenthesis and adds no ID or more-field
                    // clause, so for the current page with articles and pages only the five text
                    // columns are matched.
                    sql = string.Format(@"SELECT TOP 50 

						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_

						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON 
						[{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 

						WHERE 
						[Page].[ID]={0} 
						AND 
						( 
							[Page].[Name] LIKE '%{1}%' 
							OR [Page].[Description] LIKE '%{1}%' 
							OR [Page].[Title] LIKE '%{1}%' 
							OR [{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
							OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						) 
						", currentPageID, searchInfo.SearchFor);
                }
                else
                {
                    // Each branch for an unknown SearchIn value throws.
                    throw new Exception();
                }

            }
            else if (searchInfo.SearchWhat == SearchWhatType.Pages)
            {
                if (searchInfo.SearchIn == SearchInType.Globally)
                {
                    // Pages only, so there is no join and no item name or ID column, and
                    // fillTableToResultList leaves those fields unset. PageItemIsActive_ is filled
                    // from the page's Active, so the row still has the column that cell styling
                    // reads.
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 
						 WHERE 
							[Page].[Name] LIKE '%{0}%' 
						 OR [Page].[Title] LIKE '%{0}%' 
						 OR [Page].[Description] LIKE '%{0}%' 
						 ", searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [Page].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
                {
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 
						 WHERE 
						 [Page].[ProjectFolderID]={0} 
						 AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 ", currentProjectFolderID, searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [Page].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }

                    sql += " ) ";
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
                {
                    // As in the joined variant, the page list is the folder's or the page's IDs
                    // joined by combine.
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 
						 WHERE 
						 [Page].[ID] IN ({0}) 
						 AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 ", combine(currentPageAndChildIDs, ","), searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [Page].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }

                    sql += " ) ";
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentPage)
                {
                    // The current-page variant closes its parenthesis in the template and takes no
                    // ID or more-field clause.
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 
						 WHERE 
						 [Page].[ID]={0} 
						 AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 ) 
						 ", currentPageID, searchInfo.SearchFor);
                }
                else
                {
                    throw new Exception();
                }
            }
            else if (searchInfo.SearchWhat == SearchWhatType.Articles)
            {
                if (searchInfo.SearchIn == SearchInType.Globally)
                {
                    // Articles only. The text is matched against the item's Name and Index and a
                    // numeric text against the item ID, while the more-field clauses still test
                    // page columns.
                    sql = string.Format(@"SELECT TOP 50 
				 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{0}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{0}%' 
						 ", searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
                {
                    // The project folder scope for articles leaves its parenthesis open for the
                    // optional clauses, like the other folder branches.
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ProjectFolderID]={0} 
						 AND ( 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						 ", currentProjectFolderID, searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }

                    sql += " ) ";
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
                {
                    sql = string.Format(@"SELECT TOP 50 
				 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_,
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ID] IN ({0}) 
						 AND ( 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						 ", combine(currentPageAndChildIDs, ","), searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }

                    sql += " ) ";
                }
                else if (searchInfo.SearchIn == SearchInType.CurrentPage)
                {
                    // Unlike the articles-and-pages variant, this one leaves its parenthesis open
                    // for the ID and more-field clauses and closes it below.
                    sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ID]={0} 
						 AND ( 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						 ", currentPageID, searchInfo.SearchFor);

                    if (isNumber)
                    {
                        string whereIDText = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
                        sql += whereIDText;
                    }

                    if (searchInfo.SearchMoreFields)
                    {
                        string whereMoreMoreText = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
                        sql += whereMoreMoreText;
                    }

                    sql += " ) ";
                }
                else
                {
                    throw new Exception();
                }
            }
            else
            {
                throw new Exception();
            }

			// Every branch above either assigns sql or throws, so this check catches only an empty
			// template.
			if(string.IsNullOrEmpty(sql))
				throw new Exception();
            // prepareSql fills in the table name and may drop the TOP limit. The second argument
            // names the Page and PageItem tables for the data layer's cache.
            table = MainHost.Current.WebProject.DataQuerier.ExecuteTable(prepareSql(sql, searchInfo), new DataCacheInformation("Page", "PageItem"));
			// The raw text goes along for the regex filter.
			fillTableToResultList(bw, table, originalSearchFor, searchInfo);
		}

		/// <summary>
		/// The query only narrows the rows by scope, and all text matching is done by the Regex in
		/// fillTableToResultList. prepareSql removes TOP 50 in this mode, so every row in scope is
		/// read and then filtered.
		/// </summary>
		private void doSearchRegEx(System.ComponentModel.BackgroundWorker bw, SearchInfo searchInfo)
		{
		        DataTable table;
		        string sql;
		        string originalSearchFor = searchInfo.SearchFor;
            if (searchInfo.SearchWhat == SearchWhatType.ArticlesAndPages)
			{
				if(searchInfo.SearchIn == SearchInType.Globally)
				{
					// There is no WHERE here: every page is read, once for each of its items.
					sql = string.Format(@"SELECT TOP 50 

						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_,
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_

						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						", searchInfo.SearchFor);
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 

						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						 
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						WHERE 
						[Page].[ProjectFolderID]={0} 
						", currentProjectFolderID);
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ID] IN ({0}) 
						 ", combine(currentPageAndChildIDs, ","));
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentPage)
				{
                    sql = string.Format(@"SELECT TOP 50 
				 
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_

						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 

						WHERE 
						[Page].[ID]={0} 
						", currentPageID);
					}
					else
					{
						throw new Exception();
					}

				}
			else if (searchInfo.SearchWhat == SearchWhatType.Pages)
			{
				if(searchInfo.SearchIn == SearchInType.Globally)
				{
					// Every page is read, with no join.
					sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 ", searchInfo.SearchFor);
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 
				 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 
						 WHERE 
						 [Page].[ProjectFolderID]={0} 
						 ", currentProjectFolderID);
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 
						 WHERE 
						 [Page].[ID] IN ({0}) 
						 ", combine(currentPageAndChildIDs, ","));
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						 
						 [Page].[Name] AS SearchIn01_, 
						 [Page].[Description] AS SearchIn02_, 
						 [Page].[Title] AS SearchIn03_, 
						 [Page].[ID] AS SearchIn04_, 
						 [Page].[FileName] AS SearchIn05_, 
						 [Page].[TargetUrl] AS SearchIn06_, 
						 [Page].[Folder] AS SearchIn07_, 
						 [Page].[FileType] AS SearchIn08_
						 
						 FROM [Page] 
						 
						 WHERE 
						 [Page].[ID]={0} 
						 ", currentPageID);
				}
				else
				{
					throw new Exception();
				}
			}
			else if (searchInfo.SearchWhat == SearchWhatType.Articles)
			{
				if(searchInfo.SearchIn == SearchInType.Globally)
				{
					// Every page is read, joined to its items.
					sql = string.Format(@"SELECT TOP 50 
				 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 ", searchInfo.SearchFor);
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 
				 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ProjectFolderID]={0} 
						 ", currentProjectFolderID);
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
				 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_,
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ID] IN ({0}) 
						 ", combine(currentPageAndChildIDs, ","));
				}
				else if(searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					sql = string.Format(@"SELECT TOP 50 
						 
						 [Page].[ID] AS PageID_, 
						 [Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						 [{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						 [{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						 
						 [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						 [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						 [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						 [Page].[FileName] AS SearchIn04_, 
						 [Page].[TargetUrl] AS SearchIn05_, 
						 [Page].[Folder] AS SearchIn06_, 
						 [Page].[FileType] AS SearchIn07_
						 
						 FROM [Page] 
						 LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						 
						 WHERE 
						 [Page].[ID]={0} 
						 ", currentPageID);
				}
				else
				{
					throw new Exception();
				}
			}
			else
			{
				throw new Exception();
			}

			// The same check as in the substring search: only an empty template reaches it.
			if(string.IsNullOrEmpty(sql))
				throw new Exception();
            table = MainHost.Current.WebProject.DataQuerier.ExecuteTable(prepareSql(sql, searchInfo), new DataCacheInformation("Page", "PageItem"));
			fillTableToResultList(bw, table, originalSearchFor, searchInfo);
		}

	    /// <summary>
	    /// For example, a case-sensitive substring search turns "SELECT TOP 50 ..." into "SELECT
	    /// ...", and every {PageItem.RealTableName} becomes PageItem. A plain substring search
	    /// keeps TOP 50, and null or empty input comes back unchanged.
	    /// </summary>
	    private static string prepareSql(string sql, SearchInfo searchInfo)
	    {
            if (String.IsNullOrEmpty(sql))
                return sql;
            // Searches whose rows are filtered afterwards (regular expression, case-sensitive or
            // whole words) read all rows; fillTableToResultList stops after 50 matches.
            if (searchInfo.SearchWith == SearchWithType.RegEx || searchInfo.SearchCaseSensitive || searchInfo.SearchWholeWords)
                sql = sql.Replace("SELECT TOP 50", "SELECT");
	        // Runs on the already formatted string, where the doubled braces have become single
	        // ones.
	        return sql.Replace("{PageItem.RealTableName}", "PageItem");
	    }

	    /// <summary>
	    /// Runs on the worker thread. When no regex filter is needed every row passes; otherwise
	    /// the row's search columns are tested against a pattern built from the raw text. Each
	    /// passing row becomes a SearchResultItem reported to the UI, and the loop ends after 50
	    /// reports.
	    /// </summary>
	    private static void fillTableToResultList(System.ComponentModel.BackgroundWorker bw, DataTable table, string originalSearchFor, SearchInfo searchInfo)
		{
			string regExPattern = string.Empty;
			RegexOptions options = RegexOptions.None;
			bool isRegEx = searchInfo.SearchWith == SearchWithType.RegEx;
			// Case sensitivity and word boundaries are checked here, not in SQL, so those two
			// options also route rows through the Regex.
			bool useRx = isRegEx || searchInfo.SearchCaseSensitive || searchInfo.SearchWholeWords;
			int matchCount = 0;
			if(useRx)
			{
				// A user pattern is wrapped in a non-capturing group, so the word boundaries apply
				// to all of it: cat|dog with whole words becomes \b(?:cat|dog)\b, not \bcat|dog\b.
				// Plain text is escaped so it matches literally.
				string p = isRegEx ? "(?:" + originalSearchFor + ")" : originalSearchFor.EscapeRXCharacters();
				if(searchInfo.SearchWholeWords == true)
					regExPattern = @"\b" + p + @"\b";
				else
					regExPattern = p;

				// Singleline lets . match line breaks inside multi-line fields, and IgnoreCase is
				// added unless the search is case-sensitive.
				if(searchInfo.SearchCaseSensitive == true)
					options = RegexOptions.Singleline;
				else
					options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
			}
			// An invalid user pattern throws here, before any row is read, and reaches
			// RunWorkerCompleted as e.Error.
			Regex regExpr = new Regex(regExPattern, options);

            if (table != null)
		    {
                foreach (DataRow row in table.Rows)
                {
                    // Checked once per row, so a cancel takes effect between rows, and DoWork
                    // turns the exception into e.Cancel.
                    if (bw.CancellationPending == true)
                        throw new CancelOperationException();

                    bool got = true;
                    if (useRx)
                    {
                        string theText = string.Empty;
                        // Joins the columns from SearchIn01_ upward, each with a leading space,
                        // and stops at the first missing one: 11 for articles and pages, 8 for
                        // pages, 7 for articles. Because of this joining a pattern can match
                        // across two adjacent fields, and \b finds a boundary at each field edge.
                        for (int idx = 1; idx <= 11; idx++)
                        {
                            string columnName = string.Format("SearchIn{0:00}_", idx);
                            if (!table.Columns.Contains(columnName))
                                break;
                            theText += " " + DBHelper.ReadFieldString(row[columnName]);
                        }
                        if (!regExpr.IsMatch(theText))
                            got = false;
                    }

                    if (got)
                    {
                        var sri = new SearchResultItem();
                        // Names are trimmed, and an empty page or item name shows the no-title
                        // text.
                        sri.DisplayTextPage = DBHelper.ReadFieldString(row["PageName_"]).Trim();
                        sri.PageIsActive = DBHelper.ReadFieldBoolean(row["PageIsActive_"]);
                        sri.PageItemIsActive = DBHelper.ReadFieldBoolean(row["PageItemIsActive_"]);
                        sri.PageIsVisible = DBHelper.ReadFieldBoolean(row["PageIsVisible_"]);
                        if (sri.DisplayTextPage == string.Empty)
                            sri.DisplayTextPage = Resources.Str_UITools_SearchNoTitle;
                        sri.PageID = DBHelper.ReadFieldInteger(row["PageID_"]);
                        // Only the joined queries have this column, so pages-only hits keep a null
                        // item text and item ID 0.
                        if (table.Columns.Contains("PageItemName_"))
                        {
                            sri.DisplayTextPageItem = DBHelper.ReadFieldString(row["PageItemName_"]).Trim();
                            if (sri.DisplayTextPageItem == string.Empty)
                                sri.DisplayTextPageItem = Resources.Str_UITools_SearchNoTitle;
                            sri.PageItemID = DBHelper.ReadFieldInteger(row["PageItemID_"]);
                        }

                        // Fills the path and folder caches here on the worker, so the UI thread
                        // only reads them.
                        sri.Calculate();
                        // ReportProgress hands the item to ProgressChanged on the UI thread. The
                        // percentage passed is always 0.
                        bw.ReportProgress(0, sri);
                        // Counts reported hits, not rows read, so after filtering the list still
                        // holds at most 50 entries.
                        if (++matchCount >= 50)
                            break;
                    }
                }
            }
		}

		/// <summary>
		/// Joins the IDs with the separator in invariant culture, for example 7, 9 and 5 with ","
		/// give "7,9,5". An empty sequence gives an empty string.
		/// </summary>
		private static string combine(IEnumerable<int> l, string separator)
		{
			string retVal = string.Empty;
			foreach(int item in l)
			{
				// An int never formats as an empty string, so a non-empty retVal means the first
				// item is already in.
				if (String.IsNullOrEmpty(retVal) == false)
					retVal += separator;
				retVal += item.ToString(CultureInfo.InvariantCulture);
			}
			return retVal;
		}
		#endregion Searching - Worker Methods

		#region Search Action - Completed Worker Methods
		/// <summary>
		/// Runs on the UI thread. The finally block sets Finished and refreshes the form even when
		/// the error is rethrown, so the controls are unlocked either way.
		/// </summary>
		private void wordGenerationBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			try
			{
				// A cancel sets e.Cancel instead of an error, so it arrives with Error null.
				// Cancel exceptions that still arrive as errors are ignored.
				if(e.Error!=null && NorvoFen.RuntimeBase.Sys.ExceptionHelper.IsCancelOperationException(e.Error)==false)
				{
					LogCentral.Current.LogError("Error during background searching.", e.Error);		
					// The worker's exception is kept as the InnerException of the new one.
					throw new ApplicationException(Resources.SR_SearchForm_ErrorDuringBackgroundSearching, e.Error);
				}
			}
			finally
			{
				_state = StateMachineState.Finished;
				PerformUpdateUI();
				this.updateItemCountLabel();
			}
		}
		#endregion Search Action - Completed Worker Methods

		#region Search Action - Progress changed

		/// <summary>
		/// Runs on the UI thread once for each ReportProgress call, in the order the hits were
		/// reported.
		/// </summary>
		private void wordGenerationBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			SearchResultItem sri = (SearchResultItem)e.UserState;
			this.addResultListItem(sri);
			this.updateItemCountLabel();
		}

		/// <summary>
		/// Used both for live hits and for the hits restoreHistory brings back. The values must
		/// follow the columns InitiallyFillLists left: four in the Normal root mode, or three
		/// without the project folder. The item itself goes into the node's Tag.
		/// </summary>
		private void addResultListItem(SearchResultItem item)
		{
            var mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
            if (mainForm.PageTreeControl.TreeView.RootMode == TreeRootMode.Normal)
            {
                resultListView.AppendNode(new object[] { item.DisplayTextProjectFolder, item.DisplayTextPage, item.DisplayTextPageItem, item.DisplayTextPath }, null, item);
            }
            else
            {
                resultListView.AppendNode(new object[] { item.DisplayTextPage, item.DisplayTextPageItem, item.DisplayTextPath }, null, item);
            }
		}
		#endregion Search Action - Progress changed
        #endregion Functionality

        /// <summary>
        /// A change of focus refreshes the UI the same way a change of selection does.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            resultListView_SelectedIndexChanged(null, null);
        }

        private void searchForComboBox_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void searchForComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the search box acts like a click on the Search button.
            if (e.KeyCode == Keys.Return)
                this.buttonSearch.PerformClick();
        }

		#region Result grid formating
		/// <summary>
		/// An inactive page or item is shown in red, and otherwise a hidden page is shown in the
		/// skin's grey text colour. For pages-only hits PageItemIsActive mirrors the page's Active,
		/// so only the page decides.
		/// </summary>
		private void resultListView_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			SearchResultItem sri = (SearchResultItem)e.Node.Tag;
			if (sri.PageIsActive == false || sri.PageItemIsActive == false)
			{
				e.Appearance.ForeColor = System.Drawing.Color.Red;
			}
			else if(sri.PageIsVisible == false)
			{
				SolsaRel.Skinning.SkinController skin = SolsaRel.Skinning.SkinHelper.GetCurrentSkin();
                e.Appearance.ForeColor = skin.TranslateColor(System.Drawing.SystemColors.GrayText);
			}
		}
		#endregion Result grid formating

        /// <summary>
        /// The button and the line both toggle the same option rows.
        /// </summary>
        private void buttonExpandCollapse_Click(object sender, EventArgs e)
        {
            this.toggleExpand();
        }

        private void lineUserControl2_Click(object sender, EventArgs e)
        {
            this.toggleExpand();
        }
    }
}
