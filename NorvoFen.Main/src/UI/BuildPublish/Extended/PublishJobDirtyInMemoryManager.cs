/*
 * Keeps an in-memory working set of copy-file publish jobs for web asset files, images,
 * itineraries, web content and templates, and tracks which of them are dirty and which are chosen
 * for publishing. The constructor can load the dirty jobs and the generated copy-all jobs through
 * a PublishFileOperationManager. After that, the marking methods change only ID sets held in
 * memory, and each change raises the modified flag. ReflectDirtyStatesToDB writes the dirty set
 * back by storing empty jobs and deleting every other copy job row of those five types. Dispose
 * releases the file operation manager that the write-back uses when no job is dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using Zeta.EnterpriseLibrary.Data.Base;
using Zeta.EnterpriseLibrary.Data.Caching;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using System.ComponentModel;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Publishing.Assets;
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using System.Globalization;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
    /// <summary>
    /// PublishJobDirtyInMemoryManager
    /// </summary>
    public class PublishJobDirtyInMemoryManager :
        BaseInMemoryManager<PublishFileOperationJobInfo>, IDisposable,
        IModifyAware
    {
        #region Member variables & constructors

        /// <summary>
        /// Created in the constructor and set to null by Dispose, so FileOperationManager returns
        /// null after disposal.
        /// </summary>
        PublishFileOperationManager _fileOperationManager;
        /// <summary>
        /// Set by every marking method and by AddJob, and cleared at the end of the constructor and
        /// of ReflectDirtyStatesToDB; while false, ReflectDirtyStatesToDB returns without touching
        /// the database.
        /// </summary>
        bool _isModified;

        /// <summary>
        /// Every job this instance knows, keyed by job ID; the ID sets below refer to entries here,
        /// and lookups through them skip IDs that have no entry.
        /// </summary>
        private readonly DictionaryEx<int, PublishFileOperationJobInfo> _centralJobDictionary =
            new DictionaryEx<int, PublishFileOperationJobInfo>();

        /// <summary>
        /// IDs of the jobs loaded as dirty at construction; used only to seed the dirty and
        /// to-publish sets.
        /// </summary>
        private readonly Set<int> _allInitialDirtyJobIDs =
            new Set<int>();

        /// <summary>
        /// IDs of every job passed to AddJob; the "all jobs" marking methods act on this set, so
        /// jobs added only through the AllJobsToPublish setter are not included.
        /// </summary>
        private readonly Set<int> _allAvailableJobIDs =
            new Set<int>();

        /// <summary>
        /// IDs treated as dirty; the only IDs ReflectDirtyStatesToDB keeps in the database.
        /// </summary>
        private readonly Set<int> _allDirtyJobIDs =
            new Set<int>();

        /// <summary>
        /// IDs chosen for publishing; not readonly because the AllJobIDsToPublish setter and the
        /// constructor replace it with a new set.
        /// </summary>
        private Set<int> _allJobIDsToPublish =
            new Set<int>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PublishJobDirtyInMemoryManager"/> class.
        /// </summary>
        /// <param name="wantPrefillInternal">if set to <c>true</c> jobs are pre filled
        /// from persistance.</param>
        public PublishJobDirtyInMemoryManager(
            bool wantPrefillInternal,
            OutputInformation outputInformation)
        {
            // The manager is built against the current web project, so MainHost.Current must
            // already be set up when this constructor runs.
            _fileOperationManager = new PublishFileOperationManager(
                MainHost.Current.WebProject,
                outputInformation);

            // With prefill off, every set starts empty and jobs arrive only through AddJob or the
            // AllJobsToPublish setter.
            if (wantPrefillInternal)
            {
                // Read all images and files that are modified
                PublishFileOperationJobInfoCollection dirtyJobs = _fileOperationManager.GetAllDirtyJobs(
                    PublishFileOperationType.CopyFiles,
                    FileOperationOriginalType.WebAssetFile,
                    FileOperationOriginalType.WebAssetImage,
                    FileOperationOriginalType.Itinerary,
                    FileOperationOriginalType.WebContent,
                    FileOperationOriginalType.WebTemplate);

                // Each loaded dirty job goes into the dictionary and the available set, and its ID
                // is remembered as initially dirty.
                foreach (PublishFileOperationJobInfo job in dirtyJobs)
                {
                    AddJob(job);

                    _allInitialDirtyJobIDs.Add(job.ID);
                }

                // All dirty job IDs contain all initially dirty job IDs.
                _allDirtyJobIDs =
                    new Set<int>(this._allInitialDirtyJobIDs);

                // All job IDs to publish contain all initially dirty job IDs.
                _allJobIDsToPublish = new Set<int>(_allInitialDirtyJobIDs);

                // All images and files (originally not modified)
                IEnumerable<PublishFileOperationJobInfo> todoJobs =
                    _fileOperationManager.GenerateTodoJobCopyAll(
                        FileOperationOriginalType.WebAssetImage,
                        FileOperationOriginalType.WebAssetFile,
                        FileOperationOriginalType.Itinerary,
                        FileOperationOriginalType.WebContent,
                        FileOperationOriginalType.WebTemplate);

                // The generated copy-all jobs are only added as available; they are neither dirty
                // nor marked to publish until a marking method selects them.
                foreach (PublishFileOperationJobInfo job in todoJobs)
                {
                    AddJob(job);
                }
            }

            // AddJob raised the flag during prefill, so it is reset here; a freshly loaded
            // instance counts as unmodified.
            this._isModified = false;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// Disposes this instance.
        /// </summary>
        void IDisposable.Dispose()
        {
            // The null check makes a second Dispose call do nothing.
            if (_fileOperationManager != null)
            {
                _fileOperationManager.Dispose();
                _fileOperationManager = null;
            }
        }

        /// <summary>
        /// Reflects the dirty states to DB.
        /// </summary>
        public void ReflectDirtyStatesToDB()
        {
            // Skipping when unmodified avoids a delete statement whose outcome would match the
            // stored state.
            if (!_isModified)
            {
                return; // Nothing to do!
            }

            // With no dirty jobs nothing is issued against the table here; only the cached data
            // for the five original types is cleared.
            if (_allDirtyJobIDs.Count <= 0)  // There is no dirty jobs!
            {
                // Clear only by optimization
                this._fileOperationManager.ClearCache(
                    FileOperationOriginalType.WebAssetFile,
                    FileOperationOriginalType.WebAssetImage,
                    FileOperationOriginalType.Itinerary,
                    FileOperationOriginalType.WebContent,
                    FileOperationOriginalType.WebTemplate
                    );
            }
            else  // There is dirty jobs!
            {
                // Collects the dirty IDs as a comma-separated list for the NOT IN clause.
                string jobIDs = string.Empty;

                foreach (int jobID in _allDirtyJobIDs)
                {
                    // A copy is needed because the foreach variable cannot be reassigned after
                    // Store gives the job its ID.
                    int jobID2 = jobID;

                    PublishFileOperationJobInfo memoryJob;

                    if (this._centralJobDictionary.TryGetValue(jobID2, out memoryJob))
                    {
                        // An empty in-memory job is stored first so that its stored ID can be kept
                        // in the list instead of its in-memory ID.
                        if (memoryJob.IsEmpty)
                        {
                            memoryJob.Store();

                            jobID2 = memoryJob.ID;
                        }
                    }

                    // Only positive IDs are listed; an ID that is still zero or negative after the
                    // lookup and store step is left out.
                    if (jobID2 > 0)
                    {
                        jobIDs += jobID2.ToString(CultureInfo.InvariantCulture);
                        jobIDs += ",";
                    }
                }

                // Removes the trailing separator: dirty IDs 5 and 9 build "5,9," and end as "5,9".
                jobIDs = jobIDs.Trim(',');

                IAdoNetQuerier querier = MainHost.Current.WebProject.DataQuerier;

                // Deletes every copy-files job row of the five original types whose ID is not in
                // the dirty list, so afterwards the table holds only the dirty jobs of those
                // types.
                String cmdText = string.Format(
                    @"DELETE
								FROM [PublishFileOperationJob] 
								WHERE ([ID] NOT IN ({0}))
								AND [Type]={1}
								AND
								(
									[OriginalType]={2} OR
									[OriginalType]={3} OR
									[OriginalType]={4} OR
									[OriginalType]={5} OR
									[OriginalType]={6} 
								)",
                    jobIDs,
                    (int)PublishFileOperationType.CopyFiles,
                    (int)FileOperationOriginalType.WebAssetFile,
                    (int)FileOperationOriginalType.WebAssetImage,
                    (int)FileOperationOriginalType.Itinerary,
                    (int)FileOperationOriginalType.WebContent,
                    (int)FileOperationOriginalType.WebTemplate);

                // The cache information names the PublishFileOperationJob table, tying this
                // statement to that table's cached data.
                querier.ExecuteNonQuery(
                    cmdText,
                    new DataCacheInformation("PublishFileOperationJob"));
            }

            // The in-memory state now matches the database, so the flag is cleared.
            this._isModified = false; // clean/classified as published
        }

        #endregion

        #region Add/retrieve or relationship(s)

        /// <summary>
        /// Adds the job.
        /// </summary>
        /// <param name="job">The job.</param>
        public void AddJob(PublishFileOperationJobInfo job)
        {
            // Registers the job under its ID and as available; it is not marked dirty or to
            // publish here.
            this._centralJobDictionary[job.ID] = job;
            this._allAvailableJobIDs.Add(job.ID);

            this._isModified = true;
        }

        /// <summary>
        /// Gets the job by ID.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <returns></returns>
        public override PublishFileOperationJobInfo GetJobByID(int jobID)
        {
            // Returns the in-memory job only; no database lookup is made for an unknown ID.
            PublishFileOperationJobInfo publishFileOperationJobInfo;

            if (this._centralJobDictionary.TryGetValue(jobID, out publishFileOperationJobInfo))
            {
                return publishFileOperationJobInfo;
            }

            // Callers such as GetRelatedJobsByJobID rely on null for an unknown ID.
            return null; // Not found!
        }

        /// <summary>
        /// Gets the related jobs by job ID.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <returns></returns>
        public PublishFileOperationJobInfoCollection GetRelatedJobsByJobID(int jobID)
        {
            // The result starts with the requested job followed by every other job that
            // AreJobsRelated matches with it; an unknown ID yields an empty collection.
            PublishFileOperationJobInfoCollection relatedJobs = new PublishFileOperationJobInfoCollection();

            PublishFileOperationJobInfo originalJob = this.GetJobByID(jobID);

            if (originalJob != null)
            {
                relatedJobs.Add(originalJob);

                foreach (PublishFileOperationJobInfo job in this._centralJobDictionary.Values)
                {
                    // The requested job is skipped in the scan because it was already added first.
                    if (job.ID != originalJob.ID)
                    {
                        if (AreJobsRelated(job, originalJob))
                        {
                            relatedJobs.Add(job);
                        }
                    }
                }
            }

            return relatedJobs;
        }

        /// <summary>
        /// Gets the non related job I ds.
        /// </summary>
        /// <param name="jobIDs">The job I ds.</param>
        /// <returns></returns>
        public ICollection<int> GetNonRelatedJobIDs(ICollection<int> jobIDs)
        {
            // Null or empty input is returned as it came in, not as a new list.
            if (jobIDs == null || jobIDs.Count <= 0)
            {
                return jobIDs;
            }

            // Builds the result in input order, keeping an ID only when ContainsListRelatedJob
            // finds no related job among the IDs already kept, so an earlier ID wins over later
            // IDs it matches.
            List<int> nonRelatedJobIDs = new List<int>();

            foreach (int jobID in jobIDs)
            {
                if (!ContainsListRelatedJob(nonRelatedJobIDs, jobID))
                {
                    nonRelatedJobIDs.Add(jobID);
                }
            }

            return nonRelatedJobIDs;
        }

        /// <summary>
        /// Gets type of the job original.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <returns></returns>
        public FileOperationOriginalType GetJobOriginalType(int jobID)
        {
            // Looks up the original type from the in-memory job only.
            PublishFileOperationJobInfo publishFileOperationJobInfo;

            if (this._centralJobDictionary.TryGetValue(jobID, out publishFileOperationJobInfo))
            {
                return publishFileOperationJobInfo.OriginalType;
            }

            // An unknown ID gives -1 cast to the enum, which callers must test for instead of a
            // null.
            return (FileOperationOriginalType)(-1);
        }

        #endregion

        #region Dirty singles

        /// <summary>
        /// Marks the job as dirty.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        public void MarkJobAsDirty(Int32 jobID)
        {
            // A dirty job is also marked to publish; no check is made that the ID is a known job.
            this._allDirtyJobIDs.Add(jobID);
            this._allJobIDsToPublish.Add(jobID);

            this._isModified = true;
        }

        /// <summary>
        /// Marks the job as clean.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        public void MarkJobAsClean(Int32 jobID)
        {
            // Cleaning removes the ID from both sets, so a clean job is never left marked to
            // publish by this method.
            this._allDirtyJobIDs.Remove(jobID);
            this._allJobIDsToPublish.Remove(jobID);

            this._isModified = true;
        }

        /// <summary>
        /// Marks the job as to publish.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        public void MarkJobAsToPublish(int jobID)
        {
            // Changes only the publish set; the dirty state stays as it is.
            this._allJobIDsToPublish.Add(jobID);

            this._isModified = true;
        }

        /// <summary>
        /// Marks the job as not to publish.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        public void MarkJobAsNotToPublish(int jobID)
        {
            // Changes only the publish set, so a dirty job can stay dirty while not marked to
            // publish.
            this._allJobIDsToPublish.Remove(jobID);

            this._isModified = true;
        }

        #endregion

        #region Dirty all-s

        /// <summary>
        /// Marks all jobs as dirty.
        /// </summary>
        public void MarkAllJobsAsDirty()
        {
            // Acts on the available set only, so IDs known solely from the AllJobsToPublish setter
            // are not marked.
            this._allDirtyJobIDs.AddRange(this._allAvailableJobIDs);
            this._allJobIDsToPublish.AddRange(this._allAvailableJobIDs);

            this._isModified = true;
        }

        /// <summary>
        /// Marks all jobs as clean.
        /// </summary>
        public void MarkAllJobsAsClean()
        {
            // Unlike the other all-jobs methods, this clears both sets entirely, including IDs
            // outside the available set.
            this._allDirtyJobIDs.Clear();
            this._allJobIDsToPublish.Clear();

            this._isModified = true;
        }

        /// <summary>
        /// Marks all jobs as to publish.
        /// </summary>
        public void MarkAllJobsAsToPublish()
        {
            // Adds every available ID to the publish set without changing dirty states.
            this._allJobIDsToPublish.AddRange(this._allAvailableJobIDs);

            this._isModified = true;
        }

        /// <summary>
        /// Marks all jobs as not to publish.
        /// </summary>
        public void MarkAllJobsAsNotToPublish()
        {
            // Removes only available IDs; other IDs in the publish set stay there.
            this._allJobIDsToPublish.RemoveRange(this._allAvailableJobIDs);

            this._isModified = true;
        }

        #endregion

        #region Dirty multi-s

        /// <summary>
        /// Marks the jobs as dirty.
        /// </summary>
        /// <param name="jobIDs">The job ID collection.</param>
        public void MarkJobsAsDirty(ICollection<int> jobIDs)
        {
            // A null collection is ignored and leaves the modified flag unchanged; an empty one
            // still raises the flag.
            if (jobIDs != null)
            {
                // Each ID becomes dirty and marked to publish, matching MarkJobAsDirty for one ID.
                this._allDirtyJobIDs.AddRange(jobIDs);
                this._allJobIDsToPublish.AddRange(jobIDs);

                this._isModified = true;
            }
        }

        /// <summary>
        /// Marks the jobs as clean.
        /// </summary>
        /// <param name="jobIDs">The job ID collection.</param>
        public void MarkJobsAsClean(ICollection<int> jobIDs)
        {
            // A null collection is ignored; the given IDs leave both the dirty and publish sets.
            if (jobIDs != null)
            {
                this._allDirtyJobIDs.RemoveRange(jobIDs);
                this._allJobIDsToPublish.RemoveRange(jobIDs);

                this._isModified = true;
            }
        }

        /// <summary>
        /// Marks the jobs as to publish.
        /// </summary>
        /// <param name="jobIDs">The job ID collection.</param>
        public void MarkJobsAsToPublish(ICollection<int> jobIDs)
        {
            // A null collection is ignored; only the publish set grows.
            if (jobIDs != null)
            {
                this._allJobIDsToPublish.AddRange(jobIDs);

                this._isModified = true;
            }
        }

        /// <summary>
        /// Marks the jobs as not to publish.
        /// </summary>
        /// <param name="jobIDs">The job ID collection.</param>
        public void MarkJobsAsNotToPublish(ICollection<int> jobIDs)
        {
            // A null collection is ignored; only the publish set shrinks.
            if (jobIDs != null)
            {
                this._allJobIDsToPublish.RemoveRange(jobIDs);

                this._isModified = true;
            }
        }
        #endregion

        #region Single state(s)

        /// <summary>
        /// Determines whether the specified job ID is dirty.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <returns></returns>
        public bool IsJobDirty(int jobID)
        {
            // Any ID not in the dirty set, including an unknown one, reports false.
            return this._allDirtyJobIDs.Contains(jobID);
        }

        /// <summary>
        /// Determines whether the specified job ID is clean/published.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <returns></returns>
        public bool IsJobClean(int jobID)
        {
            // The exact inverse of IsJobDirty, so an unknown ID counts as clean.
            return !this._allDirtyJobIDs.Contains(jobID);
        }

        /// <summary>
        /// Determines whether the specified job ID is to publish.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <returns></returns>
        public bool IsJobToPublish(int jobID)
        {
            // True only for IDs currently in the publish set, whatever their dirty state.
            return this._allJobIDsToPublish.Contains(jobID);
        }

        #endregion

        #region Jobs by criteria

        /// <summary>
        /// Sets the publish no image and file assets.
        /// </summary>
        public ICollection<int> SetPublishNoImageAndFileAssets()
        {
            // Collects the image and file asset jobs that are marked to publish; the result lists
            // the IDs that get unmarked.
            List<int> toPublishJobIDs =
                new List<int>();

            // IDs in the publish set that have no job in the dictionary are skipped and stay
            // marked.
            foreach (int publishJobID in this._allJobIDsToPublish)
            {
                PublishFileOperationJobInfo job;

                if (this._centralJobDictionary.TryGetValue(publishJobID, out job))
                {
                    if (
                        job.OriginalType == FileOperationOriginalType.WebAssetImage ||
                        job.OriginalType == FileOperationOriginalType.WebAssetFile)
                    {
                        // Gathered in a separate list so the publish set is not changed while it
                        // is being enumerated.
                        toPublishJobIDs.Add(publishJobID);
                    }
                }
            }

            // Note: No dirty modifications here!!
            this._allJobIDsToPublish.RemoveRange(toPublishJobIDs);

            // The flag is raised even when no job matched.
            this._isModified = true;

            return toPublishJobIDs;
        }

        /// <summary>
        /// Sets the publish all image and file assets.
        /// </summary>
        public ICollection<int> SetPublishAllImageAndFileAssets()
        {
            // Marks every known image and file asset job to publish and returns those IDs, whether
            // or not they were marked before.
            List<int> toPublishJobIDs = new List<int>();

            foreach (int jobID in this._centralJobDictionary.Keys)
            {
                PublishFileOperationJobInfo job;

                if (this._centralJobDictionary.TryGetValue(jobID, out job))
                {
                    if (
                        job.OriginalType == FileOperationOriginalType.WebAssetImage ||
                        job.OriginalType == FileOperationOriginalType.WebAssetFile)
                    {
                        this._allJobIDsToPublish.Add(jobID);

                        toPublishJobIDs.Add(jobID);
                    }
                }
            }

            // Note: No dirty modifications here!!

            this._isModified = true;

            return toPublishJobIDs;
        }

        /// <summary>
        /// Sets the publish image assets.
        /// </summary>
        /// <param name="imageAssets">The image assets.</param>
        public ICollection<int> SetPublishImageAssets(
            WebImageAsset[] imageAssets)
        {
            // For each given image asset, every image job whose original ID equals the asset ID is
            // marked to publish and returned.
            List<int> toPublishJobIDs = new List<int>();

            // Each asset scans the whole dictionary, so the cost grows with assets times jobs.
            foreach (WebImageAsset imageAsset in imageAssets)
            {
                // Remembering the count before the scan shows whether this asset added anything: 3
                // IDs before and still 3 after means no job matched.
                int countBefore = toPublishJobIDs.Count;
                foreach (int jobID in this._centralJobDictionary.Keys)
                {
                    PublishFileOperationJobInfo job;

                    if (this._centralJobDictionary.TryGetValue(jobID, out job))
                    {
                        if (
                            job.OriginalType == FileOperationOriginalType.WebAssetImage &&
                            job.OriginalID == imageAsset.ID)
                        {
                            this._allJobIDsToPublish.Add(jobID);

                            toPublishJobIDs.Add(jobID);
                        }
                    }
                }

                if (toPublishJobIDs.Count <= countBefore)
                {
                    // The exception leaves the jobs of earlier assets marked to publish and the
                    // modified flag unchanged.
                    throw new Exception(
                        string.Format(
                            "No jobs to add for image asset with ID '{0}' were found.",
                            imageAsset.ID));
                }
            }

            // Note: No dirty modifications here!!

            this._isModified = true;

            return toPublishJobIDs;
        }

        /// <summary>
        /// Sets the publish file assets.
        /// </summary>
        /// <param name="fileAssets">The file assets.</param>
        public ICollection<int> SetPublishFileAssets(
            WebFileAsset[] fileAssets)
        {
            // For each given file asset, every file job whose original ID equals the asset ID is
            // marked to publish and returned.
            List<int> toPublishJobIDs = new List<int>();

            foreach (WebFileAsset fileAsset in fileAssets)
            {
                // As with image assets, an unchanged count after the scan means this asset matched
                // no job.
                int countBefore = toPublishJobIDs.Count;
                foreach (int jobID in this._centralJobDictionary.Keys)
                {
                    PublishFileOperationJobInfo job;

                    if (this._centralJobDictionary.TryGetValue(jobID, out job))
                    {
                        if (
                            job.OriginalType == FileOperationOriginalType.WebAssetFile &&
                            job.OriginalID == fileAsset.ID)
                        {
                            this._allJobIDsToPublish.Add(jobID);

                            toPublishJobIDs.Add(jobID);
                        }
                    }
                }

                if (toPublishJobIDs.Count <= countBefore)
                {
                    // Jobs of earlier assets in the array stay marked to publish when this
                    // exception is thrown.
                    throw new Exception(
                        string.Format(
                            "No jobs to add for file asset with ID '{0}' were found.",
                            fileAsset.ID));
                }
            }

            // Note: No dirty modifications here!!

            this._isModified = true;

            return toPublishJobIDs;
        }

        /// <summary>
        /// Sets the dirty all assets.
        /// </summary>
        /// <param name="originalType">Type of the original.</param>
        public ICollection<int> SetDirtyAllAssets(
            FileOperationOriginalType originalType)
        {
            // Every known job of the given original type becomes dirty and marked to publish; the
            // returned list holds those IDs.
            List<int> toPublishJobIDs = new List<int>();

            foreach (int jobID in this._centralJobDictionary.Keys)
            {
                PublishFileOperationJobInfo job;

                if (this._centralJobDictionary.TryGetValue(jobID, out job))
                {
                    if (job.OriginalType == originalType)
                    {
                        this._allDirtyJobIDs.Add(jobID);
                        this._allJobIDsToPublish.Add(jobID);

                        toPublishJobIDs.Add(jobID);
                    }
                }
            }

            this._isModified = true;

            return toPublishJobIDs;
        }

        /// <summary>
        /// Sets the clean all jobs.
        /// </summary>
        /// <param name="originalType">Type of the original.</param>
        public ICollection<int> SetCleanAllJobs(
            FileOperationOriginalType originalType)
        {
            // Only jobs that are currently dirty and of the given type are collected, and the
            // returned list holds the IDs that were cleaned.
            List<int> toPublishJobIDs = new List<int>();

            foreach (int jobID in this._allDirtyJobIDs)
            {
                PublishFileOperationJobInfo job;

                if (this._centralJobDictionary.TryGetValue(jobID, out job))
                {
                    if (job.OriginalType == originalType)
                    {
                        toPublishJobIDs.Add(jobID);
                    }
                }
            }

            // Removal waits until after the loop because the loop enumerates the dirty set itself.
            this._allDirtyJobIDs.RemoveRange(toPublishJobIDs);
            this._allJobIDsToPublish.RemoveRange(toPublishJobIDs);

            this._isModified = true;

            return toPublishJobIDs;
        }

        /// <summary>
        /// Sets to publish all assets.
        /// </summary>
        /// <param name="originalType">Type of the original.</param>
        public ICollection<int> SetToPublishAllAssets(
            FileOperationOriginalType originalType)
        {
            // Marks every known job of the given type to publish without changing dirty states,
            // and returns those IDs.
            List<int> toPublishJobIDs = new List<int>();

            foreach (int jobID in this._centralJobDictionary.Keys)
            {
                PublishFileOperationJobInfo job;

                if (this._centralJobDictionary.TryGetValue(jobID, out job))
                {
                    if (job.OriginalType == originalType)
                    {
                        this._allJobIDsToPublish.Add(jobID);

                        toPublishJobIDs.Add(jobID);
                    }
                }
            }

            this._isModified = true;

            return toPublishJobIDs;
        }

        /// <summary>
        /// Sets the not to publish all assets.
        /// </summary>
        /// <param name="originalType">Type of the original.</param>
        public ICollection<int> SetNotToPublishAllAssets(
            FileOperationOriginalType originalType)
        {
            // Collects the jobs of the given type that are marked to publish, then unmarks them
            // after the loop; dirty states are unchanged.
            List<int> toPublishJobIDs =
                new List<int>();

            foreach (int jobID in this._allJobIDsToPublish)
            {
                PublishFileOperationJobInfo job;

                if (this._centralJobDictionary.TryGetValue(jobID, out job))
                {
                    if (job.OriginalType == originalType)
                    {
                        toPublishJobIDs.Add(jobID);
                    }
                }
            }

            // Note: No dirty modifications here!!
            this._allJobIDsToPublish.RemoveRange(toPublishJobIDs);

            this._isModified = true;

            return toPublishJobIDs;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from designers and property grids, as are the other properties below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PublishFileOperationManager FileOperationManager
        {
			// Returns null after Dispose.
			get { return this._fileOperationManager; }
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AllJobsToPublishCount
        {
            // Counts IDs in the publish set, including IDs that have no job in the dictionary.
            get { return this._allJobIDsToPublish.Count; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PublishFileOperationJobInfoCollection AllJobsToPublish
        {
            get
            {
                // Builds a new collection by looking up the publish IDs in the dictionary, so
                // editing the result does not change this manager.
                return new PublishFileOperationJobInfoCollection(
                    this._centralJobDictionary.GetValueListByKeys(this._allJobIDsToPublish));
            }

            set
            {
                // The previous selection is discarded first, so the given collection becomes the
                // whole publish set.
                this._allJobIDsToPublish.Clear();

                if (value != null)
                {
                    foreach (PublishFileOperationJobInfo job in value)
                    {
                        // An unknown job is added to the dictionary but not to the available set,
                        // so the all-jobs marking methods will not reach it.
                        if (!this._centralJobDictionary.ContainsKey(job.ID))
                        {
                            this._centralJobDictionary[job.ID] = job;
                        }

                        // Raises the modified flag through MarkJobAsToPublish; a null or empty
                        // value only clears the set and leaves the flag unchanged.
                        this.MarkJobAsToPublish(job.ID);
                    }
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IntCollection AllJobIDsToPublish
        {
            get
            {
                // Returns a copy, so changes to the result do not reach the publish set.
                return new IntCollection(this._allJobIDsToPublish);
            }

            set
            {
                // Replaces the set without raising the modified flag.
                this._allJobIDsToPublish = new Set<int>(value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICollection<int> AllNonRelatedDirtyJobIDs
        {
            get
            {
                // Reduces the dirty IDs to one per related group; for an empty dirty set the live
                // set itself is returned.
                return GetNonRelatedJobIDs(this._allDirtyJobIDs);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICollection<int> AllDirtyJobIDs
        {
            get
            {
                // Returns the live set rather than a copy, so changes made through it skip the
                // modified flag.
                return this._allDirtyJobIDs;
            }
        }
        #endregion

        #region IModifyAware Members

        /// <summary>
        /// Callers can set or clear the flag directly, which decides whether ReflectDirtyStatesToDB
        /// does any work.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return this._isModified;
            }
            set
            {
                this._isModified = value;
            }
        }

        #endregion
    }
}
