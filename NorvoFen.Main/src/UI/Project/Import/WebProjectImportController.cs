using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Controller;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Upgrading;

using Zeta.EnterpriseLibrary.Data.Caching;
using Zeta.EnterpriseLibrary.Tools;

namespace NorvoFen.Main.UI.Project.Import
{
  internal class WebProjectImportController
  {
    #region Fields

    /// <summary>
    /// Maps each source asset category ID to the ID it gets after being stored in the destination.
    /// Form and folder assets look up their CategoryID here, and the image and file asset
    /// controllers are passed this map.
    /// </summary>
    private readonly Dictionary<int, int> _oldNewAssetCategoryID = new Dictionary<int, int>();
    /// <summary>
    /// Source page ObjectID → destination ObjectID, recorded after each page is stored.
    /// GenerateExpandedObjectIDs reads it.
    /// </summary>
    private readonly StringStringDictionary _oldNewPageObjectID = new StringStringDictionary();
    /// <summary>
    /// Source page item ObjectID → destination ObjectID, filled by ImportPagePageItems.
    /// </summary>
    private readonly StringStringDictionary _oldNewPageItemObjectID = new StringStringDictionary();
    /// <summary>
    /// Source asset ObjectID → destination ObjectID for form, image, file and folder assets. It
    /// drives expanded-ID generation and asset post-processing, which looks up each asset by its
    /// new ID.
    /// </summary>
    private readonly StringStringDictionary _oldNewAssetObjectID = new StringStringDictionary();
    /// <summary>
    /// Expanded old reference string → expanded new one, built after both imports. The
    /// case-insensitive comparer lets the regex callback find an entry by match.Value even when the
    /// text's casing differs from the key, since the regex also ignores case.
    /// </summary>
    private readonly SortedDictionary<string, string> _oldNewExpandedObjectID = new SortedDictionary<string, string>(new SortHelper());

    /// <summary>
    /// Destination project folder set by coreProcessImportPages. Page post-processing starts from
    /// its child pages, so the page import must run first.
    /// </summary>
    private WebProjectFolder _importedProjectFolder;
    /// <summary>
    /// Progress and cancel delegate given to DoImport. A null value disables cancellation.
    /// </summary>
    private Zeta.EnterpriseLibrary.Common.IO.Cancelable _progress;

    #endregion

    #region Private methods

