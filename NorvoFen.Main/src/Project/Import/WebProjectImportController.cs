using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common.IO;
using EltaTor.Tools.Text;
using WebProjectUpgradeCheckResult = NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject.WebProjectUpgradeCheckResult;
using System.CodeDom.Compiler;
using EltaTor.Common;

namespace NorvoFen.Main.Project.Import
{
	/// <summary>
	/// All maps are filled during a single DoImport call and nothing here clears them, so each
	/// import needs a fresh instance.
	/// </summary>
	internal class WebProjectImportController
	{
		private readonly Dictionary<int, int> _oldNewAssetCategoryID = new Dictionary<int, int>();

		/// <summary>
		/// Old image or file ObjectID to the promoted asset's ObjectID; its keys drive both the
		/// expanded map and the asset post-processing pass, each of which looks the new ID up in
		/// the destination.
		/// </summary>
		private readonly StringStringDictionary _oldNewAssetObjectID = new StringStringDictionary();

		/// <summary>
		///   _oldNewAssetObjectID and _oldNewPageObjectID and _oldNewPageItemObjectID in one
		/// </summary>
		private readonly SortedDictionary<string, string> _oldNewExpandedObjectID = new SortedDictionary<string, string>(new SortHelper());

		/// <summary>
		/// Old article ObjectID to the ObjectID assigned in importArticles, which may be empty when
		/// the prefixed ID was already taken.
		/// </summary>
		private readonly StringStringDictionary _oldNewPageItemObjectID = new StringStringDictionary();
		/// <summary>
		/// Old page ObjectID to the new one, possibly empty; read by mapOldToNewObjectID for
		/// bad-URL addresses and by GenerateExpandedObjectIDs.
		/// </summary>
		private readonly StringStringDictionary _oldNewPageObjectID = new StringStringDictionary();
		/// <summary>
		/// Old numeric page ID to the ID the page received after Store in the destination.
		/// </summary>
		private readonly Dictionary<int, int> _oldNewPageID = new Dictionary<int, int>();
		/// <summary>
		/// The project folder stored last in coreProcessImportPages; page post-processing starts
		/// from its direct children.
		/// </summary>
		private WebProjectFolder _importedProjectFolder;
		/// <summary>
		/// Assigned at the start of DoImport; checkThrowCancel reads it in every loop.
		/// </summary>
		private Cancelable _progress;

		/// <summary>
		/// Throws through CancelHelper when the operation is canceled; nothing shown here undoes
		/// the stores made before the throw.
		/// </summary>
		private void checkThrowCancel()
		{
			CancelHelper.CheckThrowCancel(_progress);
		}

		/// <summary>
		/// Entry point: the source is loaded read-only, checked against the destination, then
		/// copied; the source project is closed when the using block ends, also when a check or an
		/// import step throws.
		/// </summary>
		public void DoImport(
			WebProject destinationWebProject,
			string sourceWebProjectPath,
			string objectIDPrefix,
			Cancelable progress)
		{
			_progress = progress;

			WebProject sourceWebProject = MainHostExtensions.SimpleLoadWebProject(
				MainHost.Instance,
				sourceWebProjectPath,
				ReadOnlyMode.ReadOnly);
			// GenericDisposer runs the Close delegate on dispose, so the source is closed on both
			// success and exception.
			using (new GenericDisposer(() => sourceWebProject.Close(WaitFinishedInfo.None, false)))
			{
				// The handler marks every open check as successful; it is registered before Load
				// so it is in place while the source loads.
				sourceWebProject.Events.CheckOpen.Add(delegate(object _, WebProjectCheckOpenEventArgs args)
				{
					args.Success = true;
				}, true);

				ZlpFileOrDirectoryInfo fodi = new ZlpFileOrDirectoryInfo(sourceWebProjectPath);
				sourceWebProject.Load(fodi);

				// All rejections happen here, before anything is written to the destination.
				checkThrowSourceOK(sourceWebProject, destinationWebProject, objectIDPrefix);

				coreProcess(sourceWebProject, destinationWebProject, objectIDPrefix);
			}
		}

