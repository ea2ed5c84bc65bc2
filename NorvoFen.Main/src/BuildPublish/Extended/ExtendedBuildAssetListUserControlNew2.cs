/*
 * Shows a DevExpress grid of copy choices for a build-and-publish run and keeps a
 * BuildJobDirtyInMemoryManager in step with which rows are check-marked. The grid always holds
 * three bulk rows (all images, all files, all templates) and one row for each dirty job the
 * manager reports as unrelated, grouped and sorted by category. Callers must run InitializeSimple
 * or Initialize before anything touches JobDirtyManager. The manager is created lazily on first
 * access and disposed with the control. User check changes reach the manager through
 * selection_SelectionChanged and applyCheckChange; the public SetDirty/SetClean methods update the
 * manager first and then the marks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.App;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.ExtendedGrid;

namespace NorvoFen.Main.BuildPublish.Extended
{
	public class ExtendedBuildAssetListUserControlNew2 : DevExpressXtraUserControlBase
	{
		#region Fields

		/// <summary>
		/// Set by InitializeSimple; checkThrowInitialized refuses to create the manager until it is
		/// true.
		/// </summary>
		private bool _isInitialized;
		private readonly GridCheckMarksSelection _selection = new GridCheckMarksSelection();
		/// <summary>
		/// False while InitiallyFillLists selects its initial rows, so those programmatic marks are
		/// not fed back into the manager.
		/// </summary>
		private bool _isGridFilled;
		/// <summary>
		/// Re-entrancy guard: applyCheckChange calls SelectRow, which raises SelectionChanged
		/// again, and those nested events must be ignored.
		/// </summary>
		private bool _isInsideSelectionChanged;
		private BuildJobDirtyInMemoryManager _jobDirtyManager;
		private StoreInformation _storeInformation;
		/// <summary>
		/// Read only once, when JobDirtyManager is first created, so setting WantPrefillInternal
		/// afterwards has no effect.
		/// </summary>
		private bool _wantPrefillInternal = true;

		private MyGridControl assetsGridControl;
		private MyGridView assetsGridView;
		private GridColumn nameGridColumn;
		private GridColumn categoryGridColumn;
		private IContainer components = null;

		#endregion

		public ExtendedBuildAssetListUserControlNew2()
		{
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode)
			{
				Disposed += ExtendedBuildAssetListUserControlNew2_Disposed;
				_selection.SelectionChanged += selection_SelectionChanged;
				assetsGridView.Init();
			}
		}

		/// <summary>
		/// Runs when a check mark changes and forwards the new state of the originating row to
		/// applyCheckChange. Negative handles, such as group rows, are ignored. Example: the user
		/// checks "all images" at handle 0, so applyCheckChange(row, true, 0) selects every image
		/// job row, and the SelectionChanged events those selections raise return early at the
		/// guard.
		/// </summary>
		private void selection_SelectionChanged(object sender, GridCheckMarksSelection.SelectionChangedEventArgs e)
		{
			if (!_isGridFilled) return;
			if (_isInsideSelectionChanged) return;
			if (e.OriginatedFromHandle < 0) return;

			_isInsideSelectionChanged = true;

			NotifyNeedUpdateUI();

			applyCheckChange(
				(ListItemObject)assetsGridView.GetRow(e.OriginatedFromHandle),
				_selection.IsRowSelected(e.OriginatedFromHandle, assetsGridView),
				e.OriginatedFromHandle
			);

			_isInsideSelectionChanged = false;
		}

		#region Public Properties

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int JobsToCopyCount => JobDirtyManager.AllJobsToCopyCount;

		/// <summary>
		/// Gets or sets the list of jobs to be copied.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<RenderFileOperationJobInfo> AllJobsToCopy
		{
			// In design mode the getter returns null and the setter does nothing, so the manager
			// is never created there.
			get => DesignModeHelper.IsDesignMode ? null : JobDirtyManager.AllJobsToCopy;
			set
			{
				if (!DesignModeHelper.IsDesignMode)
				{
					JobDirtyManager.AllJobsToCopy = value;
				}
			}
		}


		/// <summary>
		/// If the user wants to prefill the copying marks, set this to true.
		/// Default is true.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WantPrefillInternal
		{
			set => _wantPrefillInternal = value;
		}

		/// <summary>
		/// The dirty manager for the file operation jobs to copy, created on first access.
		/// </summary>
		public BuildJobDirtyInMemoryManager JobDirtyManager
		{
			// The manager is built from _wantPrefillInternal and _storeInformation at this moment;
			// later calls to InitializeSimple do not rebuild it.
			get
			{
				if (_jobDirtyManager == null)
				{
					checkThrowInitialized();
					_jobDirtyManager = new BuildJobDirtyInMemoryManager(_wantPrefillInternal, _storeInformation);
				}

				return _jobDirtyManager;
			}
		}

		#endregion

		/// <summary>
		/// Stores the result of Clone on the given StoreInformation (null stays null) and unlocks
		/// manager creation, without filling the grid.
		/// </summary>
		public void InitializeSimple(StoreInformation storeInformation)
		{
			_storeInformation = storeInformation?.Clone();

			_isInitialized = true;
		}

		public void Initialize(StoreInformation storeInformation)
		{
			InitializeSimple(storeInformation);

			InitiallyFillLists();
		}

		/// <summary>
		/// After a successful BuildAndPublish, this method should be called from the outside
		/// with the to-copy-assets that were used to build, in order to clean their dirty states.
		/// </summary>
		public void ReflectDirtyStatesToDB()
		{
			JobDirtyManager.ReflectDirtyStatesToDB();
		}

		#region Special Value List Objects

		private enum ListItemType
		{
			AllImages,
			AllFiles,
			AllTemplates,
			OneImage,
			OneFile,
			OneOtherEntity,
		}

		private sealed class ListItemObject
		{
			public string Name { get; set; }
			public string CategoryName { get; set; }
			public bool WantInitialSelected { get; set; }
			public ListItemType Type { get; set; }
			public object Tag { get; set; }
		}

		/// <summary>
		/// Builds the three fixed "all" rows, then adds one pre-checked row for each unrelated
		/// dirty job and marks that job to copy. The rows are bound as an array, and the SetCopy
		/// methods rely on that type. _isGridFilled is set only after the initial selection, so
		/// those marks do not pass through applyCheckChange.
		/// </summary>
		public override void InitiallyFillLists()
		{
			var list = new List<ListItemObject>
			{
				new ListItemObject { CategoryName = Resources.Str_UIBuildPublish_CategoryAll, Name = Resources.Str_UIBuildPublish_CopyAllImages, Type = ListItemType.AllImages },
				new ListItemObject { CategoryName = Resources.Str_UIBuildPublish_CategoryAll, Name = Resources.Str_UIBuildPublish_CopyAllFiles, Type = ListItemType.AllFiles },
				new ListItemObject { CategoryName = Resources.Str_UIBuildPublish_CategoryAll, Name = Resources.Str_UIBuildPublish_CopyAllTemplateFiles, Type = ListItemType.AllTemplates },
			};

			ICollection<long> remainingJobIDs = JobDirtyManager.AllNonRelatedDirtyJobIDs;
			if (remainingJobIDs != null)
			{
				foreach (long remainingJobID in remainingJobIDs)
				{
					RenderFileOperationJobInfo job = JobDirtyManager.GetJobByID(remainingJobID);
					ListItemObject obj = addJobToListView(job);
					obj.WantInitialSelected = true;
					list.Add(obj);
					JobDirtyManager.MarkJobAsToCopy(remainingJobID);
				}
			}
			
			assetsGridControl.DataSource = list.ToArray();

			selectAllInitialItems();

			_isGridFilled = true;
		}

		/// <summary>
		/// Checks every row flagged WantInitialSelected and clears the flag, so a later call only
		/// checks newly added rows.
		/// </summary>
		private void selectAllInitialItems()
		{
			iterateList(
				(obj, handle) =>
				{
					if (obj.WantInitialSelected)
					{
						_selection.SelectRow(handle, true, assetsGridView);
						obj.WantInitialSelected = false;
					}
				});
		}

		/// <summary>
		/// Visits data rows from the last handle down to 0, passing each row object with its
		/// handle.
		/// </summary>
		private void iterateList(Action<ListItemObject, int> eachItemAction)
		{
			var cnt = assetsGridView.DataRowCount;
			for (int i = cnt - 1; i >= 0; i--)
			{
				ListItemObject obj = (ListItemObject)assetsGridView.GetRow(i);
				eachItemAction.Invoke(obj, i);
			}
		}

		/// <summary>
		/// Lets the manager pick the jobs used by these image assets, then takes the unrelated jobs
		/// that remain. Jobs that already have a row are dropped, and the rest are appended as
		/// pre-checked rows. InitiallyFillLists must have run first, because the current DataSource
		/// is cast to an array of rows.
		/// </summary>
		public void SetCopyImageAssets(WebImageAsset[] webImageAssets)
		{
			ICollection<long> useJobIDs = JobDirtyManager.SetCopyImageAssets(webImageAssets);
			ICollection<long> remainingJobIDs = JobDirtyManager.GetNonRelatedJobIDs(useJobIDs);

			iterateList(
				(obj, _) =>
				{
					if (obj.Tag is int jobID)
					{
						remainingJobIDs.Remove(jobID);
					}
				});

			var list = new List<ListItemObject>((ListItemObject[])assetsGridControl.DataSource);

			foreach (long remainingJobID in remainingJobIDs)
			{
				RenderFileOperationJobInfo job = JobDirtyManager.GetJobByID(remainingJobID);
				ListItemObject obj = addJobToListView(job);
				obj.WantInitialSelected = true;
				list.Add(obj);
			}

			assetsGridControl.DataSource = list.ToArray();

			selectAllInitialItems();
		}

		/// <summary>
		/// Same flow as SetCopyImageAssets, driven by file assets.
		/// </summary>
		public void SetCopyFileAssets(WebFileAsset[] webFileAssets)
		{
			ICollection<long> useJobIDs = JobDirtyManager.SetCopyFileAssets(webFileAssets);
			ICollection<long> remainingJobIDs = JobDirtyManager.GetNonRelatedJobIDs(useJobIDs);

			iterateList(
				(obj, _) =>
				{
					if (obj.Tag is int jobID)
					{
						remainingJobIDs.Remove(jobID);
					}
				});

			var list = new List<ListItemObject>((ListItemObject[])assetsGridControl.DataSource);
			foreach (long remainingJobID in remainingJobIDs)
			{
				RenderFileOperationJobInfo job = JobDirtyManager.GetJobByID(remainingJobID);
				ListItemObject obj = addJobToListView(job);
				obj.WantInitialSelected = true;
				list.Add(obj);
			}

			assetsGridControl.DataSource = list.ToArray();

			selectAllInitialItems();
		}

		/// <summary>
		/// Because iterateList runs backwards, the match with the lowest handle is returned when
		/// several rows match, and null when none does.
		/// </summary>
		private ListItemObject findItem(Func<ListItemObject, bool> findFunc)
		{
			ListItemObject result = null;

			iterateList(
				(obj, _) =>
				{
					bool found = findFunc.Invoke(obj);
					if (found) result = obj;
				});

			return result;
		}

		/// <summary>
		/// Marks all image-collection jobs dirty, applies "copy all images" with no originating
		/// handle so individual job rows are not cascaded, then checks the bulk row.
		/// </summary>
		public void SetDirtyAllImageAssets()
		{
			JobDirtyManager.SetDirtyAllAssets(FileOperationOriginalType.ImageCollectionAsset);
			
			ListItemObject obj = findItem(x => x.Type == ListItemType.AllImages);

			applyCheckChange(obj, true, -1);
			setItemCheck(obj, true);
		}

		public void SetDirtyAllFileAssets()
		{
			JobDirtyManager.SetDirtyAllAssets(FileOperationOriginalType.FileCollectionAsset);

			ListItemObject obj = findItem(x => x.Type == ListItemType.AllFiles);

			applyCheckChange(obj, true, -1);
			setItemCheck(obj, true);

		}

		/// <summary>
		/// Counterpart of SetDirtyAllImageAssets: cleans image-collection jobs, then clears "copy
		/// all images" and its mark.
		/// </summary>
		public void SetCleanAllImageAssets()
		{
			JobDirtyManager.SetCleanAllJobs(FileOperationOriginalType.ImageCollectionAsset);

			ListItemObject obj = findItem(x => x.Type == ListItemType.AllImages);

			applyCheckChange(obj, false, -1);
			setItemCheck(obj, false);
		}

		public void SetCleanAllFileAssets()
		{
			JobDirtyManager.SetCleanAllJobs(FileOperationOriginalType.FileCollectionAsset);

			ListItemObject obj = findItem(x => x.Type == ListItemType.AllFiles);

			applyCheckChange(obj, false, -1);
			setItemCheck(obj, false);
		}

		#endregion

		/// <summary>
		/// Disposes the lazily created manager and clears the field, so a later JobDirtyManager
		/// read would build a new one.
		/// </summary>
		private void ExtendedBuildAssetListUserControlNew2_Disposed(object sender, EventArgs e)
		{
			if (_jobDirtyManager != null)
			{
				((IDisposable)_jobDirtyManager).Dispose();
				_jobDirtyManager = null;
			}
		}

		private void checkThrowInitialized()
		{
			if (!_isInitialized)
			{
				throw new ZpMainException(Resources.Str_UIBuildPublish_ClassHasNotYetBeenInitialized);
			}
		}

		/// <summary>
		/// Maps a job's original type to a per-job row type; General, uploaded general files, main
		/// page templates and single file assets all become OneOtherEntity. Any other type throws.
		/// The job ID goes in Tag, which applyCheckChange unboxes as int.
		/// </summary>
		private static ListItemObject addJobToListView(WebFileOperationJobInfo job)
		{
			ListItemType listItemType;
			switch (job.OriginalType)
			{
				case FileOperationOriginalType.General:
				case FileOperationOriginalType.Uploading_GeneralFile:
				case FileOperationOriginalType.MainPageTemplate:
				case FileOperationOriginalType.SingleFileAsset:
					listItemType = ListItemType.OneOtherEntity;
					break;
				case FileOperationOriginalType.ImageCollectionAsset:
					listItemType = ListItemType.OneImage;
					break;
				case FileOperationOriginalType.FileCollectionAsset:
					listItemType = ListItemType.OneFile;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			ListItemObject obj = new ListItemObject
			{
				CategoryName = Resources.Str_UIBuildPublish_CategorySpecial,
				Name = job.UserReadableName,
				Type = listItemType,
				Tag = job.ID
			};

			return obj;
		}

		private void setItemCheck(ListItemObject item, bool check)
		{
			iterateList((obj, handle) =>
			{
				if (obj == item)
				{
					_selection.SelectRow(handle, check, assetsGridView);
				}
			});
		}

		/// <summary>
		/// Bulk rows switch to-copy state for a whole asset type. Only when the change came from
		/// that row itself does it also mark or unmark the matching job rows; the templates row
		/// never cascades. Per-job rows toggle only their own job ID.
		/// </summary>
		private void applyCheckChange(ListItemObject obj, bool check, int originatedFromHandle = -1)
		{
			int handleOfObject = getRowHandle(obj);

			switch (obj.Type)
			{
				case ListItemType.AllImages:
					if (check)
						JobDirtyManager.SetToCopyAllAssets(FileOperationOriginalType.ImageCollectionAsset);
					else
						JobDirtyManager.SetNotToCopyAllAssets(FileOperationOriginalType.ImageCollectionAsset);

					if (originatedFromHandle == handleOfObject)
					{
						iterateList(
							(o, handle) =>
							{
								if (o.Tag is int jobID)
								{
									if (JobDirtyManager.GetJobOriginalType(jobID) == FileOperationOriginalType.ImageCollectionAsset)
									{
										_selection.SelectRow(handle, check, assetsGridView);
									}
								}
							});
					}
					break;
				case ListItemType.AllFiles:
					if (check)
						JobDirtyManager.SetToCopyAllAssets(FileOperationOriginalType.FileCollectionAsset);
					else
						JobDirtyManager.SetNotToCopyAllAssets(FileOperationOriginalType.FileCollectionAsset);
					if (originatedFromHandle == handleOfObject)
					{
						iterateList(
							(o, handle) =>
							{
								if (o.Tag is int jobID)
								{
									if (JobDirtyManager.GetJobOriginalType(jobID) == FileOperationOriginalType.FileCollectionAsset)
									{
										_selection.SelectRow(handle, check, assetsGridView);
									}
								}
							});
					}
					break;
				case ListItemType.AllTemplates:
					if (check)
						JobDirtyManager.SetToCopyAllAssets(FileOperationOriginalType.MainPageTemplate);
					else
						JobDirtyManager.SetNotToCopyAllAssets(FileOperationOriginalType.MainPageTemplate);
					break;
				default:
					int jobId = (int)obj.Tag;
					if (check)
					{
						JobDirtyManager.MarkJobAsToCopy(jobId);
					}
					else
					{
						JobDirtyManager.MarkJobAsNotToCopy(jobId);
					}

					break;
			}
		}

		/// <summary>
		/// Returns the handle of the given row object, or -1 if it is not in the grid.
		/// </summary>
		private int getRowHandle(ListItemObject obj)
		{
			int result = -1;

			iterateList((o, handle) =>
			{
				if (o == obj) result = handle;
			});

			return result;
		}

		/// <summary>
		/// Attaches the check-mark selection to the view at run time and orders the columns as
		/// check mark, name, category.
		/// </summary>
		private void ExtendedBuildAssetListUserControlNew2_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				_selection.Attach(assetsGridView);

				_selection.CheckMarkColumn.VisibleIndex = 0;

				nameGridColumn.VisibleIndex = 1;

				categoryGridColumn.VisibleIndex = 2;

				PerformUpdateUI();
			}
		}

		/// <summary>
		/// Groups can never collapse, and regrouping expands them all, so every category stays
		/// visible.
		/// </summary>
		private void attributeGridView_GroupRowCollapsing(object sender, RowAllowEventArgs e)
		{
			e.Allow = false;
		}

		private void attributeGridView_EndGrouping(object sender, EventArgs e)
		{
			var gv = (GridView)sender;

			gv.ExpandAllGroups();
		}

		private void assetsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void assetsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
			NotifyNeedUpdateUI();
		}

		private void assetsGridView_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
		{
			PerformUpdateUI();
			NotifyNeedUpdateUI();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// GroupCount 1 groups by the first sort column, the category, and the rows within it are
		/// sorted by name; columns cannot be moved, sorted, filtered or grouped by the user.
		/// </summary>
		private void InitializeComponent()
		{
			assetsGridControl = new MyGridControl();
			assetsGridView = new MyGridView();
			nameGridColumn = new GridColumn();
			categoryGridColumn = new GridColumn();
			((ISupportInitialize)assetsGridControl).BeginInit();
			((ISupportInitialize)assetsGridView).BeginInit();
			SuspendLayout();
			// 
			// assetsGridControl
			// 
			assetsGridControl.Dock = DockStyle.Fill;
			assetsGridControl.Location = new Point(0, 0);
			assetsGridControl.MainView = assetsGridView;
			assetsGridControl.Name = "assetsGridControl";
			assetsGridControl.Size = new Size(378, 260);
			assetsGridControl.TabIndex = 8;
			assetsGridControl.ViewCollection.AddRange(new BaseView[] { assetsGridView });
			// 
			// assetsGridView
			// 
			assetsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			assetsGridView.Columns.AddRange(new GridColumn[] { nameGridColumn, categoryGridColumn });
			assetsGridView.FocusRectStyle = DrawFocusRectStyle.None;
			assetsGridView.GridControl = assetsGridControl;
			assetsGridView.GroupCount = 1;
			assetsGridView.GroupFormat = "[#image]{1} {2}";
			assetsGridView.Name = "assetsGridView";
			assetsGridView.OptionsBehavior.AutoExpandAllGroups = true;
			assetsGridView.OptionsBehavior.Editable = false;
			assetsGridView.OptionsCustomization.AllowColumnMoving = false;
			assetsGridView.OptionsCustomization.AllowColumnResizing = false;
			assetsGridView.OptionsCustomization.AllowFilter = false;
			assetsGridView.OptionsCustomization.AllowGroup = false;
			assetsGridView.OptionsCustomization.AllowQuickHideColumns = false;
			assetsGridView.OptionsCustomization.AllowSort = false;
			assetsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			assetsGridView.OptionsSelection.MultiSelect = true;
			assetsGridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
			assetsGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
			assetsGridView.OptionsSelection.UseIndicatorForSelection = false;
			assetsGridView.OptionsView.EnableAppearanceEvenRow = true;
			assetsGridView.OptionsView.EnableAppearanceOddRow = true;
			assetsGridView.OptionsView.RowAutoHeight = true;
			assetsGridView.OptionsView.ShowColumnHeaders = false;
			assetsGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
			assetsGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
			assetsGridView.OptionsView.ShowGroupPanel = false;
			assetsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			assetsGridView.OptionsView.ShowIndicator = false;
			assetsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			assetsGridView.SortInfo.AddRange(new GridColumnSortInfo[]
			{
				new GridColumnSortInfo(categoryGridColumn, ColumnSortOrder.Ascending),
				new GridColumnSortInfo(nameGridColumn, ColumnSortOrder.Ascending)
			});
			assetsGridView.GroupRowCollapsing += attributeGridView_GroupRowCollapsing;
			assetsGridView.SelectionChanged += assetsGridView_SelectionChanged;
			assetsGridView.EndGrouping += attributeGridView_EndGrouping;
			assetsGridView.FocusedRowChanged += assetsGridView_FocusedRowChanged;
			assetsGridView.FocusedRowObjectChanged += assetsGridView_FocusedRowObjectChanged;
			// 
			// nameGridColumn
			// 
			nameGridColumn.Caption = "Name";
			nameGridColumn.FieldName = "Name";
			nameGridColumn.Name = "nameGridColumn";
			nameGridColumn.Visible = true;
			nameGridColumn.VisibleIndex = 0;
			nameGridColumn.Width = 70;
			// 
			// categoryGridColumn
			// 
			categoryGridColumn.Caption = "Kategorie";
			categoryGridColumn.FieldName = "CategoryName";
			categoryGridColumn.MinWidth = 10;
			categoryGridColumn.Name = "categoryGridColumn";
			categoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			categoryGridColumn.Visible = true;
			categoryGridColumn.VisibleIndex = 1;
			categoryGridColumn.Width = 100;
			// 
			// ExtendedBuildAssetListUserControlNew2
			// 
			Appearance.BackColor = Color.FromArgb(250, 250, 250);
			Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(assetsGridControl);
			Name = "ExtendedBuildAssetListUserControlNew2";
			Size = new Size(378, 260);
			Load += ExtendedBuildAssetListUserControlNew2_Load;
			((ISupportInitialize)assetsGridControl).EndInit();
			((ISupportInitialize)assetsGridView).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
