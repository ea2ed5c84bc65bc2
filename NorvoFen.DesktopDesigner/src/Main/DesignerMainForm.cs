/*
 * Lets a user edit a layout's configuration one category at a time while a web preview of the
 * result is kept current. The layout's categories fill a list. Selecting one puts its grid
 * provider into the property grid and its name and description into labels, and FillControlsToItem
 * writes that provider back with Store. Each value change on the layout's user item definitions
 * restarts a BackgroundWorker, which stores pending edits and asks DesignerPreviewGenerator for a
 * new preview; when a run succeeds, the browser navigates to the generated file. Window size,
 * splitter positions and the last selected category index are restored on load and saved on
 * closing.
 */
namespace NorvoFen.DesktopDesigner.UI.Main
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Zeta.EnterpriseLibrary.Common;
    using Zeta.EnterpriseLibrary.Common.IO;
    using Zeta.EnterpriseLibrary.Logging;
    using Zeta.EnterpriseLibrary.Windows.Common;
    using Zeta.EnterpriseLibrary.Windows.Controls;
    using Zeta.EnterpriseLibrary.Windows.Persistance;

    using NorvoFen.DesktopDesigner.Code;
    using NorvoFen.DesktopDesigner.Properties;
    using NorvoFen.RuntimeBusinessLogic.Code.Gui;
    using NorvoFen.RuntimeBusinessLogic.Code.Template.Layouts;
    using NorvoFen.RuntimeBase.Code;
    using NorvoFen.RuntimeBusinessLogic.Code.AppHost;
    using RuntimeBaseHost = NorvoFen.RuntimeBase.Code.AppHost.Host;
    using NorvoFen.RuntimeGui.AdvancedUI;
    using NorvoFen.RuntimeGui.Code;
    using NorvoFen.RuntimeGui.UI;
    using NorvoFen.RuntimeGui.UI.ExtendedWebBrowser;

    using FormBase = NorvoFen.RuntimeGui.Code.FormBase;

    /// <summary>
    /// Initialize(layout) must be called before the form is shown, because Load and
    /// FillItemToControls use _layout without a null check.
    /// </summary>
    public class DesignerMainForm : FormBase
    {
        /// <summary>
        /// Layout being edited, set by Initialize. Its configuration categories fill the list, and
        /// its user item definitions trigger preview regeneration.
        /// </summary>
        private Layout _layout;
        /// <summary>
        /// Grid provider of the selected category. It is assigned only when exactly one item is
        /// selected, so after the selection clears it still holds the last provider, and
        /// FillControlsToItem stores that one.
        /// </summary>
        private LayoutConfigurationCategoryDesignerGridProvider _selectedObject;
        /// <summary>
        /// True while the list is filled from code, so SelectedIndexChanged skips UpdateUI and
        /// UpdateDetails for intermediate selections.
        /// </summary>
        private bool _ignoreSelectionChanges;

        /// <summary>
        /// Created in Load once _layout is known; DoWork and the preview buttons rely on it being
        /// non-null.
        /// </summary>
        private DesignerPreviewGenerator _previewGenerator;
        /// <summary>
        /// Set to true once the browser has finished loading a document.
        /// </summary>
        private bool _canCapture;
        /// <summary>
        /// True once the most recently started preview run has finished successfully.
        /// </summary>
        private bool _previewGenerated;

        private IContainer components;
        private SortingListViewControl categoriesListView;
        private ImageList categoriesImageList;
        private SplitContainerFix mainSplitContainer;
        private PropertyGrid categoryContentPropertyGridControl;
        private Button buttonHelp;
        private Button buttonCancel;
        private Button buttonOK;
        private Label categoryNameLabel;
        private Panel panel1;
        private Panel panelForHeader;
        private DesignerMainFormTopInfoPanelUserControl headerControl;
        private Button buttonShowPreview;
        private ColumnHeader columnHeader1;
        private SupportOptionsUserControl supportOptionsControl;
        private SplitContainerFix previewSplitContainer;
        private Label label1;
        private WebBrowserUserControl previewControl;
        private BackgroundWorker previewGenerationBackgroundWorker;
        private Button buttonResetAll;
        private SplitContainerFix categoryDescriptionSplitContainer;
        private Panel panel2;
        private Panel panel3;
        private Label categoryDescriptionLabel;
        private Label categoryNameLabel2;
        private Label label2;

        public DesignerMainForm()
        {
            InitializeComponent();

            // Browser events are hooked only at run time, not while the form is open in the
            // designer.
            if (!DesignMode)
            {
                AcceptButton = this.buttonOK;
                CancelButton = this.buttonCancel;

                previewControl.WebBrowser.DocumentCompleted +=
                    new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);

                previewControl.WebBrowser.ScriptValueGet += new EventHandler<ScriptValueGetEventArgs>(WebBrowser_ScriptValueGet);
                previewControl.WebBrowser.ScriptValueSet += new EventHandler<ScriptValueSetEventArgs>(WebBrowser_ScriptValueSet);
            }
        }

        public void Initialize(Layout layout)
        {
            _layout = layout;
            headerControl.Initialize(_layout.Configuration.LayoutName);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Suppression is reset in finally, so an exception during filling cannot leave
            // selection handling switched off.
            _ignoreSelectionChanges = true;
            try
            {
                categoriesListView.BeginUpdate();

                categoriesListView.Items.Clear();
                foreach (var category in _layout.Configuration.Categories)
                {
                    AddCategoryToList(category);
                }
                if (categoriesListView.Items.Count > 0)
                {
                    // Reads the index saved under "<Name>.LastSelectedCategoryIndex", defaulting
                    // to 0. An index past the end falls back to 0; for example, a saved 5 with
                    // only 3 categories now selects item 0.
                    int index =
                        ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(
                                                  Name + ".LastSelectedCategoryIndex",
                                                  0));
                    if (index >= categoriesListView.Items.Count)
                        index = 0;
                    // The SelectedIndexChanged this raises is suppressed, so callers must run
                    // UpdateDetails afterwards, as Load does.
                    categoriesListView.Items[index].Selected = true;                    
                }
            }
            finally
            {
                categoriesListView.EndUpdate();
                _ignoreSelectionChanges = false;
            }
        }

        private void CaptureBrowser()
        {
        }

        /// <summary>
        /// Runs on OK and at the start of every preview run, so the preview includes edits still
        /// pending in the grid.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            if (_selectedObject != null)
            {
                _selectedObject.Store();
            }
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            buttonShowPreview.Enabled = true;
        }

        public Layout SelectedLayout
        {
            get { return _layout; }
        }

        /// <summary>
        /// MultiSelect is false, so the count is 0 or 1. With 0, the labels are emptied and the
        /// grid is cleared.
        /// </summary>
        private void UpdateDetails()
        {
            if (categoriesListView.SelectedItems.Count == 1)
            {
                // Tag holds the category object stored by AddCategoryToList.
                var c = (LayoutConfigurationCategory) (categoriesListView.SelectedItems[0].Tag);
                _selectedObject = c.PropertyGridProvider;
                categoryNameLabel.Text = c.Name;
                categoryNameLabel2.Text = c.Name;
                categoryDescriptionLabel.Text = c.Description;
                categoryContentPropertyGridControl.SelectedObject = _selectedObject;
            }
            else
            {
                categoryNameLabel.Text = string.Empty;
                categoryNameLabel2.Text = string.Empty;
                categoryDescriptionLabel.Text = string.Empty;
                categoryContentPropertyGridControl.SelectedObject = null;
            }
        }

        private void AddCategoryToList(LayoutConfigurationCategory category)
        {
            // ImageKey "category" matches the key given to categoriesImageList in
            // InitializeComponent.
            var item = new ListViewItem
                           {
                               Text = category.Name,
                               Tag = category,
                               ImageKey = "category",
                           };

            categoriesListView.Items.Add(item);
        }

        private void StartBackgroundPreviewGeneration()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so any
            // running generation is cancelled and awaited first.
            StopBackgroundPreviewGeneration();
            _previewGenerated = false;
            previewGenerationBackgroundWorker.RunWorkerAsync();
        }

        private void StopBackgroundPreviewGeneration()
        {
            if (IsPreviewGenerationRunning)
            {
                IndicateStopPreviewGeneration();
                WaitUntilBackgroundPreviewGenerationFinished();
            }
        }

        /// <summary>
        /// BackgroundWorker clears IsBusy only when its completion is processed on the UI thread.
        /// Application.DoEvents pumps messages so that can happen; blocking without pumping would
        /// loop forever. Each pass sleeps about a second, so a busy worker delays the caller by at
        /// least that.
        /// </summary>
        private void WaitUntilBackgroundPreviewGenerationFinished()
        {
            while (previewGenerationBackgroundWorker.IsBusy)
            {
                System.Threading.Thread.Sleep(0);
                System.Threading.Thread.Sleep(1000);
                Application.DoEvents();
            }
        }

        private bool IsPreviewGenerationRunning
        {
            get { return previewGenerationBackgroundWorker.IsBusy; }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The worker acts on it at its own checks, so
        /// stopping is cooperative.
        /// </summary>
        private void IndicateStopPreviewGeneration()
        {
            if (previewGenerationBackgroundWorker.IsBusy)
            {
                previewGenerationBackgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Cancellation is checked once before generation, then through
        /// the Cancelable callback that CreatePreview polls; returning Terminate asks the generator
        /// to stop.
        /// </summary>
        private void previewGenerationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var bw = (BackgroundWorker)sender;

            FillControlsToItem();

            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            _previewGenerator.CreatePreview(new Cancelable(delegate(object userState)
                                                               {
                                                                   if (bw.CancellationPending)
                                                                   {
                                                                       return CancelMode.Terminate;
                                                                   }
                                                                   else
                                                                   {
                                                                       return CancelMode.None;
                                                                   }
                                                               }));
        }

        private void previewGenerationBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Raised on the UI thread. Only a run that finished without error and without cancellation
        /// navigates the browser. CancelOperationException is the expected outcome of a stop, so it
        /// is not logged; all other errors are.
        /// </summary>
        private void previewGenerationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    _previewGenerated = true;
                    FileInfo fi = _previewGenerator.PreviewFilePath;
                    previewControl.WebBrowser.Navigate(fi.FullName);
                }
            }
            else
            {
                if (!(e.Error is CancelOperationException))
                {
                    LogCentral.Current.LogError(e.Error);
                }
            }
        }


        private void WebBrowser_ScriptValueGet(object sender, ScriptValueGetEventArgs e)
        {
        }

        private void WebBrowser_ScriptValueSet(object sender, ScriptValueSetEventArgs e)
        {
        }

        /// <summary>
        /// The order matters: restore window state, fill the list under suppression, refresh the UI
        /// once, then subscribe and create the generator before the first preview starts.
        /// </summary>
        private void DesignerMainForm_Load(object sender, EventArgs e)
        {
            var info = new RestoreInformation
            {
                RespectWindowRatio = false,
                SuggestZoomPercent = 90,
            };

            PersistanceHelper.RestoreState(this, info);
            PersistanceHelper.RestoreState(mainSplitContainer);
            PersistanceHelper.RestoreState(previewSplitContainer);
            PersistanceHelper.RestoreState(categoryDescriptionSplitContainer);

            CenterToParent();
            _ignoreSelectionChanges = true;
            try
            {
                InitiallyFillLists();
                FillItemToControls();
            }
            finally
            {
                _ignoreSelectionChanges = false;
            }
            UpdateUI();
            UpdateDetails();
            // Applies the column sizing once at load; the handler ignores its arguments, so nulls
            // are passed.
            categoriesListView_SizeChanged(null, null);

            // Subscribed after filling, so loading values does not start extra generations. It is
            // unsubscribed in FormClosing.
            _layout.UserItemDefinitions.ValueChanged += new LayoutUserItemDefinitionValueChangedEventHandler(UserItemDefinitions_ValueChanged);
            
            _previewGenerator = new DesignerPreviewGenerator(_layout);

            StartBackgroundPreviewGeneration();
        }

        /// <summary>
        /// Generation is stopped before state is saved and the handler removed, so a running worker
        /// cannot touch the layout while the form closes.
        /// </summary>
        private void DesignerMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopBackgroundPreviewGeneration();
            WaitUntilBackgroundPreviewGenerationFinished();

            PersistanceHelper.SaveState(this);
            PersistanceHelper.SaveState(this.mainSplitContainer);
            PersistanceHelper.SaveState(this.previewSplitContainer);
            PersistanceHelper.SaveState(this.categoryDescriptionSplitContainer);
            int index;
            // Saves the first selected index, or 0 if nothing is selected; FillItemToControls
            // reads it back.
            if (categoriesListView.SelectedIndices.Count > 0)
            {
                index = categoriesListView.SelectedIndices[0];
            }
            else
            {
                index = 0;
            }
            PersistanceHelper.SaveValue(Name + ".LastSelectedCategoryIndex", index);

            _layout.UserItemDefinitions.ValueChanged -= new LayoutUserItemDefinitionValueChangedEventHandler(UserItemDefinitions_ValueChanged);
        }

        private void UserItemDefinitions_ValueChanged(
            object sender,
            LayoutUserItemDefinitionValueChangedEventArgs args)
        {
            // Every change restarts generation, so each edit cancels and waits for the run already
            // in progress before starting a new one.
            StartBackgroundPreviewGeneration();
        }

        private void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called with null arguments from buttonResetAll_Click to refresh the grid after
            // the definitions are cleared.
            if (!_ignoreSelectionChanges)
            {
                UpdateUI();
                UpdateDetails();
            }
        }

        private void categoriesListView_SizeChanged(object sender, EventArgs e)
        {
            categoriesListView.ResizeListViewColumns(
                0.99);
        }

        /// <summary>
        /// buttonOK has DialogResult.OK, so the form closes after this handler, and FormClosing
        /// then stops generation.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();

            CaptureBrowser();
        }

        private void buttonShowPreview_Click(object sender, EventArgs e)
        {
            // Starts a fresh run and blocks until it ends, so the file handed to the host's
            // ShellExecute reflects the current edits.
            StartBackgroundPreviewGeneration();
            WaitUntilBackgroundPreviewGenerationFinished();
            if (_previewGenerated)
            {
                FileInfo fi = _previewGenerator.PreviewFilePath;
                ((RuntimeBaseHost)Host.Current).ShellExecute(fi.FullName);
            }
        }

        private void buttonResetAll_Click(object sender, EventArgs e)
        {
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not
            // reset.
            if (((IMessageBoxProvider)Host.Current).MessageBoxShow(
                    this,
                    Resources.SR_DesignerMainForm_buttonResetAllClick_Confirm,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The worker is stopped before Clear so it cannot read the definitions while they
                // are being removed.
                StopBackgroundPreviewGeneration();
                WaitUntilBackgroundPreviewGenerationFinished();

                _layout.UserItemDefinitions.Clear();
                // Refreshes the grid and labels so the selected category shows its values after
                // the reset.
                categoriesListView_SelectedIndexChanged(null, null);
                StartBackgroundPreviewGeneration();
            }
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _canCapture = true;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the list, button and worker events.
        /// WorkerSupportsCancellation must stay true, because CancelAsync throws otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(DesignerMainForm));
            this.mainSplitContainer = new SplitContainerFix();
            this.categoryDescriptionSplitContainer = new SplitContainerFix();
            this.categoriesListView = new SortingListViewControl();
            this.columnHeader1 = new ColumnHeader();
            this.categoriesImageList = new ImageList(this.components);
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.categoryDescriptionLabel = new Label();
            this.categoryNameLabel2 = new Label();
            this.previewSplitContainer = new SplitContainerFix();
            this.categoryNameLabel = new Label();
            this.categoryContentPropertyGridControl = new PropertyGrid();
            this.previewControl = new WebBrowserUserControl();
            this.label1 = new Label();
            this.buttonResetAll = new Button();
            this.buttonHelp = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.panel1 = new Panel();
            this.panelForHeader = new Panel();
            this.headerControl = new DesignerMainFormTopInfoPanelUserControl();
            this.buttonShowPreview = new Button();
            this.supportOptionsControl = new SupportOptionsUserControl();
            this.previewGenerationBackgroundWorker = new BackgroundWorker();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.categoryDescriptionSplitContainer.Panel1.SuspendLayout();
            this.categoryDescriptionSplitContainer.Panel2.SuspendLayout();
            this.categoryDescriptionSplitContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.previewSplitContainer.Panel1.SuspendLayout();
            this.previewSplitContainer.Panel2.SuspendLayout();
            this.previewSplitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelForHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
            this.mainSplitContainer.FixedPanel = FixedPanel.Panel1;
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.categoryDescriptionSplitContainer);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.previewSplitContainer);
            // 
            // categoryDescriptionSplitContainer
            // 
            resources.ApplyResources(this.categoryDescriptionSplitContainer, "categoryDescriptionSplitContainer");
            this.categoryDescriptionSplitContainer.FixedPanel = FixedPanel.Panel2;
            this.categoryDescriptionSplitContainer.Name = "categoryDescriptionSplitContainer";
            // 
            // categoryDescriptionSplitContainer.Panel1
            // 
            this.categoryDescriptionSplitContainer.Panel1.Controls.Add(this.categoriesListView);
            this.categoryDescriptionSplitContainer.Panel1.Controls.Add(this.label2);
            // 
            // categoryDescriptionSplitContainer.Panel2
            // 
            this.categoryDescriptionSplitContainer.Panel2.Controls.Add(this.panel2);
            // 
            // categoriesListView
            // 
            resources.ApplyResources(this.categoriesListView, "categoriesListView");
            this.categoriesListView.AutoCheckSelected = true;
            this.categoriesListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1});
            this.categoriesListView.ColumnTypes = null;
            this.categoriesListView.FullRowSelect = true;
            this.categoriesListView.HeaderStyle = ColumnHeaderStyle.None;
            this.categoriesListView.HideSelection = false;
            this.categoriesListView.MultiSelect = false;
            this.categoriesListView.Name = "categoriesListView";
            this.categoriesListView.ShowItemToolTips = true;
            this.categoriesListView.SmallImageList = this.categoriesImageList;
            this.categoriesListView.UseCompatibleStateImageBehavior = false;
            this.categoriesListView.UseTriStateCheckBoxes = false;
            this.categoriesListView.View = View.Details;
            this.categoriesListView.SelectedIndexChanged += new EventHandler(this.categoriesListView_SelectedIndexChanged);
            this.categoriesListView.SizeChanged += new EventHandler(this.categoriesListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // categoriesImageList
            // 
            this.categoriesImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("categoriesImageList.ImageStream")));
            this.categoriesImageList.TransparentColor = Color.Transparent;
            this.categoriesImageList.Images.SetKeyName(0, "category");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.ControlDark;
            this.panel2.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.BackColor = SystemColors.Control;
            this.panel3.Controls.Add(this.categoryDescriptionLabel);
            this.panel3.Controls.Add(this.categoryNameLabel2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // categoryDescriptionLabel
            // 
            resources.ApplyResources(this.categoryDescriptionLabel, "categoryDescriptionLabel");
            this.categoryDescriptionLabel.AutoEllipsis = true;
            this.categoryDescriptionLabel.Name = "categoryDescriptionLabel";
            // 
            // categoryNameLabel2
            // 
            resources.ApplyResources(this.categoryNameLabel2, "categoryNameLabel2");
            this.categoryNameLabel2.AutoEllipsis = true;
            this.categoryNameLabel2.Name = "categoryNameLabel2";
            // 
            // previewSplitContainer
            // 
            resources.ApplyResources(this.previewSplitContainer, "previewSplitContainer");
            this.previewSplitContainer.FixedPanel = FixedPanel.Panel1;
            this.previewSplitContainer.Name = "previewSplitContainer";
            // 
            // previewSplitContainer.Panel1
            // 
            this.previewSplitContainer.Panel1.Controls.Add(this.categoryNameLabel);
            this.previewSplitContainer.Panel1.Controls.Add(this.categoryContentPropertyGridControl);
            // 
            // previewSplitContainer.Panel2
            // 
            this.previewSplitContainer.Panel2.Controls.Add(this.previewControl);
            this.previewSplitContainer.Panel2.Controls.Add(this.label1);
            // 
            // categoryNameLabel
            // 
            resources.ApplyResources(this.categoryNameLabel, "categoryNameLabel");
            this.categoryNameLabel.Name = "categoryNameLabel";
            // 
            // categoryContentPropertyGridControl
            // 
            resources.ApplyResources(this.categoryContentPropertyGridControl, "categoryContentPropertyGridControl");
            this.categoryContentPropertyGridControl.Name = "categoryContentPropertyGridControl";
            this.categoryContentPropertyGridControl.PropertySort = PropertySort.Categorized;
            this.categoryContentPropertyGridControl.ToolbarVisible = false;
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
            this.buttonResetAll.Name = "buttonResetAll";
            this.buttonResetAll.UseVisualStyleBackColor = true;
            this.buttonResetAll.Click += new EventHandler(this.buttonResetAll_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = SystemColors.ControlLight;
            this.panel1.Controls.Add(this.panelForHeader);
            this.panel1.Name = "panel1";
            // 
            // panelForHeader
            // 
            this.panelForHeader.BackColor = SystemColors.ControlDark;
            this.panelForHeader.Controls.Add(this.headerControl);
            resources.ApplyResources(this.panelForHeader, "panelForHeader");
            this.panelForHeader.Name = "panelForHeader";
            // 
            // headerControl
            // 
            resources.ApplyResources(this.headerControl, "headerControl");
            this.headerControl.MaximumSize = new Size(8000, 74);
            this.headerControl.MinimumSize = new Size(411, 74);
            this.headerControl.Name = "headerControl";
            // 
            // buttonShowPreview
            // 
            resources.ApplyResources(this.buttonShowPreview, "buttonShowPreview");
            this.buttonShowPreview.Name = "buttonShowPreview";
            this.buttonShowPreview.UseVisualStyleBackColor = true;
            this.buttonShowPreview.Click += new EventHandler(this.buttonShowPreview_Click);
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.MaximumSize = new Size(142, 17);
            this.supportOptionsControl.MinimumSize = new Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // previewGenerationBackgroundWorker
            // 
            this.previewGenerationBackgroundWorker.WorkerReportsProgress = true;
            this.previewGenerationBackgroundWorker.WorkerSupportsCancellation = true;
            this.previewGenerationBackgroundWorker.DoWork += new DoWorkEventHandler(this.previewGenerationBackgroundWorker_DoWork);
            this.previewGenerationBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.previewGenerationBackgroundWorker_RunWorkerCompleted);
            this.previewGenerationBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.previewGenerationBackgroundWorker_ProgressChanged);
            // 
            // DesignerMainForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.buttonResetAll);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.buttonShowPreview);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DesignerMainForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.DesignerMainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.DesignerMainForm_FormClosing);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.categoryDescriptionSplitContainer.Panel1.ResumeLayout(false);
            this.categoryDescriptionSplitContainer.Panel1.PerformLayout();
            this.categoryDescriptionSplitContainer.Panel2.ResumeLayout(false);
            this.categoryDescriptionSplitContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.previewSplitContainer.Panel1.ResumeLayout(false);
            this.previewSplitContainer.Panel1.PerformLayout();
            this.previewSplitContainer.Panel2.ResumeLayout(false);
            this.previewSplitContainer.Panel2.PerformLayout();
            this.previewSplitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelForHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
