/*
 * Shows two grids, one of pages and one of file-operation jobs, whose IDs come from the in-memory
 * dirty managers handed over by Initialize, each filtered by its own display-mode combo box.
 * Initialize must run before the form loads, because Load fills the grids straight from those
 * managers. Load zooms and centres the form, fills both combos with every enum value and then
 * fills the grids, restores the saved combo choices, and binds the tab selector. Changing a grid's
 * selection or focus copies the single selected row into a details panel, and DoUpdateUI shows
 * that panel only while exactly one row is selected. Closing saves the combo choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
    public partial class RawDirtyBuildItemsForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        /// <summary>
        /// Set only by Initialize and null until then; the fill methods read IDs and jobs from
        /// these without checking for null.
        /// </summary>
        private BuildPageDirtyInMemoryManager _pageDirtyManager;
        private BuildJobDirtyInMemoryManager _jobDirtyManager;
        /// <summary>
        /// True while InitiallyFillLists rebuilds the combos, so the fill methods return early
        /// instead of reading a SelectedItem from a half-built list.
        /// </summary>
        private bool _duringFill;

        /// <summary>
        /// Owned by the form and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonClose;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl RenderItemCountLabel;
        private SolsaRel.Skinning.CustomGroup.MyGroupControl groupBox4;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl RenderQueueItemDetailsPanel;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit RenderQueueItemIDTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label16;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label17;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label18;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label19;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit RenderQueueItemTypeTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit RenderQueueItemDateTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit RenderQueueItemSourcePathTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit RenderQueueItemDestinationPathTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label20;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdRemoveAllRenderQueueItems;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl dirtyJobDetailsPanel;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobIDTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobTypeTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobDateTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobSourceTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobDestinationTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label6;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl dirtyPageDetailsPanel;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyPageIDTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label7;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label8;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label10;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyPageNameTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyPagePathTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyPageDateTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label9;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobNameTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobOriginalIDTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label12;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label11;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit dirtyJobOriginalTypeTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label15;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit dirtyJobsDisplayModeComboBox;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl xtraTabControl1;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage1;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage2;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit dirtyPagesDisplayModeComboBox;
        private SolsaRel.Skinning.CustomGrid.MyGridControl dirtyPagesGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView dirtyPagesGridView;
        private GridColumn dirtyPageNameGridColumn;
        private GridColumn dirtyPagePathGridColumn;
        private GridColumn dirtyPageIDGridColumn;
        private GridColumn dirtyPageDateGridColumn;
        private SolsaRel.Skinning.CustomGrid.MyGridControl dirtyJobsGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView dirtyJobsGridView;
        private GridColumn dirtyJobsIDGridColumn;
        private GridColumn dirtyJobsNameGridColumn;
        private GridColumn dirtyJobsTypeGridColumn;
        private GridColumn dirtyJobsDateGridColumn;
        private GridColumn dirtyJobsSourcePathGridColumn;
        private GridColumn dirtyJobsDestinationPathGridColumn;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl webSettingsTabPageSelectorControl;
        private SolsaRel.Skinning.CustomGroup.MyGroupControl myGroupControl1;
        private SolsaRel.Skinning.CustomGroup.MyGroupControl groupControl1;

        /// <summary>
        /// Enter and Escape both trigger the close button, because it is both the accept and the
        /// cancel button.
        /// </summary>
        public RawDirtyBuildItemsForm()
        {
            InitializeComponent();

            AcceptButton = buttonClose;
            CancelButton = buttonClose;
        }

        /// <summary>
        /// Selects the starting tab and stores both managers; the tabIndex must be a valid page
        /// index of the tab control.
        /// </summary>
        public void Initialize(int tabIndex, BuildPageDirtyInMemoryManager pageDirtyManager, BuildJobDirtyInMemoryManager jobDirtyManager)
        {
            xtraTabControl1.SelectedTabPageIndex = tabIndex;

            _pageDirtyManager = pageDirtyManager;
            _jobDirtyManager = jobDirtyManager;
        }

        /// <summary>
        /// Skips all work in the designer, while the application is exiting, or when the controller
        /// rejects this update. Otherwise each details panel is visible only for exactly one
        /// selected row, so zero or several rows hide it; the update methods likewise write only
        /// for one row, which keeps stale text out of sight.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignMode || MainHost.Current.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            dirtyPageDetailsPanel.Visible = dirtyPagesGridView.SelectedRowsCount == 1;
            dirtyJobDetailsPanel.Visible = dirtyJobsGridView.SelectedRowsCount == 1;
        }

        /// <summary>
        /// Rebuilds both combo lists with the fill guard set, then fills each grid once after the
        /// guard is cleared.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            _duringFill = true;
            try
            {
                dirtyPagesDisplayModeComboBox.Properties.Items.Clear();
                // Each entry pairs the enum's description, which is the visible text, with its
                // value; fillDirtyPages casts SelectedItem back to this Pair type and reads
                // Second.
                foreach (PageFillMode fillMode in Enum.GetValues(typeof(PageFillMode)))
                {
                    dirtyPagesDisplayModeComboBox.Properties.Items.Add(new Pair<string, PageFillMode>(fillMode.GetEnumDescription(), fillMode));
                }
                // Picks the first enum value as the default mode; a saved choice may replace it
                // later in Load.
                dirtyPagesDisplayModeComboBox.SelectedIndex = 0;

                dirtyJobsDisplayModeComboBox.Properties.Items.Clear();
                foreach (JobFillMode fillMode in Enum.GetValues(typeof(JobFillMode)))
                {
                    dirtyJobsDisplayModeComboBox.Properties.Items.Add(new Pair<string, JobFillMode>(fillMode.GetEnumDescription(), fillMode));
                }
                dirtyJobsDisplayModeComboBox.SelectedIndex = 0;
            }
            finally
            {
                // Cleared in finally so that an exception while adding items cannot leave both
                // fill methods disabled.
                _duringFill = false;
            }

            // The handlers ignore their sender and arguments, so null is passed to run the fill
            // and the UI update directly.
            dirtyPagesDisplayModeComboBox_SelectedIndexChanged(null, null);
            dirtyJobsDisplayModeComboBox_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Replaces the page grid's rows with the pages for the current mode and selects the first
        /// row.
        /// </summary>
        private void fillDirtyPages()
        {
            if (_duringFill)
            {
                return;
            }

            using (new WaitCursor(this))
            {
                PageFillMode fillMode = ((Pair<string, PageFillMode>)dirtyPagesDisplayModeComboBox.SelectedItem).Second;
                IntCollection ids;
                // Every PageFillMode value is offered in the combo, so a new enum member needs a
                // case here or the default throws.
                switch (fillMode)
                {
                    case PageFillMode.AllDirty:
                        ids = new IntCollection(_pageDirtyManager.AllDirtyPageIDs);
                        break;
                    case PageFillMode.AllToBuild:
                        ids = new IntCollection(_pageDirtyManager.AllPageIDsToBuild);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Turns the IDs into page objects through the current project's page manager.
                IEnumerable<WebPage> pages = MainHost.Current.WebProject.PageManager.GetPagesWithIDs(ids.ToArray());

                List<PageWrapper> pageList = new List<PageWrapper>();
                foreach (WebPage page in pages)
                {
                    pageList.Add(new PageWrapper(page));
                }

                // Assigning a new array replaces all previous rows in one step.
                dirtyPagesGridControl.DataSource = pageList.ToArray();

                // With an empty result no row is selected, so the details panel stays hidden.
                if (dirtyPagesGridView.RowCount > 0)
                {
                    dirtyPagesGridView.SelectRow(0);
                }
            }
        }

        /// <summary>
        /// Works like fillDirtyPages, except that each job is looked up one by one through the job
        /// manager instead of through the project.
        /// </summary>
        private void fillDirtyJobs()
        {
            if (_duringFill)
            {
                return;
            }

            using (new WaitCursor(this))
            {
                JobFillMode fillMode = ((Pair<string, JobFillMode>)dirtyJobsDisplayModeComboBox.SelectedItem).Second;
                IntCollection ids;
                // The same rule holds as for pages: every JobFillMode value needs a case here, or
                // the default throws.
                switch (fillMode)
                {
                    case JobFillMode.AllDirty:
                        ids = new IntCollection(_jobDirtyManager.AllDirtyJobIDs);
                        break;
                    case JobFillMode.AllToCopy:
                        ids = new IntCollection(_jobDirtyManager.AllJobIDsToCopy);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                List<JobWrapper> jobList = new List<JobWrapper>();
                // Each listed ID is resolved with GetJobByID, and the wrapper is added whatever
                // that call returns.
                foreach (int jobID in ids)
                {
                    RenderFileOperationJobInfo jobInfo = _jobDirtyManager.GetJobByID(jobID);
                    jobList.Add(new JobWrapper(jobInfo));
                }

                dirtyJobsGridControl.DataSource = jobList.ToArray();

                if (dirtyJobsGridView.RowCount > 0)
                {
                    dirtyJobsGridView.SelectRow(0);
                }
            }
        }

        /// <summary>
        /// Copies the one selected page into the details boxes; for zero or several selected rows
        /// it leaves the text as it was.
        /// </summary>
        private void updateDirtyPageDetails()
        {
            if (dirtyPagesGridView.SelectedRowsCount == 1)
            {
                // GetSelectedRows returns row handles, which GetRow turns into the bound
                // PageWrapper.
                PageWrapper pageWrapper = (PageWrapper)dirtyPagesGridView.GetRow(dirtyPagesGridView.GetSelectedRows()[0]);
                WebPage page = pageWrapper.Page;

                // The invariant culture keeps the ID text the same whatever the user's regional
                // settings are.
                dirtyPageIDTextBox.Text = page.ID.ToString(CultureInfo.InvariantCulture);
                dirtyPageNameTextBox.Text = page.Name;
                dirtyPageDateTextBox.Text = page.ModifyDate.FormatDateAndTime();
                dirtyPagePathTextBox.Text = page.TreePath;
            }
        }

        /// <summary>
        /// Fills the job details in the same way as for pages, only when exactly one row is
        /// selected.
        /// </summary>
        private void updateDirtyJobDetails()
        {
            if (dirtyJobsGridView.SelectedRowsCount == 1)
            {
                JobWrapper jobWrapper = (JobWrapper)dirtyJobsGridView.GetRow(dirtyJobsGridView.GetSelectedRows()[0]);
                RenderFileOperationJobInfo job = jobWrapper.Job;

                dirtyJobIDTextBox.Text = job.ID.ToString(CultureInfo.InvariantCulture);
                // The original ID and type are shown beside the current ID and operation type.
                dirtyJobOriginalIDTextBox.Text = job.OriginalID.ToString(CultureInfo.InvariantCulture);
                dirtyJobNameTextBox.Text = job.UserReadableName;
                dirtyJobTypeTextBox.Text = job.OperationType.GetEnumDescription();
                dirtyJobDateTextBox.Text = job.Date.FormatDateAndTime();
                // RelativePath1 fills the source box and RelativePath2 fills the destination box.
                dirtyJobSourceTextBox.Text = job.RelativePath1;
                dirtyJobDestinationTextBox.Text = job.RelativePath2;
                dirtyJobOriginalTypeTextBox.Text = job.OriginalType.GetEnumDescription();
            }
        }

        #region events

        /// <summary>
        /// Does nothing in the designer; at run time the order matters, because the combos must
        /// hold their items before their saved state can be restored.
        /// </summary>
        private void rawDirtyBuildItemsForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // Suggests an 80 percent zoom to PersistanceHelper.ZoomForm.
            RestoreInformation restoreInfo = new RestoreInformation
            {
                SuggestZoomPercent = 80,
            };

            PersistanceHelper.ZoomForm(this, restoreInfo);
            CenterToParent();

            InitiallyFillLists();
            // Runs after InitiallyFillLists, so a stored choice can select an item that already
            // exists in the list.
            PersistanceHelper.RestoreState(dirtyPagesDisplayModeComboBox);
            PersistanceHelper.RestoreState(dirtyJobsDisplayModeComboBox);

            // Binds the tab control's events and links the selector list to the tab pages, so
            // choosing an entry switches the tab.
            ConnectTabControlInitializingEvents(xtraTabControl1);
            webSettingsTabPageSelectorControl.BindToTabControl(xtraTabControl1);

            // Sets the first panel visibility once the grids have been filled.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Stores both combo choices so the next Load can restore them.
        /// </summary>
        private void rawDirtyBuildItemsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(dirtyPagesDisplayModeComboBox);
            PersistanceHelper.SaveState(dirtyJobsDisplayModeComboBox);
        }
        #endregion

        /// <summary>
        /// Refills the page grid for the new mode; the UI update then fixes the panel visibility
        /// for the new selection.
        /// </summary>
        private void dirtyPagesDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillDirtyPages();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// The same as the page handler, but for the job grid.
        /// </summary>
        private void dirtyJobsDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillDirtyJobs();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Both selection and focus changes refresh the details, so moving with the keyboard and
        /// clicking rows both keep the panel current.
        /// </summary>
        private void dirtyPagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            updateDirtyPageDetails();
            PerformUpdateUI(null);
        }

        private void dirtyPagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            updateDirtyPageDetails();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Only the date column is formatted, and its value is cast to DateTime so it uses the same
        /// format as the details date box.
        /// </summary>
        private void dirtyPagesGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == dirtyPageDateGridColumn)
            {
                e.DisplayText = ((DateTime)e.Value).FormatDateAndTime();
            }
        }

        /// <summary>
        /// Formats the job date column in the same way as the page date column.
        /// </summary>
        private void dirtyJobsGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == dirtyJobsDateGridColumn)
            {
                e.DisplayText = ((DateTime)e.Value).FormatDateAndTime();
            }
        }

        /// <summary>
        /// The UI update runs before the details are written, the reverse of the page handlers;
        /// both run inside the same event.
        /// </summary>
        private void dirtyJobsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
            updateDirtyJobDetails();
        }

        private void dirtyJobsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
            updateDirtyJobDetails();
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