		private void coreProcess(WebProject sourceWebProject, WebProject destinationWebProject, string objectIDPrefix)
		{
			// Assets go first; pages come next and record their own maps, and
			// GenerateExpandedObjectIDs must follow both because it reads all four maps, while the
			// two post-processing passes only read the expanded map it builds.
			coreProcessImportAssets(sourceWebProject, destinationWebProject, objectIDPrefix);
			coreProcessImportPages(sourceWebProject, destinationWebProject, objectIDPrefix);
			GenerateExpandedObjectIDs(destinationWebProject);
			coreProcessPostProcessPages(destinationWebProject);
			coreProcessPostProcessAssets(destinationWebProject);
		}

		/// <summary>
		/// Rejects the source with an ApplicationException carrying a resource message if it shares
		/// the destination's base folder, uses a different layout base folder, needs an upgrade, if
		/// the prefix is already a page ObjectID in the destination, or if it does not have exactly
		/// one active visible project folder.
		/// </summary>
		private static void checkThrowSourceOK(
			WebProject sourceWebProject,
			WebProject destinationWebProject,
			string objectIDPrefix)
		{
			string sourceBaseFolder = sourceWebProject.SettingsGeneral.BaseFolder.FullName;
			string destinationBaseFolder = destinationWebProject.SettingsGeneral.BaseFolder.FullName;
			// The folder comparison ignores case.
			if (sourceBaseFolder.EqualsNoCase(destinationBaseFolder))
			{
				throw new ApplicationException(Resources.Str_WebProjectForm_SelectAnotherWebProjectToImportFrom);
			}

			ZlpDirectoryInfo sourceLayoutBaseFolderPath = sourceWebProject.GetLayout().BaseFolderPath;
			ZlpDirectoryInfo destinationLayoutBaseFolderPath = destinationWebProject.GetLayout().BaseFolderPath;
			if (!sourceLayoutBaseFolderPath.EqualsNoCase(destinationLayoutBaseFolderPath))
			{
				throw new ApplicationException(Resources.Str_WebProjectForm_YouCanOnlyImportWebprojectsThatUseTheSameTemplateprojectsAsTheCurrentlyOpenWebproject);
			}

			{
				// The upgrade check runs without force and without progress reporting; any result
				// that needs an upgrade rejects the source.
				WebProjectUpgradeCheckInformation wpuci = new WebProjectUpgradeCheckInformation();
				wpuci.WebProjectBaseFolderPath = sourceWebProject.BaseFolderPath.FullName;
				wpuci.Force = false;
				wpuci.LayoutDownloader = new LayoutDownloadController();
				wpuci.WidgetDownloader = new WidgetDownloadController();
				wpuci.Progress = null;
				wpuci.GetOnlineCommandUrl = RuntimeAppBaseHost.GetOnlineCommandUrl;
				WebProjectUpgradeCheckResult wpucr1 = WebProjectUpgradeController.CheckUpdate(wpuci);
				if (wpucr1.NeedUpgrade)
				{
					throw new ApplicationException(Resources.Str_WebProjectForm_WrongSource02);
				}
			}

			// A null prefix is checked as an empty string.
			string f = objectIDPrefix ?? string.Empty;
			if (destinationWebProject.PageManager.IsPageObjectIDInUse(f, 0))
			{
				throw new ApplicationException(Resources.Str_WebProjectForm_SelectAnotherPrefix);
			}

			{
				// A null list and any count other than one are both rejected, which
				// coreProcessImportPages and its single _importedProjectFolder rely on.
				List<WebProjectFolder> pfl = sourceWebProject.PageManager.GetAllProjectFolders(PageActiveMode.ActiveOnly, PageVisibleMode.VisibleOnly);
				// ReSharper disable once ConvertIfStatementToReturnStatement
				if (!(pfl != null && pfl.Count == 1))
				{
					throw new ApplicationException(Resources.Str_WebProjectForm_MustNotContainMultipleProjectFolders);
				}
			}
		}


