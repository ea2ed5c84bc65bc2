using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using EltaTor.Logging;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.BuildPublish.Extended
{
    /// <summary>
    /// <para>The BuildJobDirtyInMemoryManager keeps track of the file operation jobs that are dirty or have to be copied.</para>
    /// </summary>
    public class BuildJobDirtyInMemoryManager : BaseInMemoryManager<RenderFileOperationJobInfo>, IDisposable, IModifyAware
    {
        #region Private fields

        /// <summary>
        /// IDs of jobs that must be rendered again. ReflectDirtyStatesToDB keeps only these rows,
        /// for the copy and write job types, in the database.
        /// </summary>
        private readonly HashSet<long> _allDirtyJobIDs;
        private readonly HashSet<long> _allInitialDirtyJobIDs;
        private readonly DictionaryEx<long, RenderFileOperationJobInfo> _centralJobDictionary;

        // This is a list of all project files and all project images to be copied.
        private readonly HashSet<long> _allJobIDsToCopy;
        /// <summary>
        /// Disposed and set to null by Dispose. ReflectDirtyStatesToDB goes through it only when no
        /// job is dirty, so calling that after Dispose would fail at that point.
        /// </summary>
        private RenderFileOperationManager _fileOperationManager;
        private bool _isModified;

        #endregion Private fields

        #region Properties

        /// <summary>Contains the number of all jobs to be copied.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AllJobsToCopyCount => _allJobIDsToCopy.Count;

        /// <summary>Contains all jobs to be copied.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<RenderFileOperationJobInfo> AllJobsToCopy
        {
            // Returns a new list on every get, so changes to the returned list never reach the
            // manager. The order follows GetValueListByKeys, and IDs not in the dictionary depend
            // on how that method treats them.
            get => new List<RenderFileOperationJobInfo>(_centralJobDictionary.GetValueListByKeys(_allJobIDsToCopy));
            set
            {
                // Assigning replaces the whole to-copy set. Assigning null leaves it empty, but
                // does not clear the modified flag.
                _allJobIDsToCopy.Clear();
                value?.ForEach(
                    job =>
                    {
                        // A job whose ID is already known is not replaced. The instance in the
                        // dictionary stays the one returned by AllJobsToCopy.
                        if (!_centralJobDictionary.ContainsKey(job.ID))
                        {
                            _centralJobDictionary[job.ID] = job;
                        }

                        MarkJobAsToCopy(job.ID);
                    });
            }
        }

        /// <summary>Contains the ID properties of all jobs to be copied.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LongCollection AllJobIDsToCopy => new LongCollection(_allJobIDsToCopy);

        /// <summary>In case of not-to-build (dirty) dependency traps we have to don't deal with dependant links in our build queue.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICollection<long> AllNonRelatedDirtyJobIDs => GetNonRelatedJobIDs(_allDirtyJobIDs);

        /// <summary>Contains the ID properties of all jobs to be rendered. These are jobs where a page or an asset was marked as not-to-build</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICollection<long> AllDirtyJobIDs => _allDirtyJobIDs;

        #endregion Properties

        /// <summary>
        /// With <paramref name="wantPrefillInternal"/> the jobs queued in the project come in as dirty
        /// and to copy, and every other copy job of the project is known (not to copy).
        /// </summary>
        public BuildJobDirtyInMemoryManager(bool wantPrefillInternal, StoreInformation storeInformation)
        {
            _allDirtyJobIDs = new HashSet<long>();
            _allInitialDirtyJobIDs = new HashSet<long>();
            _centralJobDictionary = new DictionaryEx<long, RenderFileOperationJobInfo>();
            _allJobIDsToCopy = new HashSet<long>();
            _fileOperationManager = new RenderFileOperationManager(MainHost.Instance, MainHost.Instance.Project, storeInformation);

            if (wantPrefillInternal)
            {
                foreach (var dirtyJob in _fileOperationManager.GetAllDirtyJobsForGui())
                {
                    AddJob(dirtyJob);
                    _allInitialDirtyJobIDs.Add(dirtyJob.ID);
                }

                _allDirtyJobIDs.UnionWith(_allInitialDirtyJobIDs);
                _allJobIDsToCopy.UnionWith(_allInitialDirtyJobIDs);

                foreach (var copyJob in _fileOperationManager.GenerateTodoJobCopyAll())
                {
                    AddJob(copyJob);
                }
            }

            _isModified = false;
        }

        /// <summary>
        /// Implemented explicitly, so callers must cast to IDisposable to release the file
        /// operation manager. Calling it twice does no harm because of the null check.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (_fileOperationManager != null)
            {
                _fileOperationManager.Dispose();
                _fileOperationManager = null;
            }
        }

        #region IModifyAware Member

        /// <summary>Zeigt an, ob der Inhalt der Klasse von aussen verändert wurde.</summary>
        public bool IsModified
        {
            get => _isModified;
            set => _isModified = value;
        }

        /// <summary>
        /// Persists all assets to the database.
        /// </summary>
        public void ReflectDirtyStatesToDB()
        {
            // Skips all database work unless some mark or clear call ran since the last write.
            if (_isModified)
            {
                if (_allDirtyJobIDs.Count > 0)
                {
                    string allDirtyJobIDs = string.Empty;
                    foreach (var jobID in new List<long>(_allDirtyJobIDs))
                    {
                        var jobIDTmp = jobID;
                        if (_centralJobDictionary.TryGetValue(jobIDTmp, out var job))
                        {
                            // An empty job has no database row yet. Storing it gives it its real
                            // ID, which is then the one put in the keep list.
                            if (job.IsEmpty)
                            {
                                job.Store();

                                // update the jobID for further operations.
                                jobIDTmp = job.ID;
                                if (jobIDTmp != jobID)
                                {
                                    _centralJobDictionary.Remove(jobID);
                                    _centralJobDictionary[jobIDTmp] = job;
                                    _allDirtyJobIDs.Remove(jobID);
                                    _allDirtyJobIDs.Add(jobIDTmp);
                                    if (_allJobIDsToCopy.Remove(jobID))
                                    {
                                        _allJobIDsToCopy.Add(jobIDTmp);
                                    }
                                }
                            }
                        }

                        // IDs that are still zero or negative, such as temporary IDs of unstored
                        // jobs, are left out of the keep list. If every ID is left out, the list
                        // holds only 0, which no stored row has.
                        if (jobIDTmp > 0)
                        {
                            allDirtyJobIDs += jobIDTmp.ToString(CultureInfo.InvariantCulture);
                            allDirtyJobIDs += ",";
                        }
                    }

                    // Removes the trailing comma left by the loop, e.g. "12,15," becomes "12,15".
                    allDirtyJobIDs = allDirtyJobIDs.Trim(',');
                    if (allDirtyJobIDs.Length == 0)
                    {
                        allDirtyJobIDs = "0";
                    }
                    // Deletes every copy and write job row that is not dirty, so later builds only
                    // see dirty jobs of these two types. Rows of other types are not touched.
                    MainHost.Instance.Project.DataQuerier?.ExecuteNonQuery(
                        string.Format(
                            @"DELETE
                                FROM [RenderFileOperationJob] 
                                WHERE ([ID] NOT IN ({0})) 
                                AND ([Type]={1} 
                                OR [Type]={2})", allDirtyJobIDs, (int) FileOperationType.CopyFileNonVersioned,
                            (int) FileOperationType.WriteFile),
                        new EltaTor.Data.Caching.DataCacheInformation(new[] { "RenderFileOperationJob" }));
                }
                else
                {
                    //// HINT: the jobs of the basic types will remain below. Of course, also remove all non-dirty jobs to safe render time during future build processes.
                    _fileOperationManager.ClearCache(
                        FileOperationOriginalType.FileAsset,
                        FileOperationOriginalType.ImageAsset,
                        FileOperationOriginalType.NotSpecified);
                }

                // Cleared only after the database write. If the write throws, the flag stays set
                // and a later call tries again.
                _isModified = false;
            }
        }

        #endregion IModifyAware Member

        #region Methods

        /// <summary>Adds the file operation job to our internal jobs.</summary>
        /// <param name="job">The job to add.</param>
        private void AddJob(RenderFileOperationJobInfo job)
        {
            // An ID that is already known must still point to the same origin. A clash is resolved
            // only for temporary (negative) IDs, by giving the new job a fresh temporary ID.
            if (_centralJobDictionary.ContainsKey(job.ID))
            {
                var jobInDictionary = _centralJobDictionary[job.ID];
                if (job.OriginalID != jobInDictionary.OriginalID)
                {
                    if (job.ID < 0)
                    {
                        job.GenerateTemporaryID();
                    }
                    else
                    {
                        // A stored (positive) ID that now names a different origin means the
                        // dictionary and the database disagree, so the method stops instead of
                        // overwriting.
                        throw new ZpMainException(
                            string.Format(
                                "Original-Job-ID {0} entspricht nicht der erwarteten ID {1}.",
                                job.OriginalID,
                                jobInDictionary.OriginalID));
                    }
                }

                // Was for robustness, when job is recognized by ID as dirty, but origin was changed after db-roundtrip.
                if (job.OriginalType != jobInDictionary.OriginalType)
                {
                    if (job.ID < 0)
                    {
                        job.GenerateTemporaryID();
                    }
                    else
                    {
                        throw new ZpMainException(
                            string.Format(
                                "Original-Job-Typ „{0}“ entspricht nicht dem erwarteten Typ „{1}“.",
                                job.OriginalType,
                                jobInDictionary.OriginalType));
                    }
                }
            }

            // At last, here is our processing job stack.
            _centralJobDictionary[job.ID] = job;
            // Set even when an existing job with the same ID replaces the one in the dictionary.
            _isModified = true;
        }

        /// <summary>Erlaubt den Zugriff auf eine spezifische <see cref="RenderFileOperationJobInfo" /> über deren ID. </summary>
        /// <param name="jobID">Die ID des Jobs.</param>
        /// <returns>Die gewünschte Instanz.</returns>
        public override RenderFileOperationJobInfo GetJobByID(long jobID) =>
            _centralJobDictionary.TryGetValue(jobID, out var job) ? job : null;

        /// <summary>
        /// Return a list of jobs that aren't subject of a job-parent-job relationship.
        /// </summary>
        /// <param name="jobIDs">The collection of jobIDs to return the non-related job IDs from.</param>
        public ICollection<long> GetNonRelatedJobIDs(ICollection<long> jobIDs)
        {
            // Returns the input unchanged when it is null or empty, so callers can get null back.
            if (!(jobIDs?.Count > 0))
            {
                return jobIDs;
            }

            var allNonRelatedJobIDs = new List<long>();
            foreach (var jobID in jobIDs)
            {
                // Keeps an ID only when it has no relation to an ID already kept, so the result
                // depends on the order of the input.
                if (!ContainsListRelatedJob(allNonRelatedJobIDs, jobID))
                {
                    allNonRelatedJobIDs.Add(jobID);
                }
            }

            return allNonRelatedJobIDs;
        }

        /// <summary>
        /// Returns the job's original type.
        /// </summary>
        /// <param name="jobID">The job ID to return the original type for.</param>
        /// <returns>The job's original type or -1 if the job doesn't exist.</returns>
        public FileOperationOriginalType GetJobOriginalType(int jobID)
        {
            // The int ID is widened to long for the lookup. -1 is not a defined enum member and
            // serves as the marker for "not found".
            return this._centralJobDictionary.TryGetValue(jobID, out var fileOperationJob)
                       ? fileOperationJob.OriginalType
                       : ((FileOperationOriginalType) (-1));
        }

        /// <summary>Marks the job with the supplies id as „to be copied“.</summary>
        /// <param name="jobID">The job ID.</param>
        public void MarkJobAsToCopy(long jobID)
        {
            _allJobIDsToCopy.Add(jobID);
            _isModified = true;
        }

        /// <summary>Marks the job with the supplies id as „not to be copied“.</summary>
        /// <param name="jobID">The job ID.</param>
        public void MarkJobAsNotToCopy(long jobID)
        {
            _allJobIDsToCopy.Remove(jobID);
            _isModified = true;
        }

        /// <summary>Marks the jobs of the supplied image assets as „to be copied“.</summary>
        /// <param name="imageAssets">The asset array to process.</param>
        /// <returns>The IDs of the jobs that were affected.</returns>
        public ICollection<long> SetCopyImageAssets(WebImageAsset[] imageAssets)
        {
            var allProcessedJobIDs = new List<long>();

            // go through ALL jobs in the complete project, because ALL image jobs need to be processed.
            foreach (var imageAsset in imageAssets)
            {
                // This is a full scan of all jobs for each asset, so the cost is assets times
                // jobs.
                foreach (var jobID in _centralJobDictionary.Keys)
                {
                    if (_centralJobDictionary.TryGetValue(jobID, out var job))
                    {
                        if (job.OriginalType == FileOperationOriginalType.ImageAsset &&
                            job.OriginalID == imageAsset.ID)
                        {
                            _allJobIDsToCopy.Add(jobID);
                            allProcessedJobIDs.Add(jobID);
                        }
                    }
                }

                // allProcessedJobIDs is shared by all assets, so this throws only when no asset so
                // far has matched. A later asset without jobs passes as soon as an earlier one
                // matched. IDs already marked before the throw stay marked.
                if (allProcessedJobIDs.Count <= 0)
                {
                    throw new ZpMainException(
                        string.Format(
                            Resources.BuildJobDirtyInMemoryManager_SetCopyImageAssets_No_jobs_to_add_for_image_asset_with_ID___0___were_found_,
                            imageAsset.ID));
                }
            }

            _isModified = true;
            return allProcessedJobIDs;
        }

        /// <summary>Marks the jobs of the supplied file assets as „to be copied“.</summary>
        /// <param name="fileAssets">The asset array to process.</param>
        /// <returns>The IDs of the jobs that were affected.</returns>
        public ICollection<long> SetCopyFileAssets(WebFileAsset[] fileAssets)
        {
            var allProcessedJobIDs = new List<long>();

            // go through ALL jobs in the complete project, because ALL file jobs need to be processed.
            foreach (var fileAsset in fileAssets)
            {
                foreach (var jobID in _centralJobDictionary.Keys)
                {
                    if (_centralJobDictionary.TryGetValue(jobID, out var job))
                    {
                        if (job.OriginalType == FileOperationOriginalType.FileAsset &&
                            job.OriginalID == fileAsset.ID)
                        {
                            _allJobIDsToCopy.Add(jobID);
                            allProcessedJobIDs.Add(jobID);
                        }
                    }
                }

                // Same rule as for images: the count adds up over all file assets, and marks made
                // before the throw are kept.
                if (allProcessedJobIDs.Count <= 0)
                {
                    throw new ZpMainException(
                        string.Format(
                            Resources.BuildJobDirtyInMemoryManager_SetCopyFileAssets_No_jobs_to_add_for_file_asset_with_ID___0___were_found_,
                            fileAsset.ID));
                }
            }

            _isModified = true;
            return allProcessedJobIDs;
        }

        /// <summary>Gets all assets of the supplied type out of the list of all jobs and labels them as „dirty“ and „to-build“, so they are going to be processed.
        /// </summary>
        /// <param name="originalType">The type of the file operation job assets to process.</param>
        public void SetDirtyAllAssets(FileOperationOriginalType originalType)
        {
            // Marks the job as dirty and to copy, so it is both rebuilt and persisted as dirty.
            foreach (var jobID in _centralJobDictionary.Keys)
            {
                if (_centralJobDictionary.TryGetValue(jobID, out var job))
                {
                    if (job.OriginalType == originalType)
                    {
                        _allDirtyJobIDs.Add(jobID);
                        _allJobIDsToCopy.Add(jobID);
                    }
                }
            }

            _isModified = true;
        }

        /// <summary>Gets all assets of the supplied type out of the list of all jobs and labels them as „clean“ and „not to-build“, so they are not going to be processed.
        /// </summary>
        /// <param name="originalType">The type of the file operation job assets to process.</param>
        public void SetCleanAllJobs(FileOperationOriginalType originalType)
        {
            var allProcessedJobIDs = new List<long>();

            //// Create a new list, as we may modify the collection hold by the enumerator while processing.
            foreach (var jobID in _allDirtyJobIDs)
            {
                if (_centralJobDictionary.TryGetValue(jobID, out var job))
                {
                    if (job.OriginalType == originalType)
                    {
                        allProcessedJobIDs.Add(jobID);
                    }
                }
            }

            // Clean jobs are taken off the copy set as well, which is the reverse of
            // SetDirtyAllAssets.
            _allDirtyJobIDs.ExceptWith(allProcessedJobIDs);
            _allJobIDsToCopy.ExceptWith(allProcessedJobIDs);
            _isModified = true;
        }

        /// <summary>Gets all assets of the supplied type out of the list of all jobs and labels them as „to-build“, so they are going to be processed.
        /// </summary>
        /// <param name="originalType">The type of the file operation job assets to process.</param>
        public void SetToCopyAllAssets(FileOperationOriginalType originalType)
        {
            foreach (var jobID in _centralJobDictionary.Keys)
            {
                if (_centralJobDictionary.TryGetValue(jobID, out var job))
                {
                    if (job.OriginalType == originalType)
                    {
                        _allJobIDsToCopy.Add(jobID);
                    }
                }
            }

            _isModified = true;
        }

        /// <summary>Gets all assets of the supplied type out of the list of all jobs and labels them as „not to-build“, so they are not going to be processed.
        /// </summary>
        /// <param name="originalType">The type of the file operation job assets to process.</param>
        public void SetNotToCopyAllAssets(FileOperationOriginalType originalType)
        {
            var allProcessedJobIDs = new List<long>();

            //// Create a new list, as we may modify the collection hold by the enumerator while processing
            foreach (var jobID in _allJobIDsToCopy)
            {
                if (_centralJobDictionary.TryGetValue(jobID, out var job))
                {
                    if (job.OriginalType == originalType)
                    {
                        allProcessedJobIDs.Add(jobID);
                    }
                }
            }

            _allJobIDsToCopy.ExceptWith(allProcessedJobIDs);
            _isModified = true;
        }

        #endregion Methods
    }
}
