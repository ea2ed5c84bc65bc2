/*
 * Keeps an in-memory copy of which pages are dirty and which are queued to build, and writes the
 * dirty state back to the Page table on demand. The constructor loads the starting state from the
 * current web project's page manager. After that, the Mark methods change two sets, dirty and
 * to-build, and raise a modified flag. ReflectDirtyStatesToDB turns the dirty set into SQL updates
 * only while that flag is set, then clears it. The base class supplies job relatedness checks
 * built on an abstract job lookup.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing;

using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using Ralvenor.EnterpriseLibrary.Common.Collections;

using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;


namespace NorvoFen.Main.UI.BuildPublish.Extended
{
  /// <summary>
  /// Decides whether file operation jobs are related; two jobs count as related when both their
  /// OriginalType and their OriginalID match.
  /// </summary>
  public abstract class BaseInMemoryManager<TJob> where TJob : WebFileOperationJobInfo
  {

    #region Support methods

    /// <summary>
    /// Subclasses resolve a job ID to its job; AreJobIDsRelated calls this for both IDs whenever
    /// they differ.
    /// </summary>
    public abstract TJob GetJobByID(int jobID);


    /// <summary>
    /// Returns true as soon as any ID in the list is related to jobID; a null or empty list gives
    /// false without any lookup.
    /// </summary>
    protected bool ContainsListRelatedJob(ICollection<int> jobIDs, int jobID)
    {
      if (jobIDs != null && jobIDs.Count > 0)
      {
        foreach (int otherJobID in jobIDs)
        {
          if (AreJobIDsRelated(otherJobID, jobID))
          {
            return true;
          }
        }
      }

      return false;
    }


    protected bool AreJobIDsRelated(int jobID1, int jobID2)
    {
      // Equal IDs count as related without calling GetJobByID, so a subclass whose lookup throws
      // still answers this case.
      if (jobID1 == jobID2)
        return true;

      TJob job1 = GetJobByID(jobID1);
      TJob job2 = GetJobByID(jobID2);

      return AreJobsRelated(job1, job2);
    }

    /// <summary>
    /// For example, two jobs that share one OriginalType and both have OriginalID 7 are related; a
    /// match on only one of the two fields gives false.
    /// </summary>
    protected static bool AreJobsRelated(TJob job1, TJob job2)
    {
      if (job1.OriginalType == job2.OriginalType)
      {
        if (job1.OriginalID == job2.OriginalID)
        {
          return true;
        }
      }

      return false;
    }

    #endregion

  }


  /// <summary>
  /// GetJobByID throws here, so for this class AreJobIDsRelated only works for equal IDs and throws
  /// NotSupportedException for any two different ones.
  /// </summary>
  public class BuildPageDirtyInMemoryManager : BaseInMemoryManager<RenderFileOperationJobInfo>, IModifyAware
  {
    /// <summary>
    /// Maps each active, visible project folder ID to all page IDs under it, filled once in the
    /// constructor; the folder methods index it directly, so an ID missing from the map throws
    /// KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<int, IntCollection> _allProjectFolderPageIDs = new Dictionary<int, IntCollection>();
    private readonly IntCollection _allProjectFolderIDs = new IntCollection();

    /// <summary>
    /// Pages written as BuildRequired; every Mark...AsDirty method also adds to the to-build set,
    /// and every Mark...AsClean method removes from both sets.
    /// </summary>
    private readonly Set<int> _allDirtyPageIDs = new Set<int>();
    /// <summary>
    /// Can hold pages that are not dirty, through the ToBuild methods; it is not written to the
    /// database.
    /// </summary>
    private readonly Set<int> _allPageIDsToBuild = new Set<int>();
    private readonly IntCollection _allInitialDirtyPageIDs = new IntCollection();
    /// <summary>
    /// Every active page, dirty or not; it bounds the NoBuildRequired updates and the MarkAllPages
    /// methods.
    /// </summary>
    private readonly Set<int> _allAvailablePageIDs = new Set<int>();

    public BuildPageDirtyInMemoryManager()
    {
      WebPageManager pageManager = MainHost.Current.WebProject.PageManager;

      _allAvailablePageIDs.AddRange(pageManager.GetAllPageIDsDeep(PageRetrieveActiveMode.OnlyActive,
                                    PageRetrieveDirtyMode.All, OutputInformation.All));

      // The dirty pages read here seed both the dirty set and the to-build set, so at the start
      // the two hold the same IDs.
      _allInitialDirtyPageIDs = pageManager.GetAllPageIDsDeep(PageRetrieveActiveMode.OnlyActive,
                                    PageRetrieveDirtyMode.OnlyDirty, OutputInformation.All);
      _allDirtyPageIDs.AddRange(_allInitialDirtyPageIDs);

      _allPageIDsToBuild.AddRange(_allInitialDirtyPageIDs);

      // These folder IDs also act as a block list in isAllowedPageID.
      _allProjectFolderIDs = pageManager.GetAllProjectFolderIDs(PageRetrieveActiveMode.OnlyActive, PageRetrieveVisibilityMode.OnlyVisible);

      foreach (int projectFolderID in _allProjectFolderIDs)
      {
        _allProjectFolderPageIDs[projectFolderID] = pageManager.GetAllProjectFolderPageIDsDeep(projectFolderID,
                                                                 PageRetrieveActiveMode.OnlyActive, PageRetrieveDirtyMode.All, OutputInformation.All);
      }

      // Everything so far was read from the database, so nothing is waiting to be written.
      _isModified = false;
    }

    /// <summary>
    /// Writes BuildState and PreviewBuildState only while the modified flag is set. Example:
    /// available {1,2,3} and dirty {2} set page 2 to BuildRequired and pages 1 and 3 to
    /// NoBuildRequired. The IDs are joined into the SQL text as comma-separated integers.
    /// </summary>
    public void ReflectDirtyStatesToDB()
    {
      if(_isModified)
      {
        string strAvailablePageIDs = string.Join(",", _allAvailablePageIDs);

        // With no dirty pages, all available pages are set to NoBuildRequired in a single
        // statement.
        if (_allDirtyPageIDs.Count <= 0)
        {
          // lets do it in one query (no bulk insert)
          string sqlUpdateCommand2 = string.Format(
              @"UPDATE [Page] 
							SET [BuildState]={0}, [PreviewBuildState]={0} 
							WHERE [ID] IN ({1})", (int)PageBuildState.NoBuildRequired, strAvailablePageIDs);

          // An empty ID list would produce IN (), which is not valid SQL, so the update is skipped
          // when no pages are available.
          if (strAvailablePageIDs.Length > 0)
            MainHost.Current.WebProject.DataQuerier.ExecuteNonQuery(sqlUpdateCommand2, new Ralvenor.EnterpriseLibrary.Data.Caching.DataCacheInformation("Page"));
        }
        else
        {
          // Dirty IDs go into the first update as they are, so a dirty ID outside the available
          // set is still set to BuildRequired.
          string strIDsToUpdateAsDirty = string.Join(",", _allDirtyPageIDs);

          string sqlUpdateCommand = string.Format(
              @"UPDATE [Page] 
							SET [BuildState]={0}, [PreviewBuildState]={0} 
							WHERE [ID] IN ({1})", (int)PageBuildState.BuildRequired, strIDsToUpdateAsDirty);

          MainHost.Current.WebProject.DataQuerier.ExecuteNonQuery(sqlUpdateCommand, new Ralvenor.EnterpriseLibrary.Data.Caching.DataCacheInformation("Page"));


          // Every available page outside the dirty set is reset to NoBuildRequired, so pages
          // cleaned in memory are also cleared in the table.
          string sqlUpdateCommand2 = string.Format(
              @"UPDATE [Page] 
							SET [BuildState]={0}, [PreviewBuildState]={0} 
							WHERE ([ID] NOT IN ({1})) AND ([ID] IN ({2}))", (int)PageBuildState.NoBuildRequired, strIDsToUpdateAsDirty, strAvailablePageIDs);

          if (strAvailablePageIDs.Length > 0)
            MainHost.Current.WebProject.DataQuerier.ExecuteNonQuery(sqlUpdateCommand2, new Ralvenor.EnterpriseLibrary.Data.Caching.DataCacheInformation("Page"));
        }

        // After the writes the table matches memory, so a second call with no changes in between
        // writes nothing.
        _isModified = false;
      }
    }


    #region Job

    public override RenderFileOperationJobInfo GetJobByID(int jobID)
    {
      throw new NotSupportedException();
    }
    #endregion


    #region Mark as dirty/clean/to build

    /// <summary>
    /// Rejected IDs are dropped silently; an accepted page joins both sets and sets the modified
    /// flag, even if it was already dirty.
    /// </summary>
    public void MarkPageAsDirty(int pageID)
    {
      if (! isAllowedPageID(pageID))
        return;

      _allDirtyPageIDs.Add(pageID);
      _allPageIDsToBuild.Add(pageID);
      _isModified = true;
    }

    /// <summary>
    /// Cleaning a page also takes it out of the to-build set.
    /// </summary>
    public void MarkPageAsClean(int pageID)
    {
      if (!isAllowedPageID(pageID))
        return;

      _allDirtyPageIDs.Remove(pageID);
      _allPageIDsToBuild.Remove(pageID);
      _isModified = true;
    }

    /// <summary>
    /// Queues a build without changing the dirty state, so the next write leaves this page's stored
    /// state as the dirty set dictates.
    /// </summary>
    public void MarkPageAsToBuild(int pageID)
    {
      if (!isAllowedPageID(pageID))
        return;

      _allPageIDsToBuild.Add(pageID);
      _isModified = true;
    }

    public void MarkPageAsNotToBuild(int pageID)
    {
      if (!isAllowedPageID(pageID))
        return;

      _allPageIDsToBuild.Remove(pageID);
      _isModified = true;
    }


    /// <summary>
    /// The MarkAll and folder methods skip isAllowedPageID and use the ID lists loaded in the
    /// constructor.
    /// </summary>
    public void MarkAllPagesAsDirty()
    {
      _allDirtyPageIDs.AddRange(_allAvailablePageIDs);
      _allPageIDsToBuild.AddRange(_allAvailablePageIDs);
      _isModified = true;
    }

    /// <summary>
    /// Empties both sets, so the next write sets every available page to NoBuildRequired.
    /// </summary>
    public void MarkAllPagesAsClean()
    {
      _allDirtyPageIDs.Clear();
      _allPageIDsToBuild.Clear();
      _isModified = true;
    }

    public void MarkAllPagesAsToBuild()
    {
      _allPageIDsToBuild.AddRange(_allAvailablePageIDs);
      _isModified = true;
    }

    public void MarkAllPagesAsNotToBuild()
    {
      _allPageIDsToBuild.RemoveRange(_allAvailablePageIDs);
      _isModified = true;
    }


    /// <summary>
    /// Uses the folder's deep page list loaded in the constructor.
    /// </summary>
    public void MarkAllProjectFolderPagesAsDirty(int projectFolderID)
    {
      _allDirtyPageIDs.AddRange(_allProjectFolderPageIDs[projectFolderID]);
      _allPageIDsToBuild.AddRange(_allProjectFolderPageIDs[projectFolderID]);
      _isModified = true;
    }

    public void MarkAllProjectFolderPagesAsClean(int projectFolderID)
    {
      _allDirtyPageIDs.RemoveRange(_allProjectFolderPageIDs[projectFolderID]);
      _allPageIDsToBuild.RemoveRange(_allProjectFolderPageIDs[projectFolderID]);
      _isModified = true;
    }

    public void MarkAllProjectFolderPagesAsToBuild(int projectFolderID)
    {
      _allPageIDsToBuild.AddRange(_allProjectFolderPageIDs[projectFolderID]);
      _isModified = true;
    }

    public void MarkAllProjectFolderPagesAsNotToBuild(int projectFolderID)
    {
      _allPageIDsToBuild.RemoveRange(_allProjectFolderPageIDs[projectFolderID]);
      _isModified = true;
    }


    /// <summary>
    /// A null list returns without setting the modified flag; otherwise the list is filtered first,
    /// and the flag is set even when no ID remains.
    /// </summary>
    public void MarkPagesAsDirty(IEnumerable<int> pageIDs)
    {
      if (pageIDs == null)
        return;

      pageIDs = removeNotAllowedPageIDs(pageIDs);
      _allDirtyPageIDs.AddRange(pageIDs);
      _allPageIDsToBuild.AddRange(pageIDs);
      _isModified = true;
    }

    public void MarkPagesAsClean(IEnumerable<int> pageIDs)
    {
      if (pageIDs == null)
        return;

      pageIDs = removeNotAllowedPageIDs(pageIDs);
      _allDirtyPageIDs.RemoveRange(pageIDs);
      _allPageIDsToBuild.RemoveRange(pageIDs);
      _isModified = true;
    }

    public void MarkPagesAsToBuild(IEnumerable<int> pageIDs)
    {
      if (pageIDs == null)
        return;

      pageIDs = removeNotAllowedPageIDs(pageIDs);
      _allPageIDsToBuild.AddRange(pageIDs);
      _isModified = true;
    }

    public void MarkPagesAsNotToBuild(IEnumerable<int> pageIDs)
    {
      if (pageIDs == null)
        return;

      pageIDs = removeNotAllowedPageIDs(pageIDs);
      _allPageIDsToBuild.RemoveRange(pageIDs);
      _isModified = true;
    }

    #endregion

    #region Get dirty page states

    public bool IsPageDirty(int pageID)
    {
      return _allDirtyPageIDs.Contains(pageID);
    }

    /// <summary>
    /// Any ID that is not in the dirty set counts as clean, including IDs of unknown pages or of
    /// folders.
    /// </summary>
    public bool IsPageClean(int pageID)
    {
      return !_allDirtyPageIDs.Contains(pageID);
    }

    public bool IsPageToBuild(int pageID)
    {
      return _allPageIDsToBuild.Contains(pageID);
    }

    #endregion


    #region Array-/collection-oriented properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false),
    EditorBrowsable(EditorBrowsableState.Never)]
    public IntCollection AllDirtyPageIDs
    {
      get
      {
        // Returns a new collection on each call, so changes to it do not reach the internal set.
        return new IntCollection(_allDirtyPageIDs);
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false),
    EditorBrowsable(EditorBrowsableState.Never)]
    public int AllDirtyPageIDsCount
    {
      get
      {
        return _allDirtyPageIDs.Count;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false),
    EditorBrowsable(EditorBrowsableState.Never)]
    public IntCollection AllPageIDsToBuild
    {
      get
      {
        return new IntCollection(_allPageIDsToBuild);
      }
      // Replaces the whole to-build set but leaves the modified flag unchanged.
      set
      {
        _allPageIDsToBuild.Clear();
        _allPageIDsToBuild.AddRange(value);
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false),
    EditorBrowsable(EditorBrowsableState.Never)]
    public int AllPageIDsToBuildCount
    {
      get
      {
        return _allPageIDsToBuild.Count;
      }
    }


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false),
    EditorBrowsable(EditorBrowsableState.Never)]
    public IntCollection GetAllProjectFolderDirtyPageIDs(int projectFolderID)
    {
      // Returns, as a new collection, the dirty pages that lie under the folder.
      return new IntCollection(_allDirtyPageIDs.Intersection(_allProjectFolderPageIDs[projectFolderID]));
    }


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false),
    EditorBrowsable(EditorBrowsableState.Never)]
    public IntCollection GetAllProjectFolderPageIDsToBuild(int projectFolderID)
    {
      return new IntCollection(_allPageIDsToBuild.Intersection(_allProjectFolderPageIDs[projectFolderID]));
    }

    #endregion

    #region Support Methods

    /// <summary>
    /// Rejects zero, negative IDs and any ID in the project folder ID list; for example 0 and -5
    /// give false, while a positive ID outside the folder list gives true even if no such page
    /// exists.
    /// </summary>
    private bool isAllowedPageID(int pageID)
    {
      if (pageID <= 0)
        return false;
      if (_allProjectFolderIDs.Contains(pageID))
        return false;
      return true;
    }

    /// <summary>
    /// Builds a new collection holding the accepted IDs in input order; callers then add or remove
    /// this copy instead of the original sequence.
    /// </summary>
    private IEnumerable<int> removeNotAllowedPageIDs(IEnumerable<int> pageIDs)
    {
      if (pageIDs == null)
        return null;

      IntCollection allowedPageIDs = new IntCollection();
      foreach (int pageID in pageIDs)
      {
        if (isAllowedPageID(pageID))
        {
          allowedPageIDs.Add(pageID);
        }
      }

      return allowedPageIDs;
    }


    #endregion

    #region IModifyAware Members

    private bool _isModified = false;
    /// <summary>
    /// Clearing the flag makes the next ReflectDirtyStatesToDB call write nothing; setting it
    /// forces a write.
    /// </summary>
    public bool IsModified
    {
      get
      {
        return _isModified;
      }
      set
      {
        _isModified = value;
      }
    }

    #endregion
  }
}