		/// <summary>
		/// Rebinds the source project folder to the destination under the prefix, then copies its
		/// page tree beneath it.
		/// </summary>
		private void coreProcessImportPages(WebProject sourceWebProject, WebProject destinationWebProject, string objectIDPrefix)
		{
			// 1) import all project folder objects from source into destination
			//    into the root-level
			List<WebProjectFolder> projectFolders =
				sourceWebProject.PageManager.GetAllProjectFolders(PageActiveMode.ActiveOnly, PageVisibleMode.VisibleOnly);

			// A null list throws ArgumentOutOfRangeException and an empty one ZpMainException;
			// checkThrowSourceOK has normally rejected both already.
			if (projectFolders == null)
			{
				throw new ArgumentOutOfRangeException();
			}

			// should always exactly one, but still...
			if (projectFolders.Count <= 0)
			{
				throw new ZpMainException();
			}

			// Each folder object is moved to the destination, given a reset ID and the prefix as
			// both ObjectID and FolderName, and stored; with exactly one folder,
			// _importedProjectFolder is that folder.
			foreach (WebProjectFolder projectFolder in projectFolders)
			{
				projectFolder.WebProject = destinationWebProject;
				projectFolder.PageManager = destinationWebProject.PageManager;
				// otherwise it will not be added into the webprojects pagemanager dictionary and rendering will fail
				projectFolder.ResetID();
				// make unique name and objectid
				projectFolder.ObjectID = objectIDPrefix;
				projectFolder.FolderName = objectIDPrefix;
				// save it on the destination system
				projectFolder.Store();
				_importedProjectFolder = projectFolder;
			}

			// 2) import all child folders (all recursive) into it
			List<WebProjectFolder> sourceProjectFolders =
				sourceWebProject.PageManager.GetAllProjectFolders(PageActiveMode.ActiveOnly, PageVisibleMode.VisibleOnly);
			// The rebound folders are paired by index with a fresh query of the source's folders;
			// the count check only guarantees equal length, the pairing relies on both lists
			// having the same order.
			List<WebProjectFolder> destinationProjectFolders = projectFolders;
			if (destinationProjectFolders.Count != sourceProjectFolders.Count)
			{
				throw new ZpMainException();
			}

			for (int i = 0; i < sourceProjectFolders.Count; i++)
			{
				importProjectFolderChilds(sourceProjectFolders[i], destinationProjectFolders[i], objectIDPrefix);
			}
		}

		/// <summary>
		/// Copies asset categories first so that the category map is complete before images and
		/// files are imported with it.
		/// </summary>
		private void coreProcessImportAssets(WebProject sourceWebProject, WebProject destinationWebProject, string objectIDPrefix)
		{
			// 3) import all assets
			IEnumerable<WebAssetCategory> cats = sourceWebProject.AssetManager.GetAllAssetCategories();
			// Each category keeps its old ID for the map, is rebound to the destination with reset
			// ID and uniqueness, and gets a prefixed name before being stored.
			foreach (WebAssetCategory source in cats)
			{
				checkThrowCancel();
				int oldCatID = source.ID;
				source.WebProject = destinationWebProject;
				source.ResetID();
				source.ResetUnique();

				// find a new parent - its being categorized by assettype
				if (source.Type == AssetType.File)
				{
					//files
					if (source.Parent.IsNullOrEmpty())
					{
						WebAssetCategoryCollection tl = destinationWebProject.AssetManager.GetRootAssetCategories(source.Type);
						if (tl.Count > 0)
							source.Parent = tl[0];
					}
				}

				// For prefix "abc" and category name "Logos" the stored name becomes
				// "(abc)_Logos".
				const string ASSET_OBJECTIDPART_TRANSFORM = "({0})_{1}";
				string transformed = string.Format(ASSET_OBJECTIDPART_TRANSFORM, objectIDPrefix, source.Name);
				source.Name = transformed;
				source.Store();
				// source.ID is read after Store, so the map holds the destination ID.
				_oldNewAssetCategoryID[oldCatID] = source.ID;
			}

			IEnumerable<WebImageAsset> images = sourceWebProject.AssetManager.GetAllImageAssets();
			// Each image is imported through WebImageAssetImportController with the category map;
			// the map key is the source ObjectID as it reads after the resets.
			foreach (WebImageAsset source in images)
			{
				checkThrowCancel();
				source.ResetID();
				source.ResetUnique();
				WebImageAsset promoted = WebImageAssetImportController.Import(source, objectIDPrefix, destinationWebProject,
																			  _oldNewAssetCategoryID, StoreInformation.All);
				promoted.Store();
				_oldNewAssetObjectID[source.ObjectID] = promoted.ObjectID;
			}

			// files
			IEnumerable<WebFileAsset> files = sourceWebProject.AssetManager.GetAllFileAssets();
			// Files follow the same pattern as images, through WebFileAssetController, and share
			// the same ObjectID map.
			foreach (WebFileAsset source in files)
			{
				checkThrowCancel();
				source.ResetID();
				source.ResetUnique();
				WebFileAsset promoted = new WebFileAssetController(source).
					ImportFileAssetToOtherWebProject(objectIDPrefix, destinationWebProject,
													 _oldNewAssetCategoryID, StoreInformation.All);

				promoted.Store();
				_oldNewAssetObjectID[source.ObjectID] = promoted.ObjectID;
			}
		}

