/*
 * Shows, in two tabs, the pages and the file operation jobs held by two in-memory dirty managers.
 * Each tab has a read-only grid and a combo box that picks which ID set to list. Initialize must
 * run before the form loads, because the Load handler fills both grids from the managers stored
 * there. On load the form zooms itself, fills both combo boxes from the private fill-mode enums
 * and restores each combo's last index. It then binds the left selector list to the tab control.
 * Wrapper classes expose each item under property names that match the grid columns' field names,
 * and closing the form saves both indexes.
 */
namespace NorvoFen.Main.BuildPublish.Extended {
    #region using directives

    using System;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;

    using EltaTor.Common;
    using EltaTor.Common.Collections;
    using EltaTor.Tools;
    using EltaTor.Tools.Storage;
    using EltaTor.WinForms.Common;
    using EltaTor.WinForms.Persistance;

    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBase.Collections;
    using NorvoFen.RuntimeBase.Localization;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using EltaTor.Tools.Text;

    #endregion

    public partial class RawDirtyBuildItemsForm : DevExpressXtraFormBase {
        #region constructors and destructors

        /// <summary>
        /// Enter and Escape both close the dialog because the close button is both accept and
        /// cancel button. The grid views' Init runs only at run time, never inside the designer.
        /// </summary>
        public RawDirtyBuildItemsForm() {
            this.InitializeComponent();

            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;

            if (!this.DesignMode) {
                this.dirtyJobsGridView.Init();
                this.dirtyPagesGridView.Init();
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// tabIndex chooses the tab shown first. The two managers are read later by fillDirtyPages
        /// and fillDirtyJobs, so this must be called before the form is shown; otherwise those
        /// methods dereference null fields.
        /// </summary>
        public void Initialize(
            int tabIndex, BuildPageDirtyInMemoryManager pageDirtyManager, BuildJobDirtyInMemoryManager jobDirtyManager) {
            this.xtraTabControl1.SelectedTabPageIndex = tabIndex;
            this._pageDirtyManager = pageDirtyManager;
            this._jobDirtyManager = jobDirtyManager;
        }

        /// <summary>
        /// Does nothing while designing or while the application is exiting. Otherwise the base
        /// update runs only for information that UuiController accepts.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (!this.DesignMode && !MainHost.Instance.IsExiting) {
                if (this.UuiController.ShouldProcess(information)) {
                    base.DoUpdateUI(information);
                }
            }
        }

        /// <summary>
        /// _duringFill stays true while items are added and SelectedIndex is set to 0. That
        /// assignment can raise SelectedIndexChanged, and the flag makes the fill methods return at
        /// once instead of filling against half-built lists. The finally block clears the flag even
        /// if filling throws. Each handler is then called once directly to load its grid. Item1 of
        /// each tuple is the localized text shown through DisplayMember, and Item2 is the enum
        /// value.
        /// </summary>
        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();

            this._duringFill = true;

            try {
                this.dirtyPagesDisplayModeComboBox.Properties.Items.Clear();
                // Enum.GetValues yields members ordered by numeric value, so the combo index
                // equals the enum value: index 0 is AllDirty and index 1 is AllToBuild.
                foreach (var fillMode in (PageFillMode[])Enum.GetValues(typeof(PageFillMode))) {
                    this.dirtyPagesDisplayModeComboBox.Properties.Items.Add(
                        new MyTuple<string, PageFillMode>(StringHelper.GetEnumDescription(fillMode, true), fillMode));
                }

                this.dirtyPagesDisplayModeComboBox.SelectedIndex = 0;

                this.dirtyJobsDisplayModeComboBox.Properties.Items.Clear();
                foreach (var fillMode in (JobFillMode[])Enum.GetValues(typeof(JobFillMode))) {
                    this.dirtyJobsDisplayModeComboBox.Properties.Items.Add(
                        new MyTuple<string, JobFillMode>(StringHelper.GetEnumDescription(fillMode, true), fillMode));
                }

                this.dirtyJobsDisplayModeComboBox.SelectedIndex = 0;
            } finally {
                this._duringFill = false;
            }
            this.dirtyPagesDisplayModeComboBox_SelectedIndexChanged(null, null);
            this.dirtyJobsDisplayModeComboBox_SelectedIndexChanged(null, null);
        }

        #endregion

        #region methods

