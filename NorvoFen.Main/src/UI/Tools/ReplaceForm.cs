/*
 * A search-and-replace dialog that rewrites text in pages and articles of the open project. The
 * user enters a search text, a replacement, a scope and the kinds of record to search, and
 * confirms; a background worker then queries joined Page and PageItem rows, filters them, replaces
 * the matches on the loaded page and article objects and stores those that changed. Each processed
 * row is reported back to the UI thread and shown as a node in the result tree. The _state field
 * drives which controls DoUpdateUI enables, and closing is refused while a run is active.
 * InitializeWithPage or InitializeWithProjectFolder must run before Load, because
 * InitiallyFillLists builds the scope list from them; search history and the last results are
 * saved on closing and restored on the next Load.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;
using NorvoFen.Data;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.Tools.SearchAndReplace
{
	/// <summary>
	/// Summary description for ReplaceForm.
	/// </summary>
	public class ReplaceForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		/// <summary>
		/// Runs the query and the replacing off the UI thread; InitializeComponent turns on
		/// progress reporting and cancellation and wires DoWork, ProgressChanged and
		/// RunWorkerCompleted to the wordGeneration* handlers further down.
		/// </summary>
		private System.ComponentModel.BackgroundWorker scanningBackgroundWorker;

		/// <summary>
		/// Kept in _state. It goes from Initial to Running when a replace is confirmed, from
		/// Running to Canceling while buttonSearch_Click waits for the worker, and then to
		/// Cancelled; a normal run ends in Finished. DoUpdateUI maps each value to a control
		/// layout, and FormClosing refuses to close in Running or Canceling.
		/// </summary>
		enum StateMachineState
		{
			Initial,
			Running,
			Canceling,
			Cancelled,
			Finished,
		}
		private System.ComponentModel.IContainer components;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonSearch;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonGoto;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonClose;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.HistoryComboBox searchForComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit searchMoreFieldsCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit wholeWordsCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit caseSensitiveCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchWithComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchWhatComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchInComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label4;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label2;
		/// <summary>
		/// Used as a flat list (ShowRoot and ShowButtons are off). Each node's Tag holds its
		/// ReplaceResultItem, and the values passed to AppendNode must follow the column order,
		/// starting with the replacement count.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList searchAndReplaceResultListView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn projectFolderTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn pageTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn elementTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn pathTreeListColumn;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.HistoryComboBox replaceWithComboBox;
		private DevExpress.XtraTreeList.Columns.TreeListColumn numberOfReplacesTreeListColumn;
		/// <summary>
		/// A picture box that DoUpdateUI shows only while the state is Running.
		/// </summary>
		private System.Windows.Forms.PictureBox progressControll;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl2;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose, not when called from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceForm));
			this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.searchMoreFieldsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.lineUserControl2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.wholeWordsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.lineUserControl1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.caseSensitiveCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.searchAndReplaceResultListView = new NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList();
			this.numberOfReplacesTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.projectFolderTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.pageTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.elementTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.pathTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.searchWithComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.searchWhatComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.searchInComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.replaceWithComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.HistoryComboBox();
			this.label3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.searchForComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.HistoryComboBox();
			this.label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonSearch = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.progressControll = new System.Windows.Forms.PictureBox();
			this.buttonGoto = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchMoreFieldsCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wholeWordsCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchAndReplaceResultListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWithComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWhatComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchInComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWithComboBox.Properties)).BeginInit();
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
			this.panelControl1.Controls.Add(this.searchMoreFieldsCheckBox);
			this.panelControl1.Controls.Add(this.lineUserControl2);
			this.panelControl1.Controls.Add(this.wholeWordsCheckBox);
			this.panelControl1.Controls.Add(this.lineUserControl1);
			this.panelControl1.Controls.Add(this.caseSensitiveCheckBox);
			this.panelControl1.Controls.Add(this.searchAndReplaceResultListView);
			this.panelControl1.Controls.Add(this.searchWithComboBox);
			this.panelControl1.Controls.Add(this.searchWhatComboBox);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.searchInComboBox);
			this.panelControl1.Controls.Add(this.label1);
			this.panelControl1.Controls.Add(this.label4);
			this.panelControl1.Controls.Add(this.replaceWithComboBox);
			this.panelControl1.Controls.Add(this.label3);
			this.panelControl1.Controls.Add(this.searchForComboBox);
			this.panelControl1.Controls.Add(this.label2);
			this.panelControl1.Controls.Add(this.buttonSearch);
			this.panelControl1.Name = "panelControl1";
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
			// searchAndReplaceResultListView
			// 
			resources.ApplyResources(this.searchAndReplaceResultListView, "searchAndReplaceResultListView");
			this.searchAndReplaceResultListView.AutoCheckChilds = false;
			this.searchAndReplaceResultListView.AutoCheckParents = false;
			this.searchAndReplaceResultListView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.numberOfReplacesTreeListColumn,
            this.projectFolderTreeListColumn,
            this.pageTreeListColumn,
            this.elementTreeListColumn,
            this.pathTreeListColumn});
			this.searchAndReplaceResultListView.EnableNavigationList = false;
			this.searchAndReplaceResultListView.Name = "searchAndReplaceResultListView";
			this.searchAndReplaceResultListView.OptionsBehavior.Editable = false;
			this.searchAndReplaceResultListView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.searchAndReplaceResultListView.OptionsView.EnableAppearanceEvenRow = true;
			this.searchAndReplaceResultListView.OptionsView.ShowButtons = false;
			this.searchAndReplaceResultListView.OptionsView.ShowFocusedFrame = false;
			this.searchAndReplaceResultListView.OptionsView.ShowHorzLines = false;
			this.searchAndReplaceResultListView.OptionsView.ShowIndicator = false;
			this.searchAndReplaceResultListView.OptionsView.ShowRoot = false;
			this.searchAndReplaceResultListView.OptionsView.ShowVertLines = false;
			this.searchAndReplaceResultListView.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.resultListView_NodeCellStyle);
			this.searchAndReplaceResultListView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
			this.searchAndReplaceResultListView.SelectionChanged += new System.EventHandler(this.resultListView_SelectedIndexChanged);
			this.searchAndReplaceResultListView.DoubleClick += new System.EventHandler(this.resultListView_DoubleClick);
			// 
			// numberOfReplacesTreeListColumn
			// 
			resources.ApplyResources(this.numberOfReplacesTreeListColumn, "numberOfReplacesTreeListColumn");
			this.numberOfReplacesTreeListColumn.FieldName = "NumberOfReplacedOccurrences";
			this.numberOfReplacesTreeListColumn.Name = "numberOfReplacesTreeListColumn";
			this.numberOfReplacesTreeListColumn.OptionsColumn.FixedWidth = true;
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
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
			this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
			this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
			this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
			this.labelControl1.Name = "labelControl1";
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
			// replaceWithComboBox
			// 
			resources.ApplyResources(this.replaceWithComboBox, "replaceWithComboBox");
			this.replaceWithComboBox.Name = "replaceWithComboBox";
			this.replaceWithComboBox.Properties.AccessibleDescription = resources.GetString("replaceWithComboBox.Properties.AccessibleDescription");
			this.replaceWithComboBox.Properties.AccessibleName = resources.GetString("replaceWithComboBox.Properties.AccessibleName");
			this.replaceWithComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("replaceWithComboBox.Properties.Appearance.Font")));
			this.replaceWithComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("replaceWithComboBox.Properties.Appearance.GradientMode")));
			this.replaceWithComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("replaceWithComboBox.Properties.Appearance.Image")));
			this.replaceWithComboBox.Properties.Appearance.Options.UseFont = true;
			this.replaceWithComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("replaceWithComboBox.Properties.AutoHeight")));
			this.replaceWithComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("replaceWithComboBox.Properties.Buttons"))))});
			this.replaceWithComboBox.Properties.DropDownRows = 20;
			this.replaceWithComboBox.Properties.NullValuePrompt = resources.GetString("replaceWithComboBox.Properties.NullValuePrompt");
			this.replaceWithComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("replaceWithComboBox.Properties.NullValuePromptShowForEmptyValue")));
			this.replaceWithComboBox.SelectedIndexChanged += new System.EventHandler(this.replaceWithComboBox_SelectedIndexChanged);
			this.replaceWithComboBox.EditValueChanged += new System.EventHandler(this.replaceWithComboBox_EditValueChanged);
			this.replaceWithComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.replaceWithComboBox_KeyDown);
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
			// ReplaceForm
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ReplaceForm.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReplaceForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ReplaceForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReplaceForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReplaceForm_FormClosing);
			this.Load += new System.EventHandler(this.ReplaceForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchMoreFieldsCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wholeWordsCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchAndReplaceResultListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWithComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWhatComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchInComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWithComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchForComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressControll)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.formBottomPanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only builds the controls; the option lists, restored history and UI state are set up in
		/// ReplaceForm_Load.
		/// </summary>
		public ReplaceForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called through PerformUpdateUI after every state change, text edit and selection change.
		/// It does nothing in design mode, while the application is exiting, or when UuiController
		/// declines the update; otherwise it lays out the controls for the current _state. For
		/// example, in Finished with three result nodes and one selected, Goto is visible and
		/// enabled; with two selected it stays visible but is disabled by the last line.
		/// </summary>
		public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
		{
			if (this.DesignMode || MainHost.Instance.IsExiting || !this.UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);

			this.buttonGoto.Enabled = true;
			switch (this._state)
			{
				case StateMachineState.Initial:
				case StateMachineState.Cancelled:
				case StateMachineState.Finished:
					setEnabled(true);
					this.buttonSearch.Text = Resources.Str_UITools_SearchButtonSearchTextReplace;
					this.progressControll.Visible = false;
					// Search needs non-blank search text, so "  " trims to length 0 and disables
					// it. The replace text may be empty, which deletes the matches.
					this.buttonSearch.Enabled = (this.searchForComboBox.Text.Trim().Length > 0);
					this.buttonClose.Enabled = true;
					this.buttonGoto.Visible = (this.searchAndReplaceResultListView.Nodes.Count > 0);
					this.buttonGoto.Enabled = true;
					this.searchForComboBox.Enabled = true;
					this.replaceWithComboBox.Enabled = true;
					break;
				case StateMachineState.Running:
					setEnabled(false);
					// While running, the same button becomes Stop and stays enabled, so
					// buttonSearch_Click can take its cancel branch.
					this.buttonSearch.Text = Resources.Str_UITools_SearchButtonSearchTextStop;
					this.progressControll.Visible = true;
					this.buttonSearch.Enabled = true;
					this.buttonGoto.Visible = false;
					this.buttonClose.Enabled = false;
					this.buttonGoto.Enabled = false;
					this.searchForComboBox.Enabled = false;
					this.replaceWithComboBox.Enabled = false;
					break;
				// Nothing can be clicked while the worker finishes; the button text is left as it
				// was.
				case StateMachineState.Canceling:
					setEnabled(false);
					this.progressControll.Visible = false;
					this.buttonSearch.Enabled = false;
					this.buttonClose.Enabled = false;
					this.buttonGoto.Enabled = false;
					this.buttonGoto.Visible = false;
					this.searchForComboBox.Enabled = false;
					this.replaceWithComboBox.Enabled = false;
					break;
				default:
					// Guards against a _state value outside the five enum members.
					throw new Exception(string.Format("Unknown state '{0}'.", _state));
			}

			// Goto acts on Selection[0], so it is enabled only when exactly one node is selected,
			// whatever the state allowed above.
			this.buttonGoto.Enabled = this.buttonGoto.Enabled && (this.searchAndReplaceResultListView.Selection.Count == 1);
		}

		/// <summary>
		/// Switches the scope, kind and mode lists, the three check boxes and their labels
		/// together. The search and replace text boxes and the buttons are set one by one in
		/// DoUpdateUI, and label1 and labelControl1 are left as they are.
		/// </summary>
		private void setEnabled(bool enabled)
		{
			this.label2.Enabled =
				this.label3.Enabled =
				this.label4.Enabled =
				this.searchInComboBox.Enabled =
				this.searchWhatComboBox.Enabled =
				this.searchWithComboBox.Enabled =
				this.caseSensitiveCheckBox.Enabled =
				this.wholeWordsCheckBox.Enabled =
				this.searchMoreFieldsCheckBox.Enabled = enabled;
		}

		private void updateItemCountLabel()
		{
		}

		#region Overrides
		/// <summary>
		/// Each list item is a MyTuple of display text and enum value; doSearchAndReplace reads the
		/// enum back from Item2. Globally is always added first, so index 0 is a valid fallback for
		/// restoreHistory. With only a project folder set, the scope list has Globally and
		/// CurrentProjectFolder; with a page set, it has all four scopes.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			this.searchInComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchGlobally, SearchInType.Globally));
			// The folder scope is also offered for a selected page, because currentProjectFolderID
			// then falls back to the page's ProjectFolderID.
			if (this.isProjectFolderSelected || this.isPageSelected)
			{
				this.searchInComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchCurrentProjectFolder, SearchInType.CurrentProjectFolder));
			}

			if (this.isPageSelected)
			{
				// Both page scopes need _selectedPage: currentPageID is 0 without it, and
				// currentPageAndChildIDs uses it when no folder is set.
				this.searchInComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchCurrentPageAndChildPages, SearchInType.CurrentPageAndChilds));
				this.searchInComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchCurrentPageOnly, SearchInType.CurrentPage));
			}

			this.searchWhatComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchArticlesAndPages, SearchWhatType.ArticlesAndPages));
			this.searchWhatComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchArticlesOnly, SearchWhatType.Articles));
			this.searchWhatComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchPagesOnly, SearchWhatType.Pages));

			this.searchWithComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchSubstringMatch, SearchWithType.Substring));
			this.searchWithComboBox.Properties.Items.Add(new MyTuple<string, object>(Resources.Str_UITools_SearchRegularExpressions, SearchWithType.RegEx));

			// When the page tree is not in Normal root mode, the folder column is dropped.
			// addResultListItem checks the same condition to leave out the folder value, so node
			// values keep lining up with the remaining columns.
			if (((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode != TreeRootMode.Normal)
			{
				this.searchAndReplaceResultListView.Columns.Remove(this.projectFolderTreeListColumn);
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Sets the folder used by the folder scope and by the page-and-children ID list; it has to
		/// be called before the form loads for the folder scope to be offered.
		/// </summary>
		public void InitializeWithProjectFolder(WebProjectFolder pf)
		{
			_selectedProjectFolder = pf;
		}

		/// <summary>
		/// Sets the page used by the page scopes and, when no folder is set, by the folder scope;
		/// it has to be called before the form loads.
		/// </summary>
		public void InitializeWithPage(WebPage page)
		{
			_selectedPage = page;
		}

		/// <summary>
		/// Article ID of the result chosen with Goto, or 0 before any Goto. Goto has DialogResult
		/// OK, so a caller that shows the dialog modally can read this after it returns OK.
		/// </summary>
		public int SelectedArticleID
		{
			get
			{
				return this._pageItemID;
			}
		}

		/// <summary>
		/// Page ID of the result chosen with Goto, or 0 before any Goto; set together with
		/// SelectedArticleID.
		/// </summary>
		public int SelectedPageID
		{
			get
			{
				return this._pageID;
			}
		}
		#endregion

		#region 'doSearchAndReplace()'

		/// <summary>
		/// UI-thread half of a run. It copies every control value into a SearchAndReplaceInfo, so
		/// the worker never reads controls, records both texts in their histories, clears old
		/// results and starts the worker. Each of the three option lists needs a selected item for
		/// the casts to work; restoreHistory makes sure of that on load. It is called only from
		/// buttonSearch_Click in an idle state, so the worker is not busy when RunWorkerAsync runs.
		/// </summary>
		private void doSearchAndReplace()
		{
			SearchAndReplaceInfo searchAndReplaceInfo = new SearchAndReplaceInfo();

			searchAndReplaceInfo.SearchFor = this.searchForComboBox.Text;
			searchAndReplaceInfo.ReplaceWith = this.replaceWithComboBox.Text;

			this.searchForComboBox.AddHistoryItem();
			this.replaceWithComboBox.AddHistoryItem();

			var item = (MyTuple<string, object>)this.searchInComboBox.SelectedItem;
			searchAndReplaceInfo.SearchIn = (SearchInType)item.Item2;

			item = (MyTuple<string, object>)this.searchWhatComboBox.SelectedItem;
			searchAndReplaceInfo.SearchWhat = (SearchWhatType)item.Item2;

			item = (MyTuple<string, object>)this.searchWithComboBox.SelectedItem;
			searchAndReplaceInfo.SearchWith = (SearchWithType)item.Item2;

			searchAndReplaceInfo.SearchCaseSensitive = this.caseSensitiveCheckBox.Checked;
			searchAndReplaceInfo.SearchWholeWords = this.wholeWordsCheckBox.Checked;
			searchAndReplaceInfo.SearchMoreFields = this.searchMoreFieldsCheckBox.Checked;

			this.searchAndReplaceResultListView.Nodes.Clear();
			this.scanningBackgroundWorker.RunWorkerAsync(searchAndReplaceInfo);
		}

		/// <summary>
		/// Worker-thread entry point. Substring mode lets SQL LIKE do the first filtering; RegEx
		/// mode loads every row in scope and filters in memory.
		/// </summary>
		private void doSearchAndReplace(System.ComponentModel.BackgroundWorker bw, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			if (searchAndReplaceInfo.SearchWith == SearchWithType.Substring)
			{
				doSearchAndReplaceSubstring(bw, searchAndReplaceInfo);
			}
			else
			{
				doSearchAndReplaceRegEx(bw, searchAndReplaceInfo);
			}
		}

		/// <summary>
		/// Runs on the UI thread, from ProgressChanged and from restoreHistory. Reading
		/// DisplayTextProjectFolder and DisplayTextPath here may query the page manager, but
		/// Calculate has usually filled the path cache already.
		/// </summary>
		private void addResultListItem(ReplaceResultItem item)
		{
			this.searchAndReplaceResultListView.AppendNode((((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal) ?
				new object[] { item.NumberOfReplacedOccurrences, item.DisplayTextProjectFolder, item.DisplayTextPage, item.DisplayTextPageItem, item.DisplayTextPath } :
				new object[] { item.NumberOfReplacedOccurrences, item.DisplayTextPage, item.DisplayTextPageItem, item.DisplayTextPath }, null, item);
		}

		/// <summary>
		/// Joins the numbers with the separator using invariant-culture digits, so the SQL text
		/// does not depend on the user's locale. For example, [12, 7, 30] with "," gives "12,7,30",
		/// and an empty sequence gives "".
		/// </summary>
		private static string combine(IEnumerable<int> l, string separator)
		{
			string res = string.Empty;
			foreach (var itm in l)
			{
				if (!string.IsNullOrEmpty(res))
				{
					res += separator;
				}

				res += itm.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}

			return res;
		}

		/// <summary>
		/// Builds one SQL query from the scope and the record kinds, with the search text placed
		/// inside LIKE '%...%' patterns. Every query is TOP 50, so a single run handles at most 50
		/// joined rows. The unescaped text is kept in originalSearchFor, because the in-memory
		/// filter and the replacement use it as a regex source rather than as SQL.
		/// </summary>
		private void doSearchAndReplaceSubstring(System.ComponentModel.BackgroundWorker bw, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			string originalSearchFor = searchAndReplaceInfo.SearchFor;

			// Makes the text usable inside a SQL string literal and LIKE pattern: a quote is
			// doubled, and % and _ are bracketed so they match themselves and are not treated as
			// wildcards. For example, "50%_off's" becomes "50[%][_]off''s". The brackets add no %
			// or _, so the later replacements do not escape anything twice.
			searchAndReplaceInfo.SearchFor = searchAndReplaceInfo.SearchFor.Replace("'", "''");
			searchAndReplaceInfo.SearchFor = searchAndReplaceInfo.SearchFor.Replace("%", "[%]");
			searchAndReplaceInfo.SearchFor = searchAndReplaceInfo.SearchFor.Replace("_", "[_]");

			// Escaping leaves digits alone, so a plain number such as "42" is still seen as an
			// integer and can be matched against ID columns.
			bool searchForIsInteger = ConvertHelper.IsInteger(searchAndReplaceInfo.SearchFor);

			string sqlQuery = null;
			if (searchAndReplaceInfo.SearchWhat == SearchWhatType.ArticlesAndPages)
			{
				if (searchAndReplaceInfo.SearchIn == SearchInType.Globally)
				{
					// The aliases ending in _ are the contract with fillTableToResultList. The
					// SearchInNN_ columns must be numbered without gaps from 01, because the
					// filter loop stops at the first missing number. The doubled braces in this
					// format string become single braces, leaving a {PageItem.RealTableName}
					// placeholder for prepareSql. Because of the LEFT OUTER JOIN, a page with
					// three articles gives three rows, and a page without articles gives one row
					// with NULL article columns.
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						", searchAndReplaceInfo.SearchFor);

					// Lets a numeric search also hit records by ID; for example "42" adds
					// [Page].[ID]=42 and the same test on the article ID.
					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} 
						", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					// Adds the file name, target URL, folder and file type columns to the LIKE
					// tests; postProcessResultItemPage changes those fields only when this same
					// flag is set.
					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					// Restricts the rows to the folder's pages. The "AND (" opened here stays open
					// so the optional OR fragments below land inside it, and it is closed after
					// them.
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentProjectFolderID, searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} 
						", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}

					// Closes the parenthesis opened in the WHERE clause, after all optional
					// fragments have been added.
					sqlQuery += @" ) ";
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					// Restricts the rows to the ID list built by currentPageAndChildIDs; for page
					// 5 with children 8 and 9, the clause reads IN (8,9,5).
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", combine(this.currentPageAndChildIDs, ","), searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} 
						", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}

					sqlQuery += @" ) ";
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPage)
				{
					// The single-page query closes its parenthesis inside the literal, so the
					// integer and extra-field fragments are not added in this scope.
					sqlQuery = string.Format(@"SELECT TOP 50 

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
						", this.currentPageID, searchAndReplaceInfo.SearchFor);
				}
				else
				{
					// Any scope value without a branch ends the run; the exception reaches
					// RunWorkerCompleted as e.Error.
					throw new Exception();
				}
			}
			else if (searchAndReplaceInfo.SearchWhat == SearchWhatType.Pages)
			{
				if (searchAndReplaceInfo.SearchIn == SearchInType.Globally)
				{
					// Pages only: there is no join, and PageItemIsActive_ is filled from
					// Page.Active so the reader finds the column it expects. There is no
					// PageItemName_ column, so results have PageItemID 0 and no article is
					// touched. The SearchIn columns run from 01 to 08 here.
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [Page].[ID]={0} ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentProjectFolderID, searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [Page].[ID]={0} ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}

					sqlQuery += @" ) ";
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						", combine(this.currentPageAndChildIDs, ","), searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [Page].[ID]={0} ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}

					sqlQuery += @" ) ";
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPage)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentPageID, searchAndReplaceInfo.SearchFor);
				}
				else
				{
					throw new Exception();
				}
			}
			else if (searchAndReplaceInfo.SearchWhat == SearchWhatType.Articles)
			{
				if (searchAndReplaceInfo.SearchIn == SearchInType.Globally)
				{
					// Articles only: the text tests cover the article name and index, plus the
					// page's extra fields when SearchMoreFields is set; the page's name, title and
					// description are not searched or replaced in this mode.
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						", searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentProjectFolderID, searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}

					sqlQuery += @" ) ";
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						", combine(this.currentPageAndChildIDs, ","), searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}

					sqlQuery += @" ) ";
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPage)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentPageID, searchAndReplaceInfo.SearchFor);

					if (searchForIsInteger)
					{
						string sub001 = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub001;
					}

					if (searchAndReplaceInfo.SearchMoreFields)
					{
						string sub002 = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchAndReplaceInfo.SearchFor);

						sqlQuery += sub002;
					}

					sqlQuery += @" ) ";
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

			// Every branch above either sets a query or throws, so reaching here without one is
			// treated as an error.
			if (string.IsNullOrEmpty(sqlQuery))
			{
				throw new Exception();
			}

			// The placeholder is resolved and the query run; the table names Page and PageItem are
			// passed as DataCacheInformation alongside it.
			var r = MainHost.Instance.Project.DataQuerier.ExecuteTable(prepareSql(sqlQuery), new EltaTor.Data.Caching.DataCacheInformation("Page", "PageItem"));
			fillTableToResultList(bw, r, originalSearchFor, searchAndReplaceInfo);
		}

		/// <summary>
		/// Uses the same scopes, joins and column aliases as the substring path, but without any
		/// text condition in SQL, since a regular expression cannot be expressed as LIKE. Every row
		/// in scope is loaded and fillTableToResultList keeps only the rows whose SearchIn text
		/// matches the pattern.
		/// </summary>
		private void doSearchAndReplaceRegEx(System.ComponentModel.BackgroundWorker bw, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			string originalSearchFor = searchAndReplaceInfo.SearchFor;

			string sqlQuery = null;
			if (searchAndReplaceInfo.SearchWhat == SearchWhatType.ArticlesAndPages)
			{
				if (searchAndReplaceInfo.SearchIn == SearchInType.Globally)
				{
					// string.Format is used even without arguments, because it turns the doubled
					// braces into the single-brace placeholder that prepareSql expects.
					sqlQuery = string.Format(@"SELECT TOP 50 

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
						");
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 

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
						", this.currentProjectFolderID);
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", combine(this.currentPageAndChildIDs, ","));
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPage)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						", this.currentPageID);
				}
				else
				{
					throw new Exception();
				}
			}
			else if (searchAndReplaceInfo.SearchWhat == SearchWhatType.Pages)
			{
				if (searchAndReplaceInfo.SearchIn == SearchInType.Globally)
				{
					// Pages only: no join, and PageItemIsActive_ is filled from Page.Active so the
					// reader finds every alias it reads.
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						 
						");
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentProjectFolderID);
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", combine(this.currentPageAndChildIDs, ","));
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPage)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentPageID);
				}
				else
				{
					throw new Exception();
				}
			}
			else if (searchAndReplaceInfo.SearchWhat == SearchWhatType.Articles)
			{
				if (searchAndReplaceInfo.SearchIn == SearchInType.Globally)
				{
					// Articles only: the SearchIn columns cover the article name, index and ID and
					// the page's extra fields, which the pattern is then tested against.
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						");
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						", this.currentProjectFolderID);
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
				 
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
						", combine(this.currentPageAndChildIDs, ","));
				}
				else if (searchAndReplaceInfo.SearchIn == SearchInType.CurrentPage)
				{
					sqlQuery = string.Format(@"SELECT TOP 50 
						 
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
						", this.currentPageID);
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

			if (string.IsNullOrEmpty(sqlQuery))
			{
				throw new Exception();
			}

			// The query has no text condition; the pattern filters the rows, so it reads all of them.
			sqlQuery = sqlQuery.Replace("SELECT TOP 50", "SELECT");

			// The query is unbounded after the TOP removal, so the whole scope is read into one
			// DataTable before filtering starts.
			var r = MainHost.Instance.Project.DataQuerier.ExecuteTable(prepareSql(sqlQuery), new EltaTor.Data.Caching.DataCacheInformation("Page", "PageItem"));
			fillTableToResultList(bw, r, originalSearchFor, searchAndReplaceInfo);
		}

		/// <summary>
		/// Swaps the article-table placeholder for the table name PageItem; for example
		/// "[{PageItem.RealTableName}].[Name]" becomes "[PageItem].[Name]". Null or empty input is
		/// returned unchanged.
		/// </summary>
		private static string prepareSql(string sql)
		{
			if (string.IsNullOrEmpty(sql))
			{
				return sql;
			}

			sql = sql.Replace("{PageItem.RealTableName}", "PageItem");
			return sql;
		}

		/// <summary>
		/// Runs on the worker thread. For each row it optionally checks the pattern, builds a
		/// ReplaceResultItem, does the replacing and storing through postProcessResultItem, and
		/// hands the item to the UI thread with ReportProgress. Rows are handled in table order,
		/// and each one is stored before the next is read.
		/// </summary>
		private static void fillTableToResultList(System.ComponentModel.BackgroundWorker bw, DataTable table, string originalSearchFor, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			// A row is checked against the pattern that the replace uses; a plain substring search needs no check, as its query matched it.
			bool isRegEx = searchAndReplaceInfo.SearchWith == SearchWithType.RegEx;
			// Built once per run, before any row is changed. An invalid regular expression throws
			// ArgumentException here, so it ends the run before anything is stored.
			Regex regex = searchAndReplaceInfo.GetReplaceRegex(originalSearchFor);

			if (table != null)
			{
				foreach (DataRow row in table.Rows)
				{
					// Cancellation is checked per row. The exception is caught in DoWork and
					// turned into e.Cancel, so rows already stored stay changed.
					if (bw.CancellationPending)
					{
						throw new OperationCanceledException();
					}

					bool include = true;
					// Substring search without case or whole-word options relies on the LIKE match
					// alone. The other modes need the in-memory check, because LIKE matches
					// regardless of word borders.
					if (isRegEx || searchAndReplaceInfo.SearchCaseSensitive || searchAndReplaceInfo.SearchWholeWords)
					{
						string textToParseExact = string.Empty;
						// 11 is the highest SearchIn number any query produces. Each field is
						// prefixed with a space, so for a Pages table the text looks like " name
						// description title 42 file url folder type" and \b can match at field
						// edges. The text includes the extra page fields even when
						// SearchMoreFields is off; a row matched only there is listed with zero
						// replacements, because postProcessResultItemPage then leaves those fields
						// alone.
						for (int index = 1; index <= 11; index++)
						{
							string fieldName = string.Format("SearchIn{0:00}_", index);
							if (!table.Columns.Contains(fieldName))
							{
								break;
							}

							textToParseExact = textToParseExact + " " + DBHelper.ReadFieldString(row[fieldName]);
						}

						Match matchExact = regex.Match(textToParseExact);
						if (!matchExact.Success)
						{
							include = false;
						}
					}

					if (include)
					{

						ReplaceResultItem item = new ReplaceResultItem();
						// An empty page name is shown as the no-title resource text, so the Page
						// column is never blank.
						item.DisplayTextPage = DBHelper.ReadFieldString(row["PageName_"]).Trim();
						item.PageIsActive = DBHelper.ReadFieldBoolean(row["PageIsActive_"]);
						item.PageItemIsActive = DBHelper.ReadFieldBoolean(row["PageItemIsActive_"]);
						item.PageIsVisible = DBHelper.ReadFieldBoolean(row["PageIsVisible_"]);

						if (string.IsNullOrEmpty(item.DisplayTextPage))
						{
							item.DisplayTextPage = Resources.Str_UITools_SearchNoTitle;
						}

						item.PageID = DBHelper.ReadFieldInteger(row["PageID_"]);
						// Only queries with the article join return this column; for Pages-only
						// queries PageItemID stays 0 and postProcessResultItem skips the article.
						if (table.Columns.Contains("PageItemName_"))
						{
							item.DisplayTextPageItem = DBHelper.ReadFieldString(row["PageItemName_"]);
							item.DisplayTextPageItem = item.DisplayTextPageItem.Trim();

                            if (string.IsNullOrEmpty(item.DisplayTextPageItem))
							{
								item.DisplayTextPageItem = Resources.Str_UITools_SearchNoTitle;
							}

							item.PageItemID = DBHelper.ReadFieldInteger(row["PageItemID_"]);
						}

						// The replacing and storing happen here, on the worker thread, before the
						// row is reported, so each listed row has already been written.
						postProcessResultItem(item, bw, originalSearchFor, searchAndReplaceInfo);
						// Fills the static page-path cache on the worker thread, so the lookup is
						// done before the UI thread builds the node.
						item.Calculate();

						// The percentage is not used; the item travels in UserState and is added
						// to the tree by ProgressChanged on the UI thread.
						bw.ReportProgress(0, item);
					}
				}
			}
		}

		/// <summary>
		/// The page is handled before the article, and both add to the same
		/// NumberOfReplacedOccurrences counter on the item. IDs of 0 or less mean the row has no
		/// such record.
		/// </summary>
		private static void postProcessResultItem(ReplaceResultItem resultItem, System.ComponentModel.BackgroundWorker bw, string originalSearchFor, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			if (bw.CancellationPending)
			{
				throw new OperationCanceledException();
			}

			if (resultItem.PageID > 0)
			{
				postProcessResultItemPage(resultItem, bw, originalSearchFor, searchAndReplaceInfo);
			}

			if (resultItem.PageItemID > 0)
			{
				postProcessResultItemPageItem(resultItem, bw, originalSearchFor, searchAndReplaceInfo);
			}
		}

		/// <summary>
		/// Loads the page, replaces text in its name, description and title (unless only articles
		/// are searched) and in the four extra fields when SearchMoreFields is set, and stores it
		/// only if something was replaced.
		/// </summary>
		private static void postProcessResultItemPage(ReplaceResultItem resultItem, System.ComponentModel.BackgroundWorker bw, string originalSearchFor, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			var p = MainHost.Instance.Project.PageManager.GetPageByID(resultItem.PageID);
			if (searchAndReplaceInfo.SearchWhat != SearchWhatType.Articles)
			{
				p.Name = doReplace(p.Name, resultItem, originalSearchFor, searchAndReplaceInfo);
				p.Description = doReplace(p.Description, resultItem, originalSearchFor, searchAndReplaceInfo);
				p.Title = doReplace(p.Title, resultItem, originalSearchFor, searchAndReplaceInfo);
			}

			if (searchAndReplaceInfo.SearchMoreFields)
			{
				p.FileName = doReplace(p.FileName, resultItem, originalSearchFor, searchAndReplaceInfo);
				p.TargetUrl = doReplace(p.TargetUrl, resultItem, originalSearchFor, searchAndReplaceInfo);
				p.FolderName = doReplace(p.FolderName, resultItem, originalSearchFor, searchAndReplaceInfo);
				p.FileType = doReplace(p.FileType, resultItem, originalSearchFor, searchAndReplaceInfo);
			}

			if (resultItem.NumberOfReplacedOccurrences > 0)
			{
				// Persists the modified page; these changes cannot be undone, which is why
				// buttonSearch_Click asks for confirmation first.
				p.Store(NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);
			}
		}

		/// <summary>
		/// Loads the article, replaces text in its name and, for a WebArticle, in every field of
		/// its style, then stores it when the counter is above zero.
		/// </summary>
		private static void postProcessResultItemPageItem(ReplaceResultItem resultItem, System.ComponentModel.BackgroundWorker bw, string originalSearchFor, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			var pi = MainHost.Instance.Project.ArticleManager.GetArticleByID(resultItem.PageItemID);
			pi.Name = doReplace(pi.Name, resultItem, originalSearchFor, searchAndReplaceInfo);

			if (pi is WebArticle)
			{
				var wa = pi;
				var style = wa.GetStyle();
				foreach (var sfd in style.FieldDefinitions)
				{
					// Values that are not strings become null here, and doReplace returns null
					// unchanged, so those fields are not modified.
					string ov = wa.Values[sfd.Name] as string;
					int old = resultItem.NumberOfReplacedOccurrences;
					string nv = doReplace(ov, resultItem, originalSearchFor, searchAndReplaceInfo);
					int anew = resultItem.NumberOfReplacedOccurrences;
					// A changed counter means doReplace produced a different string, so only
					// fields that actually changed are written back.
					if ((old != anew) && !object.ReferenceEquals(ov, nv) && ((ov != null) || (nv != null)))
					{
						wa.Values[sfd.Name] = nv;
					}
				}
			}

			if (resultItem.NumberOfReplacedOccurrences > 0)
			{
				pi.Store(NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);
			}
		}

		/// <summary>
		/// Rebuilds the pattern on each call and replaces every match in the text. It counts one
		/// per changed field, not per match: "cat cat" with search "cat" and replace "dog" becomes
		/// "dog dog" and adds 1. Null or empty text, and text the replacement leaves identical, are
		/// returned as given and not counted. Because Regex.Replace is used in both modes, $ tokens
		/// such as $1 or $$ in the replace text are read as substitutions.
		/// </summary>
		private static string doReplace(string text, ReplaceResultItem resultItem, string originalSearchFor, SearchAndReplaceInfo searchAndReplaceInfo)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			Regex replaceRegex = searchAndReplaceInfo.GetReplaceRegex(originalSearchFor);
			string replacementString = searchAndReplaceInfo.GetReplacementString(originalSearchFor);

			string replaced = replaceRegex.Replace(text, replacementString);
			if (replaced == text)
			{
				return text;
			}

			resultItem.NumberOfReplacedOccurrences += 1;
			return replaced;
		}
		#endregion

		/// <summary>
		/// Called from FormClosing. It saves both text histories and the option controls through
		/// SaveState, then copies each node's ReplaceResultItem into the static
		/// _lastSearchResultItems, so the next ReplaceForm in the same process can show the last
		/// results again.
		/// </summary>
		private void saveHistory()
		{
			this.searchForComboBox.SaveHistory();
			this.replaceWithComboBox.SaveHistory();

			SaveState(this.searchForComboBox);
			SaveState(this.replaceWithComboBox);
			SaveState(this.searchInComboBox);
			SaveState(this.searchWhatComboBox);
			SaveState(this.searchWithComboBox);
			SaveState(this.caseSensitiveCheckBox);
			SaveState(this.wholeWordsCheckBox);
			SaveState(this.searchMoreFieldsCheckBox);
			SaveState(this.searchAndReplaceResultListView);

			_lastSearchResultItems = new List<ReplaceResultItem>();

			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.searchAndReplaceResultListView.Nodes)
			{
				ReplaceResultItem item = node.Tag as ReplaceResultItem;
				_lastSearchResultItems.Add(item);
			}
		}

		/// <summary>
		/// Must run after InitiallyFillLists, so the restored selected indexes refer to items that
		/// exist. Results kept by the last saveHistory are then appended again through
		/// addResultListItem.
		/// </summary>
		private void restoreHistory()
		{
			this.searchForComboBox.LoadHistory();
			this.replaceWithComboBox.LoadHistory();


			RestoreState(this.searchForComboBox);
			RestoreState(this.replaceWithComboBox);
			RestoreState(this.searchInComboBox);
			RestoreState(this.searchWhatComboBox);
			RestoreState(this.searchWithComboBox);
			RestoreState(this.caseSensitiveCheckBox);
			RestoreState(this.wholeWordsCheckBox);
			RestoreState(this.searchMoreFieldsCheckBox);

			// When no selection is restored the index is -1; forcing it to at least 0 selects the
			// first item, such as Globally, so doSearchAndReplace always finds a selected tuple.
			this.searchInComboBox.SelectedIndex = Math.Max(0, this.searchInComboBox.SelectedIndex);
			this.searchWhatComboBox.SelectedIndex = Math.Max(0, this.searchWhatComboBox.SelectedIndex);
			this.searchWithComboBox.SelectedIndex = Math.Max(0, this.searchWithComboBox.SelectedIndex);
			RestoreState(this.searchAndReplaceResultListView);

			if (_lastSearchResultItems != null)
			{
				foreach (ReplaceResultItem item in _lastSearchResultItems)
				{
					addResultListItem(item);
				}
			}
		}

		/// <summary>
		/// One result row: the page and article IDs, the flags used for colouring, display texts
		/// and the replacement counter. It lives in a node's Tag and in the static
		/// _lastSearchResultItems list.
		/// </summary>
		private class ReplaceResultItem
		{
			public int NumberOfReplacedOccurrences { get; set; }
			public bool PageIsActive { get; set; }
			public bool PageItemIsActive { get; set; }
			public bool PageIsVisible { get; set; }

			public int PageID { get; set; }
			public int PageItemID { get; set; }

			public string DisplayTextPage { get; set; }
			public string DisplayTextPageItem { get; set; }

			/// <summary>
			/// Looks up the row page's project folder and reads its name from the static ID-to-name
			/// map. When that yields nothing, the folder's own Name is used and recorded in the
			/// map. Without a folder, the value stays null.
			/// </summary>
			public string DisplayTextProjectFolder
			{
				get
				{
					WebProjectFolder pf = null;
					if (_projectFolderIDToNameMap == null)
					{
						_projectFolderIDToNameMap = new Dictionary<int, string>();
					}
					else
					{
						var p = MainHost.Instance.Project.PageManager.GetPageByID(this.PageID);
						pf = p.ProjectFolder;
						if (pf != null)
						{
							_precalculatedDisplayTextProjectFolder = NorvoFen.RuntimeBase.Sys.CollectionHelper.GetDictionaryString(_projectFolderIDToNameMap, pf.ID);
						}
					}

					if (string.IsNullOrEmpty(_precalculatedDisplayTextProjectFolder))
					{
						if (pf == null)
						{
							var p = MainHost.Instance.Project.PageManager.GetPageByID(this.PageID);
							pf = p.ProjectFolder;
						}

						if (pf != null)
						{
							_precalculatedDisplayTextProjectFolder = pf.Name;
							_projectFolderIDToNameMap[pf.ID] = pf.Name;
						}
					}

					return _precalculatedDisplayTextProjectFolder;
				}
			}

			/// <summary>
			/// Joins the names of the pages returned by GetPathToRootPagesIgnoreProjectFolders with
			/// "/", in the order returned; for example Home, Products and Shoes give
			/// "Home/Products/Shoes". The result is cached per PageID in the static
			/// _pageIDToPathMap and read from there on later calls.
			/// </summary>
			public string DisplayTextPath
			{
				get
				{
					if (_pageIDToPathMap == null)
					{
						_pageIDToPathMap = new Dictionary<int, string>();
					}
					else
					{
						_precalculatedDisplayTextPath = NorvoFen.RuntimeBase.Sys.CollectionHelper.GetDictionaryString(_pageIDToPathMap, this.PageID);
					}

					if (string.IsNullOrEmpty(_precalculatedDisplayTextPath))
					{
						IList<WebPage> p = MainHost.Instance.Project.PageManager.GetPathToRootPagesIgnoreProjectFolders(this.PageID);
						string myPath = string.Empty;
						if (p != null)
						{
							foreach (WebPage pp in p)
							{
								if (!string.IsNullOrEmpty(myPath))
								{
									myPath += "/";
								}

								myPath += pp.Name;
							}
						}

						_precalculatedDisplayTextPath = myPath;
						_pageIDToPathMap[this.PageID] = myPath;
					}

					return _precalculatedDisplayTextPath;
				}
			}

			/// <summary>
			/// Reading DisplayTextPath runs the path lookup on the worker thread and caches it, so
			/// addResultListItem later reads a cached value.
			/// </summary>
			public void Calculate()
			{
				var dummy = this.DisplayTextPath;
				var dummy2 = this.DisplayTextPath;
			}

			private string _precalculatedDisplayTextProjectFolder;
			private string _precalculatedDisplayTextPath;
		}

		/// <summary>
		/// Scope anchors set by the Initialize methods before load; null means no page or folder
		/// was given.
		/// </summary>
		private WebPage _selectedPage;
		private WebProjectFolder _selectedProjectFolder;
		/// <summary>
		/// IDs chosen with Goto, exposed as SelectedPageID and SelectedArticleID; both are 0 until
		/// Goto runs.
		/// </summary>
		private int _pageID;
		private int _pageItemID;

		private bool isProjectFolderSelected
		{
			get
			{
				return (_selectedProjectFolder != null);
			}
		}

		private bool isPageSelected
		{
			get
			{
				return (_selectedPage != null);
			}
		}

		/// <summary>
		/// ID of the selected page, or 0 when none is set, which makes the page-scope queries match
		/// no page with a positive ID.
		/// </summary>
		private int currentPageID
		{
			get
			{
				if (_selectedPage != null)
				{
					return _selectedPage.ID;
				}

				return 0;
			}
		}

		/// <summary>
		/// Computed again on each read. With a folder set, it returns all pages below the folder
		/// ID; otherwise it returns the selected page's descendants followed by the page itself.
		/// For page 5 with children 8 and 9 the result is 8, 9, 5. With neither set, it is empty.
		/// The folder takes precedence when both are set.
		/// </summary>
		private IEnumerable<int> currentPageAndChildIDs
		{
			get
			{
				NorvoFen.RuntimeBase.Collections.IntCollection res = new NorvoFen.RuntimeBase.Collections.IntCollection();

				if (_selectedProjectFolder != null)
				{
					NorvoFen.RuntimeBase.Collections.IntCollection c = MainHost.Instance.Project.PageManager.GetAllChildPageIDsDeep(_selectedProjectFolder.ID, PageActiveMode.All, PageDirtyMode.Original, NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);
					if ((c != null) && (c.Count > 0))
					{
						res.AddRange(c);
					}
				}
				else if (_selectedPage != null)
				{
					NorvoFen.RuntimeBase.Collections.IntCollection c = MainHost.Instance.Project.PageManager.GetAllChildPageIDsDeep(_selectedPage.ID, PageActiveMode.All, PageDirtyMode.Original, NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);
					if ((c != null) && (c.Count > 0))
					{
						res.AddRange(c);
					}

					res.Add(_selectedPage.ID);
				}

				return res;
			}
		}

		/// <summary>
		/// The folder's ID when a folder was given, otherwise the selected page's ProjectFolderID,
		/// and 0 when neither is set.
		/// </summary>
		private int currentProjectFolderID
		{
			get
			{
				if (_selectedProjectFolder == null)
				{
					if (_selectedPage == null)
					{
						return 0;
					}

					return _selectedPage.ProjectFolderID;
				}

				return _selectedProjectFolder.ID;
			}
		}

		/// <summary>
		/// Takes the single selected node that DoUpdateUI requires for Goto and records its IDs.
		/// Goto's DialogResult of OK then closes the dialog.
		/// </summary>
		private void buttonGoto_Click(object sender, EventArgs e)
		{
			ReplaceResultItem item = (ReplaceResultItem)this.searchAndReplaceResultListView.Selection[0].Tag;
			_pageID = item.PageID;
			_pageItemID = item.PageItemID;
		}

		/// <summary>
		/// Keeps Search enabled or disabled in step with the current search text.
		/// </summary>
		private void searchForComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void replaceWithComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Static, so these caches are shared by every ReplaceForm in the process and outlive each
		/// dialog; nothing in this class clears them.
		/// </summary>
		private static Dictionary<int, string> _projectFolderIDToNameMap = new Dictionary<int, string>();
		private static Dictionary<int, string> _pageIDToPathMap = new Dictionary<int, string>();
		/// <summary>
		/// Set by saveHistory and read by restoreHistory, which carries the results of one dialog
		/// to the next.
		/// </summary>
		private static List<ReplaceResultItem> _lastSearchResultItems;

		/// <summary>
		/// The order matters: lists are filled first, then history is restored against those items,
		/// then controls are filled and the first UI update runs so buttons match the restored
		/// text.
		/// </summary>
		private void ReplaceForm_Load(object sender, EventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}

			InitiallyFillLists();
			restoreHistory();

			this.CenterToParent();
			FillItemToControls();
			PerformUpdateUI();
			updateItemCountLabel();
		}

		/// <summary>
		/// Closing is refused while a worker runs or is being cancelled, so the worker never
		/// reports into a closed form. History is saved only when the close actually goes ahead.
		/// </summary>
		private void ReplaceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._state == StateMachineState.Running || this._state == StateMachineState.Canceling)
			{
				e.Cancel = true;
				return;
			}

			saveHistory();
		}

		/// <summary>
		/// Updates the UI first, so Goto's Enabled reflects the node just double-clicked; with
		/// exactly one selected node, the double-click acts as Goto.
		/// </summary>
		private void resultListView_DoubleClick(object sender, EventArgs e)
		{
			PerformUpdateUI();

			if (this.buttonGoto.Enabled)
			{
				this.buttonGoto.PerformClick();
			}
		}

		private void resultListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private StateMachineState _state = StateMachineState.Initial;

		/// <summary>
		/// In an idle state it asks for confirmation, with No as the default button, before a run
		/// that cannot be undone. Otherwise it acts as Stop: it asks the worker to cancel and pumps
		/// messages every 100 ms until the worker stops. During that pumping, RunWorkerCompleted
		/// runs and sets Finished, so the assignment to Cancelled after the loop is the state that
		/// remains.
		/// </summary>
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			if (this._state == StateMachineState.Cancelled || this._state == StateMachineState.Initial || this._state == StateMachineState.Finished)
			{
				if (MainHost.Instance.MessageBoxShow(this, Resources.ReplaceForm_buttonSearch_Click_Do_you_really_want_to_replace_all_occurrences_of_the_text__This_cannot_be_undone_, NorvoFen.RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					this._state = StateMachineState.Running;
					PerformUpdateUI();
					doSearchAndReplace();
				}
			}
			else
			{
				this._state = StateMachineState.Canceling;
				PerformUpdateUI();
				this.scanningBackgroundWorker.CancelAsync();
				while (this.scanningBackgroundWorker.IsBusy)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
				this._state = StateMachineState.Cancelled;
				PerformUpdateUI();
			}
		}

		/// <summary>
		/// Calls MainHost.Instance.ApplyCulture on this pool thread before any resource text is
		/// read. Cancellation, whether as OperationCanceledException or as an exception that
		/// ExceptionHelper classifies as a cancel, sets e.Cancel; any other error is rethrown and
		/// reaches RunWorkerCompleted as e.Error.
		/// </summary>
		private void wordGenerationBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			MainHost.Instance.ApplyCulture();

			System.ComponentModel.BackgroundWorker bw = (System.ComponentModel.BackgroundWorker)sender;
			SearchAndReplaceInfo searchAndReplaceInfo = (SearchAndReplaceInfo)e.Argument;

			try
			{
				doSearchAndReplace(bw, searchAndReplaceInfo);
			}
			catch (OperationCanceledException)
			{
				e.Cancel = true;
			}
			catch (Exception eX)
			{
				if (NorvoFen.RuntimeBase.Sys.ExceptionHelper.IsCancelOperationException(eX))
				{
					e.Cancel = true;
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread with the item passed to ReportProgress in fillTableToResultList
		/// and appends it as a node.
		/// </summary>
		private void wordGenerationBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			ReplaceResultItem item = (ReplaceResultItem)e.UserState;
			addResultListItem(item);
			updateItemCountLabel();
		}

		/// <summary>
		/// A real error is logged and rethrown as an ApplicationException on the UI thread;
		/// cancel-type errors are ignored. The finally block sets Finished and refreshes the
		/// controls even when that exception is thrown.
		/// </summary>
		private void wordGenerationBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error != null)
				{
					if (!NorvoFen.RuntimeBase.Sys.ExceptionHelper.IsCancelOperationException(e.Error))
					{
						LogCentral.Current.LogError("Error during background searching.", e.Error);
						throw new ApplicationException(Resources.SR_SearchForm_ErrorDuringBackgroundSearching, e.Error);
					}
				}
			}
			finally
			{
				this._state = StateMachineState.Finished;
				PerformUpdateUI();
				updateItemCountLabel();
			}
		}

		/// <summary>
		/// Focus changes reuse the selection handler, so Goto's state also follows keyboard
		/// navigation.
		/// </summary>
		private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			resultListView_SelectedIndexChanged(null, null);
		}

		private void searchForComboBox_EditValueChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void replaceWithComboBox_EditValueChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Enter acts like clicking Search, which in an idle state opens the replace confirmation.
		/// </summary>
		private void searchForComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.buttonSearch.PerformClick();
			}
		}

		private void replaceWithComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.buttonSearch.PerformClick();
			}
		}

		/// <summary>
		/// Inactive pages or articles are drawn red, and hidden but active pages in the disabled
		/// text colour. For Pages-only results, PageItemIsActive repeats the page's Active flag.
		/// </summary>
		private void resultListView_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			ReplaceResultItem item = (ReplaceResultItem)e.Node.Tag;

			if (!item.PageIsActive || !item.PageItemIsActive)
			{
				e.Appearance.ForeColor = System.Drawing.Color.Red;
			}
			else if (!item.PageIsVisible)
			{
				e.Appearance.ForeColor = NorvoFen.ExtendedControls.Core.Skinning.SkinHelper.DisabledTextColor;
			}
		}

        #region Implementation of enums

        /// <summary>
        /// Stored as Item2 of the scope list tuples and chosen between in the query builders; a
        /// value without a branch there throws.
        /// </summary>
        private enum SearchInType
		{
			Globally,
			CurrentProjectFolder,
			CurrentPageAndChilds,
			CurrentPage,
		}

		/// <summary>
		/// Selects which columns are searched and whether the article join is part of the query.
		/// </summary>
		private enum SearchWhatType
		{
			ArticlesAndPages,
			Pages,
			Articles,
		}

		/// <summary>
		/// Substring filters in SQL with LIKE; RegEx loads all rows in scope and filters with the
		/// pattern.
		/// </summary>
		private enum SearchWithType
		{
			Substring,
			RegEx,
		}
		#endregion

		/// <summary>
		/// A snapshot of the options passed as the worker argument. In substring mode, SearchFor is
		/// overwritten with the SQL-escaped text, which is why the raw text travels separately as
		/// originalSearchFor. ReplaceWith can only be read inside the class, through
		/// GetReplacementString.
		/// </summary>
		private class SearchAndReplaceInfo
		{
			public string SearchFor { get; set; }
			public string ReplaceWith { private get; set; }
			public SearchInType SearchIn { get; set; }

			public SearchWhatType SearchWhat { get; set; }
			public SearchWithType SearchWith { get; set; }

			public bool SearchCaseSensitive { get; set; }
			public bool SearchWholeWords { get; set; }
			public bool SearchMoreFields { get; set; }

			/// <summary>
			/// Builds the pattern used both to filter rows and to replace. Substring text is
			/// escaped into a literal pattern, and a regular expression is wrapped in a
			/// non-capturing group. Whole words adds \b on both sides, and matching ignores case
			/// unless SearchCaseSensitive is set; Singleline is always on. For example, "cat|dog"
			/// in RegEx mode with whole words and no case sensitivity gives \b(?:cat|dog)\b with
			/// IgnoreCase and Singleline.
			/// </summary>
			public Regex GetReplaceRegex(string originalSearchFor)
			{
				string searchForExact;
				RegexOptions regexOptions = RegexOptions.None;
				// A regular expression is taken as typed (grouped, so the word borders apply to all its alternatives).
				string pattern = (this.SearchWith == SearchWithType.RegEx) ? "(?:" + originalSearchFor + ")" : EltaTor.Tools.Text.StringHelper.EscapeRXPattern(originalSearchFor);
				// Without either flag the outcome is the plain pattern with IgnoreCase, the same
				// as the else branch below.
				if (this.SearchCaseSensitive || this.SearchWholeWords)
				{
					if (this.SearchWholeWords)
					{
						searchForExact = @"\b" + pattern + @"\b";
					}
					else
					{
						searchForExact = pattern;
					}

					if (this.SearchCaseSensitive)
					{
						regexOptions = RegexOptions.Singleline;
					}
					else
					{
						regexOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;
					}
				}
				else
				{
					searchForExact = pattern;
					regexOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;
				}

				return new Regex(searchForExact, regexOptions);
			}

			/// <summary>
			/// Returns the replace text as entered; any $ substitution tokens in it are interpreted
			/// later by Regex.Replace in doReplace.
			/// </summary>
			public string GetReplacementString(string originalSearchFor)
			{
				return this.ReplaceWith;
			}
		}
	}
}