		/// <summary>
		/// Only the direct children of the imported folder are passed in; postProcessPage recurses
		/// into deeper pages itself.
		/// </summary>
		private void coreProcessPostProcessPages(WebProject destinationWebProject)
		{
			// 5) post process pages
			WebPageCollection da =
				destinationWebProject.PageManager.GetPageChildPages(_importedProjectFolder, PageActiveMode.ActiveOnly, PageVisibleMode.VisibleOnly);
			foreach (WebPage clonedChildPage in da)
			{
				postProcessPage(clonedChildPage);

				// post-processing + recalc folders (folderlinks)
				ThreadPoolManager.Instance.WaitForFinished(WaitFinishedInfo.All);

				destinationWebProject.DependencyManager.SetSubtreeDirty(
					clonedChildPage,
					StoreInformation.All,
					"Web-Projekt wurde als neuer Projektordner importiert.");
			}
		}

		/// <summary>
		/// Fetches each imported asset from the destination by its new ObjectID and rewrites its
		/// description; a lookup that returns null makes the Type access throw, and types other
		/// than File and Image throw ArgumentOutOfRangeException.
		/// </summary>
		private void coreProcessPostProcessAssets(WebProject destinationWebProject)
		{
			foreach (string hint in _oldNewAssetObjectID.Keys)
			{
				string objectid = _oldNewAssetObjectID[hint];
				WebAsset ab = destinationWebProject.AssetManager.GetAssetByObjectID(objectid);
				checkThrowCancel();

				switch (ab.Type)
				{
					case AssetType.File:
						postProcessAsset((WebFileAsset)ab);
						break;

					case AssetType.Image:
						postProcessAsset((WebImageAsset)ab);
						break;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// The two overloads differ only in static type and each forwards to the matching
		/// adjustObjectIDRefs.
		/// </summary>
		private void postProcessAsset(WebFileAsset asset)
		{
			adjustObjectIDRefs(asset);
		}

		private void postProcessAsset(WebImageAsset asset)
		{
			adjustObjectIDRefs(asset);
		}

		/// <summary>
		/// Imports the folder's direct child pages recursively first, so that the page map already
		/// holds their new IDs when the bad-URL address is remapped afterwards.
		/// </summary>
		private void importProjectFolderChilds(
			WebProjectFolder sourceProjectFolder,
			WebProjectFolder destinationProjectFolder,
			string objectIDPrefix)
		{
			checkThrowCancel();
			WebPageCollection children = sourceProjectFolder.WebProject.PageManager.GetPageChildPages(sourceProjectFolder,
																											PageActiveMode.ActiveOnly,
																											PageVisibleMode.VisibleOnly);
			foreach (WebPage child in children)
			{
				importPageAndChilds(child, destinationProjectFolder, objectIDPrefix);
			}

			destinationProjectFolder.BadUrlAddress = sourceProjectFolder.BadUrlAddress.StartsWith("oid://")
			                                            ? mapOldToNewObjectID(sourceProjectFolder.BadUrlAddress)
			                                            : sourceProjectFolder.BadUrlAddress;
			destinationProjectFolder.BadUrlNoFollow = sourceProjectFolder.BadUrlNoFollow;
			destinationProjectFolder.BadUrlTarget = sourceProjectFolder.BadUrlTarget;
			destinationProjectFolder.Store();
		}

		/// <summary>
		/// Only page object IDs are mapped: the ID is split into type and bare ID, looked up in
		/// _oldNewPageObjectID and rebuilt with the same type; any other type or an unknown page
		/// yields null.
		/// </summary>
		private string mapOldToNewObjectID(string objectID)
		{
			ObjectType ot = WebHelper.DetectObjectType(objectID);
			string oid = WebHelper.ExtractObjectIDString(objectID, ot);
			if (ot == ObjectType.WebPage)
			{
				if (_oldNewPageObjectID.ContainsKey(oid))
				{
					return WebHelper.BuildObjectIDString(_oldNewPageObjectID[oid], ot);
				}
			}
			// not found
			return null;
		}

		/// <summary>
		/// Moves one source page under the destination parent, copies its containers and
		/// attributes, then recurses into its children with the new page as parent.
		/// </summary>
		private void importPageAndChilds(WebPage source, WebPage destinationParentPage, string objectIDPrefix)
		{
			// The source project is captured before the page is rebound, so the child query and
			// the reload below still go to the source's page manager.
			WebProject actualWebProject = source.WebProject;
			checkThrowCancel();
			// assuming the page manager of the source is used
			WebPageCollection children = actualWebProject.PageManager.GetPageChildPages(source, PageActiveMode.ActiveOnly,
																							 PageVisibleMode.VisibleOnly);
			int oldPageID = source.ID;
			source.WebProject = destinationParentPage.WebProject;
			source.PageManager = destinationParentPage.PageManager;
			// otherwise it will not be added into the webprojects pagemanager dictionary and rendering will fail
			source.ResetID();
			source.ParentPage = destinationParentPage;
			// When the parent is itself a project folder it becomes the page's folder; otherwise
			// the parent's folder is inherited.
			source.ProjectFolder = destinationParentPage as WebProjectFolder ?? destinationParentPage.ProjectFolder;
			// The page is appended after its new siblings: with a highest child position of 4 it
			// gets 5, so children keep their source order as they are added one after another.
			source.OrderPosition = destinationParentPage.WebProject.PageManager.GetMaxChildPosition(destinationParentPage) +
								   1;
			string oldObjectId = source.ObjectID;

			// For prefix "imp" and ObjectID "about" the new ID is "imp$about"; if that is already
			// in use the page is stored with an empty ObjectID, and that empty value is what the
			// map records.
			string newObjectID = objectIDPrefix + "$" + source.ObjectID;
			source.ObjectID = destinationParentPage.WebProject.PageManager.IsPageObjectIDInUse(newObjectID, 0)
								? string.Empty
								: newObjectID;
			source.Store();
			_oldNewPageObjectID[oldObjectId] = source.ObjectID;
			_oldNewPageID[oldPageID] = source.ID;


			// The page object itself now carries the destination ID and project, so the original
			// is loaded again from the source by its old ID to read its containers and attributes.
			WebPage oldSourcePageFromDb = actualWebProject.PageManager.GetPageByID(oldPageID);

			// containers
			// this needs to be done AFTER the newly created page has been fully persisted in parent folder (because of the generation of paragraph-aware widget hints)
			importContainers(oldSourcePageFromDb, source, objectIDPrefix);

			importPageAttributes(oldSourcePageFromDb, source);

			foreach (WebPage child in children)
			{
				importPageAndChilds(child, source, objectIDPrefix);
			}
		}

		/// <summary>
		/// Each source attribute object is rebound to the destination page with a reset ID and
		/// stored; a null list copies nothing.
		/// </summary>
		private void importPageAttributes(WebPage sourcePage, WebPage destinationPage)
		{
			List<WebAttribute> srcAttributes = sourcePage.Attributes;
			if (srcAttributes != null)
			{
				foreach (WebAttribute cloned in srcAttributes)
				{
					checkThrowCancel();
					cloned.WebProject = destinationPage.WebProject;
					cloned.ResetID();
					cloned.PageID = destinationPage.ID;
					cloned.Store();
				}
			}
		}

		/// <summary>
		/// Containers, paragraphs and columns are created as new destination objects that copy
		/// position, area name and Values, unlike articles, which are rebound source objects.
		/// </summary>
		private void importContainers(WebPage sourcePage, WebPage destinationPage, object objectIDPrefix)
		{
			WebContainerCollection source = sourcePage.GetContainers();

			foreach (WebContainer sourceContainer in source)
			{
				checkThrowCancel();
				var destinationContainer = new WebContainer(destinationPage.WebProject)
				                           	{
				                           		OrderPosition = sourceContainer.OrderPosition,
				                           		AreaName = sourceContainer.AreaName,
				                           		PageID = destinationPage.ID
				                           	};
				destinationContainer.Values.Assign(sourceContainer.Values);
				// Stored before its paragraphs because they take their ContainerID from it.
				destinationContainer.Store();

				// paragraphs
				importParagraphs(sourceContainer, destinationContainer, objectIDPrefix);
			}
		}

		private void importParagraphs(WebContainer sourceContainer, WebContainer destinationContainer, object objectIDPrefix)
		{
			checkThrowCancel();
			WebParagraphCollection paragaraphs = sourceContainer.Paragraphs;
			foreach (WebParagraph paragraph in paragaraphs)
			{
				checkThrowCancel();
				var clonedParagraph =
					new WebParagraph(destinationContainer.WebProject)
			   	  		{
			   	  			OrderPosition = paragraph.OrderPosition,
			   	  			AreaName = paragraph.AreaName,
			   	  			PageID = destinationContainer.PageID,
			   	  			ContainerID = destinationContainer.ID
			   	  		};

				clonedParagraph.Values.Assign(paragraph.Values);
				// Stored first so its ID can be set as ParagraphID on the columns.
				clonedParagraph.Store();

				importColumns(paragraph, clonedParagraph, objectIDPrefix);
			}
		}

		private void importColumns(WebParagraph sourceParagraph, WebParagraph destinationParagraph, object objectIDPrefix)
		{
			checkThrowCancel();
			WebParagraphColumnCollection columns = sourceParagraph.Columns;

			foreach (WebParagraphColumn column in columns)
			{
				checkThrowCancel();
				// Each column takes its PageID, ParagraphID and ContainerID from the stored
				// destination paragraph.
				var destinationColumn = new WebParagraphColumn(destinationParagraph.WebProject)
				                        	{
				                        		OrderPosition = column.OrderPosition,
												PageID = destinationParagraph.PageID,
												ParagraphID = destinationParagraph.ID,
												ContainerID = destinationParagraph.ContainerID,
				                        		AreaName = column.AreaName
				                        	};
				destinationColumn.Values.Assign(column.Values);
				destinationColumn.Store();

				importArticles(column, destinationColumn, objectIDPrefix);
			}
		}

		/// <summary>
		/// Only active articles are copied; each is rebound to the destination column's IDs and
		/// gets a prefixed ObjectID, or an empty one when the prefixed ID is already used.
		/// </summary>
		private void importArticles(WebParagraphColumn sourceColumn, WebParagraphColumn destinationColumn, object objectIDPrefix)
		{
			checkThrowCancel();
			List<WebArticle> sourceArticles = sourceColumn.GetArticles(ArticleActiveMode.ActiveOnly);
			foreach (WebArticle sourceArticle in sourceArticles)
			{
				checkThrowCancel();
				sourceArticle.WebProject = destinationColumn.WebProject;
				sourceArticle.ResetID();
				sourceArticle.PageID = destinationColumn.PageID;
				sourceArticle.ContainerID = destinationColumn.ContainerID;
				sourceArticle.ParagraphID = destinationColumn.ParagraphID;
				sourceArticle.ParagraphColumnID = destinationColumn.ID;

				string oldObjectID = sourceArticle.ObjectID;
				// A null prefix interpolates as empty, so ObjectID "news" would become "$news".
				string newObjectID = $"{objectIDPrefix}${sourceArticle.ObjectID}";
				sourceArticle.ObjectID = sourceArticle.WebProject.ArticleManager.IsArticleObjectIDInUse(newObjectID, 0) ? string.Empty : newObjectID;

				sourceArticle.Store();
				_oldNewPageItemObjectID[oldObjectID] = sourceArticle.ObjectID;
			}
		}

		/// <summary>
		/// Recalculates folders and stores the page, rewrites the page's references, then each
		/// active article's, then recurses into the child pages; every query here runs on the
		/// destination page manager.
		/// </summary>
		private void postProcessPage(WebPage page)
		{
			checkThrowCancel();

			// recalculate folders
			page.RecalculateFolders(true, true, StoreInformation.All);
			page.Store();

			// adjust links to files and pages
			adjustObjectIDRefs(page);

			// adjust links within articles
			List<WebArticle> articles = page.PageManager.GetArticles(page, PageActiveMode.ActiveOnly);
			if (articles != null)
			{
				foreach (WebArticle item in articles)
				{
					checkThrowCancel();
					postProcessArticle(item);
				}
			}

			// adjust all the child pages too (and their childs if any and so forth
			WebPageCollection children = page.WebProject.PageManager.GetPageChildPages(page, PageActiveMode.ActiveOnly,
																						 PageVisibleMode.VisibleOnly);
			if (children != null)
			{
				foreach (WebPage child in children)
				{
					checkThrowCancel();
					postProcessPage(child);
				}
			}
		}

		private void postProcessArticle(WebArticle item)
		{
			adjustObjectIDRefs(item);
		}

		// create the full list of rewritable objectids; this list is way bigger than all the other objectid strings
		// collections we have prior to this method invokation
		private void GenerateExpandedObjectIDs(WebProject destinationWebProject)
		{
			// first, get all file & image assets IDs (this is the first bunch of ObjectIDs)
			foreach (string hint in _oldNewAssetObjectID.Keys)
			{
				checkThrowCancel();
				string oldObjectID = hint;
				string newObjectID = _oldNewAssetObjectID[hint];
				// The new asset is fetched to learn its type, which selects the WebFile or
				// WebImage form of both strings; any other type, or a missing asset, throws.
				WebAsset ab = destinationWebProject.AssetManager.GetAssetByObjectID(newObjectID);
				switch (ab.Type)
				{
					case AssetType.File:
						_oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.WebFile)] =
							WebHelper.BuildObjectIDString(newObjectID, ObjectType.WebFile);

						break;

					case AssetType.Image:
						_oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.WebImage)] =
							WebHelper.BuildObjectIDString(newObjectID, ObjectType.WebImage);

						break;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}

			// add all assetcategory objectids
			foreach (int oldID in _oldNewAssetCategoryID.Keys)
			{
				checkThrowCancel();
				int newID = _oldNewAssetCategoryID[oldID];
				string ooid = $"oid://assetcategory/{oldID}";
				string noid = $"oid://assetcategory/{newID}";
				_oldNewExpandedObjectID[ooid] = noid;
			}

			// add all pageids
			foreach (string s in _oldNewPageObjectID.Keys)
			{
				checkThrowCancel();
				string oldObjectID = s;
				string newObjectID = _oldNewPageObjectID[s];
				// Page entries are wrapped in the WebPage form and article entries below in the
				// WebArticle form; a repeated key overwrites the earlier value, and keys compare
				// ignoring case through SortHelper.
				_oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.WebPage)] =
					WebHelper.BuildObjectIDString(newObjectID, ObjectType.WebPage);
			}