        /// <summary>
        /// Copies the chosen manager ID set into an IntCollection and looks the pages up through
        /// the project's page manager. Each page is wrapped for the grid.
        /// </summary>
        private void fillDirtyPages() {
            if (!this._duringFill) {
                using (new WaitCursor(this)) {
                    var tuple = (MyTuple<string, PageFillMode>)this.dirtyPagesDisplayModeComboBox.SelectedItem;
                    var fillMode = tuple.Item2;
                    IntCollection pageIDsToShow;
                    switch (fillMode) {
                        case PageFillMode.AllDirty:
                            pageIDsToShow = new IntCollection(this._pageDirtyManager.AllDirtyPageIDs);
                            break;
                        case PageFillMode.AllToBuild:
                            pageIDsToShow = new IntCollection(this._pageDirtyManager.AllPageIDsToBuild);
                            break;
                        default:
                            // A PageFillMode member added without its own case throws here as soon
                            // as it is selected.
                            throw new ArgumentOutOfRangeException();
                    }

                    var dirtyPages =
                        MainHost.Instance.WebProject.PageManager.GetPagesWithIDs(pageIDsToShow.ToArray());
                    this.dirtyPagesGridControl.DataSource = dirtyPages.Select(
                        page => new PageWrapper(page)).ToArray();

                    // On an empty result the grid keeps no selected row.
                    if (this.dirtyPagesGridView.RowCount > 0) {
                        this.dirtyPagesGridView.SelectRow(0);
                    }
                }
            }
        }

        /// <summary>
        /// Jobs are resolved one ID at a time through the job manager. The query is deferred, so
        /// GetJobByID runs only when ToArray builds the data source.
        /// </summary>
        private void fillDirtyJobs() {
            if (!this._duringFill) {
                using (new WaitCursor(this)) {
                    var tuple = (MyTuple<string, JobFillMode>)this.dirtyJobsDisplayModeComboBox.SelectedItem;
                    var fillMode = tuple.Item2;
                    LongCollection jobIDsToShow;
                    switch (fillMode) {
                        case JobFillMode.AllDirty:
                            jobIDsToShow = new LongCollection(this._jobDirtyManager.AllDirtyJobIDs);
                            break;
                        case JobFillMode.AllToCopy:
                            jobIDsToShow = new LongCollection(this._jobDirtyManager.AllJobIDsToCopy);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    var jobs = from jobID in jobIDsToShow select this._jobDirtyManager.GetJobByID(jobID);

                    this.dirtyJobsGridControl.DataSource = jobs.Select(
                        job => new JobWrapper(job)).ToArray();

                    if (this.dirtyJobsGridView.RowCount > 0) {
                        this.dirtyJobsGridView.SelectRow(0);
                    }
                }
            }
        }

        #endregion

        #region event processing

        /// <summary>
        /// Runs InitiallyFillLists first, so both grids start in index 0 mode. The restored indexes
        /// are applied afterwards, and any changed index raises SelectedIndexChanged, which refills
        /// that grid.
        /// </summary>
        private void rawDirtyBuildItemsForm_Load(object sender, EventArgs e) {
            if (!this.DesignMode) {
                var information = new RestoreInformation { SuggestZoomPercent = 80 };
                WinFormsPersistanceHelper.ZoomForm(this, information);
                this.CenterToParent();

                this.InitiallyFillLists();

                // When nothing was saved, the current index 0 serves as the default. A saved 1
                // selects AllToBuild and lists AllPageIDsToBuild.
                this.dirtyPagesDisplayModeComboBox.SelectedIndex =
                    ConvertHelper.ToInt32(
                        PersistanceHelper.RestoreValue(
                            this.dirtyPagesDisplayModeComboBox.Name,
                            this.dirtyPagesDisplayModeComboBox.SelectedIndex));

                this.dirtyJobsDisplayModeComboBox.SelectedIndex =
                    ConvertHelper.ToInt32(
                        PersistanceHelper.RestoreValue(
                            this.dirtyJobsDisplayModeComboBox.Name, this.dirtyJobsDisplayModeComboBox.SelectedIndex));

                // The tab control's initializing events are connected before the selector list is
                // bound to it, and one UI update follows.
                this.ConnectTabControlInitializingEvents(this.xtraTabControl1);
                this.webSettingsTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.xtraTabControl1);

                this.PerformUpdateUI(null);
            }
        }
        
        /// <summary>
        /// Values are keyed by the combo boxes' Name, the same keys Load reads. Renaming a control
        /// loses its stored mode.
        /// </summary>
        private void rawDirtyBuildItemsForm_FormClosing(object sender, FormClosingEventArgs e) {
            PersistanceHelper.SaveValue(
                this.dirtyPagesDisplayModeComboBox.Name, this.dirtyPagesDisplayModeComboBox.SelectedIndex);

            PersistanceHelper.SaveValue(
                this.dirtyJobsDisplayModeComboBox.Name, this.dirtyJobsDisplayModeComboBox.SelectedIndex);
        }
        
