/*
 * Keeps an in-memory picture of build file-operation jobs: a dictionary of jobs keyed by ID, plus
 * ID sets for the jobs that are available, dirty and marked to copy. The constructor can prefill
 * these from the file-operation manager's dirty build jobs and its generated copy-all jobs. After
 * that, the Mark and Set methods change only the sets and raise the modified flag.
 * ReflectDirtyStatesToDB later writes the dirty set back by deleting build job rows whose IDs are
 * not dirty, or by clearing the cache when no job is dirty. Dispose releases the file-operation
 * manager that construction and write-back both use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Data.Caching;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.MiscControls;


namespace NorvoFen.Main.UI.BuildPublish.Extended
{
	public class BuildJobDirtyInMemoryManager : BaseInMemoryManager<RenderFileOperationJobInfo>, IDisposable, IModifyAware
	{
		/// <summary>
		/// Created in the constructor for the current web project. Dispose sets it to null, after
		/// which FileOperationManager also returns null.
		/// </summary>
		private RenderFileOperationManager _fileOperationManager;
		
		/// <summary>
		/// Every Add, Mark and Set method sets this flag, and so does a non-null call to the
		/// Mark...s list methods. It is cleared at the end of the constructor, after a write-back,
		/// or through the IsModified setter. ReflectDirtyStatesToDB does nothing while it is false.
		/// </summary>
		private bool _isModified;

		/// <summary>
		/// Holds every job the manager knows, keyed by ID. The ID sets store only IDs and look jobs
		/// up here, and IDs with no entry here are skipped by the type filters.
		/// </summary>
		private readonly DictionaryEx<int, RenderFileOperationJobInfo> _centralJobDictionary = new DictionaryEx<int, RenderFileOperationJobInfo>();
		/// <summary>
		/// IDs of the dirty jobs loaded at construction; used only to seed the dirty and to-copy
		/// sets.
		/// </summary>
		private readonly Set<int> _allInitialDirtyJobIDs = new Set<int>();
		/// <summary>
		/// Filled only by AddJob, and the MarkAll... methods work over this set. Jobs that the
		/// AllJobsToCopy setter puts into the dictionary never enter it.
		/// </summary>
		private readonly Set<int> _allAvailableJobIDs = new Set<int>();
		/// <summary>
		/// The dirty IDs are the ones ReflectDirtyStatesToDB keeps in the database; build jobs with
		/// other IDs are deleted.
		/// </summary>
		private readonly Set<int> _allDirtyJobIDs = new Set<int>();
		/// <summary>
		/// Not readonly, because the constructor and the AllJobIDsToCopy setter replace the whole
		/// set. Marking a job dirty also adds it here, but marking it to copy never makes it dirty.
		/// </summary>
		private Set<int> _allJobIDsToCopy = new Set<int>();


		/// <summary>
		/// When wantPrefillInternal is false, every collection starts empty and nothing is loaded.
		/// </summary>
		public BuildJobDirtyInMemoryManager(bool wantPrefillInternal, OutputInformation outputInformation)
		{
			this._fileOperationManager = new RenderFileOperationManager(MainHost.Current.WebProject, outputInformation);

			if (wantPrefillInternal)
			{
                // Only Build-type dirty jobs of the four listed original types are loaded.
                RenderFileOperationJobInfoCollection dirtyJobs =
                    _fileOperationManager.GetAllDirtyJobs(
                        RenderFileOperationType.Build,
                        new [] {FileOperationOriginalType.FileAsset, FileOperationOriginalType.ImageAsset, FileOperationOriginalType.Page, FileOperationOriginalType.DisplayTemplate});

				foreach (RenderFileOperationJobInfo dirtyJob in dirtyJobs)
				{
					AddJob(dirtyJob);

					// Remember all initial jobs!
					this._allInitialDirtyJobIDs.Add(dirtyJob.ID);
				}

				// Remember all initial jobs!
				this._allDirtyJobIDs = new Set<int>(this._allInitialDirtyJobIDs);
				// Both sets get their own copies, so later marks leave the initial set unchanged.
				this._allJobIDsToCopy = new Set<int>(this._allInitialDirtyJobIDs);


				// Copy-all jobs go only into the dictionary and the available set, not into the
				// dirty or to-copy sets. If one shares an ID with a dirty job but has a different
				// origin, AddJob throws and construction fails.
				RenderFileOperationJobInfoCollection allCopyJobs =
					this._fileOperationManager.GenerateTodoJobCopyAll(
						new[] {FileOperationOriginalType.ImageAsset, FileOperationOriginalType.FileAsset, FileOperationOriginalType.Page, FileOperationOriginalType.DisplayTemplate});

				// We incorporate these jobs into the central dictionary
				foreach (RenderFileOperationJobInfo copyJob in allCopyJobs)
				{
					this.AddJob(copyJob);
				}
			}

			// The AddJob calls above set the flag, so it is reset here and a freshly loaded
			// manager reads as unmodified.
			this._isModified = false;
		}


		/// <summary>
		/// Implemented explicitly, so callers must cast to IDisposable. A second call does nothing
		/// because the field is already null.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (this._fileOperationManager != null)
			{
				this._fileOperationManager.Dispose();
				this._fileOperationManager = null;
			}
		}


		public void ReflectDirtyStatesToDB()
		{
			if (this._isModified)
			{
				// When no job is dirty, no ID list is built; ClearCache is called for the four
				// original types instead.
				if (this._allDirtyJobIDs.Count <= 0)
				{
					this.FileOperationManager.ClearCache(FileOperationOriginalType.FileAsset, FileOperationOriginalType.ImageAsset, FileOperationOriginalType.Page, FileOperationOriginalType.DisplayTemplate);
				}
				else
				{
					// The ID list is built as text. For example, dirty IDs {5, 12} give "5,12,",
					// which the Trim below turns into "5,12".
					string allIDsDelStatement = string.Empty;

					foreach (int jobID in this._allDirtyJobIDs)
					{
						int allIDsDelStatement_jobID = jobID;
						RenderFileOperationJobInfo newJob;
						// A job that is still empty is stored first, and the ID it has after Store
						// is used in place of the set's key, so the delete keeps the stored row.
						if (this._centralJobDictionary.TryGetValue(allIDsDelStatement_jobID, out newJob) && newJob.IsEmpty)
						{
							// Store for new job
							newJob.Store();
							allIDsDelStatement_jobID = newJob.ID;
						}

						// IDs of zero or below are left out of the list.
						if (allIDsDelStatement_jobID > 0)
						{
							allIDsDelStatement += allIDsDelStatement_jobID.ToString(CultureInfo.InvariantCulture);
							allIDsDelStatement += ",";
						}
					}

					allIDsDelStatement = allIDsDelStatement.Trim(',');

					string sqlDelStatement = @"DELETE
								FROM [RenderFileOperationJob] 
								WHERE ([ID] NOT IN ({0})) AND [Type]={1}";
					// {1} receives the numeric value of Build, so only build-type rows are
					// deleted.
					sqlDelStatement = string.Format(sqlDelStatement, allIDsDelStatement, (int)RenderFileOperationType.Build);

					MainHost.Current.WebProject.DataQuerier.ExecuteNonQuery(sqlDelStatement, new DataCacheInformation("RenderFileOperationJob"));
				}

				// Cleared only after the write, so a throw above leaves the manager marked as
				// modified.
				this._isModified = false;
			}
		}


		/// <summary>
		/// Re-adding an ID is allowed only when OriginalID and OriginalType match the stored job; a
		/// mismatch throws before anything changes. The job becomes available but is neither dirty
		/// nor marked to copy.
		/// </summary>
		public void AddJob(RenderFileOperationJobInfo job)
		{
			if (this._centralJobDictionary.ContainsKey(job.ID))
			{
				RenderFileOperationJobInfo oldJob = this._centralJobDictionary[job.ID];

				if (job.OriginalID != oldJob.OriginalID)
				{
					throw new Exception();
				}

				if (job.OriginalType != oldJob.OriginalType)
				{
					throw new Exception();
				}
			}

			this._centralJobDictionary[job.ID] = job;
			this._allAvailableJobIDs.Add(job.ID);

			this._isModified = true;
		}


		public override RenderFileOperationJobInfo GetJobByID(int jobID)
		{
			RenderFileOperationJobInfo ret;
			if (this._centralJobDictionary.TryGetValue(jobID, out ret))
			{
				return ret;
			}
			return null;
		}


		/// <summary>
		/// The job itself comes first, followed by every other known job for which AreJobsRelated
		/// holds. An unknown ID gives an empty collection.
		/// </summary>
		public RenderFileOperationJobInfoCollection GetRelatedJobsByJobID(int jobID)
		{
			RenderFileOperationJobInfoCollection relatedJobs = new RenderFileOperationJobInfoCollection();
			RenderFileOperationJobInfo job = this.GetJobByID(jobID);
			if (job != null)
			{
				relatedJobs.Add(job);
				foreach (RenderFileOperationJobInfo innerJob in this._centralJobDictionary.Values)
				{
					if (innerJob.ID == job.ID)
					{
						continue;
					}

					if (BaseInMemoryManager<RenderFileOperationJobInfo>.AreJobsRelated(innerJob, job))
					{
						relatedJobs.Add(innerJob);
					}
				}
			}
			return relatedJobs;
		}


		/// <summary>
		/// An ID is kept only if ContainsListRelatedJob finds no related job among the IDs already
		/// kept, so the first ID of each related group wins and input order is kept. A null or
		/// empty input is returned as the same instance.
		/// </summary>
		public ICollection<int> GetNonRelatedJobIDs(ICollection<int> jobIDs)
		{
			if (jobIDs == null || jobIDs.Count <= 0)
			{
				return jobIDs;
			}

			List<int> nonRelatedJobIDs = new List<int>();
			foreach (int jobID in jobIDs)
			{
				if (!this.ContainsListRelatedJob(nonRelatedJobIDs, jobID))
				{
					nonRelatedJobIDs.Add(jobID);
				}
			}

			return nonRelatedJobIDs;
		}


		public FileOperationOriginalType GetJobOriginalType(int jobID)
		{
			RenderFileOperationJobInfo job;
			if (this._centralJobDictionary.TryGetValue(jobID, out job))
			{
				return job.OriginalType;
			}
			// Unknown covers IDs that were never added, including ones that exist only in the
			// sets.
			return FileOperationOriginalType.Unknown;
		}


		/// <summary>
		/// Marks the specified job ID as dirty.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		public void MarkJobAsDirty(int jobID)
		{
			// Dirty also means to copy, so each ID this marks dirty is also in the to-copy set.
			this._allDirtyJobIDs.Add(jobID);
			this._allJobIDsToCopy.Add(jobID);

			this._isModified = true;
		}


		/// <summary>
		/// Marks the specified job ID as clean.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		public void MarkJobAsClean(int jobID)
		{
			this._allDirtyJobIDs.Remove(jobID);
			this._allJobIDsToCopy.Remove(jobID);

			this._isModified = true;
		}


		/// <summary>
		/// Marks the specified job ID as to copy.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		public void MarkJobAsToCopy(int jobID)
		{
			// Changes only the copy set; the job's dirty state stays as it was.
			this._allJobIDsToCopy.Add(jobID);

			this._isModified = true;
		}


		/// <summary>
		/// Marks the specified job ID as not to copy.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		public void MarkJobAsNotToCopy(int jobID)
		{
			this._allJobIDsToCopy.Remove(jobID);

			this._isModified = true;
		}


		public void MarkAllJobsAsDirty()
		{
			// Draws on the available set, not the dictionary keys, so jobs that entered only
			// through the AllJobsToCopy setter are not marked.
			this._allDirtyJobIDs.AddRange(this._allAvailableJobIDs);
			this._allJobIDsToCopy.AddRange(this._allAvailableJobIDs);

			this._isModified = true;
		}


		public void MarkAllJobsAsClean()
		{
			this._allDirtyJobIDs.Clear();

			// Clears the to-copy set too, which also removes IDs that were marked to copy without
			// being dirty.
			this._allJobIDsToCopy.Clear();

			this._isModified = true;
		}


		public void MarkAllJobsAsToCopy()
		{
			this._allJobIDsToCopy.AddRange(this._allAvailableJobIDs);

			this._isModified = true;
		}


		public void MarkAllJobsAsNotToCopy()
		{
			this._allJobIDsToCopy.RemoveRange(this._allAvailableJobIDs);

			this._isModified = true;
		}


		/// <summary>
		/// Marks the specified job Ids as dirty.
		/// </summary>
		/// <param name="jobIDs">The collection of job Ids.</param>
		public void MarkJobsAsDirty(ICollection<int> jobIDs)
		{
			// A null list does nothing and leaves IsModified unchanged, like the other list-based
			// Mark methods.
			if (jobIDs != null)
			{
				this._allDirtyJobIDs.AddRange(jobIDs);
				this._allJobIDsToCopy.AddRange(jobIDs);

				this._isModified = true;
			}
		}


		/// <summary>
		/// Marks the specified job Ids as clean.
		/// </summary>
		/// <param name="jobIDs">The collection of job Ids.</param>
		public void MarkJobsAsClean(ICollection<int> jobIDs)
		{
			if (jobIDs != null)
			{
				this._allDirtyJobIDs.RemoveRange(jobIDs);
				this._allJobIDsToCopy.RemoveRange(jobIDs);

				this._isModified = true;
			}
		}


		/// <summary>
		/// Marks the specified job Ids as to copy.
		/// </summary>
		/// <param name="jobIDs">The collection of job Ids.</param>
		public void MarkJobsAsToCopy(ICollection<int> jobIDs)
		{
			if (jobIDs != null)
			{
				this._allJobIDsToCopy.AddRange(jobIDs);

				this._isModified = true;
			}
		}


		/// <summary>
		/// Marks the specified job Ids as not to copy.
		/// </summary>
		/// <param name="jobIDs">The collection of job Ids.</param>
		public void MarkJobsAsNotToCopy(ICollection<int> jobIDs)
		{
			if (jobIDs != null)
			{
				this._allJobIDsToCopy.RemoveRange(jobIDs);

				this._isModified = true;
			}
		}


		/// <summary>
		/// Determines whether the specified job ID is marked dirty.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		/// <returns>
		///     <c>true</c> if the specified job ID is marked as dirty; otherwise, <c>false</c>.
		/// </returns>
		public bool IsJobDirty(int jobID)
		{
			return this._allDirtyJobIDs.Contains(jobID);
		}


		/// <summary>
		/// Determines whether the specified job ID is marked clean.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		/// <returns>
		///     <c>true</c> if the specified job ID is marked as clean; otherwise, <c>false</c>.
		/// </returns>
		public bool IsJobClean(int jobID)
		{
			return (!this._allDirtyJobIDs.Contains(jobID));
		}

		/// <summary>
		/// Determines whether the specified job ID is marked to copy.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		/// <returns>
		///     <c>true</c> if the specified job ID is marked as to copy; otherwise, <c>false</c>.
		/// </returns>
		public bool IsJobToCopy(int jobID)
		{
			return (this._allJobIDsToCopy.Contains(jobID));
		}


		/// <summary>
		/// Marks all asset jobs to "not to copy" (that would overwrite assets by DataAreau file syncs)
		/// </summary>
		/// <returns></returns>
		public ICollection<int> SetCopyNoImageAndFileAssets()
		{
			// Matches are collected first and removed after the loop, so the set being enumerated
			// is not changed inside it. The removed IDs are returned.
			List<int> ret = new List<int>();

			foreach (int jobID in this._allJobIDsToCopy)
			{
				RenderFileOperationJobInfo job;
				if (this._centralJobDictionary.TryGetValue(jobID, out job))
				{
					if (job.OriginalType == FileOperationOriginalType.ImageAsset || job.OriginalType == FileOperationOriginalType.FileAsset)
					{
						ret.Add(jobID);
					}
				}
			}

			this._allJobIDsToCopy.RemoveRange(ret);

			this._isModified = true;

			return ret;
		}


		/// <summary>
		/// Marks all assets jobs to be copied.
		/// </summary>
		/// <returns></returns>
		public ICollection<int> SetCopyAllImageAndFileAssets()
		{
			List<int> ret = new List<int>();

			// Walks the dictionary keys rather than the available set, so jobs added by the
			// AllJobsToCopy setter are included.
			foreach (int jobID in this._centralJobDictionary.Keys)
			{
				RenderFileOperationJobInfo job;
				if (this._centralJobDictionary.TryGetValue(jobID, out job))
				{
					if (job.OriginalType == FileOperationOriginalType.ImageAsset || job.OriginalType == FileOperationOriginalType.FileAsset)
					{
						this._allJobIDsToCopy.Add(jobID);
						ret.Add(jobID);
					}
				}
			}
			this._isModified = true;
			return ret;
		}


		/// <summary>
		/// Marks all image asset jobs to "to copy" that are context to the specified image assets.
		/// </summary>
		/// <param name="imageAssets">The image assets.</param>
		/// <returns></returns>
		public ICollection<int> SetCopyImageAssets(WebImageAsset[] imageAssets)
		{
			List<int> ret = new List<int>();

			foreach (WebImageAsset imageAsset in imageAssets)
			{
				// Counting before and after each asset shows whether that asset matched any job.
				int jobCountBefore = ret.Count;
				foreach (int jobID in this._centralJobDictionary.Keys)
				{
					RenderFileOperationJobInfo job;
					if (this._centralJobDictionary.TryGetValue(jobID, out job))
					{
						if (job.OriginalType == FileOperationOriginalType.ImageAsset && job.OriginalID == imageAsset.ID)
						{
							this._allJobIDsToCopy.Add(jobID);
							ret.Add(jobID);
						}
					}
				}

				// Throws when an asset has no image job. IDs already marked for earlier assets
				// stay marked, but the flag is not set. For example, with assets A (two jobs) and
				// B (none), A's two jobs stay in the copy set and the exception names B's ID.
				if (ret.Count <= jobCountBefore)
				{
					throw new Exception(string.Format(Properties.Resources.BuildJobDirtyInMemoryManager_SetCopyImageAssets_No_jobs_to_add_for_image_asset_with_ID___0___were_found_, imageAsset.ID));
				}
			}
			this._isModified = true;
			return ret;
		}


		/// <summary>
		/// Marks all file asset jobs to "to copy" that are context to the specified file assets.
		/// </summary>
		/// <param name="fileAssets">The file assets.</param>
		/// <returns></returns>
		public ICollection<int> SetCopyFileAssets(WebFileAsset[] fileAssets)
		{
			List<int> ret = new List<int>();

			foreach (WebFileAsset fileAsset in fileAssets)
			{
				int jobCountBefore = ret.Count;
				foreach (int jobID in this._centralJobDictionary.Keys)
				{
					RenderFileOperationJobInfo job;
					if (this._centralJobDictionary.TryGetValue(jobID, out job))
					{
						if (job.OriginalType == FileOperationOriginalType.FileAsset && job.OriginalID == fileAsset.ID)
						{
							this._allJobIDsToCopy.Add(jobID);
							ret.Add(jobID);
						}
					}
				}

				// Same rule as for image assets: a file asset with no job throws, and earlier
				// marks are kept.
				if (ret.Count <= jobCountBefore)
				{
					throw new Exception(string.Format(Properties.Resources.BuildJobDirtyInMemoryManager_SetCopyFileAssets_No_jobs_to_add_for_file_asset_with_ID___0___were_found_, fileAsset.ID));
				}
			}
			this._isModified = true;
			return ret;
		}


		/// <summary>
		/// Works for any original type passed in, marking each matching job both dirty and to copy.
		/// </summary>
		public ICollection<int> SetDirtyAllAssets(FileOperationOriginalType originalType)
		{
			List<int> ret = new List<int>();

			foreach (int jobID in this._centralJobDictionary.Keys)
			{
				RenderFileOperationJobInfo job;
				if (this._centralJobDictionary.TryGetValue(jobID, out job))
				{
					if (job.OriginalType == originalType)
					{
						this._allDirtyJobIDs.Add(jobID);
						this._allJobIDsToCopy.Add(jobID);
						ret.Add(jobID);
					}
				}
			}
			this._isModified = true;
			return ret;
		}


		public ICollection<int> SetCleanAllJobs(FileOperationOriginalType originalType)
		{
			List<int> ret = new List<int>();

			// Only dirty jobs of the type are collected; they then leave both the dirty and the
			// to-copy sets.
			foreach (int jobID in this._allDirtyJobIDs)
			{
				RenderFileOperationJobInfo job;
				if (this._centralJobDictionary.TryGetValue(jobID, out job))
				{
					if (job.OriginalType == originalType)
					{
						ret.Add(jobID);
					}
				}
			}

			this._allDirtyJobIDs.RemoveRange(ret);
			this._allJobIDsToCopy.RemoveRange(ret);
			this._isModified = true;
			return ret;
		}


		public ICollection<int> SetToCopyAllAssets(FileOperationOriginalType originalType)
		{
			List<int> ret = new List<int>();

			foreach (int jobID in this._centralJobDictionary.Keys)
			{
				RenderFileOperationJobInfo job;
				if (this._centralJobDictionary.TryGetValue(jobID, out job))
				{
					if (job.OriginalType == originalType)
					{
						this._allJobIDsToCopy.Add(jobID);
						ret.Add(jobID);
					}
				}
			}
			this._isModified = true;
			return ret;
		}


		public ICollection<int> SetNotToCopyAllAssets(FileOperationOriginalType originalType)
		{
			List<int> ret = new List<int>();

			// Matching IDs are removed only after the loop, for the same reason as in
			// SetCopyNoImageAndFileAssets.
			foreach (int jobID in this._allJobIDsToCopy)
			{
				RenderFileOperationJobInfo job;
				if (this._centralJobDictionary.TryGetValue(jobID, out job))
				{
					if (job.OriginalType == originalType)
					{
						ret.Add(jobID);
					}
				}
			}

			this._allJobIDsToCopy.RemoveRange(ret);
			this._isModified = true;
			return ret;
		}


		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RenderFileOperationManager FileOperationManager
		{
			get { return this._fileOperationManager; }
		}


		/// <summary>
		/// Gets the number of all to copy jobs.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int AllJobsToCopyCount
		{
			get { return this._allJobIDsToCopy.Count; }
		}


		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RenderFileOperationJobInfoCollection AllJobsToCopy
		{
			// Builds a new collection of the jobs whose IDs are marked to copy.
			get { return new RenderFileOperationJobInfoCollection(this._centralJobDictionary.GetValueListByKeys(this._allJobIDsToCopy)); }
			set
			{
				// Replaces the selection: the set is cleared first, so a null value leaves nothing
				// marked to copy.
				this._allJobIDsToCopy.Clear();
				if (value != null)
				{
					foreach (RenderFileOperationJobInfo job in value)
					{
						// Jobs new to the dictionary skip AddJob's origin checks and are not added
						// to the available set. Existing entries are kept, not replaced.
						if (!this._centralJobDictionary.ContainsKey(job.ID))
						{
							this._centralJobDictionary[job.ID] = job;
						}

						// Goes through MarkJobAsToCopy, so each job also sets the modified flag.
						this.MarkJobAsToCopy(job.ID);
					}
				}
			}
		}


		/// <summary>
		/// This contains IDs for collections AllJobsToCopy ONLY!!!!!!!!!
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IntCollection AllJobIDsToCopy
		{
			get { return new IntCollection(this._allJobIDsToCopy); }
			// Replaces the set without touching the dictionary or the modified flag.
			set { this._allJobIDsToCopy = new Set<int>(value); }
		}


		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ICollection<int> AllNonRelatedDirtyJobIDs
		{
			// Dirty IDs reduced to one per related group by GetNonRelatedJobIDs.
			get { return this.GetNonRelatedJobIDs(this._allDirtyJobIDs); }
		}


		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ICollection<int> AllDirtyJobIDs
		{
			// Returns the live set rather than a copy, so changes made through it bypass the
			// modified flag.
			get { return this._allDirtyJobIDs; }
		}


		public bool IsModified
		{
			get { return this._isModified; }
			set { this._isModified = value; }
		}
	}
}