    /// <summary>
    /// Polls the progress delegate with a null argument and throws CancelOperationException when it
    /// answers Canceled. Objects already stored in the destination stay stored.
    /// </summary>
    private void checkThrowCancel()
    {
      if (_progress != null)
      {
        if (_progress(null) == CancelMode.Canceled)
        {
          throw new CancelOperationException();
        }
      }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Entry point. Loads the project at sourceWebProjectPath into a new, separate WebProject
    /// instance, validates it against the destination and the prefix, and then runs the import. The
    /// source instance is closed in every case, including on cancel or a validation exception.
    /// </summary>
    public void DoImport(WebProject destinationWebProject, string sourceWebProjectPath, string objectIDPrefix, Zeta.EnterpriseLibrary.Common.IO.Cancelable progress)
    {
      _progress = progress;

      WebProject sourceWebProject = MainHost.Current.ManufactureNewWebProject(true);

      try
      {
        // Makes the open check always succeed, so loading the source project is not refused by
        // that check.
        sourceWebProject.Events.CheckOpen.Add(
          (sender, args) =>
          {
            args.Success = true;
          }
          );

        sourceWebProject.Load(new FileOrDirectoryInfo(sourceWebProjectPath));

        // Validation runs before anything is written. A rejected source therefore leaves the
        // destination untouched.
        checkThrowSourceOK(sourceWebProject, destinationWebProject, objectIDPrefix);

        coreProcess(sourceWebProject, destinationWebProject, objectIDPrefix);
      }
      finally
      {
        // Closes the source with false whether the import succeeded, failed or was canceled.
        sourceWebProject.Close(false);
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// The order matters. Assets go first so _oldNewAssetCategoryID and _oldNewAssetObjectID are
    /// filled, then pages. Expanded IDs can only be built once every map is complete, and the
    /// rewrite passes need those expanded IDs.
    /// </summary>
    private void coreProcess(WebProject sourceWebProject, WebProject destinationWebProject, string objectIDPrefix)
    {
      // IMPORT

      coreProcessImportAssets(sourceWebProject, destinationWebProject, objectIDPrefix);
      // Also sets _importedProjectFolder, which coreProcessPostProcessPages needs.
      coreProcessImportPages(sourceWebProject, destinationWebProject, objectIDPrefix);

      // POST PROCESS

      GenerateExpandedObjectIDs(destinationWebProject);

      // Pages and their items are rewritten before the assets. Both passes use the same
      // expanded-ID map.
      coreProcessPostProcessPages(destinationWebProject);
      coreProcessPostProcessAssets(destinationWebProject);
    }

    /// <summary>
    /// Throws ApplicationException with a resource message when the import can't proceed. That
    /// happens when both projects share a base folder, their template folder lists differ, the
    /// source needs a database upgrade, the prefix is already a page object ID in the destination,
    /// or the source doesn't have exactly one project folder.
    /// </summary>
    private void checkThrowSourceOK(WebProject sourceWebProject, WebProject destinationWebProject, string objectIDPrefix)
    {
      // Paths are compared as lowercase full names, so two paths that differ only in case count as
      // the same project.
      string sourceWebProjectPath = sourceWebProject.SettingsGeneral.BaseFolder.FullName.ToLowerInvariant();
      string destinationWebProjectPath = destinationWebProject.SettingsGeneral.BaseFolder.FullName.ToLowerInvariant();

      if (sourceWebProjectPath == destinationWebProjectPath)
      {
        throw new ApplicationException(Resources.Str_WebProjectForm_SelectAnotherWebProjectToImportFrom);
      }

      // Builds a ";"-joined list of lowercased template folders with trailing slashes removed, for
      // example "c:\tpl\a;c:\tpl\b;". Comparing the two joined strings also requires the same
      // order: a then b in one project against b then a in the other is rejected.
      string sourceTemplatePaths01 = string.Empty;

      foreach (var t in sourceWebProject.SettingsTemplateLink.TemplateLinks)
      {
        var s = t.TemplateFolder.FullName.TrimEnd('/', '\\').ToLowerInvariant();
        
        sourceTemplatePaths01 += s + ";";
      }
      
      string sourceTemplatePaths02 = string.Empty;
      
      foreach (var t in destinationWebProject.SettingsTemplateLink.TemplateLinks)
      {
        var s = t.TemplateFolder.FullName.TrimEnd('/', '\\').ToLowerInvariant();
        
        sourceTemplatePaths02 += s + ";";
      }
      
      if (sourceTemplatePaths01 != sourceTemplatePaths02)
      {
        throw new ApplicationException(Resources.Str_WebProjectForm_YouCanOnlyImportWebprojectsThatUseTheSameTemplateprojectsAsTheCurrentlyOpenWebproject);
      }
      
      using (WebProjectUpgradeConverter webProjectUpgradeConverter = new WebProjectUpgradeConverter(MainHost.Current, sourceWebProject, false))
      {
        if (webProjectUpgradeConverter.NeedUpgradeDatabase)
        {
          throw new ApplicationException(Resources.Str_WebProjectForm_WrongSource02);
        }

        // The project folder's object ID will be the bare prefix. Formatting with "{0}" yields the
        // prefix itself, and that is checked for a clash with an existing page object ID.
        string projectFolderName = string.Format("{0}", objectIDPrefix);

        if (destinationWebProject.PageManager.IsPageObjectIDInUse(projectFolderName, 0))
        {
          throw new ApplicationException(Resources.Str_WebProjectForm_SelectAnotherPrefix);
        }

        WebProjectFolderCollection webProjectFolders =
          sourceWebProject.PageManager.GetAllProjectFolders
            (
            PageRetrieveActiveMode.All,
            PageRetrieveVisibilityMode.All
            );

        // A null result or any count other than one is rejected, because the page import gives the
        // project folder the prefix as both ObjectID and FolderName.
        if (webProjectFolders == null || webProjectFolders.Count != 1)
        {
          throw new ApplicationException(Resources.Str_WebProjectForm_MustNotContainMultipleProjectFolders);
        }
      }
    }

    /// <summary>
    /// The source folder objects are re-pointed at the destination, given the prefix as ID and
    /// name, and stored there as new folders. The child tree is then copied from a fresh source
    /// query, paired with the stored folders by index.
    /// </summary>
    private void coreProcessImportPages(WebProject sourceWebProject, WebProject destinationWebProject, string objectIDPrefix)
    {
      WebProjectFolderCollection ownProjectFoldersWithID =
        sourceWebProject.PageManager.GetAllProjectFolders
          (
          PageRetrieveActiveMode.All,
          PageRetrieveVisibilityMode.All
          );

      if (ownProjectFoldersWithID == null)
      {
        // After the check in checkThrowSourceOK, these two guards should not normally be reached.
        // They stop the import if the source changed in between.
        throw new ArgumentOutOfRangeException();
      }

      if (ownProjectFoldersWithID.Count <= 0)
      {
        throw new Exception();
      }

      foreach (WebProjectFolder webProjectFolder in ownProjectFoldersWithID)
      {
        webProjectFolder.WebProject = destinationWebProject;
        webProjectFolder.PageManager = destinationWebProject.PageManager;
        // ResetID before Store makes the stored folder a new destination record rather than an
        // overwrite of the source ID.
        webProjectFolder.ResetID();
        webProjectFolder.ObjectID = objectIDPrefix;
        webProjectFolder.FolderName = objectIDPrefix;
        webProjectFolder.Store(OutputInformation.All);

        _importedProjectFolder = webProjectFolder;
      }

      // These are the same objects just retargeted to the destination. A fresh query is needed to
      // get folders still bound to the source for reading child pages.
      WebProjectFolderCollection dstWebProjectFolders = ownProjectFoldersWithID;

      WebProjectFolderCollection srcWebProjectFolders =
        sourceWebProject.PageManager.GetAllProjectFolders
          (
          PageRetrieveActiveMode.All,
          PageRetrieveVisibilityMode.All
          );

      // Pairing is by index, so both queries must return the same number of folders.
      if (srcWebProjectFolders.Count != dstWebProjectFolders.Count)
      {
        throw new Exception();
      }

      for (int i = 0; i < srcWebProjectFolders.Count; i++)
      {
        ImportProjectFolderChilds(srcWebProjectFolders[i], dstWebProjectFolders[i], objectIDPrefix);
      }
    }

    /// <summary>
    /// Imports asset categories first, then form, image, file and folder assets. Each category and
    /// asset is retargeted to the destination, stored, and recorded in the old→new maps.
    /// </summary>
    private void coreProcessImportAssets(WebProject sourceWebProject, WebProject destinationWebProject, string objectIDPrefix)
    {
      // The Asset Categories? They are important to get right:

      IEnumerable<WebAssetCategory> srcProjectAssetCategories = sourceWebProject.AssetManager.GetAllAssetCategories();

      if (srcProjectAssetCategories != null)
      {
        foreach (WebAssetCategory assetCategory in srcProjectAssetCategories)
        {
          // Polled once per category or asset in each loop, so cancel takes effect between stored
          // items.
          checkThrowCancel();

          int oldAssetCategoryID = assetCategory.ID;

          assetCategory.WebProject = destinationWebProject;
          assetCategory.ResetID();

          // A file-type category with no parent is hung under the destination's first root
          // category of that type when one exists. Otherwise it stays a root.
          if (assetCategory.Type == AssetType.File)
          {
            if (EmptyHelper.IsNullOrEmpty(assetCategory.Parent))
            {
              WebAssetCategoryCollection dstRootAssetCategories = destinationWebProject.AssetManager.GetRootAssetCategories(assetCategory.Type);

              if (dstRootAssetCategories.Count > 0)
              {
                assetCategory.Parent = dstRootAssetCategories[0];
              }
            }
          }

          // Category names are prefixed in parentheses. For prefix "shop", "Images" becomes
          // "(shop)_Images".
          string newObjectID = string.Format("({0})_{1}", objectIDPrefix, assetCategory.Name);

          assetCategory.Name = newObjectID;

          assetCategory.Store(OutputInformation.All);

          // Read after Store, so the value is the ID the destination gave the category.
          _oldNewAssetCategoryID[oldAssetCategoryID] = assetCategory.ID;
        }
      }

      // Form Assets:

      WebFormAssetCollection srcFormAssets = sourceWebProject.AssetManager.GetAllFormAssets();

      if (srcFormAssets != null)
      {
        foreach (WebFormAsset formAsset in srcFormAssets)
        {
          checkThrowCancel();

          formAsset.WebProject = destinationWebProject;
          formAsset.ResetID();

          // Read after ResetID, so only the numeric ID was reset and this is still the source
          // object ID.
          string oldObjectID = formAsset.ObjectID;

          // For prefix "shop" and ID "contact" this gives "shop$contact". If that is already taken
          // in the destination, the ObjectID is set to empty before Store.
          string newObjectID = string.Format("{0}${1}", objectIDPrefix, formAsset.ObjectID);

          formAsset.ObjectID =
            destinationWebProject.AssetManager.IsAssetObjectIDInUse(newObjectID)
              ? string.Empty
              : newObjectID;

          // Categories not in the map, for example a category ID not returned by
          // GetAllAssetCategories, are kept as they are.
          if (_oldNewAssetCategoryID.ContainsKey(formAsset.CategoryID))
          {
            formAsset.CategoryID = _oldNewAssetCategoryID[formAsset.CategoryID];
          }

          formAsset.Store(OutputInformation.All);

          // Maps to the ObjectID as it stands after Store, which is the value later used to look
          // the asset up again.
          _oldNewAssetObjectID[oldObjectID] = formAsset.ObjectID;
        }
      }

      // Rest of Assets:

      IEnumerable<WebImageAsset> srcImageAssets = sourceWebProject.AssetManager.GetAllImageAssets();
      WebImageAsset dstImageAsset;

      if (srcImageAssets != null)
      {
        foreach (WebImageAsset srcImageAsset in srcImageAssets)
        {
          checkThrowCancel();

          // Image and file assets are copied by their controllers, which get the prefix and the
          // category map. The returned object is stored here again before its new ObjectID is
          // recorded.
          dstImageAsset =
            new WebImageAssetController(srcImageAsset).ImportImageAssetToOtherWebProject
              (
              objectIDPrefix,
              destinationWebProject,
              _oldNewAssetCategoryID,
              OutputInformation.All
              );

          dstImageAsset.Store(OutputInformation.All);

          _oldNewAssetObjectID[srcImageAsset.ObjectID] = dstImageAsset.ObjectID;
        }
      }

      // Same flow as the image assets above, through WebFileAssetController.
      IEnumerable<WebFileAsset> srcFileAssets = sourceWebProject.AssetManager.GetAllFileAssets();
      WebFileAsset dstFileAsset;

      if (srcFileAssets != null)
      {
        foreach (WebFileAsset srcFileAsset in srcFileAssets)
        {
          checkThrowCancel();

          dstFileAsset =
            new WebFileAssetController(srcFileAsset).ImportFileAssetToOtherWebProject
              (
              objectIDPrefix,
              destinationWebProject,
              _oldNewAssetCategoryID,
              OutputInformation.All
              );

          dstFileAsset.Store(OutputInformation.All);

          _oldNewAssetObjectID[srcFileAsset.ObjectID] = dstFileAsset.ObjectID;
        }
      }

      // Folder assets follow the same pattern as form assets: prefixed ID, empty ID on a clash,
      // and category remapping.
      WebFolderAssetCollection srcFolderAssets = sourceWebProject.AssetManager.GetAllFolderAssets();

      if (srcFolderAssets != null)
      {
        foreach (WebFolderAsset folderAsset in srcFolderAssets)
        {
          checkThrowCancel();

          folderAsset.WebProject = destinationWebProject;
          folderAsset.ResetID();

          string oldObjectID = folderAsset.ObjectID;

          string newObjectID = string.Format("{0}${1}", objectIDPrefix, folderAsset.ObjectID);

          folderAsset.ObjectID =
            destinationWebProject.AssetManager.IsAssetObjectIDInUse(newObjectID)
              ? string.Empty
              : newObjectID;

          if (_oldNewAssetCategoryID.ContainsKey(folderAsset.CategoryID))
          {
            folderAsset.CategoryID = _oldNewAssetCategoryID[folderAsset.CategoryID];
          }

          folderAsset.Store(OutputInformation.All);

          _oldNewAssetObjectID[oldObjectID] = folderAsset.ObjectID;
        }
      }
    }

    /// <summary>
    /// Rewrites the pages under the imported folder. Each top-level page is handled recursively by
    /// PostProcessPage and then has its dependency subtree marked dirty.
    /// </summary>
    private void coreProcessPostProcessPages(WebProject destinationWebProject)
    {
      WebPageCollection pages =
        destinationWebProject.PageManager.GetPageChildPages
          (
          _importedProjectFolder,
          PageRetrieveActiveMode.All,
          PageRetrieveVisibilityMode.All
          );

      if (pages != null)
      {
        foreach (WebPage webPage in pages)
        {
          PostProcessPage(webPage);
          // Waits for the thread pool to finish after each top-level subtree, before its subtree
          // is marked dirty.
          MainHost.Current.ThreadPoolManager.WaitForFinished();

          destinationWebProject.DependencyManager.SetSubtreeDirty(webPage, OutputInformation.All);
        }
      }
    }

    /// <summary>
    /// Reloads each imported asset by its new ObjectID and dispatches on its type to the matching
    /// reference rewrite. A type other than the four listed throws ArgumentOutOfRangeException.
    /// </summary>
    private void coreProcessPostProcessAssets(WebProject destinationWebProject)
    {
      foreach (string oldObjectID in _oldNewAssetObjectID.Keys)
      {
        string newObjectID = _oldNewAssetObjectID[oldObjectID];

        WebAsset asset = destinationWebProject.AssetManager.GetAssetByObjectID(newObjectID);

        checkThrowCancel();

        // The cast picks the overload of PostProcessAsset, and through it the adjustObjectIDRefs
        // overload that knows which text fields the type has.
        switch (asset.Type)
        {
          case AssetType.File:
            this.PostProcessAsset((WebFileAsset)asset);
            break;

          case AssetType.Folder:
            this.PostProcessAsset((WebFolderAsset)asset);
            break;

          case AssetType.Form:
            this.PostProcessAsset((WebFormAsset)asset);
            break;

          case AssetType.Image:
            this.PostProcessAsset((WebImageAsset)asset);
            break;

          default:
            throw new ArgumentOutOfRangeException();
        }
      }
    }

    /// <summary>
    /// The four PostProcessAsset overloads each just forward to the adjustObjectIDRefs overload of
    /// the same asset type.
    /// </summary>
    private void PostProcessAsset(WebFileAsset asset)
    {
      adjustObjectIDRefs(asset);
    }

    private void PostProcessAsset(WebImageAsset asset)
    {
      adjustObjectIDRefs(asset);
    }

    private void PostProcessAsset(WebFolderAsset asset)
    {
      adjustObjectIDRefs(asset);
    }

    private void PostProcessAsset(WebFormAsset asset)
    {
      adjustObjectIDRefs(asset);
    }

    /// <summary>
    /// Copies every child page of a source folder, with each page's subtree, under the paired
    /// destination folder.
    /// </summary>
    private void ImportProjectFolderChilds(WebProjectFolder sourceProjectFolder, WebProjectFolder destinationProjectFolder, string objectIDPrefix)
    {
      checkThrowCancel();

      WebPageCollection donorChildPages =
        sourceProjectFolder.WebProject.PageManager.GetPageChildPages
          (
          sourceProjectFolder,
          PageRetrieveActiveMode.All,
          PageRetrieveVisibilityMode.All
          );

      if (donorChildPages != null)
      {
        foreach (WebPage donorChildPage in donorChildPages)
        {
          ImportPageAndChilds(donorChildPage, destinationProjectFolder, objectIDPrefix);
        }
      }
    }

    /// <summary>
    /// Copies one page to the destination under destinationParentPage, then its page items and
    /// attributes, then recurses into its children with the new page as their parent.
    /// </summary>
    private void ImportPageAndChilds(WebPage sourcePage, WebPage destinationParentPage, string objectIDPrefix)
    {
      WebProject srcWebProject = sourcePage.WebProject;

      checkThrowCancel();

      // Children are read while sourcePage still belongs to the source project. After the
      // retargeting below, a query through it would address the destination.
      WebPageCollection donorChildPages =
        srcWebProject.PageManager.GetPageChildPages
          (
          sourcePage,
          PageRetrieveActiveMode.All,
          PageRetrieveVisibilityMode.All
          );

      // Clears the destination page manager cache before the new page's position and ID clash
      // checks are made.
      destinationParentPage.PageManager.ClearCache();

      // Kept so the untouched source page can be reloaded after this object has been turned into
      // the destination copy.
      int _oldID = sourcePage.ID;

      sourcePage.WebProject = destinationParentPage.WebProject;
      sourcePage.PageManager = destinationParentPage.PageManager;
      sourcePage.ResetID();

      sourcePage.ParentPage = destinationParentPage;
      sourcePage.ProjectFolder = destinationParentPage.ProjectFolder;

      // Appends after existing siblings. If the highest position under the parent is 4, the page
      // gets 5.
      sourcePage.OrderPosition =
        sourcePage.WebProject.PageManager.GetHighestChildPagePosition(destinationParentPage) + 1;

      string oldObjectID = sourcePage.ObjectID;

      string newObjectID =
        string.Format
          (
          "{0}${1}",
          objectIDPrefix,
          sourcePage.ObjectID
          );

      // On a clash with an existing page object ID, the ObjectID is set to empty before Store, and
      // the map records whatever ObjectID the page has after Store.
      sourcePage.ObjectID =
        destinationParentPage.WebProject.PageManager.IsPageObjectIDInUse(newObjectID, 0)
          ? string.Empty
          : newObjectID;

      sourcePage.Store(OutputInformation.All);

      _oldNewPageObjectID[oldObjectID] = sourcePage.ObjectID;

      // Reloaded from the source manager by the old ID, so page items and attributes are read from
      // the source while being stored under the new page.
      WebPage existingPage = srcWebProject.PageManager.GetPageByID(_oldID, DataCacheUsage.LoadIfNotPresent);

      ImportPagePageItems(existingPage, sourcePage, objectIDPrefix);
      ImportPageAttributes(existingPage, sourcePage);

      if (donorChildPages != null)
      {
        foreach (WebPage sourceChildPage in donorChildPages)
        {
          ImportPageAndChilds(sourceChildPage, sourcePage, objectIDPrefix);
        }
      }
    }

    /// <summary>
    /// Re-points every attribute of the source page to the destination page's ID and stores it
    /// there as a new record.
    /// </summary>
    private void ImportPageAttributes(WebPage sourcePage, WebPage destinationPage)
    {
      WebAttributeCollection webAttributes = sourcePage.Attributes;

      if (webAttributes != null)
      {
        foreach (WebAttribute webAttribute in webAttributes)
        {

          checkThrowCancel();

          webAttribute.WebProject = destinationPage.WebProject;
          webAttribute.ResetID();
          webAttribute.PageID = destinationPage.ID;
          webAttribute.Store(OutputInformation.All);
        }
      }
    }

    /// <summary>
    /// Copies each page item of sourcePage to destinationPage with a prefixed ObjectID. The item ID
    /// clash is checked against the destination's page item manager.
    /// </summary>
    private void ImportPagePageItems(WebPage sourcePage, WebPage destinationPage, object objectIDPrefix)
    {
      checkThrowCancel();

      WebPageItemCollection pageItems = sourcePage.GetPageItems(PageRetrieveActiveMode.All);

      if (pageItems != null)
      {
        foreach (WebPageItem pageItem in pageItems)
        {
          checkThrowCancel();

          pageItem.WebProject = destinationPage.WebProject;
          pageItem.ResetID();
          pageItem.PageID = destinationPage.ID;

          string oldObjectID = pageItem.ObjectID;

          string newObjectID = string.Format("{0}${1}", objectIDPrefix, pageItem.ObjectID);

          pageItem.ObjectID =
            pageItem.WebProject.PageItemManager.IsPageItemObjectIDInUse(newObjectID, 0)
              ? string.Empty
              : newObjectID;

          pageItem.Store(OutputInformation.All);

          _oldNewPageItemObjectID[oldObjectID] = pageItem.ObjectID;
        }
      }
    }

    /// <summary>
    /// Recomputes the page's folders and stores it, rewrites references in the page and its
    /// attributes, then rewrites its page items and recurses into its children depth-first.
    /// </summary>
    private void PostProcessPage(WebPage page)
    {
      checkThrowCancel();

      page.RecalculateFolders(true, true, OutputInformation.All);
      page.Store(OutputInformation.All);

      adjustObjectIDRefs(page);

      WebPageItemCollection pageItems = page.GetPageItems(PageRetrieveActiveMode.All);

      if (pageItems != null)
      {
        foreach (WebPageItem pageItem in pageItems)
        {
          checkThrowCancel();

          PostProcessPageItem(pageItem);
        }
      }

      WebPageCollection pageChilds =
        page.WebProject.PageManager.GetPageChildPages
          (
          page,
          PageRetrieveActiveMode.All,
          PageRetrieveVisibilityMode.All
          );

      if (pageChilds != null)
      {
        foreach (WebPage pageChild in pageChilds)
        {
          checkThrowCancel();

          PostProcessPage(pageChild);
        }
      }
    }

    /// <summary>
    /// Only article and database items are rewritten. Any other item type throws
    /// ArgumentOutOfRangeException and aborts the post-processing.
    /// </summary>
    private void PostProcessPageItem(WebPageItem item)
    {
      switch (item.Type)
      {
        case PageItemType.Article:
          adjustObjectIDRefs(item as WebArticle);
          break;

        case PageItemType.Database:
          adjustObjectIDRefs(item as WebDatabase);
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Turns each plain old→new pair into the full reference string built by
    /// WebHelper.BuildObjectIDString for that object type. That is the form in which references
    /// appear in text. Assets look up their type through the destination by new ID. Keys that are
    /// equal ignoring case overwrite one another, and the later pair wins.
    /// </summary>
    private void GenerateExpandedObjectIDs(WebProject destinationWebProject)
    {
      foreach (string assetOldObjectID in _oldNewAssetObjectID.Keys)
      {
        checkThrowCancel();

        string oldObjectID = assetOldObjectID;
        string newObjectID = _oldNewAssetObjectID[assetOldObjectID];

        WebAsset newAsset = destinationWebProject.AssetManager.GetAssetByObjectID(newObjectID);

        switch (newAsset.Type)
        {
          case AssetType.File:
            _oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.File)] =
              WebHelper.BuildObjectIDString(newObjectID, ObjectType.File);
            break;

          case AssetType.Folder:
            _oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.Folder)] =
              WebHelper.BuildObjectIDString(newObjectID, ObjectType.Folder);
            break;

          case AssetType.Form:
            _oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.Form)] =
              WebHelper.BuildObjectIDString(newObjectID, ObjectType.Form);
            break;

          case AssetType.Image:
            _oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.Image)] =
              WebHelper.BuildObjectIDString(newObjectID, ObjectType.Image);
            break;

