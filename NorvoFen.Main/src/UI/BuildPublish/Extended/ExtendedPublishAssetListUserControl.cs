/*
 * Shows publish jobs in a two-group list and keeps their publish and dirty flags in step with a
 * lazily created PublishJobDirtyInMemoryManager. The first group holds four fixed category rows
 * (images, files, folders, templates); the second holds one row per individual job, with the job
 * ID stored in Tag. InitializeSimple or Initialize must run before anything reads JobDirtyManager,
 * because the manager is built on first access from the stored output information. Check changes
 * arrive through the tri-state event handler, which passes them to applyCheckChange; that updates
 * the manager and mirrors category checks onto matching job rows. Public Set* methods let a host
 * mark categories to publish, dirty or clean, and recolour the rows affected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.Properties;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomPanel;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
	/// <summary>
	/// The idea is to have various file types listed in this list:
	/// a) Main content of the project (all images, all site.root/folder files, maybe even individual files assets).
	/// b) Rendered content (all template files).
	/// c) Indiividually dirty images and documents, that overshadows the behaviour of both the previous two points.
	/// </summary>
	public class ExtendedPublishAssetListUserControl : DevExpressXtraUserControlBase
	{
		private IContainer components;
		private ExtendedListViewControl assetsListView;
		private ColumnHeader columnHeader1;
		private MyThinBorderPanel myThinBorderPanel2;

		/// <summary>
		/// Result of Clone() on the caller's output information; it is read only once, when
		/// JobDirtyManager first creates the manager.
		/// </summary>
		private OutputInformation _outputInformation;
		/// <summary>
		/// The four category rows are recreated by every InitiallyFillLists call, and
		/// applyCheckChange tells them apart from job rows by reference identity.
		/// </summary>
		private ListViewItem _copyAllImageAssetsListViewItem;
		private ListViewItem _copyAllFileAssetsListViewItem;
		private ListViewItem _copyAllFolderAssetsListViewItem;
		private ListViewItem _copyAllTemplateFilesListViewItem;
		/// <summary>
		/// Set by InitializeSimple; the JobDirtyManager getter throws while this is false.
		/// </summary>
		private bool _isInitialized;

		/// <summary>
		/// Passed to the manager's constructor, so it only has an effect if it is set before the
		/// first read of JobDirtyManager.
		/// </summary>
		private bool _wantPrefillInternal = true;
		/// <summary>
		/// Created on demand by the JobDirtyManager getter and never replaced afterwards.
		/// </summary>
		private PublishJobDirtyInMemoryManager _jobDirtyManager;

		/// <summary>
		/// Fore colour for dirty rows; clean rows get Color.Empty, which falls back to the list's
		/// own colour.
		/// </summary>
		private static readonly Color DirtyColor = Color.OrangeRed;

		#region Constructors
		/// <summary>
		/// Only builds the designer controls; the list stays empty until Initialize or
		/// InitiallyFillLists runs.
		/// </summary>
		public ExtendedPublishAssetListUserControl() { InitializeComponent(); }
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The two list groups loaded here are later found by the keys "allAssetsListViewGroup" and
		/// "specificAssetsListViewGroup", so the group names must match those keys.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtendedPublishAssetListUserControl));
			this.assetsListView = new ExtendedListViewControl();
			this.columnHeader1 = new ColumnHeader();
			this.myThinBorderPanel2 = new MyThinBorderPanel();
			((ISupportInitialize)(this.myThinBorderPanel2)).BeginInit();
			this.myThinBorderPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// assetsListView
			// 
			this.assetsListView.AutoCheckSelected = true;
			this.assetsListView.BorderStyle = BorderStyle.None;
			this.assetsListView.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1});
			resources.ApplyResources(this.assetsListView, "assetsListView");
			this.assetsListView.FullRowSelect = true;
			this.assetsListView.Groups.AddRange(new ListViewGroup[] {
				((ListViewGroup)(resources.GetObject("assetsListView.Groups"))),
				((ListViewGroup)(resources.GetObject("assetsListView.Groups1")))});
			this.assetsListView.HeaderStyle = ColumnHeaderStyle.None;
			this.assetsListView.HideSelection = false;
			this.assetsListView.Name = "assetsListView";
			this.assetsListView.UseCompatibleStateImageBehavior = false;
			this.assetsListView.UseTriStateCheckBoxes = true;
			this.assetsListView.View = View.Details;
			this.assetsListView.ItemCheckedTriState += new TriStateCheckBoxesListView.ItemCheckedTriStateEventHandler(this.assetsListView_ItemCheckedTriState);
			this.assetsListView.SelectedIndexChanged += new EventHandler(this.assetsListView_SelectedIndexChanged);
			this.assetsListView.SizeChanged += new EventHandler(this.assetsListView_SizeChanged);
			// 
			// myThinBorderPanel2
			// 
			this.myThinBorderPanel2.Controls.Add(this.assetsListView);
			resources.ApplyResources(this.myThinBorderPanel2, "myThinBorderPanel2");
			this.myThinBorderPanel2.Name = "myThinBorderPanel2";
			// 
			// ExtendedPublishAssetListUserControl
			// 
			this.Appearance.Font = ((Font)(resources.GetObject("ExtendedPublishAssetListUserControl.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.myThinBorderPanel2);
			this.Name = "ExtendedPublishAssetListUserControl";
			resources.ApplyResources(this, "$this");
			this.Load += new EventHandler(this.extendedBuildAssetListUserControl_Load);
			((ISupportInitialize)(this.myThinBorderPanel2)).EndInit();
			this.myThinBorderPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Manual Initialization
		/// <summary>
		/// Stores the output information without filling the list. Calling this again after the
		/// manager exists does not change the manager, because the manager is cached.
		/// </summary>
		public void InitializeSimple(OutputInformation outputInformation)
		{
			_outputInformation = outputInformation.Clone();
			_isInitialized = true;
		}

		public void Initialize(OutputInformation outputInformation)
		{
			InitializeSimple(outputInformation);
			InitiallyFillLists();
		}
		#endregion

		#region Public Member Functions
		/// <summary>
		/// Clears the list and adds the four category rows unchecked. It then adds a checked row
		/// for each non-related dirty job and marks that job to publish.
		/// </summary>
		public override void InitiallyFillLists()
		{
			assetsListView.Items.Clear();

			// Install the "All image assets" item.
			_copyAllImageAssetsListViewItem = new ListViewItem()
			{
				Text = Resources.Str_UIBuildPublish_CopyAllImages,
				Group = allAssetsGroup
			};
			assetsListView.SetItemCheckState(_copyAllImageAssetsListViewItem, CheckState.Unchecked);
			assetsListView.Items.Add(_copyAllImageAssetsListViewItem);

			// Install the "All file assets" item.
			_copyAllFileAssetsListViewItem = new ListViewItem()
			{
				Text = Resources.Str_UIBuildPublish_CopyAllFiles,
				Group = allAssetsGroup
			};
			assetsListView.SetItemCheckState(_copyAllFileAssetsListViewItem, CheckState.Unchecked);
			assetsListView.Items.Add(_copyAllFileAssetsListViewItem);

			// Install the "All folder assets" item.
			_copyAllFolderAssetsListViewItem = new ListViewItem()
			{
				Text = Resources.Str_UIBuildPublish_CopyAllFolders,
				Group = allAssetsGroup
			};
			assetsListView.SetItemCheckState(_copyAllFolderAssetsListViewItem, CheckState.Unchecked);
			assetsListView.Items.Add(_copyAllFolderAssetsListViewItem);

			// Install the "All template files" item.
			_copyAllTemplateFilesListViewItem = new ListViewItem()
			{
				Text = Resources.Str_UIBuildPublish_CopyAllTemplateFiles,
				Group = allAssetsGroup,
			};
			assetsListView.SetItemCheckState(_copyAllTemplateFilesListViewItem, CheckState.Unchecked);
			assetsListView.Items.Add(_copyAllTemplateFilesListViewItem);

			// Get all the ad hoc dirty jobs.
			var allNonRelatedDirtyJobIDs = JobDirtyManager.AllNonRelatedDirtyJobIDs;
			// With no dirty job IDs, only the four category rows are shown.
			if (allNonRelatedDirtyJobIDs != null)
			{
				foreach (int id in allNonRelatedDirtyJobIDs)
				{
					PublishFileOperationJobInfo job = JobDirtyManager.GetJobByID(id);
					// addJobToListView sets the check from the manager's current flag; the next
					// line overrides it to checked.
					ListViewItem item = addJobToListView(job);
					// The initial marking is defaulted to all published.
					assetsListView.SetItemCheckState(item, CheckState.Checked);
					// Make it really to get republished in full.
					JobDirtyManager.MarkJobAsToPublish(id);
				}
			}
		}

		/// <summary>
		/// Forwards to the manager; if the manager does not exist yet, this creates it and throws
		/// when the control is uninitialized.
		/// </summary>
		public void ReflectDirtyStatesToDB()
		{
			JobDirtyManager.ReflectDirtyStatesToDB();
		}
		#endregion

		#region Events
		/// <summary>
		/// Re-raised from assetsListView_ItemCheckedTriState after the manager has been updated, so
		/// subscribers read the new counts.
		/// </summary>
		public event TriStateCheckBoxesListView.ItemCheckedTriStateEventHandler ItemCheckedTriState;
		#endregion

		#region Public Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int JobsToCopyCount
		{
			get
			{
				return JobDirtyManager.AllJobsToPublishCount;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PublishFileOperationJobInfoCollection AllJobsToCopy
		{
			get
			{
				// In design mode it returns null without touching JobDirtyManager, so the designer
				// never hits the "not initialized" exception.
				return (DesignMode ? null : JobDirtyManager.AllJobsToPublish);
			}
			set
			{
				// Values assigned in design mode are dropped for the same reason.
				if (!DesignMode)
				{
					JobDirtyManager.AllJobsToPublish = value;
				}
			}
		}

		/// <summary>
		/// Counts every dirty job ID the manager holds, not the rows visible in the list.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int DirtyFilesCount { get { return JobDirtyManager.AllDirtyJobIDs.Count; } }

		#region Behaviours
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool WantPrefillInternal { get { return _wantPrefillInternal; } set { _wantPrefillInternal = value; } }
		#endregion
		#endregion

		#region Public Procedures
		/// <summary>
		/// Only the list's check states are set here; the manager's publish flags change only if
		/// the resulting check event reaches applyCheckChange. Folder and template rows are left
		/// alone.
		/// </summary>
		public void SetCopyNoImageAndFileAssets()
		{
			assetsListView.SetItemCheckState(_copyAllImageAssetsListViewItem, CheckState.Unchecked);
			assetsListView.SetItemCheckState(_copyAllFileAssetsListViewItem, CheckState.Unchecked);

			assetsListView.BeginUpdate();
			try
			{
				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					// Each row in the specific group carries an int job ID in Tag, set by
					// addJobToListView.
					int jobID = (int)item.Tag;
                    PublishFileOperationJobInfo job = JobDirtyManager.GetJobByID(jobID);
					if (job.OriginalType == FileOperationOriginalType.Image ||
						job.OriginalType == FileOperationOriginalType.File)
					{
						assetsListView.SetItemCheckState(item, CheckState.Unchecked);
					}
				}
			}
			finally
			{
                assetsListView.EndUpdate();
			}
		}

		/// <summary>
		/// Mirror of SetCopyNoImageAndFileAssets: checks the image and file category rows and every
		/// image or file job row.
		/// </summary>
		public void SetCopyAllImageAndFileAssets()
		{
			assetsListView.SetItemCheckState(_copyAllImageAssetsListViewItem, CheckState.Checked);
			assetsListView.SetItemCheckState(_copyAllFileAssetsListViewItem, CheckState.Checked);

            assetsListView.BeginUpdate();
			try
			{
				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					int jobID = (int)item.Tag;
					PublishFileOperationJobInfo job = JobDirtyManager.GetJobByID(jobID);
					if (job.OriginalType == FileOperationOriginalType.Image ||
						job.OriginalType == FileOperationOriginalType.File)
					{
						assetsListView.SetItemCheckState(item, CheckState.Checked);
					}
				}
			}
			finally
			{
                assetsListView.EndUpdate();
			}
		}

		public void SetCopyImageAssets(WebImageAsset[] webImageAssets)
		{
			// The manager returns the job IDs for the given images, and GetNonRelatedJobIDs
			// narrows them down. For example, if it yields {3, 5, 8} and job 5 already has a row,
			// only jobs 3 and 8 get new rows.
			var imageIDs = JobDirtyManager.SetPublishImageAssets(webImageAssets);
			var ids2 = JobDirtyManager.GetNonRelatedJobIDs(imageIDs);

			// The not related image assets above must only appear, if the specific assets are not
			// marked explicitly anyway. Else, we only have duplication, not nice to read
			// for the user.
			foreach (ListViewItem item in specificAssetsGroup.Items)
			{
				int jobID = (int)item.Tag;
				ids2.Remove(jobID);
			}

			assetsListView.BeginUpdate();
			try
			{
				// New rows are added checked, but the jobs are not marked to publish here, unlike
				// in InitiallyFillLists.
				foreach (int id in ids2)
				{
					PublishFileOperationJobInfo job = JobDirtyManager.GetJobByID(id);
					ListViewItem item = addJobToListView(job);
					assetsListView.SetItemCheckState(item, CheckState.Checked);
				}
			}
			finally
			{
				assetsListView.EndUpdate();
			}
		}

		/// <summary>
		/// Same steps as SetCopyImageAssets, applied to file assets.
		/// </summary>
		public void SetCopyFileAssets(WebFileAsset[] webFileAssets)
		{
			var imageIDs = JobDirtyManager.SetPublishFileAssets(webFileAssets);
			var ids2 = JobDirtyManager.GetNonRelatedJobIDs(imageIDs);

			// The not related file assets above must only appear, if the specific assets are not
			// marked explicitly anyway. Else, we only have duplication, not nice to read
			// for the user.
			foreach (ListViewItem item in specificAssetsGroup.Items)
			{
				int jobID = (int)item.Tag;
				ids2.Remove(jobID);
			}

			assetsListView.BeginUpdate();
			try
			{
				foreach (int id in ids2)
				{
					PublishFileOperationJobInfo job = JobDirtyManager.GetJobByID(id);
					ListViewItem item = addJobToListView(job);
					assetsListView.SetItemCheckState(item, CheckState.Checked);
				}
			}
			finally
			{
				assetsListView.EndUpdate();
			}
		}

		/// <summary>
		/// Colours the category row, pushes "publish all images" into the manager and checks image
		/// job rows, then checks the category row itself. Only job rows whose IDs appear in the set
		/// returned by the manager are recoloured.
		/// </summary>
		public void SetDirtyAllImageAssets()
		{
			var set = JobDirtyManager.SetDirtyAllAssets(FileOperationOriginalType.Image);
			markItemDirty(_copyAllImageAssetsListViewItem, true);
			applyCheckChange(_copyAllImageAssetsListViewItem, true);
			setItemCheck(_copyAllImageAssetsListViewItem, true);

			assetsListView.BeginUpdate();
			try
			{
				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					int jobID = (int)item.Tag;
					// Rows outside the returned set keep their current colour.
					if (set.Contains(jobID))
					{
						updateItemVisualStyleColor(item);
					}
				}
			}
			finally
			{
				assetsListView.EndUpdate();
			}
		}

		/// <summary>
		/// Same sequence as SetDirtyAllImageAssets, applied to file assets.
		/// </summary>
		public void SetDirtyAllFileAssets()
		{
			var set = JobDirtyManager.SetDirtyAllAssets(FileOperationOriginalType.File);
			markItemDirty(_copyAllFileAssetsListViewItem, true);
			applyCheckChange(_copyAllFileAssetsListViewItem, true);
			setItemCheck(_copyAllFileAssetsListViewItem, true);

			assetsListView.BeginUpdate();
			try
			{
				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					int jobID = (int)item.Tag;
					if (set.Contains(jobID))
					{
						updateItemVisualStyleColor(item);
					}
				}
			}
			finally
			{
				assetsListView.EndUpdate();
			}
		}

		/// <summary>
		/// Reverse of SetDirtyAllImageAssets: clears the manager's image dirty state, resets the
		/// colour, unchecks, then recolours the affected job rows.
		/// </summary>
		public void SetCleanAllImageAssets()
		{
			var set = JobDirtyManager.SetCleanAllJobs(FileOperationOriginalType.Image);
			markItemDirty(_copyAllImageAssetsListViewItem, false);
			applyCheckChange(_copyAllImageAssetsListViewItem, false);
			setItemCheck(_copyAllImageAssetsListViewItem, false);

			assetsListView.BeginUpdate();
			try
			{
				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					int jobID = (int)item.Tag;
					if (set.Contains(jobID))
					{
						updateItemVisualStyleColor(item);
					}
				}
			}
			finally
			{
				assetsListView.EndUpdate();
			}
		}

		/// <summary>
		/// Reverse of SetDirtyAllFileAssets, using the set returned by SetCleanAllJobs.
		/// </summary>
		public void SetCleanAllFileAssets()
		{
			var set = JobDirtyManager.SetCleanAllJobs(FileOperationOriginalType.File);
			markItemDirty(_copyAllFileAssetsListViewItem, false);
			applyCheckChange(_copyAllFileAssetsListViewItem, false);
			setItemCheck(_copyAllFileAssetsListViewItem, false);

			assetsListView.BeginUpdate();
			try
			{
				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					int jobID = (int)item.Tag;
					if (set.Contains(jobID))
					{
						updateItemVisualStyleColor(item);
					}
				}
			}
			finally
			{
				assetsListView.EndUpdate();
			}
		}
		#endregion


		#region Private Nonevents
		#region Private Member Functions
		/// <summary>
		/// Builds a row in the specific group and takes its check and colour from the manager
		/// before it is added, so a new row never shows stale state.
		/// </summary>
		private ListViewItem addJobToListView(PublishFileOperationJobInfo job)
		{
			ListViewItem result = new ListViewItem()
			{
				Text = job.UserReadableName,
				Tag = job.ID,
				Group = specificAssetsGroup,
			};

			updateItemVisualStyle(result);

			assetsListView.Items.Add(result);

			return result;
		}

		/// <summary>
		/// The colour is read from the manager's dirty flag. Setting Font to null lets the row use
		/// the list's font again.
		/// </summary>
		private void updateItemVisualStyleColor(ListViewItem item)
		{
			int jobID = (int)item.Tag;
			markItemDirty(item, JobDirtyManager.IsJobDirty(jobID));
			item.Font = null;
		}
		private static void markItemDirty(ListViewItem item, bool dirty)
		{
			item.ForeColor = (dirty ? DirtyColor : Color.Empty);
		}

		private void setItemCheck(ListViewItem item, bool check)
		{
			assetsListView.SetItemCheckState(item, (check ? CheckState.Checked : CheckState.Unchecked));
		}

		/// <summary>
		/// The check mirrors IsJobToPublish, and the colour mirrors IsJobDirty.
		/// </summary>
		private void updateItemVisualStyle(ListViewItem item)
		{
			int jobID = (int)item.Tag;

			assetsListView.SetItemCheckState(item,
				(JobDirtyManager.IsJobToPublish(jobID)
				 ? CheckState.Checked
				 : CheckState.Unchecked));

			updateItemVisualStyleColor(item);
		}

		/// <summary>
		/// Routes a check change by row identity. The image and file category rows update the
		/// manager and then set every job row of that type; folder and template categories only
		/// update the manager. Any other row is treated as a single job.
		/// </summary>
		private void applyCheckChange(ListViewItem listViewItem, bool check)
		{
			if (listViewItem == _copyAllImageAssetsListViewItem)
			{
				if (check)
				{
					JobDirtyManager.SetToPublishAllAssets(FileOperationOriginalType.Image);
				}
				else
				{
					JobDirtyManager.SetNotToPublishAllAssets(FileOperationOriginalType.Image);
				}

				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					// All marking of assets is only a proposal.
					// We need the actual job. From that, we request the settings.
					int jobID = (int)item.Tag;
					// The type comes from the manager's job record, not from the row, because the
					// row only holds the ID.
					if (JobDirtyManager.GetJobOriginalType(jobID) == FileOperationOriginalType.Image)
					{
						assetsListView.SetItemCheckState(item, (check ? CheckState.Checked : CheckState.Unchecked));
					}
				}
			}
            else if (listViewItem == _copyAllFileAssetsListViewItem)
			{
				if (check)
				{
					JobDirtyManager.SetToPublishAllAssets(FileOperationOriginalType.File);
				}
				else
				{
					JobDirtyManager.SetNotToPublishAllAssets(FileOperationOriginalType.File);
				}

				foreach (ListViewItem item in specificAssetsGroup.Items)
				{
					// All marking of assets is only a proposal. We need the actual job. From that, we request the settings.
					int jobID = (int)item.Tag;
					if (JobDirtyManager.GetJobOriginalType(jobID) == FileOperationOriginalType.File)
					{
						assetsListView.SetItemCheckState(item, (check ? CheckState.Checked : CheckState.Unchecked));
					}
				}
			}
            else if (listViewItem == _copyAllFolderAssetsListViewItem)
			{
				// Folder and template categories have no job rows to mirror.
				if (check)
				{
					JobDirtyManager.SetToPublishAllAssets(FileOperationOriginalType.Folder);
				}
				else
				{
					JobDirtyManager.SetNotToPublishAllAssets(FileOperationOriginalType.Folder);
				}
			}
            else if (listViewItem == _copyAllTemplateFilesListViewItem)
			{
				if (check)
				{
					JobDirtyManager.SetToPublishAllAssets(FileOperationOriginalType.Template);
				}
				else
				{
					JobDirtyManager.SetNotToPublishAllAssets(FileOperationOriginalType.Template);
				}
			}
			else
			{
				// The entry must be a specific item in the list.
				int jobID = (int)listViewItem.Tag;

				// The local copy keeps the lambdas below from reading the property again for each
				// job.
				var jobManager = JobDirtyManager;
				// Every job the manager returns as related is switched together. For example, if
				// checking row 7 returns jobs 7 and 9, both are marked to publish.
				PublishFileOperationJobInfoCollection jobs = jobManager.GetRelatedJobsByJobID(jobID);
				if (check)
				{
					// Make it publish.
					jobs.ForEach(job =>
						{
							jobManager.MarkJobAsToPublish(job.ID);
						});
				}
				else
				{
					// Make it not publish.
					jobs.ForEach(job =>
						{
							jobManager.MarkJobAsNotToPublish(job.ID);
						});
				}
			}
		}
		#endregion

		/// <summary>
		/// Guards creation of the manager, since it needs the output information stored by
		/// InitializeSimple.
		/// </summary>
		private void checkThrowInitialized()
		{
			if (!_isInitialized)
			{
				throw new Exception(Resources.Str_UIBuildPublish_ClassHasNotYetBeenInitialized);
			}
		}
		#endregion

		#region Private Properties
		/// <summary>
		/// These lookups use the group names set up in InitializeComponent.
		/// </summary>
		private ListViewGroup allAssetsGroup { get { return assetsListView.Groups["allAssetsListViewGroup"]; } }
		private ListViewGroup specificAssetsGroup { get { return assetsListView.Groups["specificAssetsListViewGroup"]; } }

		/// <summary>
		/// The first read creates the manager from _wantPrefillInternal and _outputInformation, and
		/// later reads return the same instance. It throws when InitializeSimple has not run yet.
		/// </summary>
		public PublishJobDirtyInMemoryManager JobDirtyManager
		{
			get
			{
				if (_jobDirtyManager == null)
				{
					checkThrowInitialized();
					_jobDirtyManager = new PublishJobDirtyInMemoryManager(_wantPrefillInternal, _outputInformation);
				}
				return _jobDirtyManager;
			}
		}
		#endregion


		#region Control Event Handlers
		/// <summary>
		/// Skipped in design mode. Otherwise it runs the resize handler once and refreshes the UI.
		/// </summary>
		private void extendedBuildAssetListUserControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				assetsListView_SizeChanged(null, null);
				PerformUpdateUI(null);
			}
		}

		private void assetsListView_SizeChanged(object sender, EventArgs e)
		{
			// Runs on every list resize and once from the load handler with null arguments.
			FormHelper.ResizeListViewColumns(assetsListView, 0.99d);
		}

		private void assetsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// The UI is refreshed both before and after the change is applied. Only ByProgram and
		/// ByUser actions reach applyCheckChange; other actions still re-raise the event.
		/// </summary>
		private void assetsListView_ItemCheckedTriState(object sender, TriStateCheckBoxesListView.ItemCheckedTriStateEventArgs args)
		{
			PerformUpdateUI(null);

			if (args.Action == TriStateCheckBoxesListView.ListViewAction.ByProgram ||
				args.Action == TriStateCheckBoxesListView.ListViewAction.ByUser)
			{
				// applyCheckChange can set many job rows, so redrawing is held back until it
				// finishes.
				assetsListView.BeginUpdate();
				try
				{
					applyCheckChange(args.Item, (args.CheckState == CheckState.Checked));
				}
				finally
				{
					assetsListView.EndUpdate();
				}
			}

			// Forwarded with the list as sender, after the manager has been updated.
			if (ItemCheckedTriState != null)
			{
				ItemCheckedTriState(sender, args);
			}
			PerformUpdateUI(null);
		}
		#endregion
	}
}