        /// <summary>
        /// Refills the page grid for the new mode, then refreshes UI state.
        /// </summary>
        private void dirtyPagesDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.fillDirtyPages();
            PerformUpdateUI(null);
        }

        private void dirtyJobsDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.fillDirtyJobs();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Selection changes and focus changes in both grids only trigger a UI state refresh.
        /// </summary>
        private void dirtyPagesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.PerformUpdateUI(null);
        }

        private void dirtyPagesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Only the Date column gets custom text. The cast holds because PageWrapper.Date is a
        /// DateTime.
        /// </summary>
        private void dirtyPagesGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if (e.Column == this.dirtyPageDateGridColumn) {
                e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
            }
        }

        /// <summary>
        /// Same date formatting for the job grid, whose Date comes from JobWrapper.Date.
        /// </summary>
        private void dirtyJobsGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if (e.Column == this.dirtyJobsDateGridColumn) {
                e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
            }
        }

        private void dirtyJobsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            this.PerformUpdateUI(null);
        }

        private void dirtyJobsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.PerformUpdateUI(null);
        }

        #endregion

        #region helper classes

        /// <summary>
        /// Member values double as combo indexes and as the persisted value. The resource keys
        /// supply the text shown in the combo box.
        /// </summary>
        private enum JobFillMode {
            [LocalizableDescription("Str_JobFillMode_AllDirty", typeof(Resources))]
            AllDirty = 0,

            [LocalizableDescription("Str_JobFillMode_AllToCopy", typeof(Resources))]
            AllToCopy = 1,
        }

        /// <summary>
        /// Exposes a job under names matching the job grid's field names: ID, Name, Type, Date,
        /// SourcePath and DestinationPath. The grid binds by these names, so renaming a property
        /// empties its column.
        /// </summary>
        private class JobWrapper {
            #region constructors and destructors

            public JobWrapper(RenderFileOperationJobInfo job) {
                this._job = job;
            }

            #endregion

            #region public properties

            public long ID {
                get {
                    return this._job.ID;
                }
            }

            public string Name {
                get {
                    return this._job.UserReadableName;
                }
            }

            /// <summary>
            /// Turns the operation type enum into its description text for display.
            /// </summary>
            public string Type {
                get {
                    return StringHelper.GetEnumDescription(this._job.OperationType, true);
                }
            }

            public DateTime Date {
                get {
                    return this._job.Date;
                }
            }

            /// <summary>
            /// RelativePath1 feeds the source-path column and RelativePath2 feeds the
            /// destination-path column.
            /// </summary>
            public string SourcePath {
                get {
                    return this._job.RelativePath1;
                }
            }

            public string DestinationPath {
                get {
                    return this._job.RelativePath2;
                }
            }

            #endregion

            #region fields

            private readonly RenderFileOperationJobInfo _job;

            #endregion
        }

        /// <summary>
        /// Same index and persistence rules as JobFillMode, for the page tab.
        /// </summary>
        private enum PageFillMode {
            [LocalizableDescription("Str_PageFillMode_AllDirty", typeof(Resources))]
            AllDirty = 0,

            [LocalizableDescription("Str_PageFillMode_AllToBuild", typeof(Resources))]
            AllToBuild = 1,
        }

        /// <summary>
        /// Exposes a page for the four page columns. Date is the page's ModifyDate and Path is its
        /// TreePath.
        /// </summary>
        private class PageWrapper {
            #region constructors and destructors

            public PageWrapper(WebPage page) {
                this._page = page;
            }

            #endregion

            #region public properties

            public int ID {
                get {
                    return this._page.ID;
                }
            }

            public string Name {
                get {
                    return this._page.Name;
                }
            }

            public DateTime Date {
                get {
                    return this._page.ModifyDate;
                }
            }

            public string Path {
                get {
                    return this._page.TreePath;
                }
            }

            #endregion

            #region fields

            private readonly WebPage _page;

            #endregion
        }

        #endregion

        #region fields

        /// <summary>
        /// True only inside InitiallyFillLists' try block; both fill methods return immediately
        /// while it is set.
        /// </summary>
        private bool _duringFill;
        private BuildJobDirtyInMemoryManager _jobDirtyManager;
        private BuildPageDirtyInMemoryManager _pageDirtyManager;

        #endregion
    }
}