          default:
            throw new ArgumentOutOfRangeException();
        }
      }

      foreach (string pageOldObjectID in _oldNewPageObjectID.Keys)
      {
        checkThrowCancel();

        string oldObjectID = pageOldObjectID;
        string newObjectID = _oldNewPageObjectID[pageOldObjectID];

        _oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.Page)] =
          WebHelper.BuildObjectIDString(newObjectID, ObjectType.Page);
      }

      foreach (string itemOldObjectID in _oldNewPageItemObjectID.Keys)
      {
        checkThrowCancel();

        string oldObjectID = itemOldObjectID;
        string newObjectID = _oldNewPageItemObjectID[itemOldObjectID];

        _oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.Item)] =
          WebHelper.BuildObjectIDString(newObjectID, ObjectType.Item);
      }
    }

    private string DoAdjustObjectIDRefs(string text)
    {
      if ((string.IsNullOrEmpty(text)) || (string.IsNullOrEmpty(text.Trim())))
      {
        return text;
      }

      if (text.Contains("oid://") && _oldNewExpandedObjectID.Count > 0)
      {
        checkThrowCancel();

        // All old object IDs in one pass, so that a new object ID that equals another old one is
        // not replaced again.
        List<string> oldObjectIDsEscaped = new List<string>();
        foreach (string oldObjectID in _oldNewExpandedObjectID.Keys)
        {
          oldObjectIDsEscaped.Add(StringHelper.EscapeRXCharacters(oldObjectID));
        }

        // Builds one alternation of all escaped keys, such as \b(?:a|b)\b, so special characters
        // in IDs are taken literally.
        string oldObjectIDEscapedRx = string.Format(@"\b(?:{0})\b", string.Join("|", oldObjectIDsEscaped.ToArray()));

        text =
          Regex.Replace
            (
            text,
            oldObjectIDEscapedRx,
            delegate(Match match) { return _oldNewExpandedObjectID[match.Value]; },
            RegexOptions.IgnoreCase
            );
      }

      return text;
    }

    /// <summary>
    /// Rewrites the page's TargetUrl and every attribute value. The page and each attribute are
    /// stored right after their change.
    /// </summary>
    private void adjustObjectIDRefs(WebPage page)
    {
      string text = page.TargetUrl;

      text = DoAdjustObjectIDRefs(text);

      page.TargetUrl = text;
      page.Store(OutputInformation.All);

      WebAttributeCollection webAttributes = page.Attributes;

      if (webAttributes != null)
      {
        foreach (WebAttribute webAttribute in webAttributes)
        {
          webAttribute.Value = DoAdjustObjectIDRefs(webAttribute.Value);

          webAttribute.Store(OutputInformation.All);
        }
      }
    }

    private void adjustObjectIDRefs(WebArticle article)
    {
      article.Excerpt = DoAdjustObjectIDRefs(article.Excerpt);
      article.Index = DoAdjustObjectIDRefs(article.Index);

      // The keys are copied first so values can be assigned while looping over the copy.
      // Convert.ToString turns a null value into an empty string, and every value is written back
      // as a string.
      ArrayList keys = new ArrayList(article.Values.Keys);

      foreach (string key in keys)
      {
        string value = Convert.ToString(article.Values[key]);

        value = DoAdjustObjectIDRefs(value);

        article.Values[key] = value;
      }

      article.Store(OutputInformation.All);
    }

    /// <summary>
    /// Rewrites every value of each database item, stores each item, and then stores the database.
    /// </summary>
    private void adjustObjectIDRefs(WebDatabase db)
    {
      WebDatabaseItemCollection dbItems = db.Items;

      foreach (WebDatabaseItem dbItem in dbItems)
      {
        ArrayList keys = new ArrayList(dbItem.Values.Keys);

        foreach (string key in keys)
        {
          string value = Convert.ToString(dbItem.Values[key]);

          value = DoAdjustObjectIDRefs(value);

          dbItem.Values[key] = value;
        }

        dbItem.Store(OutputInformation.All);
      }

      db.Store(OutputInformation.All);
    }

    /// <summary>
    /// File, image and folder assets only have their Description rewritten.
    /// </summary>
    private void adjustObjectIDRefs(WebFileAsset asset)
    {
      asset.Description = DoAdjustObjectIDRefs(asset.Description);
      asset.Store(OutputInformation.All);
    }

    private void adjustObjectIDRefs(WebImageAsset asset)
    {
      asset.Description = DoAdjustObjectIDRefs(asset.Description);
      asset.Store(OutputInformation.All);
    }

    private void adjustObjectIDRefs(WebFolderAsset asset)
    {
      asset.Description = DoAdjustObjectIDRefs(asset.Description);
      asset.Store(OutputInformation.All);
    }

    /// <summary>
    /// Form assets carry references in several URL and mail fields and in each element's value,
    /// attributes and list values. All of them are rewritten, and each element is stored before the
    /// asset.
    /// </summary>
    private void adjustObjectIDRefs(WebFormAsset asset)
    {
      asset.Description = DoAdjustObjectIDRefs(asset.Description);
      asset.ActionUrl = DoAdjustObjectIDRefs(asset.ActionUrl);
      asset.SuccessPageUrl = DoAdjustObjectIDRefs(asset.SuccessPageUrl);
      asset.ErrorPageUrl = DoAdjustObjectIDRefs(asset.ErrorPageUrl);
      asset.EMailAddress = DoAdjustObjectIDRefs(asset.EMailAddress);
      asset.EMailSubject = DoAdjustObjectIDRefs(asset.EMailSubject);

      foreach (WebFormAssetElement element in asset.Elements)
      {
        element.Value = DoAdjustObjectIDRefs(element.Value);
        element.Attributes = DoAdjustObjectIDRefs(element.Attributes);

        // Index-based loop, because the list entries are replaced in place.
        for (int i = 0; i < element.Values.Count; i++)
        {
          element.Values[i] = DoAdjustObjectIDRefs(element.Values[i]);
        }

        element.Store(OutputInformation.All);
      }

      asset.Store(OutputInformation.All);
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Ordinal, case-insensitive key order for _oldNewExpandedObjectID. It matches the
    /// RegexOptions.IgnoreCase lookup in DoAdjustObjectIDRefs.
    /// </summary>
    private class SortHelper : IComparer<string>
    {
      public int Compare(string x, string y)
      {
        return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
      }
    }

    #endregion
  }
}
