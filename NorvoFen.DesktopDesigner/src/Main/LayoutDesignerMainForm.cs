/*
 * A dialog for editing the settings of one layout. The left list holds the layout's configuration
 * categories, the property grid edits the selected one, and a browser shows an HTML preview built
 * on a BackgroundWorker. Initialize must supply the host and layout before the form loads. Load
 * restores the saved window state and selection, creates the preview generator and starts the
 * first preview run. Any change to the layout's user item definitions, a theme being applied or
 * Reset all starts a new run. Closing stops the worker, saves the state and unsubscribes from the
 * layout. The themes menu is built lazily when it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.DesktopDesigner.Code;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.DesktopDesigner.Properties;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Themes;
using NorvoFen.RuntimeBusinessLogic.Template.Themes.Colors;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.DesktopDesigner.UI.Themes;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.DesktopDesigner.UI.Main
{
    /// <summary>
    /// Summary description for DesignerMainForm.
    /// </summary>
    public class LayoutDesignerMainForm : DevExpressXtraFormBase
    {
        #region Member Declarations
        /// <summary>
        /// Set by Initialize. Load, FillItemToControls and the handlers use it without a null
        /// check, so Initialize has to run before the form is shown. Only DoUpdateUI tests it for
        /// null.
        /// </summary>
        private Layout _layout=null;

        /// <summary>
        /// The grid provider of the category last shown by UpdateDetails. FillControlsToItem calls
        /// Store on it, both from OK and from the preview worker, to write the grid's values back
        /// into the layout.
        /// </summary>
        private LayoutConfigurationCategoryDesignerGridProvider _selectedObject=null;

        /// <summary>
        /// True while the list is filled from code. categoriesListView_SelectedIndexChanged then
        /// skips its UI and detail update for each intermediate selection, and Load does that
        /// update once afterwards.
        /// </summary>
        private bool _ignoreSelectionChanges = false;

        /// <summary>
        /// Created in Load after the lists are filled and before the first run. DoWork,
        /// RunWorkerCompleted and buttonShowPreview_Click read it.
        /// </summary>
        private DesignerPreviewGenerator _previewGenerator = null;

        /// <summary>
        /// Set to true once the preview browser has finished loading a document.
        /// </summary>
        private bool _canCapture = false;

        /// <summary>
        /// Reset to false at each start. It becomes true only in RunWorkerCompleted after a run
        /// that neither failed nor was cancelled, and buttonShowPreview_Click opens the file only
        /// in that case.
        /// </summary>
        private bool _previewGenerated = false;

        private IRuntimeBaseHost _host;

        /// <summary>
        /// Set by Reset all so the next opening of the themes menu rebuilds its theme entries,
        /// which the menu would otherwise keep once the placeholder is gone. Cleared after every
        /// menu opening.
        /// </summary>
        private bool _reload=false;
        #endregion

        #region Designer Members
        private IContainer components;
        private SimpleButton buttonCancel;
        private SimpleButton buttonOK;
        private LabelControl categoryNameLabel;
        private SimpleButton buttonShowPreview;
        private LabelControl label1;
        private WebBrowserUserControl previewControl;
        private BackgroundWorker previewGenerationBackgroundWorker;
        private SimpleButton buttonResetAll;
        private LabelControl label2;
        private PanelControl panelControl1;
        private SplitContainerControl mainSplitContainer;
        private SplitContainerControl previewSplitContainer;
        private PropertyGrid categoryContentPropertyGridControl;
        private ListBoxControl categoriesListView;
        private SimpleButton buttonThemes;
        private ContextMenuStrip themesContextMenuStrip;
        private ToolStripMenuItem themesPlaceHolderToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exportCurrentValuesAsThemeToolStripMenuItem;
        private ToolStripMenuItem editCurrentValuesToolStripMenuItem;
        private ToolStripMenuItem suggestColorSchemeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutDesignerMainForm"/> class.
        /// </summary>
        public LayoutDesignerMainForm()
        {
            // Controls must exist before the handlers below are attached to the browser.
            InitializeComponent();

            // Browser events and the Enter and Escape buttons are wired only outside the designer.
            if (!DesignMode)
            {
                AcceptButton = buttonOK;
                CancelButton = buttonCancel;
                this.previewControl.WebBrowser.DocumentCompleted += webBrowser_DocumentCompleted;

                previewControl.WebBrowser.ScriptValueGet += WebBrowser_ScriptValueGet;
                previewControl.WebBrowser.ScriptValueSet += WebBrowser_ScriptValueSet;
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Must be called before the form loads. Load, the preview worker and the export handler
        /// read these fields.
        /// </summary>
        public void Initialize(IRuntimeBaseHost host, Layout layout)
        {
            this._host = host;
            this._layout = layout;
        }
        #endregion

        #region Fill Controls / Info
        /// <summary>
        /// Fills the item to controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            // call base
            base.FillItemToControls();

            // fill lists
            _ignoreSelectionChanges = true;

            // The try/finally always ends the list update and clears the flag, even if adding a
            // category throws.
            this.categoriesListView.BeginUpdate();
            try
            {
                this.categoriesListView.Items.Clear();
                foreach (LayoutConfigurationCategory category in _layout.Configuration.Categories)
                {
                    addCategoryToList(category);
                }

                if (this.categoriesListView.Items.Count > 0)
                {
                    // Restores the index saved in FormClosing. An index past the end falls back to
                    // 0; for example, a saved 5 with only 3 categories selects the first category.
                    // With no categories, nothing is selected.
                    int lastSelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("DesignerMainForm.LastSelectedCategoryIndex", 0));
                    if (lastSelectedIndex >= this.categoriesListView.Items.Count)
                    {
                        lastSelectedIndex = 0;
                    }
                    this.categoriesListView.SetSelected(lastSelectedIndex,
                                                        true);
                }
            }
            finally
            {
                this.categoriesListView.EndUpdate();
                _ignoreSelectionChanges = false;
            }
        }

        /// <summary>
        /// Fills the controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            // call base
            base.FillControlsToItem();

            // store current detail pane
            _selectedObject.Store();
        }
        #endregion

        #region Update UI
        /// <summary>
        /// Performs the update UI.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The update runs only for the information that UuiController accepts.
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                this.buttonShowPreview.Enabled = true;

                // The themes button is shown only when a layout is set and its configuration
                // supports theming.
                buttonThemes.Visible = _layout != null && _layout.Configuration.SupportsTheming;
            }
        }
        #endregion

        #region Data Helpers

        /// <summary>
        /// Applies the theme to the layout's values through ThemeController for the host's project.
        /// It refreshes the grid so the new values show, then restarts the preview. The menu
        /// entries, Reset all, Edit and Suggest all call it.
        /// </summary>
        public void ApplyTheme(Theme theme)
        {
            using (new WaitCursor(this))
            {
                ThemeController themeController = new ThemeController(Host);

                themeController.ApplyThemeToLayout(theme, this._layout,
                                                   Host.WebProject);
                this.categoryContentPropertyGridControl.Refresh();
                this.StartBackgroundPreviewGeneration();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Shows the provider of the single selected category in the grid. With none or several
        /// selected, it clears the label and grid but leaves _selectedObject unchanged.
        /// </summary>
        private void UpdateDetails()
        {
            if (categoriesListView.SelectedItems.Count == 1)
            {
                LayoutConfigurationCategory category = (LayoutConfigurationCategory)categoriesListView.SelectedItems[0];

                this._selectedObject = category.PropertyGridProvider;

                this.categoryNameLabel.Text = category.Name;
                this.categoryContentPropertyGridControl.SelectedObject = _selectedObject;
            }
            else
            {
                categoryNameLabel.Text = String.Empty;
                this.categoryContentPropertyGridControl.SelectedObject = null;
            }
        }

        /// <summary>
        /// The list items are the category objects themselves; UpdateDetails casts SelectedItems[0]
        /// back to LayoutConfigurationCategory.
        /// </summary>
        private void addCategoryToList(LayoutConfigurationCategory category)
        {
            this.categoriesListView.Items.Add(category);
        }

        /// <summary>
        /// Returns true when the layout's default theme was applied, which already restarts the
        /// preview. False tells the caller to start the preview itself.
        /// </summary>
        private bool resetTheme(Layout layout)
        {
            if (layout.DefaultTheme!=null)
            {
                this.ApplyTheme(layout.DefaultTheme);
                return true;
            }
            else
            {
                return false;
            }
        }

        private void setDefaultOrSelectedTheme(Layout layout)
        {
        }
        #endregion

        #region Preview Generation
        /// <summary>
        /// A running generation is stopped first, since RunWorkerAsync throws
        /// InvalidOperationException while the worker is busy. The flag is reset so a stale success
        /// is not reported.
        /// </summary>
        private void StartBackgroundPreviewGeneration()
        {
            this.StopBackgroundPreviewGeneration();
            _previewGenerated = false;
            this.previewGenerationBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Requests cancellation, then blocks until the worker has finished. It does nothing when
        /// the worker is idle.
        /// </summary>
        private void StopBackgroundPreviewGeneration()
        {
            if (this.IsPreviewGenerationRunning)
            {
                this.IndicateStopPreviewGeneration();
                this.WaitUntilBackgroundPreviewGenerationFinished();
            }
        }

        /// <summary>
        /// BackgroundWorker clears IsBusy only when its completion is delivered on the UI thread,
        /// so DoEvents has to pump messages here or the loop would not end. Each round waits about
        /// one second, and other UI events can be handled during the wait.
        /// </summary>
        private void WaitUntilBackgroundPreviewGenerationFinished()
        {
            while (this.previewGenerationBackgroundWorker.IsBusy)
            {
                System.Threading.Thread.Sleep(0);
                System.Threading.Thread.Sleep(1000);
                Application.DoEvents();
            }
        }

        private bool IsPreviewGenerationRunning
        {
            get { return this.previewGenerationBackgroundWorker.IsBusy; }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending; DoWork and the generator's callback must
        /// check that flag for the run to stop.
        /// </summary>
        private void IndicateStopPreviewGeneration()
        {
            if (this.previewGenerationBackgroundWorker.IsBusy)
            {
                this.previewGenerationBackgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Runs on a pool thread. Culture is per thread, so ApplyCulture is called here first. It
        /// stores the grid values into the layout, then builds the preview. The delegate lets the
        /// generator poll for cancellation and returns StopOperation once CancelAsync has been
        /// called. A cancel seen before the build sets e.Cancel, so RunWorkerCompleted sees
        /// Cancelled.
        /// </summary>
        private void previewGenerationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _host.ApplyCulture();
            BackgroundWorker bw = (BackgroundWorker)sender;
            this.FillControlsToItem();
            if (!bw.CancellationPending)
            {
                _previewGenerator.CreatePreview(delegate { return bw.CancellationPending ? CancelMode.StopOperation : CancelMode.Continue; });
            }
            else
            {
                e.Cancel = true;
            }
        }
 
        /// <summary>
        /// Runs on the UI thread. Only a run that neither failed nor was cancelled marks the
        /// preview as generated and navigates the browser to the file. A CancelOperationException
        /// counts as a cancel and is not logged; other errors are logged.
        /// </summary>
        private void previewGenerationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    //display preview 
                    _previewGenerated = true;
                    FileInfo destFile = _previewGenerator.PreviewFilePath;
                    this.previewControl.WebBrowser.Navigate(destFile.FullName);
                }
            }
            else if (!(e.Error is CancelOperationException))
            {
                LogCentral.Current.LogError(e.Error);
            }
            
        }
        #endregion

        #region Webbrowser
        private void WebBrowser_ScriptValueGet(object sender, ScriptValueGetEventArgs e)
        {
        }

        private void WebBrowser_ScriptValueSet(object sender, ScriptValueSetEventArgs e)
        {
        }
        #endregion

        #region Form Events
        #region DesignerMainForm_Load
        /// <summary>
        /// Handles the Load event of the form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DesignerMainForm_Load(object sender, EventArgs e)
        {
            // The saved window state and both splitter positions are restored first.
            // CenterToParent follows, so the dialog is centred for whatever size was restored.
            RestoreInformation restoreInformation = new RestoreInformation();
            restoreInformation.RespectWindowRatio = false;
            restoreInformation.SuggestZoomPercent = 90;
            PersistanceHelper.RestoreState(this, restoreInformation);

            RestoreState(mainSplitContainer);
            RestoreState(previewSplitContainer);

            CenterToParent();

            // The flag suppresses selection handling while the lists are filled; the UI and detail
            // update follow once afterwards.
            this._ignoreSelectionChanges = true;
            try
            {
                this.InitiallyFillLists();
                this.FillItemToControls();
            }
            finally
            {
                this._ignoreSelectionChanges = false;
            }

            PerformUpdateUI();

            this.UpdateDetails();

            // layout style
            setDefaultOrSelectedTheme(_layout);

            // Every change to a user item definition regenerates the preview. FormClosing removes
            // this handler.
            _layout.UserItemDefinitions.ValueChanged += UserItemDefinitions_ValueChanged;

            // Must exist before StartBackgroundPreviewGeneration, because DoWork uses it.
            this._previewGenerator = new DesignerPreviewGenerator(Host.WebProject, _layout);

            StartBackgroundPreviewGeneration();
        }
        #endregion

        #region DesignerMainForm_FormClosing
        /// <summary>
        /// Normal event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void DesignerMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Generation is stopped before the state is saved; the second wait returns at once
            // when the worker is idle.
            StopBackgroundPreviewGeneration();
            WaitUntilBackgroundPreviewGenerationFinished();

            PersistanceHelper.SaveState(this);
            SaveState(this.mainSplitContainer);
            SaveState(this.previewSplitContainer);

            // Saves the first selected index, or 0 when nothing is selected. FillItemToControls
            // reads it back on the next load.
            int index = this.categoriesListView.SelectedIndices.Count > 0
                     ? this.categoriesListView.SelectedIndices[0]
                     : 0;
            PersistanceHelper.SaveValue("DesignerMainForm.LastSelectedCategoryIndex", index);
            // Unsubscribing removes the layout event's reference to this form, so later changes no
            // longer start a preview here.
            _layout.UserItemDefinitions.ValueChanged -= UserItemDefinitions_ValueChanged;
        }
        #endregion

        private void UserItemDefinitions_ValueChanged(object sender, LayoutUserItemDefinitionValueChangedEventArgs args)
        {
            this.StartBackgroundPreviewGeneration();
        }
  
        #region categoriesListView_SelectedIndexChanged
        /// <summary>
        /// Ignored while the list is filled from code. Otherwise it refreshes the UI and shows the
        /// newly selected category.
        /// </summary>
        private void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._ignoreSelectionChanges)
            {
                PerformUpdateUI();
                UpdateDetails();
            }
        }
        #endregion

        #region buttonOK_Click
        /// <summary>
        /// Handles the Click event of the OK button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Writes the grid's values into the layout. The button's DialogResult of OK then
            // closes the dialog.
            FillControlsToItem();
            CaptureBrowser();
        }

        private void buttonShowPreview_Click(object sender, EventArgs e)
        {
            // Regenerates the preview and blocks until it is done. The file is opened through the
            // host's shell only when the run succeeded.
            this.StartBackgroundPreviewGeneration();
            this.WaitUntilBackgroundPreviewGenerationFinished();

            if (!_previewGenerated)
            {
                return;
            }

            FileInfo destFile = _previewGenerator.PreviewFilePath;

            this.Host.ShellExecute(destFile.FullName, new RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation());
        }

        private void buttonResetAll_Click(object sender, EventArgs e)
        {
            // Asks first, with No as the default button. Generation is stopped before the
            // definitions are cleared, so no run is active during the clear.
            if (Host.GetMessageBoxProvider().MessageBoxShow(this, Properties.Resources.SR_DesignerMainForm_buttonResetAllClick_Confirm, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.StopBackgroundPreviewGeneration();
                this.WaitUntilBackgroundPreviewGenerationFinished();

                this._layout.UserItemDefinitions.Clear();
                // Calls the selection handler directly to refresh the UI and the detail pane after
                // the clear.
                this.categoriesListView_SelectedIndexChanged(null, null);
                if (!resetTheme(_layout))
                {
                    this.StartBackgroundPreviewGeneration();
                }
                // Clears the theme check marks and sets _reload, so the menu is rebuilt on its
                // next opening.
                resetThemeActiveImage();
                _reload = true;
            }
        }
        #endregion

        #endregion



        #region CaptureBrowser
        /// <summary>
        /// Sets _canCapture once the browser has loaded a document.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _canCapture = true;
        }

        private void CaptureBrowser()
        {
        }
        #endregion

        private void themesContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            checkFillThemesContextMenu();
        }

        /// <summary>
        /// Rebuilds the entries above toolStripSeparator1 on the first opening, while the
        /// placeholder is still first, or after Reset all. Everything before the separator is
        /// removed first. Then one item per theme of the layout is inserted in collection order;
        /// for themes A and B this gives A at 0 and B at 1, then the separator. With no themes, a
        /// single disabled item is shown instead.
        /// </summary>
        private void checkFillThemesContextMenu()
        {
            if (this.themesContextMenuStrip.Items[0] == themesPlaceHolderToolStripMenuItem
                ||
                this._reload==true
                )
            {
                while (themesContextMenuStrip.Items[0] != toolStripSeparator1)
                {
                    themesContextMenuStrip.Items.RemoveAt(0);
                }
                Int32 index = 0;
                ThemeCollection themes=Host.ThemeManager.GetAllThemes(_layout);
                if (themes.Count <= 0)
                {
                    ToolStripMenuItem noThemesAvailable = new ToolStripMenuItem
                                                             {
                                                                 Enabled = false,
                                                                 Text = Properties.Resources.LayoutDesignerMainForm_checkFillThemesContextMenu__No_themes_available_
                                                             };
                    themesContextMenuStrip.Items.Insert(index, noThemesAvailable);
                }
                else
                {
                    
                    foreach (Theme theme in themes)
                    {
                        ToolStripMenuItem themeMenu = new ToolStripMenuItem
                                                          {
                                                              Text = theme.Configuration.ThemeName,
                                                              Tag = theme
                                                          };
                        // Each theme item gets two Click handlers: the first applies its theme,
                        // and the second moves the check mark to it.
                        themeMenu.Click += delegate(object sender, EventArgs e)
                                               {
                                                   this.ApplyTheme((Theme)((ToolStripMenuItem)sender).Tag);
                                               };
                        themeMenu.Click += delegate(object sender, EventArgs e)
                                               {
                                                        setThemeActiveImage((ToolStripMenuItem)sender);
                                               };

                        // The project's current theme is checked. Folder names are compared in
                        // invariant lower case, so case differences still match.
                        if (Host.WebProject.Settings.Theme != null && theme.Configuration.ThemeFolderName.ToLower(CultureInfo.InvariantCulture) == Host.WebProject.Settings.Theme.Configuration.ThemeFolderName.ToLower(CultureInfo.InvariantCulture))
                        {
                            themeMenu.Checked = true;
                        }
                        this.themesContextMenuStrip.Items.Insert(index, themeMenu);
                        index++;
                    }
                }
            }
            // Cleared on every opening, whether or not the menu was rebuilt.
            _reload = false;
        }

        /// <summary>
        /// Clears all theme check marks, then checks the clicked item, so at most one theme shows
        /// as active.
        /// </summary>
        private void setThemeActiveImage(ToolStripMenuItem itemToSet)
        {
            resetThemeActiveImage();
            itemToSet.Checked = true;
        }

        private void resetThemeActiveImage()
        {
            // Only items whose Tag is of exactly type Theme are unchecked. Separators, action
            // items and the "no themes" item have no Tag and are skipped.
            foreach (ToolStripItem t in themesContextMenuStrip.Items)
            {
                if (t.Tag != null && t is ToolStripMenuItem && t.Tag.GetType() == typeof(Theme))
                {
                    ((ToolStripMenuItem)t).Checked = false;
                }
            }
        }
        /// <summary>
        /// Shows the button's own context menu just below it, at x 0 and y equal to the button's
        /// height.
        /// </summary>
        private void buttonThemes_Click(object sender, EventArgs e)
        {
            ((Control)sender).ContextMenuStrip.Show(((Control)sender), new Point(0, ((Control)sender).Height));
        }

        /// <summary>
        /// Asks for a name and, on OK, creates a theme from the layout's current values. The host
        /// given to Initialize must also be an IRuntimeBusinessLogicHost, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private void exportCurrentValuesAsThemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ExportSettingsForm form = new ExportSettingsForm())
            {
                form.Initialize(_layout);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ThemeController controller=new ThemeController((IRuntimeBusinessLogicHost)_host);
                        
                    controller.CreateThemeFromLayout(_layout, form.NewThemeName);

                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Merges the project's theme with the theme read from the layout's values and edits the
        /// result. The dialog's theme is applied on OK; otherwise the merged template is applied.
        /// </summary>
        private void editCurrentValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ThemeEditForm form = new ThemeEditForm(this))
            {
                ThemeController controller=new ThemeController(Host);

                Theme actualTheme = controller.GetThemeFromLayout(_layout);
                Theme templateTheme = controller.MergeThemes(Host.WebProject.Settings.Theme, actualTheme);

                form.Initialize(templateTheme);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    Theme theme = form.Theme;
                    this.ApplyTheme(theme);
                }
                else
                {
                    this.ApplyTheme(templateTheme);
                }
            }
        }

        /// <summary>
        /// Builds the same merged template, lets ThemeColorSuggestor set its colors using the
        /// standard random generation information, then applies the result to the layout.
        /// </summary>
        private void suggestColorSchemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (WaitCursor cursor = new WaitCursor(this,WaitCursorOption.ContinueOnException))
            {
                ThemeController controller=new ThemeController(Host);

                Theme actualTheme = controller.GetThemeFromLayout(_layout);
                Theme templateTheme = controller.MergeThemes(Host.WebProject.Settings.Theme, actualTheme);

                ThemeColorSuggestor.SuggestColors(templateTheme, ThemeColorSuggestor.StandardRandomColorGenerationInformation);
                PerformUpdateUI();


                this.ApplyTheme(templateTheme);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the themes context menu, which was created with it, so disposing it
            // also disposes the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutDesignerMainForm));
            this.mainSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.categoriesListView = new DevExpress.XtraEditors.ListBoxControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.previewSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.categoryContentPropertyGridControl = new System.Windows.Forms.PropertyGrid();
            this.categoryNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.previewControl = new NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonResetAll = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonShowPreview = new DevExpress.XtraEditors.SimpleButton();
            this.previewGenerationBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.buttonThemes = new DevExpress.XtraEditors.SimpleButton();
            this.themesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.themesPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.suggestColorSchemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.editCurrentValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCurrentValuesAsThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewSplitContainer)).BeginInit();
            this.previewSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.themesContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
            this.mainSplitContainer.Name = "mainSplitContainer";
            resources.ApplyResources(this.mainSplitContainer.Panel1, "mainSplitContainer.Panel1");
            this.mainSplitContainer.Panel1.Controls.Add(this.categoriesListView);
            this.mainSplitContainer.Panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.mainSplitContainer.Panel2, "mainSplitContainer.Panel2");
            this.mainSplitContainer.Panel2.Controls.Add(this.previewSplitContainer);
            this.mainSplitContainer.SplitterPosition = 156;
            // 
            // categoriesListView
            // 
            resources.ApplyResources(this.categoriesListView, "categoriesListView");
            this.categoriesListView.Name = "categoriesListView";
            this.categoriesListView.SelectedIndexChanged += new System.EventHandler(this.categoriesListView_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // previewSplitContainer
            // 
            resources.ApplyResources(this.previewSplitContainer, "previewSplitContainer");
            this.previewSplitContainer.Name = "previewSplitContainer";
            resources.ApplyResources(this.previewSplitContainer.Panel1, "previewSplitContainer.Panel1");
            this.previewSplitContainer.Panel1.Controls.Add(this.categoryContentPropertyGridControl);
            this.previewSplitContainer.Panel1.Controls.Add(this.categoryNameLabel);
            resources.ApplyResources(this.previewSplitContainer.Panel2, "previewSplitContainer.Panel2");
            this.previewSplitContainer.Panel2.Controls.Add(this.previewControl);
            this.previewSplitContainer.Panel2.Controls.Add(this.label1);
            this.previewSplitContainer.SplitterPosition = 252;
            // 
            // categoryContentPropertyGridControl
            // 
            resources.ApplyResources(this.categoryContentPropertyGridControl, "categoryContentPropertyGridControl");
            this.categoryContentPropertyGridControl.Name = "categoryContentPropertyGridControl";
            this.categoryContentPropertyGridControl.ToolbarVisible = false;
            // 
            // categoryNameLabel
            // 
            resources.ApplyResources(this.categoryNameLabel, "categoryNameLabel");
            this.categoryNameLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("categoryNameLabel.Appearance.DisabledImage")));
            this.categoryNameLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("categoryNameLabel.Appearance.Font")));
            this.categoryNameLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("categoryNameLabel.Appearance.GradientMode")));
            this.categoryNameLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("categoryNameLabel.Appearance.HoverImage")));
            this.categoryNameLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("categoryNameLabel.Appearance.Image")));
            this.categoryNameLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("categoryNameLabel.Appearance.PressedImage")));
            this.categoryNameLabel.Name = "categoryNameLabel";
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Name = "previewControl";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonResetAll
            // 
            resources.ApplyResources(this.buttonResetAll, "buttonResetAll");
            this.buttonResetAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonResetAll.Image")));
            this.buttonResetAll.Name = "buttonResetAll";
            this.buttonResetAll.Click += new System.EventHandler(this.buttonResetAll_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonShowPreview
            // 
            resources.ApplyResources(this.buttonShowPreview, "buttonShowPreview");
            this.buttonShowPreview.Image = ((System.Drawing.Image)(resources.GetObject("buttonShowPreview.Image")));
            this.buttonShowPreview.Name = "buttonShowPreview";
            this.buttonShowPreview.Click += new System.EventHandler(this.buttonShowPreview_Click);
            // 
            // previewGenerationBackgroundWorker
            // 
            this.previewGenerationBackgroundWorker.WorkerReportsProgress = true;
            this.previewGenerationBackgroundWorker.WorkerSupportsCancellation = true;
            this.previewGenerationBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.previewGenerationBackgroundWorker_DoWork);
            this.previewGenerationBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.previewGenerationBackgroundWorker_RunWorkerCompleted);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.mainSplitContainer);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonThemes);
            this.panelControl1.Controls.Add(this.buttonResetAll);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.buttonShowPreview);
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonThemes
            // 
            resources.ApplyResources(this.buttonThemes, "buttonThemes");
            this.buttonThemes.ContextMenuStrip = this.themesContextMenuStrip;
            this.buttonThemes.Image = ((System.Drawing.Image)(resources.GetObject("buttonThemes.Image")));
            this.buttonThemes.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonThemes.Name = "buttonThemes";
            this.buttonThemes.Click += new System.EventHandler(this.buttonThemes_Click);
            // 
            // themesContextMenuStrip
            // 
            resources.ApplyResources(this.themesContextMenuStrip, "themesContextMenuStrip");
            this.themesContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.themesPlaceHolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.suggestColorSchemeToolStripMenuItem,
            this.toolStripSeparator2,
            this.editCurrentValuesToolStripMenuItem,
            this.exportCurrentValuesAsThemeToolStripMenuItem});
            this.themesContextMenuStrip.Name = "themesContextMenuStrip";
            this.themesContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.themesContextMenuStrip_Opening);
            // 
            // themesPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.themesPlaceHolderToolStripMenuItem, "themesPlaceHolderToolStripMenuItem");
            this.themesPlaceHolderToolStripMenuItem.Name = "themesPlaceHolderToolStripMenuItem";
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // suggestColorSchemeToolStripMenuItem
            // 
            resources.ApplyResources(this.suggestColorSchemeToolStripMenuItem, "suggestColorSchemeToolStripMenuItem");
            this.suggestColorSchemeToolStripMenuItem.Name = "suggestColorSchemeToolStripMenuItem";
            this.suggestColorSchemeToolStripMenuItem.Click += new System.EventHandler(this.suggestColorSchemeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // editCurrentValuesToolStripMenuItem
            // 
            resources.ApplyResources(this.editCurrentValuesToolStripMenuItem, "editCurrentValuesToolStripMenuItem");
            this.editCurrentValuesToolStripMenuItem.Name = "editCurrentValuesToolStripMenuItem";
            this.editCurrentValuesToolStripMenuItem.Click += new System.EventHandler(this.editCurrentValuesToolStripMenuItem_Click);
            // 
            // exportCurrentValuesAsThemeToolStripMenuItem
            // 
            resources.ApplyResources(this.exportCurrentValuesAsThemeToolStripMenuItem, "exportCurrentValuesAsThemeToolStripMenuItem");
            this.exportCurrentValuesAsThemeToolStripMenuItem.Name = "exportCurrentValuesAsThemeToolStripMenuItem";
            this.exportCurrentValuesAsThemeToolStripMenuItem.Click += new System.EventHandler(this.exportCurrentValuesAsThemeToolStripMenuItem_Click);
            // 
            // LayoutDesignerMainForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LayoutDesignerMainForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("LayoutDesignerMainForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("LayoutDesignerMainForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutDesignerMainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DesignerMainForm_FormClosing);
            this.Load += new System.EventHandler(this.DesignerMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewSplitContainer)).EndInit();
            this.previewSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.themesContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
