/*
 * Shows a modal dialog where a path can be typed, browsed for, or built by inserting $(name)
 * placeholders from the current project's macro list. The static helpers create the form, call
 * Initialize, show it modally and return the trimmed text on OK, or the unchanged input otherwise.
 * Handlers call PerformUpdateUI after changes, and DoUpdateUI enables the context menu items only
 * while exactly one row is selected. Window and list view layout are restored on Load and saved on
 * FormClosing. A separate helper picks an .exe with a standard open-file dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using Zeta.EnterpriseLibrary.Windows.Controls;

namespace NorvoFen.Main.UI.Helper
{
  public partial class BrowseFileMacrosForm : DevExpressXtraFormBase
  {
    #region fields

    /// <summary>
    /// Set by Initialize; decides whether buttonBrowsePath_Click opens a folder browser or a file
    /// dialog.
    /// </summary>
    bool _browseFolder;

    #endregion

    #region ctor

    public BrowseFileMacrosForm()
    {
      InitializeComponent();
    }

    #endregion

    #region CompileInfo-Helpers

    /// <summary>
    /// Opens in file mode with macro category None, owned by Form.ActiveForm; on Cancel the caller
    /// gets currentPath back unchanged.
    /// </summary>
    public static string DoForFile(string currentPath)
    {
      using (BrowseFileMacrosForm form = new BrowseFileMacrosForm())
      {
        form.Initialize(currentPath, RuntimeBusinessLogic.Webbing.MacroCategory.None, false);
                
        if (form.ShowDialog(Form.ActiveForm) == DialogResult.OK)
        {
          return form.Path;
        }

        return currentPath;
      }
    }

    /// <summary>
    /// Same as DoForFile but in folder mode, so the browse button shows a FolderBrowserDialog.
    /// </summary>
    public static string DoForFolder(string currentPath)
    {
      using (BrowseFileMacrosForm form = new BrowseFileMacrosForm())
      {
        form.Initialize(currentPath, RuntimeBusinessLogic.Webbing.MacroCategory.None, true);
                
        if (form.ShowDialog(Form.ActiveForm) == DialogResult.OK)
        {
          return form.Path;
        }

        return currentPath;
      }
    }

    /// <summary>
    /// Falls back to the Program Files folder when the current path has no existing directory.
    /// </summary>
    public static string DoForProgramFileSimple(string currentPath)
    {
      return DoForProgramFileSimple(currentPath, Environment.SpecialFolder.ProgramFiles);
    }

    public static string DoForProgramFileSimple(string currentPath, Environment.SpecialFolder fallBackInitialFolder)
    {
      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        // Only the directory part is used as the start folder; an empty path or a directory that
        // no longer exists leads to the fallback special folder.
        var splittedPath = Zeta.EnterpriseLibrary.Common.IO.PathHelper.SplitPath(currentPath);

        if (Directory.Exists(splittedPath.DriveOrShareAndDirectory))
        {
          dialog.InitialDirectory = splittedPath.DriveOrShareAndDirectory;
        }
        else
        {
          dialog.InitialDirectory = Environment.GetFolderPath(fallBackInitialFolder);
        }

        // A single filter entry of the resource label plus "*.exe".
        dialog.Filter = Properties.Resources.Str_UIHelper_ProgramFilesFilter + @"|*.exe";
        dialog.FilterIndex = 0;
        // Preselects the current path, and CheckFileExists makes the dialog reject names that do
        // not exist.
        dialog.FileName = currentPath;
        dialog.CheckFileExists = true;
        dialog.Multiselect = false;

        if (dialog.ShowDialog(Form.ActiveForm) == DialogResult.OK)
        {
          return dialog.FileName;
        }

        return currentPath;
      }
    }

    #endregion

    #region public void Initialize(string path, MacroCategory macroCategory, bool browseFolder)

    /// <summary>
    /// Clears the list first so repeated calls do not duplicate rows, then adds one row per macro
    /// with its name and value in two columns. Macros whose value is null or empty are skipped, so
    /// they can never be inserted, copied or opened.
    /// </summary>
    public void Initialize(string path, NorvoFen.RuntimeBusinessLogic.Webbing.MacroCategory macroCategory, bool browseFolder)
    {
      pathTextBox.Text = path;
      _browseFolder = browseFolder;

      // Macros
      macroListView.Items.Clear();
      
      var macros = MainHost.Current.WebProject.GetMacrosList(macroCategory);
            
      foreach (var macro in macros)
      {
        if (string.IsNullOrEmpty(macro.Second))
          continue;

        var item = new ListViewItem(new string[] { macro.First, macro.Second })
          {
            // Must match the key given to the image in InitializeComponent, or the row shows no
            // icon.
            ImageKey = @"macro"
          };
        
        macroListView.Items.Add(item);
      }
    }

    #endregion

    #region UpdateUI/Data Event-Handlers

    /// <summary>
    /// Returns early while the application is exiting or when UuiController rejects the update.
    /// Requiring exactly one selected row keeps the SelectedItems[0] lookups in the menu handlers
    /// from running on an empty selection.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (MainHost.Current.IsExiting)
        return;

      if (!UuiController.ShouldProcess(information))
        return;

      base.DoUpdateUI(information);

      openToolStripMenuItem.Enabled = copyNameToClipboardToolStripMenuItem.Enabled = copyValueToClipboardToolStripMenuItem.Enabled = (macroListView.SelectedItems.Count == 1);
    }

    #endregion

    #region Helper-Functions

    /// <summary>
    /// Leading and trailing blanks are dropped, so "  C:\out  " becomes "C:\out".
    /// </summary>
    public string Path
    {
      get
      {
        return pathTextBox.Text.Trim();
      }
    }

    #endregion
    
    #region AbstractWizardControl-Members

    private void pathTextBox_TextChanged(object sender, EventArgs e)
    {      
      PerformUpdateUI();
    }

    /// <summary>
    /// Does nothing in the designer. ColumnTypes is set before the list view's saved state is
    /// restored.
    /// </summary>
    private void browseFileMacrosForm_Load(object sender, EventArgs e)
    {
      if (DesignMode)
        return;
      
      PersistanceHelper.RestoreState(this);

      CenterToParent();
      
      InitiallyFillLists();
      FillItemToControls();

      macroListView.ColumnTypes = new Type[] { typeof(string), typeof(string) };

      PersistanceHelper.RestoreState(macroListView);
      // The resize handler ignores its arguments, so passing nulls just applies the column split
      // once at startup.
      macroListView_SizeChanged(null, null);

      PerformUpdateUI();
    }    

    /// <summary>
    /// Saves form and list view state for the next Load to restore.
    /// </summary>
    private void browseFileMacrosForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      PersistanceHelper.SaveState(this);
      PersistanceHelper.SaveState(macroListView);
    }

    #endregion

    #region Control Events

    private void buttonBrowsePath_Click(object sender, EventArgs e)
    {
      if (_browseFolder)
      {
        using (FolderBrowserDialog dialog = new FolderBrowserDialog())
        {
          dialog.SelectedPath = pathTextBox.Text;
          dialog.ShowNewFolderButton = true;
          dialog.Description = Properties.Resources.Str_UIHelper_PleaseSelectAFolder;
          
          if (dialog.ShowDialog(this) == DialogResult.OK)
          {
            pathTextBox.Text = dialog.SelectedPath;
            PerformUpdateUI();
          }
        }
      }
      else
      {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
          // The whole text box value is used as the start directory, even when it holds a file
          // path.
          dialog.InitialDirectory = pathTextBox.Text;
          dialog.CheckFileExists = true;
          dialog.Multiselect = false;

          if (dialog.ShowDialog(this) == DialogResult.OK)
          {
            pathTextBox.Text = dialog.FileName;
          }
        }
      }
    }

    private void buttonInsert_Click(object sender, EventArgs e)
    {
      if (macroListView.SelectedItems.Count != 1)
        return;

      // Wraps the first-column name, so "ProjectDir" becomes "$(ProjectDir)".
      string insertMacroText = string.Format("$({0})", macroListView.SelectedItems[0].Text);

      // Replaces the current selection, or inserts at the caret when nothing is selected. With
      // "C:\out\x" and the caret at 3, the result is "C:\$(ProjectDir)out\x". With "out" selected
      // (start 3, length 3), it becomes "C:\$(ProjectDir)\x".
      string firstPartOfPath = pathTextBox.Text.Substring(0, pathTextBox.SelectionStart);
      string lastPartOfPath = pathTextBox.Text.Substring(pathTextBox.SelectionStart + pathTextBox.SelectionLength);

      pathTextBox.Text = firstPartOfPath + insertMacroText + lastPartOfPath;
    }

    private void macroListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    private void macroListView_SizeChanged(object sender, EventArgs e)
    {
      // Gives the name column 30% of the width and the value column 70%.
      FormHelper.ResizeListViewColumns(macroListView, 0.3, 0.7);
    }

    private void macroListView_DoubleClick(object sender, EventArgs e)
    {
      // Refreshes the UI first so buttonInsert.Enabled reflects the row just double-clicked.
      PerformUpdateUI();

      if (buttonInsert.Enabled)
      {
        buttonInsert.PerformClick();
      }
    }

    private void macroContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Refreshes before the menu shows so the items' enabled state matches the current selection.
      PerformUpdateUI();
    }

    private void copyNameToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Copies the "$(name)" form, ready to paste into a path, not the bare name.
      string insertMacroText = string.Format("$({0})", macroListView.SelectedItems[0].SubItems[0].Text);

      Clipboard.SetText(insertMacroText);
    }

    private void copyValueToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Clipboard.SetText(macroListView.SelectedItems[0].SubItems[1].Text);
    }

    private void openToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Opens the macro's value from the second column through the host's shell execution.
      MainHost.Current.ShellExecute(macroListView.SelectedItems[0].SubItems[1].Text, OutputInformation.All);
    }
    
    #endregion

    #region Windows Form Designer generated code

    private IContainer components;
    private TextEdit pathTextBox;
    private LabelControl label1;
    private SimpleButton buttonOK;
    private SimpleButton buttonCancel;
    private SimpleButton buttonBrowsePath;
    private SortingListViewControl macroListView;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private SimpleButton buttonInsert;
    private ImageList macroImageList;
    private ContextMenuStrip macroContextMenuStrip;
    private ToolStripMenuItem copyNameToClipboardToolStripMenuItem;
    private ToolStripMenuItem copyValueToClipboardToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem openToolStripMenuItem;
    private PanelControl panel1;
    private LabelControl labelControl1;

    /// <summary>
    /// Disposes the components container, which owns the context menu and the image list, before
    /// the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Most properties come from the form's resource file. buttonOK and buttonCancel carry
    /// DialogResult values that close the modal dialog, and as AcceptButton and CancelButton they
    /// also respond to Enter and Escape.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(BrowseFileMacrosForm));
      pathTextBox = new TextEdit();
      label1 = new LabelControl();
      buttonOK = new SimpleButton();
      buttonCancel = new SimpleButton();
      buttonBrowsePath = new SimpleButton();
      labelControl1 = new LabelControl();
      macroListView = new SortingListViewControl();
      columnHeader1 = new ColumnHeader();
      columnHeader2 = new ColumnHeader();
      macroContextMenuStrip = new ContextMenuStrip(components);
      copyNameToClipboardToolStripMenuItem = new ToolStripMenuItem();
      copyValueToClipboardToolStripMenuItem = new ToolStripMenuItem();
      toolStripSeparator1 = new ToolStripSeparator();
      openToolStripMenuItem = new ToolStripMenuItem();
      macroImageList = new ImageList(components);
      buttonInsert = new SimpleButton();
      panel1 = new PanelControl();
      ((ISupportInitialize)pathTextBox.Properties).BeginInit();
      macroContextMenuStrip.SuspendLayout();
      ((ISupportInitialize)panel1).BeginInit();
      panel1.SuspendLayout();
      SuspendLayout();
      // 
      // pathTextBox
      // 
      resources.ApplyResources(pathTextBox, "pathTextBox");
      pathTextBox.Name = "pathTextBox";
      pathTextBox.Properties.AccessibleDescription = resources.GetString("pathTextBox.Properties.AccessibleDescription");
      pathTextBox.Properties.AccessibleName = resources.GetString("pathTextBox.Properties.AccessibleName");
      pathTextBox.Properties.AutoHeight = (bool)resources.GetObject("pathTextBox.Properties.AutoHeight");
      pathTextBox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("pathTextBox.Properties.Mask.AutoComplete");
      pathTextBox.Properties.Mask.BeepOnError = (bool)resources.GetObject("pathTextBox.Properties.Mask.BeepOnError");
      pathTextBox.Properties.Mask.EditMask = resources.GetString("pathTextBox.Properties.Mask.EditMask");
      pathTextBox.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("pathTextBox.Properties.Mask.IgnoreMaskBlank");
      pathTextBox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("pathTextBox.Properties.Mask.MaskType");
      pathTextBox.Properties.Mask.PlaceHolder = (char)resources.GetObject("pathTextBox.Properties.Mask.PlaceHolder");
      pathTextBox.Properties.Mask.SaveLiteral = (bool)resources.GetObject("pathTextBox.Properties.Mask.SaveLiteral");
      pathTextBox.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("pathTextBox.Properties.Mask.ShowPlaceHolders");
      pathTextBox.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("pathTextBox.Properties.Mask.UseMaskAsDisplayFormat");
      pathTextBox.Properties.NullValuePrompt = resources.GetString("pathTextBox.Properties.NullValuePrompt");
      pathTextBox.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("pathTextBox.Properties.NullValuePromptShowForEmptyValue");
      pathTextBox.TextChanged += new EventHandler(pathTextBox_TextChanged);
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // buttonOK
      // 
      resources.ApplyResources(buttonOK, "buttonOK");
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.Name = "buttonOK";
      // 
      // buttonCancel
      // 
      resources.ApplyResources(buttonCancel, "buttonCancel");
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Name = "buttonCancel";
      // 
      // buttonBrowsePath
      // 
      resources.ApplyResources(buttonBrowsePath, "buttonBrowsePath");
      buttonBrowsePath.Name = "buttonBrowsePath";
      buttonBrowsePath.Click += new EventHandler(buttonBrowsePath_Click);
      // 
      // labelControl1
      // 
      resources.ApplyResources(labelControl1, "labelControl1");
      labelControl1.Name = "labelControl1";
      // 
      // macroListView
      // 
      resources.ApplyResources(macroListView, "macroListView");
      macroListView.AutoCheckSelected = true;
      macroListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
      macroListView.ColumnTypes = null;
      macroListView.ContextMenuStrip = macroContextMenuStrip;
      macroListView.FullRowSelect = true;
      macroListView.HideSelection = false;
      macroListView.MultiSelect = false;
      macroListView.Name = "macroListView";
      macroListView.ShowItemToolTips = true;
      macroListView.SmallImageList = macroImageList;
      macroListView.UseCompatibleStateImageBehavior = false;
      macroListView.UseTriStateCheckBoxes = false;
      macroListView.View = View.Details;
      macroListView.SelectedIndexChanged += new EventHandler(macroListView_SelectedIndexChanged);
      macroListView.SizeChanged += new EventHandler(macroListView_SizeChanged);
      macroListView.DoubleClick += new EventHandler(macroListView_DoubleClick);
      // 
      // columnHeader1
      // 
      resources.ApplyResources(columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(columnHeader2, "columnHeader2");
      // 
      // macroContextMenuStrip
      // 
      resources.ApplyResources(macroContextMenuStrip, "macroContextMenuStrip");
      macroContextMenuStrip.Items.AddRange(new ToolStripItem[] { copyNameToClipboardToolStripMenuItem, copyValueToClipboardToolStripMenuItem, toolStripSeparator1, openToolStripMenuItem });
      macroContextMenuStrip.Name = "macroContextMenuStrip";
      macroContextMenuStrip.Opening += new CancelEventHandler(macroContextMenuStrip_Opening);
      // 
      // copyNameToClipboardToolStripMenuItem
      // 
      resources.ApplyResources(copyNameToClipboardToolStripMenuItem, "copyNameToClipboardToolStripMenuItem");
      copyNameToClipboardToolStripMenuItem.Name = "copyNameToClipboardToolStripMenuItem";
      copyNameToClipboardToolStripMenuItem.Click += new EventHandler(copyNameToClipboardToolStripMenuItem_Click);
      // 
      // copyValueToClipboardToolStripMenuItem
      // 
      resources.ApplyResources(copyValueToClipboardToolStripMenuItem, "copyValueToClipboardToolStripMenuItem");
      copyValueToClipboardToolStripMenuItem.Name = "copyValueToClipboardToolStripMenuItem";
      copyValueToClipboardToolStripMenuItem.Click += new EventHandler(copyValueToClipboardToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
      toolStripSeparator1.Name = "toolStripSeparator1";
      // 
      // openToolStripMenuItem
      // 
      resources.ApplyResources(openToolStripMenuItem, "openToolStripMenuItem");
      openToolStripMenuItem.Name = "openToolStripMenuItem";
      openToolStripMenuItem.Click += new EventHandler(openToolStripMenuItem_Click);
      // 
      // macroImageList
      // 
      macroImageList.ImageStream = (ImageListStreamer)resources.GetObject("macroImageList.ImageStream");
      macroImageList.TransparentColor = Color.Transparent;
      macroImageList.Images.SetKeyName(0, "macro");
      // 
      // buttonInsert
      // 
      resources.ApplyResources(buttonInsert, "buttonInsert");
      buttonInsert.Name = "buttonInsert";
      buttonInsert.Click += new EventHandler(buttonInsert_Click);
      // 
      // panel1
      // 
      resources.ApplyResources(panel1, "panel1");
      panel1.Appearance.BackColor = (Color)resources.GetObject("panel1.Appearance.BackColor");
      panel1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("panel1.Appearance.GradientMode");
      panel1.Appearance.Image = (Image)resources.GetObject("panel1.Appearance.Image");
      panel1.Appearance.Options.UseBackColor = true;
      panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panel1.Controls.Add(label1);
      panel1.Controls.Add(labelControl1);
      panel1.Controls.Add(pathTextBox);
      panel1.Controls.Add(buttonBrowsePath);
      panel1.Controls.Add(macroListView);
      panel1.Controls.Add(buttonInsert);
      panel1.Controls.Add(buttonCancel);
      panel1.Controls.Add(buttonOK);
      panel1.Name = "panel1";
      // 
      // BrowseFileMacrosForm
      // 
      AcceptButton = buttonOK;
      resources.ApplyResources(this, "$this");
      Appearance.Font = (Font)resources.GetObject("BrowseFileMacrosForm.Appearance.Font");
      Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("BrowseFileMacrosForm.Appearance.GradientMode");
      Appearance.Image = (Image)resources.GetObject("BrowseFileMacrosForm.Appearance.Image");
      Appearance.Options.UseFont = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = buttonCancel;
      Controls.Add(panel1);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "BrowseFileMacrosForm";
      ShowIcon = false;
      ShowInTaskbar = false;
      FormClosing += new FormClosingEventHandler(browseFileMacrosForm_FormClosing);
      Load += new EventHandler(browseFileMacrosForm_Load);
      ((ISupportInitialize)pathTextBox.Properties).EndInit();
      macroContextMenuStrip.ResumeLayout(false);
      ((ISupportInitialize)panel1).EndInit();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ResumeLayout(false);
    }

    #endregion
  }
}