			// add all pageitem/widgets objectids
			foreach (string itemHint in _oldNewPageItemObjectID.Keys)
			{
				checkThrowCancel();
				string oldObjectID = itemHint;
				string newObjectID = _oldNewPageItemObjectID[itemHint];
				_oldNewExpandedObjectID[WebHelper.BuildObjectIDString(oldObjectID, ObjectType.WebArticle)] =
					WebHelper.BuildObjectIDString(newObjectID, ObjectType.WebArticle);
			}
		}

		/// <summary>
		/// Replaces every old object ID found in the text with its new one, all mapping entries in
		/// one pass. Cost grows with the number of mappings times the number of texts.
		/// </summary>
		private string DoAdjustObjectIDRefs(string text)
		{
			// Null, empty and whitespace-only texts are returned as they are.
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text.Trim()))
			{
				return text;
			}

			// Texts without any object ID are returned unchanged, which skips the regex pass over
			// all mapping entries for each of them.
			if (text.Contains("oid://") && _oldNewExpandedObjectID.Count > 0)
			{
				checkThrowCancel();
				// now run all ObjectIDs through our text in one pass and replace those found with new values,
				// so that a new value that equals another entry's old ID is not replaced again
				string rex = "\\b(?:" + string.Join("|", _oldNewExpandedObjectID.Keys.Select(oid => StringHelper.EscapeRXPattern(oid))) + ")\\b";
				// The pattern is rebuilt on each call from every escaped key joined by alternation
				// between word boundaries, so a key matches only where no word character directly
				// precedes it, and a shorter key followed by more word characters, such as "/1"
				// inside "/12", fails the boundary and lets a longer alternative match. The
				// evaluator can look up matches that differ in case because the dictionary
				// compares keys ordinally ignoring case.
				text = Regex.Replace(text, rex, m => _oldNewExpandedObjectID[m.Value], RegexOptions.IgnoreCase);
			}

			return text;
		}

		/// <summary>
		/// Rewrites the target URL and stores the page, then rewrites and stores each attribute
		/// value.
		/// </summary>
		private void adjustObjectIDRefs(WebPage page)
		{
			string text = page.TargetUrl;
			text = DoAdjustObjectIDRefs(text);
			page.TargetUrl = text;
			page.Store();

			// attributes
			var attrs = page.Attributes;
			if (attrs != null)
			{
				foreach (WebAttribute attr in attrs)
				{
					attr.Value = DoAdjustObjectIDRefs(attr.Value);
					attr.Store();
				}
			}
		}

		/// <summary>
		/// Excerpt, Index and every entry of Values pass through the rewrite, and the article is
		/// stored once at the end.
		/// </summary>
		private void adjustObjectIDRefs(WebArticle article)
		{
			article.Excerpt = DoAdjustObjectIDRefs(article.Excerpt);
			article.Index = DoAdjustObjectIDRefs(article.Index);

			// The keys are copied first because assigning into Values while enumerating its Keys
			// would break the enumeration.
			List<string> keys = new List<string>(article.Values.Keys);
			foreach (string key in keys)
			{
				// Every value is converted to a string and written back as one; a null value
				// becomes an empty string.
				string ast = Convert.ToString(article.Values[key]);
				ast = DoAdjustObjectIDRefs(ast);
				article.Values[key] = ast;
			}

			article.Store();
		}

		/// <summary>
		/// Only the description of a file asset is rewritten; image assets below are handled the
		/// same way.
		/// </summary>
		private void adjustObjectIDRefs(WebFileAsset asset)
		{
			asset.Description = DoAdjustObjectIDRefs(asset.Description);
			asset.Store();
		}

		private void adjustObjectIDRefs(WebImageAsset asset)
		{
			asset.Description = DoAdjustObjectIDRefs(asset.Description);
			asset.Store();
		}

		#region MakeValidFolderName

		/// <summary>
		/// Builds a folder path under baseFolderPath from the first segment of a URL, adding a
		/// suffix when that folder already exists; an empty or null URL yields an empty string.
		/// </summary>
		internal static string MakeValidFolderName(string baseFolderPath, string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return string.Empty;
			}

			// Leading and trailing slashes go first, so for "/shop/items/" the text is
			// "shop/items", and after pretty-printing only the part before the first slash is
			// kept.
			url = url.Trim('/');
			url = url.PrettyPrintUrl();

			int n = url.IndexOf('/');
			if (n >= 0)
			{
				url = url.Substring(0, n);
			}

			string tfn = url.MakeValidFolderName();
			string tfp = ZlpPathHelper.Combine(baseFolderPath, tfn);
			// Only existence is checked; no folder is created here.
			if (!ZlpIOHelper.DirectoryExists(tfp))
			{
				return tfp;
			}

			// The loop tries the suffixes -1 to -9, nine attempts in all, before falling back to a
			// 32-digit GUID suffix.
			const int TRYCOUNT = 10;
			for (int i = 1; i < TRYCOUNT; i++)
			{
				tfp = ZlpPathHelper.Combine(baseFolderPath, $"{tfn}-{i}");
				if (!ZlpIOHelper.DirectoryExists(tfp))
				{
					return tfp;
				}
			}

			tfp = ZlpPathHelper.Combine(baseFolderPath, $"{tfn}-{Guid.NewGuid():N}");
			return tfp;
		}

		#endregion

		#region formatDelta

		/// <summary>
		/// With an hour component of at least one, 1h 2m 3s gives "01:02:03" using the total hours;
		/// otherwise 45m 7s gives "45:07".
		/// </summary>
		internal static string formatDelta(TimeSpan delta)
		{
			if (delta.Hours >= 1)
			{
				return string.Format("{0:00}:{1:00}:{2:00}", (int)delta.TotalHours, delta.Minutes, delta.Seconds);
			}

			return string.Format("{0:00}:{1:00}", delta.Minutes, delta.Seconds);
		}

		#endregion

		/// <summary>
		/// Ordinal ignore-case comparison makes the expanded map treat keys that differ only in
		/// case as the same key.
		/// </summary>
		private sealed class SortHelper : IComparer<string>
		{
			public int Compare(string x, string y)
			{
				return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
			}
		}
	}
}
