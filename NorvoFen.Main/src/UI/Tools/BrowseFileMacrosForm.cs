/*
 * Lets the user edit a path in a modal dialog, pick a file or folder through the standard Windows
 * dialogs, and insert macro placeholders written as $(Name) from a grid of name/value pairs
 * supplied by the current web project. DoForFile and DoForFolder create the form, call Initialize
 * with the project-specific macro category and a folder flag, show it, and return the trimmed text
 * on OK or the original path otherwise. DoForProgramFileSimple skips the form and shows a plain
 * open dialog limited to .exe files. The insert button and the grid's context menu items are
 * enabled only while exactly one macro row is selected, and the handlers read that row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeGui.ExtendedGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Ralvenor.EnterpriseLibrary.Common.IO;
using ZetaLongPaths;

namespace NorvoFen.Main.UI.Tools
{
    public class BrowseFileMacrosForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        /// <summary>
        /// Set only by Initialize and read by buttonBrowsePath_Click to choose between the folder
        /// browser and the file dialog; it stays false unless Initialize passes true.
        /// </summary>
        private bool _browseFolder;

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit pathTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowsePath;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonInsert;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomGrid.MyGridControl macrosGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView macrosGridView;
        private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonCopyName;
        private DevExpress.XtraBars.BarButtonItem buttonCopyValue;
        private DevExpress.XtraBars.BarButtonItem buttonOpen;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

        /// <summary>
        /// Initialize must run before ShowDialog because it fills the text box and binds the grid;
        /// Path is read while the form is still inside the using block, and Cancel or closing the
        /// window returns currentPath unchanged.
        /// </summary>
        public static string DoForFile(string currentPath)
        {
            using (BrowseFileMacrosForm form = new BrowseFileMacrosForm())
            {
                RuntimeBusinessLogic.Webbing.MacroCategory macroCategory = RuntimeBusinessLogic.Webbing.MacroCategory.ProjectSpecific;
                form.Initialize(currentPath, macroCategory, false);
                if (form.ShowDialog(Form.ActiveForm) == DialogResult.OK)
                {
                    return form.Path;
                }
                else
                {
                    return currentPath;
                }
            }
        }

        /// <summary>
        /// Same flow as DoForFile, but passes true so the browse button opens a folder browser
        /// instead of a file dialog.
        /// </summary>
        public static string DoForFolder(string currentPath)
        {
            using (BrowseFileMacrosForm form = new BrowseFileMacrosForm())
            {
                RuntimeBusinessLogic.Webbing.MacroCategory macroCategory = RuntimeBusinessLogic.Webbing.MacroCategory.ProjectSpecific;
                form.Initialize(currentPath, macroCategory, true);
                if (form.ShowDialog(Form.ActiveForm) == DialogResult.OK)
                {
                    return form.Path;
                }
                else
                {
                    return currentPath;
                }
            }
        }

        /// <summary>
        /// Falls back to the Program Files folder when the current path's directory does not exist.
        /// </summary>
        public static string DoForProgramFileSimple(string currentPath)
        {
            return DoForProgramFileSimple(currentPath, Environment.SpecialFolder.ProgramFiles);
        }

        public static string DoForProgramFileSimple(string currentPath, Environment.SpecialFolder fallBackInitialFolder)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The dialog starts in the directory part of currentPath if that directory exists,
                // so "C:\Tools\app.exe" starts in "C:\Tools"; otherwise it starts in the given
                // special folder.
                SplittedPath splittedPath = PathHelper.SplitPath(currentPath);
                if (ZlpIOHelper.DirectoryExists(splittedPath.DriveOrShareAndDirectory))
                {
                    dlg.InitialDirectory = splittedPath.DriveOrShareAndDirectory;
                }
                else
                {
                    dlg.InitialDirectory = Environment.GetFolderPath(fallBackInitialFolder);
                }
                // A filter is a display text and a pattern joined by "|", so this yields a single
                // entry matching only .exe files.
                dlg.Filter = Resources.Str_UIHelper_ProgramFilesFilter + "|*.exe";
                dlg.FilterIndex = 0;
                // Presetting the full current path lets the dialog propose the existing file name.
                dlg.FileName = currentPath;
                dlg.CheckFileExists = true;
                dlg.Multiselect = false;  

                if (dlg.ShowDialog(Form.ActiveForm) == DialogResult.OK)
                {
                    return dlg.FileName;
                }
                else
                {
                    return currentPath;
                }
            }
        }

        public BrowseFileMacrosForm()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// The grid's Name and Value columns bind to the fields of the same names on each pair
        /// returned for the category.
        /// </summary>
        public void Initialize(string path, RuntimeBusinessLogic.Webbing.MacroCategory macroCategory, bool browseFolder)
        {
            this.pathTextBox.Text = path;
            _browseFolder = browseFolder;

            IEnumerable<Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, string>> macros = Code.AppHost.MainHost.Current.WebProject.GetMacrosList(macroCategory);            
            this.macrosGridControl.DataSource = macros;
        }

        /// <summary>
        /// Skipped in the designer, while the host is exiting, or when the controller declines. The
        /// four commands are enabled exactly when one row is selected, so zero or two selected rows
        /// disable them. This keeps the handlers' GetSelectedRows()[0] lookups from running without
        /// a single selected row.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignMode && 
                !Code.AppHost.MainHost.Current.IsExiting &&
                this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                this.buttonOpen.Enabled = this.buttonCopyName.Enabled = 
                this.buttonCopyValue.Enabled = 
                this.buttonInsert.Enabled =
                    this.macrosGridView.SelectedRowsCount == 1;
            }
        }

        /// <summary>
        /// Trimmed, so " C:\a " is returned as "C:\a".
        /// </summary>
        public string Path 
        {
            get { return this.pathTextBox.Text.Trim(); }
        }

        private void pathTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Centering and filling happen before the first UI update, so the buttons' enabled state
        /// reflects the filled grid.
        /// </summary>
        private void browseFileMacrosForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        private void browseFileMacrosForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonBrowsePath_Click(object sender, EventArgs e)
        {
            if (_browseFolder)
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    // Preselects whatever is typed, which may not be an existing folder.
                    dlg.SelectedPath = this.pathTextBox.Text;
                    dlg.ShowNewFolderButton = true;
                    dlg.Description = Resources.Str_UIHelper_PleaseSelectAFolder;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        this.pathTextBox.Text = dlg.SelectedPath;
                        // Setting Text also raises TextChanged, which triggers the inherited UI
                        // update as well.
                        PerformUpdateUI();
                    }
                }
            }
            else
            {
                // The file branch needs no explicit update call; the Text assignment raises
                // TextChanged, whose handler performs it.
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.InitialDirectory = this.pathTextBox.Text;                
                    dlg.CheckFileExists = true;
                    dlg.Multiselect = false;                

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        this.pathTextBox.Text = dlg.FileName;
                    }
                }
            }
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            // The macro's Name is wrapped as a placeholder, so a row named "ProjectDir" yields
            // "$(ProjectDir)".
            string macroText = string.Format("$({0})", (this.macrosGridView.GetRow(this.macrosGridView.GetSelectedRows()[0]) as Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, string>).Name);

            // The selected span of the text box is replaced by the placeholder. With text "C:\x",
            // SelectionStart 0 and SelectionLength 0, the result is "$(ProjectDir)C:\x".
            string textBefore = this.pathTextBox.Text.Substring(0, this.pathTextBox.SelectionStart);
            string textAfter = this.pathTextBox.Text.Substring(this.pathTextBox.SelectionStart + pathTextBox.SelectionLength);

            this.pathTextBox.Text = textBefore + macroText + textAfter;            
        }

        /// <summary>
        /// Refreshing first makes Enabled reflect the row just double-clicked, then the insert
        /// logic is reused through the button.
        /// </summary>
        private void macroListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (this.buttonInsert.Enabled)
            {
                this.buttonInsert.PerformClick();
            }
        }

        private void copyNameToClipboardToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Copies the placeholder form, not the bare name.
            string macroText = string.Format("$({0})", (this.macrosGridView.GetRow(this.macrosGridView.GetSelectedRows()[0]) as Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, string>).Name);
            Clipboard.SetText(macroText);
        }

        private void copyValueToClipboardToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            // Copies the macro's raw value, unlike the name item, which wraps the name.
            string macroValue = (this.macrosGridView.GetRow(this.macrosGridView.GetSelectedRows()[0]) as Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, string>).Value;
            Clipboard.SetText(macroValue);
        }

        private void openToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            string macroValue = (this.macrosGridView.GetRow(this.macrosGridView.GetSelectedRows()[0]) as Ralvenor.EnterpriseLibrary.Common.Collections.Pair<string, string>).Value;
            // The value is handed to the host's ShellExecute as is.
            Code.AppHost.MainHost.Current.ShellExecute(macroValue);
        }

        private void macrosListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void macrosListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Refreshing before the menu opens keeps the items' enabled state in step with the current
        /// selection.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// A right-click on a row first makes that row the single selection, so the menu commands
        /// act on it; clicks outside any row show no menu.
        /// </summary>
        private void macrosGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(e.Point);
            if (hitInfo.InRow)
            {
                gridView.SafeSelectSingleRow(hitInfo.RowHandle);
                popupMenu1.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Disposing the components container also disposes barManager1 and popupMenu1, which were
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons whose DialogResult is OK or Cancel close the modal dialog with that result, and
        /// AcceptButton and CancelButton map Enter and Escape to them. The grid is read-only, and
        /// filtering, grouping and sorting are turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseFileMacrosForm));
            this.pathTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonBrowsePath = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonInsert = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.macrosGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.macrosGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonCopyName = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCopyValue = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpen = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.macrosGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.macrosGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pathTextBox
            // 
            resources.ApplyResources(this.pathTextBox, "pathTextBox");
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pathTextBox.Properties.Appearance.Font")));
            this.pathTextBox.Properties.Appearance.Options.UseFont = true;
            this.pathTextBox.TextChanged += new System.EventHandler(this.pathTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonBrowsePath
            // 
            resources.ApplyResources(this.buttonBrowsePath, "buttonBrowsePath");
            this.buttonBrowsePath.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowsePath.Appearance.Font")));
            this.buttonBrowsePath.Appearance.Options.UseFont = true;
            this.buttonBrowsePath.Name = "buttonBrowsePath";
            this.buttonBrowsePath.WantDrawFocusRectangle = true;
            this.buttonBrowsePath.Click += new System.EventHandler(this.buttonBrowsePath_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonInsert
            // 
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonInsert.Appearance.Font")));
            this.buttonInsert.Appearance.Options.UseFont = true;
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.WantDrawFocusRectangle = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.macrosGridControl);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.pathTextBox);
            this.panel1.Controls.Add(this.buttonBrowsePath);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // macrosGridControl
            // 
            resources.ApplyResources(this.macrosGridControl, "macrosGridControl");
            this.macrosGridControl.MainView = this.macrosGridView;
            this.macrosGridControl.MenuManager = this.barManager1;
            this.macrosGridControl.Name = "macrosGridControl";
            this.macrosGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.macrosGridView});
            // 
            // macrosGridView
            // 
            this.macrosGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.Empty.Font")));
            this.macrosGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.EvenRow.Font")));
            this.macrosGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.FocusedCell.Font")));
            this.macrosGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.FocusedRow.Font")));
            this.macrosGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.GroupPanel.Font")));
            this.macrosGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.GroupRow.Font")));
            this.macrosGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.HeaderPanel.Font")));
            this.macrosGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.OddRow.Font")));
            this.macrosGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.Row.Font")));
            this.macrosGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.SelectedRow.Font")));
            this.macrosGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.valueGridColumn,
            this.nameGridColumn});
            this.macrosGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.macrosGridView.GridControl = this.macrosGridControl;
            this.macrosGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            resources.ApplyResources(this.macrosGridView, "macrosGridView");
            this.macrosGridView.Name = "macrosGridView";
            this.macrosGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.macrosGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.macrosGridView.OptionsBehavior.Editable = false;
            this.macrosGridView.OptionsCustomization.AllowFilter = false;
            this.macrosGridView.OptionsCustomization.AllowGroup = false;
            this.macrosGridView.OptionsDetail.EnableMasterViewMode = false;
            this.macrosGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.macrosGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.macrosGridView.OptionsView.ShowGroupPanel = false;
            this.macrosGridView.OptionsView.ShowHorzLines = false;
            this.macrosGridView.OptionsView.ShowIndicator = false;
            this.macrosGridView.OptionsView.ShowVertLines = false;
            this.macrosGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.macrosGridView_PopupMenuShowing);
            this.macrosGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.macrosListView_SelectionChanged);
            this.macrosGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.macrosListView_FocusedRowChanged);
            this.macrosGridView.DoubleClick += new System.EventHandler(this.macroListView_DoubleClick);
            // 
            // valueGridColumn
            // 
            resources.ApplyResources(this.valueGridColumn, "valueGridColumn");
            this.valueGridColumn.FieldName = "Value";
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.OptionsColumn.AllowMove = false;
            this.valueGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowMove = false;
            this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonCopyName,
            this.buttonCopyValue,
            this.buttonOpen});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // buttonCopyName
            // 
            resources.ApplyResources(this.buttonCopyName, "buttonCopyName");
            this.buttonCopyName.Id = 0;
            this.buttonCopyName.Name = "buttonCopyName";
            this.buttonCopyName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyNameToClipboardToolStripMenuItem_Click);
            // 
            // buttonCopyValue
            // 
            resources.ApplyResources(this.buttonCopyValue, "buttonCopyValue");
            this.buttonCopyValue.Id = 1;
            this.buttonCopyValue.Name = "buttonCopyValue";
            this.buttonCopyValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyValueToClipboardToolStripMenuItem_Click);
            // 
            // buttonOpen
            // 
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Id = 2;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openToolStripMenuItem_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyName),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyValue),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOpen, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonInsert);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // BrowseFileMacrosForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BrowseFileMacrosForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseFileMacrosForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.browseFileMacrosForm_FormClosing);
            this.Load += new System.EventHandler(this.browseFileMacrosForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.macrosGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.macrosGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
