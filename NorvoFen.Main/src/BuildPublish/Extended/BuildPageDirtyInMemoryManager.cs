using System;
using System.Collections.Generic;
using System.Globalization;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using EltaTor.Logging;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.BuildPublish.Extended
{
    /// <summary>
    /// <para>The BuildPageDirtyInMemoryManager concerns the complete not to build or mark dirty points determined by the web page.</para>
    /// </summary>
    public class BuildPageDirtyInMemoryManager : BaseInMemoryManager<RenderFileOperationJobInfo>, IModifyAware
    {
        #region Private and protected fields

        /// <summary>
        /// Folder IDs share the number range of page IDs and are refused by isAllowedPageID. This
        /// is filled once in the constructor and never refreshed.
        /// </summary>
        private readonly IntCollection _allProjectFolderIDs;

        // We could also use a Database query, but Internet has it, that this would open much DB-connections. So we fetch all available page IDs at the beginning,
        // to delimit the set of possible page IDs to be more precise in the further lazy fetching needs.
        private readonly HashSet<int> _allAvailablePageIDs = new HashSet<int>();

        private readonly HashSet<int> _allDirtyPageIDs = new HashSet<int>();

        // This is a list of all project files and all project assets to be copied. Please note that the file space
        // streaming IDs cannot be used, because two assets can use the same file space streaming ID and therefore they
        // basically combine reference the same file asset.
        private readonly HashSet<int> _allPageIDsToBuild = new HashSet<int>();

        #endregion Private and protected fields

        #region Constructor

        /// <summary>
        /// Reads the current dirty pages from the project and uses them as the start for both the
        /// dirty set and the to-build set. IsModified is reset so that loading alone triggers no
        /// database write.
        /// </summary>
        public BuildPageDirtyInMemoryManager()
        {
            var pageManager = MainHost.Instance.Project.PageManager;
            _allAvailablePageIDs.UnionWith(
                pageManager.GetAllPageIDsDeep(
                    PageActiveMode.Active,
                    PageDirtyMode.All,
                    StoreInformation.All));

            var dirtyPageIDs = pageManager.GetAllPageIDsDeep(
                PageActiveMode.Active,
                PageDirtyMode.Dirty,
                StoreInformation.All);
            _allDirtyPageIDs.UnionWith(dirtyPageIDs);
            _allPageIDsToBuild.UnionWith(dirtyPageIDs);
            _allProjectFolderIDs = pageManager.GetAllProjectFolderIDs(
                PageActiveMode.Active,
                PageVisibleMode.Visible);
            IsModified = false;
        }

        #endregion Constructor

        #region Properties

        /// <summary>Contains the ID properties of all dirty-marked pages.</summary>
        public IntCollection AllDirtyPageIDs
            => new IntCollection(_allDirtyPageIDs);

        /// <summary>When any, then ONLY the pages stored here will deliver to Rendering Module.</summary>
        public UniqueIntCollection AllPageIDsToBuild
        {
            get => new UniqueIntCollection(_allPageIDsToBuild);
            set
            {
                _allPageIDsToBuild.Clear();
                // Unlike the job manager's setter, this does not set IsModified, and a null value
                // throws.
                _allPageIDsToBuild.UnionWith(value);
            }
        }

        public int AllPageIDsToBuildCount => _allPageIDsToBuild.Count;

        #endregion Properties

        #region Public methods

        #region IModifyAware Member

        /// <summary>Shows if the content was modified from outside.</summary>
        public bool IsModified { get; set; }

        /// <summary>
        /// Persists all assets to the database.
        /// </summary>
        public void ReflectDirtyStatesToDB()
        {
            if (IsModified)
            {
                // With no dirty pages, every active page row is set to 0 (inactive pages were not
                // loaded and keep their state). The log line reports that value as NoBuildRequired.
                if (_allDirtyPageIDs.Count <= 0)
                {
                    //// HINT: Now there are no pages dirty.
                    MainHost.Instance.Project.DataQuerier?.ExecuteNonQuery(
                        $@"UPDATE [Page] 
                            SET [BuildState]={0}, [PreviewBuildState]={0} 
                            WHERE [Active]<>0",
                        new EltaTor.Data.Caching.DataCacheInformation(
                            new[] { "Page" }));

                    LogCentral.Current["WebDep"].Info(
                        "[WebDep] Setze und speichere bei alle Seiten den Build-Status auf „{0}“ wegen „{1}“ [A].",
                        PageBuildState.NoBuildRequired,
                        nameof(ReflectDirtyStatesToDB));
                }
                else
                {
                    var allDirtyPageIDs = string.Empty;
                    foreach (var jobID in _allDirtyPageIDs)
                    {
                        allDirtyPageIDs += jobID.ToString(CultureInfo.InvariantCulture);
                        allDirtyPageIDs += ",";
                    }

                    // The ID list is built from positive ints only, e.g. {3,7} gives "3,7". The
                    // set is not empty in this branch, so the IN clause is valid.
                    allDirtyPageIDs = allDirtyPageIDs.Trim(',');
                    //// HINT: Dirty pages need to be rendered and marked with PageBuildState.BuildRequired.
                    MainHost.Instance.Project.DataQuerier?.ExecuteNonQuery(
                        $@"UPDATE [Page] 
                            SET [BuildState]={(int) PageBuildState.BuildRequired}, [PreviewBuildState]={(int) PageBuildState.BuildRequired} 
                            WHERE [ID] IN ({allDirtyPageIDs})",
                        new EltaTor.Data.Caching.DataCacheInformation(
                            new[] { "Page" }));

                    LogCentral.Current["WebDep"].Info(
                        "[WebDep] Setze und speichere bei folgenden Seiten den Build-Status auf „{1}“ wegen „{2}“ [B]: IDs in {0}",
                        allDirtyPageIDs,
                        PageBuildState.BuildRequired,
                        nameof(ReflectDirtyStatesToDB));

                    //// HINT: Non-dirty pages were build by some operation, perhaps the complete site was build, but they are not dirty.
                    MainHost.Instance.Project.DataQuerier?.ExecuteNonQuery(
                        $@"UPDATE [Page] 
                            SET [BuildState]={(int) PageBuildState.NoBuildRequired}, [PreviewBuildState]={(int) PageBuildState.NoBuildRequired} 
                            WHERE ([ID] NOT IN ({allDirtyPageIDs})) AND [Active]<>0",
                        new EltaTor.Data.Caching.DataCacheInformation(
                            new[] { "Page" }));

                    LogCentral.Current["WebDep"].Info(
                        "[WebDep] Setze und speichere bei folgenden Seiten den Build-Status auf „{1}“ wegen „{2}“ [C]: IDs NOT in {0}",
                        allDirtyPageIDs,
                        PageBuildState.NoBuildRequired,
                        nameof(ReflectDirtyStatesToDB));
                }

                IsModified = false;
            }
        }

        #endregion IModifyAware Member

        /// <summary>Erlaubt den Zugriff auf eine spezifische <see cref="RenderFileOperationJobInfo" /> über deren ID. </summary>
        /// <param name="jobID">Die ID des Jobs.</param>
        /// <returns>Die gewünschte Instanz.</returns>
        public override RenderFileOperationJobInfo GetJobByID(long jobID)
            => throw new NotSupportedException(
                "Getting a render job by ID is not required for the BuildPageDirtyInMemoryManager.");

        /// <summary>Marks the page that has the supplies ID as „dirty“.</summary>
        /// <param name="pageID">The target page ID. Only (positive) page IDs are allowed in this method.</param>
        public void MarkPageAsDirty(int pageID)
        {
            // Zero, negative and folder IDs are ignored silently and do not set IsModified.
            if (isAllowedPageID(pageID))
            {
                _allDirtyPageIDs.Add(pageID);
                _allPageIDsToBuild.Add(pageID);
                IsModified = true;
            }
        }

        /// <summary>Marks the page that has the supplies ID as „clean“.</summary>
        /// <param name="pageID">The target page ID. Only (positive) page IDs are allowed in this method.</param>
        public void MarkPageAsClean(int pageID)
        {
            if (isAllowedPageID(pageID))
            {
                // Cleaning also takes the page off the to-build set. To-build without dirty can
                // only be set with MarkPageAsToBuild.
                _allDirtyPageIDs.Remove(pageID);
                _allPageIDsToBuild.Remove(pageID);
                IsModified = true;
            }
        }

        /// <summary>Marks the page that has the supplies ID as „to-build“.</summary>
        /// <param name="pageID">The target page ID. Only (positive) page IDs are allowed in this method.</param>
        public void MarkPageAsToBuild(int pageID)
        {
            if (isAllowedPageID(pageID))
            {
                _allPageIDsToBuild.Add(pageID);
                IsModified = true;
            }
        }

        /// <summary>Marks the page that has the supplies ID as „not to-build“.</summary>
        /// <param name="pageID">The target page ID. Only (positive) page IDs are allowed in this method.</param>
        public void MarkPageAsNotToBuild(int pageID)
        {
            if (isAllowedPageID(pageID))
            {
                _allPageIDsToBuild.Remove(pageID);
                IsModified = true;
            }
        }

        #endregion Public methods

        #region Private Methods

        private bool isAllowedPageID(int pageID)
            => pageID > 0 && !_allProjectFolderIDs.Contains(pageID);

        #endregion Private Methods
    }
}
