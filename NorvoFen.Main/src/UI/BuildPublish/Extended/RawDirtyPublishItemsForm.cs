/*
 * Shows, in a two-tab dialog, which pages and which file-operation jobs two in-memory dirty
 * managers report, either as all dirty or as all due for publishing or copying. Initialize must
 * run before the form loads, because the fill methods read the managers it stores. On Load the
 * form fills both mode combo boxes while _duringFill is set, then calls the mode handlers directly
 * to fill the grids, and then restores the saved combo state. Selection and focus changes copy the
 * single selected row into read-only detail boxes. DoUpdateUI shows each details panel only when
 * exactly one row is selected. The grids bind to wrapper objects whose property names match the
 * column FieldName strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Localization;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
    public class RawDirtyPublishItemsForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Set only by Initialize, with no null check. fillDirtyPages dereferences it directly.
        /// </summary>
        private PublishPageDirtyInMemoryManager _pageDirtyManager;
        /// <summary>
        /// Also set only by Initialize. fillDirtyJobs uses it both for the ID list and for each
        /// GetJobByID lookup.
        /// </summary>
        private PublishJobDirtyInMemoryManager _jobDirtyManager;
        /// <summary>
        /// True while the combo items are being rebuilt. Setting SelectedIndex raises
        /// SelectedIndexChanged, and this flag makes both fill methods return at once during that
        /// time.
        /// </summary>
        private bool _duringFill;

        private IContainer components;
        private MySimpleButton buttonClose;
        private MyLabelControl RenderItemCountLabel;
        private MyGroupControl groupBox4;
        private MyPanelControl RenderQueueItemDetailsPanel;
        private MyTextEdit RenderQueueItemIDTextBox;
        private MyLabelControl label16;
        private MyLabelControl label17;
        private MyLabelControl label18;
        private MyLabelControl label19;
        private MyTextEdit RenderQueueItemTypeTextBox;
        private MyTextEdit RenderQueueItemDateTextBox;
        private MyTextEdit RenderQueueItemSourcePathTextBox;
        private MyTextEdit RenderQueueItemDestinationPathTextBox;
        private MyLabelControl label20;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private MySimpleButton CmdRemoveAllRenderQueueItems;
        private MyPanelControl dirtyJobDetailsPanel;
        private MyTextEdit dirtyJobIDTextBox;
        private MyLabelControl label2;
        private MyLabelControl label3;
        private MyLabelControl label4;
        private MyLabelControl label5;
        private MyTextEdit dirtyJobTypeTextBox;
        private MyTextEdit dirtyJobDateTextBox;
        private MyTextEdit dirtyJobSourceTextBox;
        private MyPanelControl dirtyPageDetailsPanel;
        private MyTextEdit dirtyPageIDTextBox;
        private MyLabelControl label7;
        private MyLabelControl label8;
        private MyLabelControl label10;
        private MyTextEdit dirtyPageNameTextBox;
        private MyTextEdit dirtyPagePathTextBox;
        private MyLabelControl label1;
        private MyTextEdit dirtyPageDateTextBox;
        private MyLabelControl label9;
        private MyTextEdit dirtyJobNameTextBox;
        private MyTextEdit dirtyJobOriginalIDTextBox;
        private MyLabelControl label12;
        private MyLabelControl label11;
        private MyTextEdit dirtyJobOriginalTypeTextBox;
        private MyLabelControl label15;
        private MyPanelControl panelControl1;
        private MyComboBoxEdit dirtyJobsDisplayModeComboBox;
        private MyHelperXtraTabControl xtraTabControl1;
        private MyHelperXtraTabPage xtraTabPage1;
        private MyHelperXtraTabPage xtraTabPage2;
        private MyComboBoxEdit dirtyPagesDisplayModeComboBox;
        private MyGridControl dirtyPagesGridControl;
        private MyGridView dirtyPagesGridView;
        private GridColumn dirtyPageNameGridColumn;
        private GridColumn dirtyPagePathGridColumn;
        private GridColumn dirtyPageIDGridColumn;
        private GridColumn dirtyPageDateGridColumn;
        private MyGridControl dirtyJobsGridControl;
        private MyGridView dirtyJobsGridView;
        private GridColumn dirtyJobsIDGridColumn;
        private GridColumn dirtyJobsNameGridColumn;
        private GridColumn dirtyJobsTypeGridColumn;
        private GridColumn dirtyJobsDateGridColumn;
        private GridColumn dirtyJobsSourcePathGridColumn;
        private FormBottomPanel formBottomPanel1;
        private MyArrowImageListBoxControl webSettingsTabPageSelectorControl;
        private MyGroupControl myGroupControl1;
        private MyGroupControl groupControl1;

        /// <summary>
        /// Both AcceptButton and CancelButton point to the close button, so Enter and Escape both
        /// close the dialog with the DialogResult.Cancel that the designer gives that button.
        /// </summary>
        public RawDirtyPublishItemsForm()
        {
            InitializeComponent();
            AcceptButton = this.buttonClose;
            CancelButton = this.buttonClose;
        }

        /// <summary>
        /// tabIndex indexes the tab pages in the designer's order: 0 is the pages tab and 1 is the
        /// jobs tab. The managers are only stored here; nothing is read from them until the form
        /// loads.
        /// </summary>
        public void Initialize(int tabIndex, PublishPageDirtyInMemoryManager pageDirtyManager, PublishJobDirtyInMemoryManager jobDirtyManager)
        {
            this.xtraTabControl1.SelectedTabPageIndex = tabIndex;

            _pageDirtyManager = pageDirtyManager;
            _jobDirtyManager = jobDirtyManager;
        }

        #region UI유지
        /// <summary>
        /// Does nothing in design mode, while the host is exiting, or when UuiController rejects
        /// the update. Otherwise it runs the base update first and then sets panel visibility.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode == true || MainHost.Current.IsExiting == true) return;
            if (!UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            // With zero or several selected rows the panel hides. The detail text boxes are not
            // cleared, so they may still hold the last single selection.
            this.dirtyPageDetailsPanel.Visible = (this.dirtyPagesGridView.SelectedRowsCount == 1);
            this.dirtyJobDetailsPanel.Visible = (this.dirtyJobsGridView.SelectedRowsCount == 1);
        }
        #endregion

        #region InitiallyFillLists
        /// <summary>
        /// Each combo item is a Pair of the enum's localized description and the enum value. The
        /// fill methods cast SelectedItem back to that Pair and read Second.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            _duringFill = true;
            try
            {
                this.dirtyPagesDisplayModeComboBox.Properties.Items.Clear();
                foreach (PageFillMode pageFillMode in Enum.GetValues(typeof(PageFillMode)))
                {
                    dirtyPagesDisplayModeComboBox.Properties.Items.Add(new Pair<string, PageFillMode>(StringHelper.GetEnumDescription(pageFillMode), pageFillMode));
                }
                // Index 0 is the first enum member, AllDirty, because Enum.GetValues returns
                // members in value order.
                this.dirtyPagesDisplayModeComboBox.SelectedIndex = 0;

                this.dirtyJobsDisplayModeComboBox.Properties.Items.Clear();
                foreach (JobFillMode jobFillMode in Enum.GetValues(typeof(JobFillMode)))
                {
                    dirtyJobsDisplayModeComboBox.Properties.Items.Add(new Pair<string, JobFillMode>(StringHelper.GetEnumDescription(jobFillMode), jobFillMode));
                }
                this.dirtyJobsDisplayModeComboBox.SelectedIndex = 0;
            }
            finally
            {
                _duringFill = false;
            }

            // The events raised while the flag was set were swallowed, so the first grid fill is
            // triggered here by hand, with null sender and args that the handlers never read.
            dirtyPagesDisplayModeComboBox_SelectedIndexChanged(null, null);
            dirtyJobsDisplayModeComboBox_SelectedIndexChanged(null, null);
        }
        #endregion

        #region DisplayModes
        /// <summary>
        /// Rebuilds the page grid for the mode shown in dirtyPagesDisplayModeComboBox. The
        /// WaitCursor lasts until the using block ends.
        /// </summary>
        private void fillDirtyPages()
        {
            if (_duringFill == true) return;

            using (new WaitCursor(this))
            {
                Pair<string, PageFillMode> sel = (Pair<string, PageFillMode>)dirtyPagesDisplayModeComboBox.SelectedItem;
                PageFillMode pageFillMode = sel.Second;

                IntCollection webPageIDs;

                // The default case throws for any value not handled above, so a new PageFillMode
                // member needs its own case here.
                switch (pageFillMode)
                {
                    case PageFillMode.AllDirty:
                        webPageIDs = new IntCollection(_pageDirtyManager.AllDirtyPageIDs);
                        break;
                    case PageFillMode.AllToPublish:
                        webPageIDs = new IntCollection(_pageDirtyManager.AllPageIDsToPublish);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The IDs are passed to the project's page manager as an array. The grid shows
                // only the WebPage objects that this call returns.
                IEnumerable<NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage> webPages = MainHost.Current.WebProject.PageManager.GetPagesWithIDs(
                    webPageIDs.ToArray());

                List<PageWrapper> list = new List<PageWrapper>();
                foreach (NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage wp in webPages)
                {
                    list.Add(new PageWrapper(wp));
                }

                // Assigning a new array replaces the previous data source in full.
                this.dirtyPagesGridControl.DataSource = list.ToArray();
                // The first row is selected only when there are rows. An empty result leaves no
                // selection, so the next DoUpdateUI hides the details panel.
                if (this.dirtyPagesGridView.RowCount > 0)
                {
                    this.dirtyPagesGridView.SelectRow(0);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as fillDirtyPages. Here, though, each job is fetched one at a
        /// time through GetJobByID, and the AllToCopy mode reads AllJobIDsToPublish.
        /// </summary>
        private void fillDirtyJobs()
        {
            if (_duringFill == true) return;

            using (new WaitCursor(this))
            {
                Pair<string, JobFillMode> sel = (Pair<string, JobFillMode>)dirtyJobsDisplayModeComboBox.SelectedItem;
                JobFillMode jobFillMode = sel.Second;

                IntCollection jobIDs;

                switch (jobFillMode)
                {
                    case JobFillMode.AllDirty:
                        jobIDs = new IntCollection(_jobDirtyManager.AllDirtyJobIDs);
                        break;
                    case JobFillMode.AllToCopy:
                        jobIDs = new IntCollection(_jobDirtyManager.AllJobIDsToPublish);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                List<JobWrapper> list = new List<JobWrapper>();
                foreach (int jobID in jobIDs)
                {
                    PublishFileOperationJobInfo job = _jobDirtyManager.GetJobByID(jobID);

                    list.Add(new JobWrapper(job));
                }

                this.dirtyJobsGridControl.DataSource = list.ToArray();
                if (this.dirtyJobsGridView.RowCount > 0)
                {
                    this.dirtyJobsGridView.SelectRow(0);
                }
            }
        }

        /// <summary>
        /// The declaration order sets both the combo order and the default mode. Each description
        /// comes from the named key in Resources.
        /// </summary>
        private enum PageFillMode
        {
            [LocalizableDescription("Str_PageFillMode_AllDirty", typeof(Resources))]
            AllDirty,
            [LocalizableDescription("Str_PageFillMode_AllToPublish", typeof(Resources))]
            AllToPublish,
        }

        /// <summary>
        /// AllToCopy appears under its own resource key, but it selects the manager's
        /// AllJobIDsToPublish list.
        /// </summary>
        private enum JobFillMode
        {
            [LocalizableDescription("Str_JobFillMode_AllDirty", typeof(Resources))]
            AllDirty,

            [LocalizableDescription("Str_JobFillMode_AllToCopy", typeof(Resources))]
            AllToCopy,
        }
        #endregion

        #region Details
        /// <summary>
        /// GetSelectedRows returns row handles, and GetRow maps the first handle back to the
        /// PageWrapper held in the bound array.
        /// </summary>
        private void updateDirtyPageDetails()
        {
            if (dirtyPagesGridView.SelectedRowsCount == 1)
            {
                PageWrapper pageWrapper = (PageWrapper)dirtyPagesGridView.GetRow(dirtyPagesGridView.GetSelectedRows()[0]);
                NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage p = pageWrapper.Page;

                // The ID uses the invariant culture, so it shows no group separators: 12345
                // appears as 12345, not 12,345.
                this.dirtyPageIDTextBox.Text = p.ID.ToString(CultureInfo.InvariantCulture);
                this.dirtyPageNameTextBox.Text = p.Name;
                // FormatDateAndTime is the same formatter the grid's date column uses, so the grid
                // and the detail box show the same text.
                this.dirtyPageDateTextBox.Text = ProducerStringHelper.FormatDateAndTime(p.ModifyDate);
                this.dirtyPagePathTextBox.Text = p.TreePath;
            }
        }

        /// <summary>
        /// Works like updateDirtyPageDetails, with more fields. Both OperationType and OriginalType
        /// are shown through their enum descriptions, not their raw names.
        /// </summary>
        private void updateDirtyJobDetails()
        {
            if (dirtyJobsGridView.SelectedRowsCount == 1)
            {
                JobWrapper jobWrapper = (JobWrapper)dirtyJobsGridView.GetRow(dirtyJobsGridView.GetSelectedRows()[0]);
                PublishFileOperationJobInfo jobInfo = jobWrapper.Job;

                this.dirtyJobIDTextBox.Text = jobInfo.ID.ToString(CultureInfo.InvariantCulture);
                this.dirtyJobOriginalIDTextBox.Text = jobInfo.OriginalID.ToString(CultureInfo.InvariantCulture);
                this.dirtyJobNameTextBox.Text = jobInfo.UserReadableName;
                this.dirtyJobTypeTextBox.Text = StringHelper.GetEnumDescription(jobInfo.OperationType);
                this.dirtyJobDateTextBox.Text = ProducerStringHelper.FormatDateAndTime(jobInfo.Date);
                this.dirtyJobSourceTextBox.Text = jobInfo.RelativePath;
                this.dirtyJobOriginalTypeTextBox.Text = StringHelper.GetEnumDescription(jobInfo.OriginalType);
            }
        }
        #endregion

        #region Events
        #region Form
        /// <summary>
        /// The steps run in this order: zoom with an 80 percent suggestion, center on the parent,
        /// fill the lists, restore the saved combo selections, wire up the tab events, bind the
        /// arrow selector, then refresh the UI.
        /// </summary>
        private void RawDirtyPublishItemsFormNew_Load(object sender, EventArgs e)
        {
            if (DesignMode == true) return;

            RestoreInformation ri = new RestoreInformation();
            ri.SuggestZoomPercent = 80;
            PersistanceHelper.ZoomForm(this, ri);

            this.CenterToParent();

            InitiallyFillLists();

            // These restores come after InitiallyFillLists, so the combo items already exist. If a
            // restored selection differs from index 0, the combo's SelectedIndexChanged handler
            // refills the grid.
            PersistanceHelper.RestoreState(this.dirtyPagesDisplayModeComboBox);
            PersistanceHelper.RestoreState(this.dirtyJobsDisplayModeComboBox);

            ConnectTabControlInitializingEvents(this.xtraTabControl1);
            this.webSettingsTabPageSelectorControl.BindToTabControl(this.xtraTabControl1);

            PerformUpdateUI();
        }

        /// <summary>
        /// Saves the current display mode of both combos so that the next Load can restore them.
        /// </summary>
        private void RawDirtyPublishItemsFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this.dirtyPagesDisplayModeComboBox);
            PersistanceHelper.SaveState(this.dirtyJobsDisplayModeComboBox);
        }
        #endregion

        #region Display modes
        /// <summary>
        /// Refills first, then refreshes, so that panel visibility reflects the selection that
        /// fillDirtyPages just made.
        /// </summary>
        private void dirtyPagesDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillDirtyPages();
            PerformUpdateUI();
        }

        private void dirtyJobsDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillDirtyJobs();
            PerformUpdateUI();
        }
        #endregion

        #region Pages
        /// <summary>
        /// Both selection changes and focus changes refresh the details, because either one can
        /// change which single row is selected.
        /// </summary>
        private void dirtyPagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            updateDirtyPageDetails();
            PerformUpdateUI();
        }

        private void dirtyPagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            updateDirtyPageDetails();
            PerformUpdateUI();
        }

        /// <summary>
        /// Unboxes e.Value as DateTime. That holds because the Date column binds to
        /// PageWrapper.Date, which is a DateTime.
        /// </summary>
        private void dirtyPagesGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == dirtyPageDateGridColumn)
            {
                DateTime dt = (DateTime)e.Value;
                e.DisplayText = ProducerStringHelper.FormatDateAndTime(dt);
            }
        }
        #endregion

        #region Jobs
        /// <summary>
        /// Same formatting as the page grid. Here the Date column binds to JobWrapper.Date.
        /// </summary>
        private void dirtyJobsGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == dirtyJobsDateGridColumn)
            {
                DateTime dt = (DateTime)e.Value;
                e.DisplayText = ProducerStringHelper.FormatDateAndTime(dt);
            }
        }

        /// <summary>
        /// Unlike the page handlers, this one refreshes the UI before filling the details. The text
        /// boxes are written whether or not the panel is visible.
        /// </summary>
        private void dirtyJobsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
            updateDirtyJobDetails();
        }

        private void dirtyJobsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
            updateDirtyJobDetails();
        }
        #endregion
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base disposal.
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
        /// Designer layout. Positions and texts come from the form's resource file. The columns
        /// bind by FieldName (ID, Name, Date, Path, Type, SourcePath), so renaming a wrapper
        /// property breaks its column.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RawDirtyPublishItemsForm));
            this.buttonClose = new MySimpleButton();
            this.RenderItemCountLabel = new MyLabelControl();
            this.groupBox4 = new MyGroupControl();
            this.RenderQueueItemDetailsPanel = new MyPanelControl();
            this.RenderQueueItemIDTextBox = new MyTextEdit();
            this.label16 = new MyLabelControl();
            this.label17 = new MyLabelControl();
            this.label18 = new MyLabelControl();
            this.label19 = new MyLabelControl();
            this.RenderQueueItemTypeTextBox = new MyTextEdit();
            this.RenderQueueItemDateTextBox = new MyTextEdit();
            this.RenderQueueItemSourcePathTextBox = new MyTextEdit();
            this.RenderQueueItemDestinationPathTextBox = new MyTextEdit();
            this.label20 = new MyLabelControl();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.CmdRemoveAllRenderQueueItems = new MySimpleButton();
            this.dirtyPagesDisplayModeComboBox = new MyComboBoxEdit();
            this.dirtyPageDetailsPanel = new MyPanelControl();
            this.label1 = new MyLabelControl();
            this.dirtyPageDateTextBox = new MyTextEdit();
            this.dirtyPageIDTextBox = new MyTextEdit();
            this.label7 = new MyLabelControl();
            this.label8 = new MyLabelControl();
            this.label10 = new MyLabelControl();
            this.dirtyPageNameTextBox = new MyTextEdit();
            this.dirtyPagePathTextBox = new MyTextEdit();
            this.dirtyJobsDisplayModeComboBox = new MyComboBoxEdit();
            this.dirtyJobDetailsPanel = new MyPanelControl();
            this.dirtyJobOriginalIDTextBox = new MyTextEdit();
            this.label12 = new MyLabelControl();
            this.dirtyJobIDTextBox = new MyTextEdit();
            this.label11 = new MyLabelControl();
            this.label15 = new MyLabelControl();
            this.label2 = new MyLabelControl();
            this.label3 = new MyLabelControl();
            this.label4 = new MyLabelControl();
            this.label9 = new MyLabelControl();
            this.dirtyJobOriginalTypeTextBox = new MyTextEdit();
            this.label5 = new MyLabelControl();
            this.dirtyJobTypeTextBox = new MyTextEdit();
            this.dirtyJobNameTextBox = new MyTextEdit();
            this.dirtyJobDateTextBox = new MyTextEdit();
            this.dirtyJobSourceTextBox = new MyTextEdit();
            this.panelControl1 = new MyPanelControl();
            this.webSettingsTabPageSelectorControl = new MyArrowImageListBoxControl();
            this.xtraTabControl1 = new MyHelperXtraTabControl();
            this.xtraTabPage1 = new MyHelperXtraTabPage();
            this.groupControl1 = new MyGroupControl();
            this.dirtyPagesGridControl = new MyGridControl();
            this.dirtyPagesGridView = new MyGridView();
            this.dirtyPageIDGridColumn = new GridColumn();
            this.dirtyPageNameGridColumn = new GridColumn();
            this.dirtyPageDateGridColumn = new GridColumn();
            this.dirtyPagePathGridColumn = new GridColumn();
            this.xtraTabPage2 = new MyHelperXtraTabPage();
            this.myGroupControl1 = new MyGroupControl();
            this.dirtyJobsGridControl = new MyGridControl();
            this.dirtyJobsGridView = new MyGridView();
            this.dirtyJobsIDGridColumn = new GridColumn();
            this.dirtyJobsNameGridColumn = new GridColumn();
            this.dirtyJobsTypeGridColumn = new GridColumn();
            this.dirtyJobsDateGridColumn = new GridColumn();
            this.dirtyJobsSourcePathGridColumn = new GridColumn();
            this.formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.RenderQueueItemDetailsPanel)).BeginInit();
            this.RenderQueueItemDetailsPanel.SuspendLayout();
            ((ISupportInitialize)(this.RenderQueueItemIDTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.RenderQueueItemTypeTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.RenderQueueItemDateTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.RenderQueueItemSourcePathTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyPageDetailsPanel)).BeginInit();
            this.dirtyPageDetailsPanel.SuspendLayout();
            ((ISupportInitialize)(this.dirtyPageDateTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyPageIDTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyPageNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyPagePathTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobsDisplayModeComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobDetailsPanel)).BeginInit();
            this.dirtyJobDetailsPanel.SuspendLayout();
            ((ISupportInitialize)(this.dirtyJobOriginalIDTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobIDTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobOriginalTypeTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobTypeTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobDateTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobSourceTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.webSettingsTabPageSelectorControl)).BeginInit();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.dirtyPagesGridControl)).BeginInit();
            ((ISupportInitialize)(this.dirtyPagesGridView)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)(this.myGroupControl1)).BeginInit();
            this.myGroupControl1.SuspendLayout();
            ((ISupportInitialize)(this.dirtyJobsGridControl)).BeginInit();
            ((ISupportInitialize)(this.dirtyJobsGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = DialogResult.Cancel;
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
            resources.ApplyResources(this.RenderQueueItemDetailsPanel, "RenderQueueItemDetailsPanel");
            this.RenderQueueItemDetailsPanel.Name = "RenderQueueItemDetailsPanel";
            // 
            // RenderQueueItemIDTextBox
            // 
            this.RenderQueueItemIDTextBox.Bold = false;
            resources.ApplyResources(this.RenderQueueItemIDTextBox, "RenderQueueItemIDTextBox");
            this.RenderQueueItemIDTextBox.Name = "RenderQueueItemIDTextBox";
            this.RenderQueueItemIDTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("RenderQueueItemIDTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemIDTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemIDTextBox.TabStop = false;
            // 
            // label16
            // 
            this.label16.Appearance.Font = ((Font)(resources.GetObject("label16.Appearance.Font")));
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.Appearance.Font = ((Font)(resources.GetObject("label17.Appearance.Font")));
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.Appearance.Font = ((Font)(resources.GetObject("label18.Appearance.Font")));
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            this.label19.Appearance.Font = ((Font)(resources.GetObject("label19.Appearance.Font")));
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // RenderQueueItemTypeTextBox
            // 
            this.RenderQueueItemTypeTextBox.Bold = false;
            resources.ApplyResources(this.RenderQueueItemTypeTextBox, "RenderQueueItemTypeTextBox");
            this.RenderQueueItemTypeTextBox.Name = "RenderQueueItemTypeTextBox";
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("RenderQueueItemTypeTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemTypeTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemTypeTextBox.TabStop = false;
            // 
            // RenderQueueItemDateTextBox
            // 
            this.RenderQueueItemDateTextBox.Bold = false;
            resources.ApplyResources(this.RenderQueueItemDateTextBox, "RenderQueueItemDateTextBox");
            this.RenderQueueItemDateTextBox.Name = "RenderQueueItemDateTextBox";
            this.RenderQueueItemDateTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("RenderQueueItemDateTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemDateTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemDateTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemDateTextBox.TabStop = false;
            // 
            // RenderQueueItemSourcePathTextBox
            // 
            resources.ApplyResources(this.RenderQueueItemSourcePathTextBox, "RenderQueueItemSourcePathTextBox");
            this.RenderQueueItemSourcePathTextBox.Bold = false;
            this.RenderQueueItemSourcePathTextBox.Name = "RenderQueueItemSourcePathTextBox";
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("RenderQueueItemSourcePathTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemSourcePathTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemSourcePathTextBox.TabStop = false;
            // 
            // RenderQueueItemDestinationPathTextBox
            // 
            resources.ApplyResources(this.RenderQueueItemDestinationPathTextBox, "RenderQueueItemDestinationPathTextBox");
            this.RenderQueueItemDestinationPathTextBox.Bold = false;
            this.RenderQueueItemDestinationPathTextBox.Name = "RenderQueueItemDestinationPathTextBox";
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("RenderQueueItemDestinationPathTextBox.Properties.Appearance.Font")));
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemDestinationPathTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemDestinationPathTextBox.TabStop = false;
            // 
            // label20
            // 
            this.label20.Appearance.Font = ((Font)(resources.GetObject("label20.Appearance.Font")));
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // columnHeader9 .. columnHeader13
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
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
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.Appearance.Font")));
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPagesDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dirtyPagesDisplayModeComboBox.Properties.Buttons"))))});
            this.dirtyPagesDisplayModeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dirtyPagesDisplayModeComboBox.SelectedIndexChanged += new EventHandler(this.dirtyPagesDisplayModeComboBox_SelectedIndexChanged);
            // 
            // dirtyPageDetailsPanel
            // 
            resources.ApplyResources(this.dirtyPageDetailsPanel, "dirtyPageDetailsPanel");
            this.dirtyPageDetailsPanel.Appearance.BackColor = ((Color)(resources.GetObject("dirtyPageDetailsPanel.Appearance.BackColor")));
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
            this.label1.Appearance.Font = ((Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dirtyPageDateTextBox
            // 
            this.dirtyPageDateTextBox.Bold = false;
            resources.ApplyResources(this.dirtyPageDateTextBox, "dirtyPageDateTextBox");
            this.dirtyPageDateTextBox.Name = "dirtyPageDateTextBox";
            this.dirtyPageDateTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyPageDateTextBox.Properties.Appearance.Font")));
            this.dirtyPageDateTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPageDateTextBox.Properties.ReadOnly = true;
            this.dirtyPageDateTextBox.TabStop = false;
            // 
            // dirtyPageIDTextBox
            // 
            this.dirtyPageIDTextBox.Bold = false;
            resources.ApplyResources(this.dirtyPageIDTextBox, "dirtyPageIDTextBox");
            this.dirtyPageIDTextBox.Name = "dirtyPageIDTextBox";
            this.dirtyPageIDTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyPageIDTextBox.Properties.Appearance.Font")));
            this.dirtyPageIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPageIDTextBox.Properties.ReadOnly = true;
            this.dirtyPageIDTextBox.TabStop = false;
            // 
            // label7
            // 
            this.label7.Appearance.Font = ((Font)(resources.GetObject("label7.Appearance.Font")));
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.Appearance.Font = ((Font)(resources.GetObject("label8.Appearance.Font")));
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            this.label10.Appearance.Font = ((Font)(resources.GetObject("label10.Appearance.Font")));
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // dirtyPageNameTextBox
            // 
            resources.ApplyResources(this.dirtyPageNameTextBox, "dirtyPageNameTextBox");
            this.dirtyPageNameTextBox.Bold = false;
            this.dirtyPageNameTextBox.Name = "dirtyPageNameTextBox";
            this.dirtyPageNameTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyPageNameTextBox.Properties.Appearance.Font")));
            this.dirtyPageNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPageNameTextBox.Properties.ReadOnly = true;
            this.dirtyPageNameTextBox.TabStop = false;
            // 
            // dirtyPagePathTextBox
            // 
            resources.ApplyResources(this.dirtyPagePathTextBox, "dirtyPagePathTextBox");
            this.dirtyPagePathTextBox.Bold = false;
            this.dirtyPagePathTextBox.Name = "dirtyPagePathTextBox";
            this.dirtyPagePathTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyPagePathTextBox.Properties.Appearance.Font")));
            this.dirtyPagePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPagePathTextBox.Properties.ReadOnly = true;
            this.dirtyPagePathTextBox.TabStop = false;
            // 
            // dirtyJobsDisplayModeComboBox
            // 
            resources.ApplyResources(this.dirtyJobsDisplayModeComboBox, "dirtyJobsDisplayModeComboBox");
            this.dirtyJobsDisplayModeComboBox.Name = "dirtyJobsDisplayModeComboBox";
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.Appearance.Font")));
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobsDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dirtyJobsDisplayModeComboBox.Properties.Buttons"))))});
            this.dirtyJobsDisplayModeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dirtyJobsDisplayModeComboBox.SelectedIndexChanged += new EventHandler(this.dirtyJobsDisplayModeComboBox_SelectedIndexChanged);
            // 
            // dirtyJobDetailsPanel
            // 
            resources.ApplyResources(this.dirtyJobDetailsPanel, "dirtyJobDetailsPanel");
            this.dirtyJobDetailsPanel.Appearance.BackColor = ((Color)(resources.GetObject("dirtyJobDetailsPanel.Appearance.BackColor")));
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
            this.dirtyJobDetailsPanel.Name = "dirtyJobDetailsPanel";
            // 
            // dirtyJobOriginalIDTextBox
            // 
            this.dirtyJobOriginalIDTextBox.Bold = false;
            resources.ApplyResources(this.dirtyJobOriginalIDTextBox, "dirtyJobOriginalIDTextBox");
            this.dirtyJobOriginalIDTextBox.Name = "dirtyJobOriginalIDTextBox";
            this.dirtyJobOriginalIDTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobOriginalIDTextBox.Properties.Appearance.Font")));
            this.dirtyJobOriginalIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobOriginalIDTextBox.Properties.ReadOnly = true;
            this.dirtyJobOriginalIDTextBox.TabStop = false;
            // 
            // label12
            // 
            this.label12.Appearance.Font = ((Font)(resources.GetObject("label12.Appearance.Font")));
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // dirtyJobIDTextBox
            // 
            this.dirtyJobIDTextBox.Bold = false;
            resources.ApplyResources(this.dirtyJobIDTextBox, "dirtyJobIDTextBox");
            this.dirtyJobIDTextBox.Name = "dirtyJobIDTextBox";
            this.dirtyJobIDTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobIDTextBox.Properties.Appearance.Font")));
            this.dirtyJobIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobIDTextBox.Properties.ReadOnly = true;
            this.dirtyJobIDTextBox.TabStop = false;
            // 
            // label11
            // 
            this.label11.Appearance.Font = ((Font)(resources.GetObject("label11.Appearance.Font")));
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label15
            // 
            this.label15.Appearance.Font = ((Font)(resources.GetObject("label15.Appearance.Font")));
            this.label15.Appearance.ForeColor = ((Color)(resources.GetObject("label15.Appearance.ForeColor")));
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label9
            // 
            this.label9.Appearance.Font = ((Font)(resources.GetObject("label9.Appearance.Font")));
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // dirtyJobOriginalTypeTextBox
            // 
            this.dirtyJobOriginalTypeTextBox.Bold = false;
            resources.ApplyResources(this.dirtyJobOriginalTypeTextBox, "dirtyJobOriginalTypeTextBox");
            this.dirtyJobOriginalTypeTextBox.Name = "dirtyJobOriginalTypeTextBox";
            this.dirtyJobOriginalTypeTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobOriginalTypeTextBox.Properties.Appearance.Font")));
            this.dirtyJobOriginalTypeTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobOriginalTypeTextBox.Properties.ReadOnly = true;
            this.dirtyJobOriginalTypeTextBox.TabStop = false;
            // 
            // label5
            // 
            this.label5.Appearance.Font = ((Font)(resources.GetObject("label5.Appearance.Font")));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // dirtyJobTypeTextBox
            // 
            this.dirtyJobTypeTextBox.Bold = false;
            resources.ApplyResources(this.dirtyJobTypeTextBox, "dirtyJobTypeTextBox");
            this.dirtyJobTypeTextBox.Name = "dirtyJobTypeTextBox";
            this.dirtyJobTypeTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobTypeTextBox.Properties.Appearance.Font")));
            this.dirtyJobTypeTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobTypeTextBox.Properties.ReadOnly = true;
            this.dirtyJobTypeTextBox.TabStop = false;
            // 
            // dirtyJobNameTextBox
            // 
            resources.ApplyResources(this.dirtyJobNameTextBox, "dirtyJobNameTextBox");
            this.dirtyJobNameTextBox.Bold = false;
            this.dirtyJobNameTextBox.Name = "dirtyJobNameTextBox";
            this.dirtyJobNameTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobNameTextBox.Properties.Appearance.Font")));
            this.dirtyJobNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobNameTextBox.Properties.ReadOnly = true;
            this.dirtyJobNameTextBox.TabStop = false;
            // 
            // dirtyJobDateTextBox
            // 
            this.dirtyJobDateTextBox.Bold = false;
            resources.ApplyResources(this.dirtyJobDateTextBox, "dirtyJobDateTextBox");
            this.dirtyJobDateTextBox.Name = "dirtyJobDateTextBox";
            this.dirtyJobDateTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobDateTextBox.Properties.Appearance.Font")));
            this.dirtyJobDateTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobDateTextBox.Properties.ReadOnly = true;
            this.dirtyJobDateTextBox.TabStop = false;
            // 
            // dirtyJobSourceTextBox
            // 
            resources.ApplyResources(this.dirtyJobSourceTextBox, "dirtyJobSourceTextBox");
            this.dirtyJobSourceTextBox.Bold = false;
            this.dirtyJobSourceTextBox.Name = "dirtyJobSourceTextBox";
            this.dirtyJobSourceTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("dirtyJobSourceTextBox.Properties.Appearance.Font")));
            this.dirtyJobSourceTextBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobSourceTextBox.Properties.ReadOnly = true;
            this.dirtyJobSourceTextBox.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.webSettingsTabPageSelectorControl);
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // webSettingsTabPageSelectorControl
            // 
            resources.ApplyResources(this.webSettingsTabPageSelectorControl, "webSettingsTabPageSelectorControl");
            this.webSettingsTabPageSelectorControl.Appearance.BackColor = ((Color)(resources.GetObject("webSettingsTabPageSelectorControl.Appearance.BackColor")));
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
            this.xtraTabPage1.Appearance.PageClient.BackColor = ((Color)(resources.GetObject("xtraTabPage1.Appearance.PageClient.BackColor")));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.dirtyPagesGridControl);
            this.groupControl1.Controls.Add(this.dirtyPageDetailsPanel);
            this.groupControl1.Controls.Add(this.dirtyPagesDisplayModeComboBox);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.HasPadding = true;
            this.groupControl1.Name = "groupControl1";
            // 
            // dirtyPagesGridControl
            // 
            resources.ApplyResources(this.dirtyPagesGridControl, "dirtyPagesGridControl");
            this.dirtyPagesGridControl.MainView = this.dirtyPagesGridView;
            this.dirtyPagesGridControl.Name = "dirtyPagesGridControl";
            this.dirtyPagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.dirtyPagesGridView});
            // 
            // dirtyPagesGridView
            // 
            this.dirtyPagesGridView.Appearance.Empty.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.Empty.Font")));
            this.dirtyPagesGridView.Appearance.EvenRow.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.EvenRow.Font")));
            this.dirtyPagesGridView.Appearance.FocusedCell.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedCell.Font")));
            this.dirtyPagesGridView.Appearance.FocusedRow.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.FocusedRow.Font")));
            this.dirtyPagesGridView.Appearance.GroupPanel.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.GroupPanel.Font")));
            this.dirtyPagesGridView.Appearance.GroupRow.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.GroupRow.Font")));
            this.dirtyPagesGridView.Appearance.HeaderPanel.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.HeaderPanel.Font")));
            this.dirtyPagesGridView.Appearance.OddRow.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.OddRow.Font")));
            this.dirtyPagesGridView.Appearance.Row.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.Row.Font")));
            this.dirtyPagesGridView.Appearance.SelectedRow.Font = ((Font)(resources.GetObject("dirtyPagesGridView.Appearance.SelectedRow.Font")));
            this.dirtyPagesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dirtyPagesGridView.Columns.AddRange(new GridColumn[] {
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
            this.xtraTabPage2.Appearance.PageClient.BackColor = ((Color)(resources.GetObject("xtraTabPage2.Appearance.PageClient.BackColor")));
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.myGroupControl1);
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // myGroupControl1
            // 
            this.myGroupControl1.Controls.Add(this.dirtyJobsGridControl);
            this.myGroupControl1.Controls.Add(this.dirtyJobDetailsPanel);
            this.myGroupControl1.Controls.Add(this.dirtyJobsDisplayModeComboBox);
            resources.ApplyResources(this.myGroupControl1, "myGroupControl1");
            this.myGroupControl1.HasPadding = true;
            this.myGroupControl1.Name = "myGroupControl1";
            // 
            // dirtyJobsGridControl
            // 
            resources.ApplyResources(this.dirtyJobsGridControl, "dirtyJobsGridControl");
            this.dirtyJobsGridControl.MainView = this.dirtyJobsGridView;
            this.dirtyJobsGridControl.Name = "dirtyJobsGridControl";
            this.dirtyJobsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.dirtyJobsGridView});
            // 
            // dirtyJobsGridView
            // 
            this.dirtyJobsGridView.Appearance.Empty.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.Empty.Font")));
            this.dirtyJobsGridView.Appearance.EvenRow.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.EvenRow.Font")));
            this.dirtyJobsGridView.Appearance.FocusedCell.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedCell.Font")));
            this.dirtyJobsGridView.Appearance.FocusedRow.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.FocusedRow.Font")));
            this.dirtyJobsGridView.Appearance.GroupPanel.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.GroupPanel.Font")));
            this.dirtyJobsGridView.Appearance.GroupRow.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.GroupRow.Font")));
            this.dirtyJobsGridView.Appearance.HeaderPanel.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.HeaderPanel.Font")));
            this.dirtyJobsGridView.Appearance.OddRow.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.OddRow.Font")));
            this.dirtyJobsGridView.Appearance.Row.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.Row.Font")));
            this.dirtyJobsGridView.Appearance.SelectedRow.Font = ((Font)(resources.GetObject("dirtyJobsGridView.Appearance.SelectedRow.Font")));
            this.dirtyJobsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dirtyJobsGridView.Columns.AddRange(new GridColumn[] {
                this.dirtyJobsIDGridColumn,
                this.dirtyJobsNameGridColumn,
                this.dirtyJobsTypeGridColumn,
                this.dirtyJobsDateGridColumn,
                this.dirtyJobsSourcePathGridColumn});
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
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // RawDirtyPublishItemsForm
            // 
            this.AcceptButton = this.buttonClose;
            this.Appearance.Font = ((Font)(resources.GetObject("RawDirtyPublishItemsForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RawDirtyPublishItemsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.RawDirtyPublishItemsFormNew_FormClosing);
            this.Load += new EventHandler(this.RawDirtyPublishItemsFormNew_Load);
            ((ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)(this.RenderQueueItemDetailsPanel)).EndInit();
            this.RenderQueueItemDetailsPanel.ResumeLayout(false);
            this.RenderQueueItemDetailsPanel.PerformLayout();
            ((ISupportInitialize)(this.RenderQueueItemIDTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.RenderQueueItemTypeTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.RenderQueueItemDateTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.RenderQueueItemSourcePathTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyPageDetailsPanel)).EndInit();
            this.dirtyPageDetailsPanel.ResumeLayout(false);
            this.dirtyPageDetailsPanel.PerformLayout();
            ((ISupportInitialize)(this.dirtyPageDateTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyPageIDTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyPageNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyPagePathTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobsDisplayModeComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobDetailsPanel)).EndInit();
            this.dirtyJobDetailsPanel.ResumeLayout(false);
            this.dirtyJobDetailsPanel.PerformLayout();
            ((ISupportInitialize)(this.dirtyJobOriginalIDTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobIDTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobOriginalTypeTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobTypeTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobDateTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.dirtyJobSourceTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.webSettingsTabPageSelectorControl)).EndInit();
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.dirtyPagesGridControl)).EndInit();
            ((ISupportInitialize)(this.dirtyPagesGridView)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)(this.myGroupControl1)).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.dirtyJobsGridControl)).EndInit();
            ((ISupportInitialize)(this.dirtyJobsGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region UWL
        /// <summary>
        /// Read-only adapter over a WebPage. It exposes the names the page grid columns bind to:
        /// Date reads ModifyDate and Path reads TreePath.
        /// </summary>
        private class PageWrapper
        {
            private readonly NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage _page;

            public PageWrapper(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage page)
            {
                _page = page;
            }

            /// <summary>
            /// Gives updateDirtyPageDetails the underlying page behind a selected row.
            /// </summary>
            public NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage Page
            {
                get { return _page; }
            }

            public int ID
            {
                get { return _page.ID; }
            }

            public string Name
            {
                get { return _page.Name; }
            }

            public DateTime Date
            {
                get { return _page.ModifyDate; }
            }

            public string Path
            {
                get { return _page.TreePath; }
            }
        }

        /// <summary>
        /// Read-only adapter over a job info object for the job grid. Name reads UserReadableName,
        /// and SourcePath reads RelativePath.
        /// </summary>
        private class JobWrapper
        {
            private readonly PublishFileOperationJobInfo _job;

            public JobWrapper(PublishFileOperationJobInfo job)
            {
                _job = job;
            }

            /// <summary>
            /// Gives updateDirtyJobDetails access to fields that have no grid column, such as
            /// OriginalID and OriginalType.
            /// </summary>
            public PublishFileOperationJobInfo Job
            {
                get { return _job; }
            }

            public int ID
            {
                get { return _job.ID; }
            }

            public string Name
            {
                get { return _job.UserReadableName; }
            }

            /// <summary>
            /// Works out the localized description each time it is read, rather than storing it.
            /// </summary>
            public string Type
            {
                get { return StringHelper.GetEnumDescription(_job.OperationType); }
            }

            public DateTime Date
            {
                get { return _job.Date; }
            }

            public string SourcePath
            {
                get { return _job.RelativePath; }
            }
        }
        #endregion
    }
}
