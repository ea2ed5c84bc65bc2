/*
 * Shows the build's copy choices as a tri-state check list with two groups: four fixed "copy all"
 * rows (images, files, folders, template files) and one row per job, whose Tag holds the job ID.
 * The checked and dirty state lives in a BuildJobDirtyInMemoryManager that is created lazily on
 * first access. That manager can only be built after Initialize or InitializeSimple has stored the
 * output information. Check changes from the list are sent through applyCheckChange to the manager
 * and cascade to matching job rows. Dirty jobs are drawn in DirtyColor, and the public Set*
 * methods change the manager and the rows together.
 */
namespace NorvoFen.Main.UI.BuildPublish.Extended
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using System.Windows.Forms;

    using Zeta.EnterpriseLibrary.Windows.Controls;
    using Zeta.EnterpriseLibrary.Windows.Common;

    using NorvoFen.Main.Properties;

    using NorvoFen.RuntimeBusinessLogic;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
    using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

    using SolsaRel.General.Base;
    using SolsaRel.Skinning.CustomPanel;

    public class ExtendedBuildAssetListUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Foreground colour for rows whose job or group is dirty; markItemDirty resets clean rows
        /// to Color.Empty, which falls back to the list's default colour.
        /// </summary>
        private static readonly Color DirtyColor = Color.OrangeRed;

        private System.ComponentModel.IContainer components;

        private ExtendedListViewControl assetsListView;

        private ColumnHeader columnHeader1;

        private MyThinBorderPanel myThinBorderPanel2;

        /// <summary>
        /// Passed to the manager's constructor, so it only has an effect if it is set before the
        /// first access to JobDirtyManager.
        /// </summary>
        private bool _wantPrefillInternal = true;

        /// <summary>
        /// The four aggregate rows, rebuilt by every InitiallyFillLists and told apart in
        /// applyCheckChange by reference; they stay null until the lists are first filled.
        /// </summary>
        private ListViewItem _copyAllImageAssetsListViewItem;
        private ListViewItem _copyAllFileAssetsListViewItem;
        private ListViewItem _copyAllFolderAssetsListViewItem;
        private ListViewItem _copyAllTemplateFilesListViewItem;

        /// <summary>
        /// Created on demand by the JobDirtyManager property and disposed when the control's
        /// Disposed event fires.
        /// </summary>
        private BuildJobDirtyInMemoryManager _jobDirtyManager;

        /// <summary>
        /// Holds what Clone returned in InitializeSimple; it is read only when the manager is first
        /// created.
        /// </summary>
        private OutputInformation _outputInformation;
        /// <summary>
        /// Set only by InitializeSimple; checkThrowInitialized tests it before the manager may be
        /// created.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendedBuildAssetListUserControl));
            this.assetsListView = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.myThinBorderPanel2 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel2)).BeginInit();
            this.myThinBorderPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // assetsListView
            // 
            resources.ApplyResources(this.assetsListView, "assetsListView");
            this.assetsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.assetsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.assetsListView.FullRowSelect = true;
            this.assetsListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("assetsListView.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("assetsListView.Groups1")))});
            this.assetsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.assetsListView.HideSelection = false;
            this.assetsListView.Name = "assetsListView";
            this.assetsListView.UseCompatibleStateImageBehavior = false;

            this.assetsListView.View = System.Windows.Forms.View.Details;
            this.assetsListView.AutoCheckSelected = true;
            this.assetsListView.UseTriStateCheckBoxes = true;
            this.assetsListView.ItemCheckedTriState += new Zeta.EnterpriseLibrary.Windows.Controls.TriStateCheckBoxesListView.ItemCheckedTriStateEventHandler(assetsListView_ItemCheckedTriState);
            this.assetsListView.SelectedIndexChanged += new System.EventHandler(this.assetsListView_SelectedIndexChanged);
            this.assetsListView.SizeChanged += new System.EventHandler(this.assetsListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // myThinBorderPanel2
            // 
            resources.ApplyResources(this.myThinBorderPanel2, "myThinBorderPanel2");
            this.myThinBorderPanel2.Controls.Add(this.assetsListView);
            this.myThinBorderPanel2.Name = "myThinBorderPanel2";
            // 
            // ExtendedBuildAssetListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ExtendedBuildAssetListUserControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ExtendedBuildAssetListUserControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ExtendedBuildAssetListUserControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myThinBorderPanel2);
            this.Name = "ExtendedBuildAssetListUserControl";
            this.Load += new System.EventHandler(this.extendedBuildAssetListUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel2)).EndInit();
            this.myThinBorderPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

            #endregion

        public ExtendedBuildAssetListUserControl()
        {
            InitializeComponent();
            // Disposed is used here, not the Dispose override, to release the lazily created
            // manager.
            Disposed += extendedBuildAssetListUserControl_Disposed;
        }

        /// <summary>
        /// Stores the output information and marks the control as ready, but does not touch the
        /// list; once a manager exists, a later call no longer reaches it, because the property
        /// only builds the manager while the field is null.
        /// </summary>
        public void InitializeSimple( OutputInformation outputInformation )
        {
            _outputInformation = outputInformation.Clone();
            _isInitialized = true;
        }

        public void Initialize( OutputInformation outputInformation )
        {
            InitializeSimple( outputInformation );
            // The fill reads JobDirtyManager, so it depends on InitializeSimple having set
            // _isInitialized first, or the getter throws.
            InitiallyFillLists();
        }

        public void ReflectDirtyStatesToDB()
        {
            // Goes through the property, so this creates the manager if needed and throws if the
            // control was never initialized.
            JobDirtyManager.ReflectDirtyStatesToDB();
        }

        public override void InitiallyFillLists()
        {
            // Clearing drops every row, including job rows added earlier by SetCopyImageAssets or
            // SetCopyFileAssets, so those are lost on refill.
            assetsListView.Items.Clear();

            _copyAllImageAssetsListViewItem = new ListViewItem
            {
                Text = Resources.Str_UIBuildPublish_CopyAllImages,
                Group = allAssetsGroup,
            };
            // Each aggregate row starts unchecked whatever the manager holds; the group must be
            // set before Add so the row lands in the "all assets" group.
            assetsListView.SetItemCheckState( _copyAllImageAssetsListViewItem, CheckState.Unchecked );
            assetsListView.Items.Add( _copyAllImageAssetsListViewItem );

            _copyAllFileAssetsListViewItem = new ListViewItem
            {
                Text = Resources.Str_UIBuildPublish_CopyAllFiles,
                Group = allAssetsGroup,
            };
            assetsListView.SetItemCheckState( _copyAllFileAssetsListViewItem, CheckState.Unchecked );
            assetsListView.Items.Add( _copyAllFileAssetsListViewItem );

            _copyAllFolderAssetsListViewItem = new ListViewItem
            {
                Text = Resources.Str_UIBuildPublish_CopyAllFolders,
                Group = allAssetsGroup,
            };
            assetsListView.SetItemCheckState( _copyAllFolderAssetsListViewItem, CheckState.Unchecked );
            assetsListView.Items.Add( _copyAllFolderAssetsListViewItem );

            _copyAllTemplateFilesListViewItem = new ListViewItem
            {
                Text = Resources.Str_UIBuildPublish_CopyAllTemplateFiles,
                Group = allAssetsGroup,
            };
            assetsListView.SetItemCheckState( _copyAllTemplateFilesListViewItem, CheckState.Unchecked );
            assetsListView.Items.Add( _copyAllTemplateFilesListViewItem );
            
            // Only jobs the manager reports as non-related and dirty get their own rows; a null
            // collection leaves the job group empty.
            ICollection<int> jobsIn = JobDirtyManager.AllNonRelatedDirtyJobIDs;
            if (jobsIn != null) foreach (var dirtyJob in jobsIn)
            {
                var jobInfo = JobDirtyManager.GetJobByID(dirtyJob);
                // addJobToListView first sets the check from IsJobToCopy; the two lines after
                // force it to checked and record the job as to copy, so each prefilled dirty job
                // starts selected.
                var listViewItem = addJobToListView(jobInfo);
                assetsListView.SetItemCheckState( listViewItem, CheckState.Checked );
                JobDirtyManager.MarkJobAsToCopy(dirtyJob);
            }
        }

        #region ItemCheckedTriState

        /// <summary>
        /// Raised at the end of the internal handler, so subscribers see the manager already
        /// updated and the UI refreshed.
        /// </summary>
        public event Zeta.EnterpriseLibrary.Windows.Controls.TriStateCheckBoxesListView.ItemCheckedTriStateEventHandler ItemCheckedTriState;
        #endregion

        #region Public Propertes

        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public int JobsToCopyCount
        {
            get
            {
                // Reading any of these properties creates the manager on first use, so they throw
                // before Initialize or InitializeSimple.
                return JobDirtyManager.AllJobsToCopyCount;
            }
        }

        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public RenderFileOperationJobInfoCollection AllJobsToCopy
        {
            get
            {
                // The designer gets null here, which keeps design-time access from building the
                // manager and throwing in checkThrowInitialized.
                if (DesignMode) return null;
                return JobDirtyManager.AllJobsToCopy;
            }
            set
            {
                if (DesignMode) return;
                JobDirtyManager.AllJobsToCopy = value;
            }
        }

        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public int DirtyFilesCount
        {
            get
            {
                // Counts all dirty job IDs in the manager, not only the non-related ones listed as
                // rows.
                return JobDirtyManager.AllDirtyJobIDs.Count;
            }
        }

        /// <summary>
        /// Set before calling <see cref="InitiallyFillLists()"/>.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public bool WantPrefillInternal
        {
            get
            {
                return _wantPrefillInternal;
            }
            set
            {
                // Changing this after the manager exists has no effect, since the value is read
                // only in the manager's constructor.
                _wantPrefillInternal = value;
            }
        }
        #endregion

        /// <summary>
        /// Unchecks the image and file aggregate rows and every job row whose job is a File or
        /// Image. This method calls no manager setter itself; the manager changes only if these
        /// check changes reach assetsListView_ItemCheckedTriState with an action it accepts.
        /// </summary>
        public void SetCopyNoImageAndFileAssets()
        {
            assetsListView.SetItemCheckState( _copyAllImageAssetsListViewItem, CheckState.Unchecked );
            assetsListView.SetItemCheckState( _copyAllFileAssetsListViewItem, CheckState.Unchecked );

            assetsListView.BeginUpdate();
            try
            {
                // The two aggregate rows above are changed outside BeginUpdate; only the per-job
                // loop is batched.
                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    // Every row in this group was added by addJobToListView, so its Tag is an int
                    // job ID.
                    var jobID = (int) item.Tag;
                    
                    var job = JobDirtyManager.GetJobByID(jobID);
                    if (job.OriginalType == FileOperationOriginalType.File || job.OriginalType == FileOperationOriginalType.Image)
                    {
                        assetsListView.SetItemCheckState( item, CheckState.Unchecked );
                    }
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }

        }
        
        /// <summary>
        /// Mirror of SetCopyNoImageAndFileAssets: checks the image and file aggregate rows and
        /// every File or Image job row, again without calling the manager directly.
        /// </summary>
        public void SetCopyAllImageAndFileAssets()
        {
            assetsListView.SetItemCheckState( _copyAllImageAssetsListViewItem, CheckState.Checked );
            assetsListView.SetItemCheckState( _copyAllFileAssetsListViewItem, CheckState.Checked );

            assetsListView.BeginUpdate();
            try
            {
                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    var jobID = (int) item.Tag;
                    
                    var job = JobDirtyManager.GetJobByID(jobID);
                    if (job.OriginalType == FileOperationOriginalType.File || job.OriginalType == FileOperationOriginalType.Image)
                    {
                        assetsListView.SetItemCheckState( item, CheckState.Checked );
                    }
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }
        }

        /// <summary>
        /// Lets the manager mark the given image assets to copy, then adds rows only for related
        /// jobs not yet shown. For example, if the manager returns jobs {3, 5, 8}, the non-related
        /// filter leaves {5, 8} and job 5 already has a row, so only job 8 gets a new, checked row.
        /// </summary>
        public void SetCopyImageAssets( WebImageAsset[] webImageAssets )
        {
            ICollection<int> jobIDs = JobDirtyManager.SetCopyImageAssets( webImageAssets );

            ICollection<int> notRelatedJobIDs = JobDirtyManager.GetNonRelatedJobIDs( jobIDs );
            foreach (ListViewItem item in specificAssetsGroup.Items)
            {
                var jobID = (int) item.Tag;
                // Removing IDs from the returned collection needs it to be mutable; this removal
                // keeps a job from getting a second row, while rows already present keep their
                // current check state.
                notRelatedJobIDs.Remove( jobID );
            }

            assetsListView.BeginUpdate();
            try
            {
                foreach (var jobID in notRelatedJobIDs)
                {
                    RenderFileOperationJobInfo jobInfo = JobDirtyManager.GetJobByID( jobID );
                    ListViewItem item = addJobToListView( jobInfo );
                    // Forced to checked after addJobToListView set the check from the manager.
                    assetsListView.SetItemCheckState( item, CheckState.Checked );
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }
        }
        /// <summary>
        /// Same flow as SetCopyImageAssets, but the manager works on file assets.
        /// </summary>
        public void SetCopyFileAssets( WebFileAsset[] webFileAssets )
        {
            ICollection<int> jobIDs = JobDirtyManager.SetCopyFileAssets( webFileAssets );
            
            ICollection<int> notRelatedJobIDs = JobDirtyManager.GetNonRelatedJobIDs( jobIDs );
            foreach (ListViewItem item in specificAssetsGroup.Items)
            {
                var jobID = (int) item.Tag;
                notRelatedJobIDs.Remove( jobID );
            }

            assetsListView.BeginUpdate();
            try
            {
                foreach (var jobID in notRelatedJobIDs)
                {
                    RenderFileOperationJobInfo jobInfo = JobDirtyManager.GetJobByID( jobID );
                    ListViewItem item = addJobToListView( jobInfo );
                    assetsListView.SetItemCheckState( item, CheckState.Checked );
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }
        }


        /// <summary>
        /// Marks every image job dirty in the manager, then paints the image aggregate row dirty,
        /// marks all image jobs to copy and checks it. Only job rows whose IDs the manager returned
        /// are repainted.
        /// </summary>
        public void SetDirtyAllImageAssets()
        {
            ICollection<int> jobIDs = JobDirtyManager.SetDirtyAllAssets( FileOperationOriginalType.Image );

            markItemDirty( _copyAllImageAssetsListViewItem, true );
            // applyCheckChange is called directly so the manager and the image job rows are
            // updated whether or not the check change below raises an event; those row updates run
            // outside BeginUpdate.
            applyCheckChange( _copyAllImageAssetsListViewItem, true );
            setItemCheck( _copyAllImageAssetsListViewItem, true );

            assetsListView.BeginUpdate();
            try
            {
                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    var jobID = (int) item.Tag;
                    if (jobIDs.Contains( jobID ))
                    {
                        // Recolours from the manager's IsJobDirty, not from a fixed colour, so the
                        // row shows what the manager now holds.
                        updateItemVisualStyleColor( item );
                    }
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }
        }

        /// <summary>
        /// Same steps as SetDirtyAllImageAssets for file jobs and the file aggregate row.
        /// </summary>
        public void SetDirtyAllFileAssets()
        {
            ICollection<int> jobIDs = JobDirtyManager.SetDirtyAllAssets( FileOperationOriginalType.File );

            markItemDirty( _copyAllFileAssetsListViewItem, true );
            applyCheckChange( _copyAllFileAssetsListViewItem, true );
            setItemCheck( _copyAllFileAssetsListViewItem, true );

            assetsListView.BeginUpdate();
            try
            {
                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    var jobID = (int) item.Tag;
                    if (jobIDs.Contains( jobID ))
                    {
                        updateItemVisualStyleColor( item );
                    }
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }
        }

        /// <summary>
        /// Reverse of SetDirtyAllImageAssets: cleans all image jobs in the manager, resets the
        /// aggregate row's colour, marks image jobs not to copy and unchecks the image rows.
        /// </summary>
        public void SetCleanAllImageAssets()
        {
            ICollection<int> jobIDs = JobDirtyManager.SetCleanAllJobs( FileOperationOriginalType.Image );

            markItemDirty( _copyAllImageAssetsListViewItem, false );
            applyCheckChange( _copyAllImageAssetsListViewItem, false );
            setItemCheck( _copyAllImageAssetsListViewItem, false );

            assetsListView.BeginUpdate();
            try
            {
                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    var jobID = (int) item.Tag;
                    if (jobIDs.Contains( jobID ))
                    {
                        updateItemVisualStyleColor( item );
                    }
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }
        }

        /// <summary>
        /// Same steps as SetCleanAllImageAssets for file jobs and the file aggregate row.
        /// </summary>
        public void SetCleanAllFileAssets()
        {
            ICollection<int> jobIDs = JobDirtyManager.SetCleanAllJobs( FileOperationOriginalType.File );

            markItemDirty( _copyAllFileAssetsListViewItem, false );
            applyCheckChange( _copyAllFileAssetsListViewItem, false );
            setItemCheck( _copyAllFileAssetsListViewItem, false );

            assetsListView.BeginUpdate();
            try
            {
                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    var jobID = (int) item.Tag;
                    if (jobIDs.Contains( jobID ))
                    {
                        updateItemVisualStyleColor( item );
                    }
                }
            }
            finally
            {
                assetsListView.EndUpdate();
            }
        }

        private void extendedBuildAssetListUserControl_Disposed(object sender, EventArgs e)
        {
            // Nulling the field means a later JobDirtyManager access would build a fresh manager
            // instead of using the disposed one.
            if (_jobDirtyManager != null)
            {
                _jobDirtyManager.Dispose();
                _jobDirtyManager = null;
            }
        }

        private void checkThrowInitialized()
        {
            if (!_isInitialized)
            {
                // Plain Exception with a resource message; reached when the manager is first
                // needed before Initialize or InitializeSimple.
                throw new Exception( Resources.Str_UIBuildPublish_ClassHasNotYetBeenInitialized );
            }
        }

        /// <summary>
        /// Builds a job row in the job group, with the job ID stored in Tag for the int casts in
        /// every loop. The check and colour are set from the manager before the row is added.
        /// </summary>
        private ListViewItem addJobToListView(WebFileOperationJobInfo job )
        {
            var item = new ListViewItem
            {
                Text = job.UserReadableName,
                Tag = job.ID,
                Group = specificAssetsGroup,
            };
            updateItemVisualStyle( item );

            assetsListView.Items.Add( item );
            return item;
        }

        /// <summary>
        /// Colours the row from the manager's dirty flag for the job in its Tag and sets the row's
        /// Font to null.
        /// </summary>
        private void updateItemVisualStyleColor( ListViewItem item )
        {
            var jobID = (int) item.Tag;

            markItemDirty( item, JobDirtyManager.IsJobDirty( jobID ) );
            item.Font = null;
        }

        private static void markItemDirty( ListViewItem item, bool dirty )
        {
            item.ForeColor = dirty ? DirtyColor : Color.Empty;
        }

        private void setItemCheck( ListViewItem item, bool check )
        {
            assetsListView.SetItemCheckState( item, (check) ? CheckState.Checked : CheckState.Unchecked );
        }

        /// <summary>
        /// Check comes from whether the manager marks the job to copy; colour then comes from its
        /// dirty flag.
        /// </summary>
        private void updateItemVisualStyle( ListViewItem item )
        {
            var jobID = (int) item.Tag;
            assetsListView.SetItemCheckState( item, (JobDirtyManager.IsJobToCopy( jobID )) ? CheckState.Checked : CheckState.Unchecked );
            updateItemVisualStyleColor( item );
        }

        /// <summary>
        /// Routes a check change to the manager. The four aggregate rows are matched by reference
        /// and set the copy flag for every job of their type. The image and file rows also check or
        /// uncheck the job rows of that type; the folder and template rows have no such cascade.
        /// </summary>
        private void applyCheckChange( ListViewItem listViewItem, bool check )
        {
            if (listViewItem == _copyAllImageAssetsListViewItem)
            {
                if (check)
                {
                    JobDirtyManager.SetToCopyAllAssets( FileOperationOriginalType.Image );
                }
                else
                {
                    JobDirtyManager.SetNotToCopyAllAssets( FileOperationOriginalType.Image );
                }

                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    var jobID = (int) item.Tag;
                    // The type is looked up through the manager by ID, not by inspecting the row.
                    if (JobDirtyManager.GetJobOriginalType( jobID ) == FileOperationOriginalType.Image)
                    {
                        assetsListView.SetItemCheckState( item, (check) ? CheckState.Checked : CheckState.Unchecked );
                    }
                }
            }
            else if (listViewItem == _copyAllFileAssetsListViewItem)
            {
                if (check)
                {
                    JobDirtyManager.SetToCopyAllAssets( FileOperationOriginalType.File );
                }
                else
                {
                    JobDirtyManager.SetNotToCopyAllAssets( FileOperationOriginalType.File );
                }

                foreach (ListViewItem item in specificAssetsGroup.Items)
                {
                    var jobID = (int) item.Tag;
                    if (JobDirtyManager.GetJobOriginalType( jobID ) == FileOperationOriginalType.File)
                    {
                        assetsListView.SetItemCheckState( item, (check) ? CheckState.Checked : CheckState.Unchecked );
                    }
                }
            }
            else if (listViewItem == _copyAllFolderAssetsListViewItem)
            {
                if (check)
                {
                    JobDirtyManager.SetToCopyAllAssets( FileOperationOriginalType.Folder );
                }
                else
                {
                    JobDirtyManager.SetNotToCopyAllAssets( FileOperationOriginalType.Folder );
                }
            }
            else if (listViewItem == _copyAllTemplateFilesListViewItem)
            {
                if (check)
                {
                    JobDirtyManager.SetToCopyAllAssets( FileOperationOriginalType.Template );
                }
                else
                {
                    JobDirtyManager.SetNotToCopyAllAssets( FileOperationOriginalType.Template );
                }
            }
            else
            {
                // Aggregate rows have no Tag, so each must be caught by a branch above; only job
                // rows may reach this cast.
                var jobID = (int) listViewItem.Tag;
                if (check)
                {
                    JobDirtyManager.MarkJobAsToCopy( jobID );
                }
                else
                {
                    JobDirtyManager.MarkJobAsNotToCopy( jobID );
                }
            }
        }

        private ListViewGroup allAssetsGroup
        {
            get
            {
                // The key must match the Name of a group loaded from resources in
                // InitializeComponent.
                return assetsListView.Groups["allAssetsListViewGroup"];
            }
        }

        private ListViewGroup specificAssetsGroup
        {
            get
            {
                return assetsListView.Groups["specificAssetsListViewGroup"];
            }
        }
        
        /// <summary>
        /// On first access, checks initialization and builds the manager from the current
        /// WantPrefillInternal and stored output information; later accesses return the same
        /// instance until the control is disposed.
        /// </summary>
        public BuildJobDirtyInMemoryManager JobDirtyManager
        {
            get
            {
                if (_jobDirtyManager == null)
                {
                    checkThrowInitialized();
                    _jobDirtyManager = new BuildJobDirtyInMemoryManager( _wantPrefillInternal, _outputInformation );
                }
                return _jobDirtyManager;
            }
        }

        private void extendedBuildAssetListUserControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the control is not initialized and PerformUpdateUI
            // could reach the manager.
            if (DesignMode) return;
            // The size handler ignores its arguments, so calling it with nulls sizes the lone
            // column once before any resize happens.
            assetsListView_SizeChanged( null, null );
            PerformUpdateUI();
        }

        private void assetsListView_SizeChanged(object sender, EventArgs e)
        {
            // Runs on Load and on every list resize so the single column follows the list's width.
            FormHelper.ResizeListViewColumns( assetsListView, 0.99 );
        }

        private void assetsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }
        
        private void assetsListView_ItemCheckedTriState(object sender, Zeta.EnterpriseLibrary.Windows.Controls.TriStateCheckBoxesListView.ItemCheckedTriStateEventArgs args)
        {
            PerformUpdateUI();

            // Only user clicks and SetChecked actions change the manager; other actions just
            // refresh the UI and are forwarded.
            if ((args.Action == Zeta.EnterpriseLibrary.Windows.Controls.TriStateCheckBoxesListView.ListViewAction.ByUser)
                || (args.Action == Zeta.EnterpriseLibrary.Windows.Controls.TriStateCheckBoxesListView.ListViewAction.SetChecked)
                )
            {
                // Batched because an aggregate row can cascade to many job rows.
                assetsListView.BeginUpdate();
                try
                {
                    applyCheckChange(args.Item, args.CheckState == CheckState.Checked);
                }
                finally
                {
                    assetsListView.EndUpdate();
                }
            }

            // Copying the delegate to a local first keeps a subscriber removed between the null
            // test and the call from causing a null invocation.
            var handler = ItemCheckedTriState;
            if (handler != null)
            {
                handler(sender, args);
            }

            // Refreshed a second time so the UI reflects the manager changes and anything the
            // subscribers did.
            PerformUpdateUI();
        }
    }
}
