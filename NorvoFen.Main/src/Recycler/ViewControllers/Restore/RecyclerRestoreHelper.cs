/*
 * Restores a recycler entry into the open web project. TryRestore dispatches on the entry's
 * deleted item type to one restore method per kind. Each method first looks up, by the IDs stored
 * in the entry, the parent objects the item belongs under. If a required parent is gone, it
 * returns a failed result with a German message and imports nothing. Otherwise it imports the item
 * through a new RecyclerItemDeserializationController and wraps the created object in a typed
 * result whose Goto points at it. Page-content methods then refresh the main window; asset methods
 * do not touch the UI.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Recycler.ViewModels.Restore;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

namespace NorvoFen.Main.Recycler.ViewControllers.Restore;

public sealed class RecyclerRestoreHelper
{
	public RecyclerRestoreHelper(WebProject project)
	{
		_project = project;
	}

	/// <summary>
	/// Returns the concrete result through its base type. When Success is false, nothing was
	/// imported and Message holds the text to show. When Success is true, Goto holds the imported
	/// object and Message stays null, because the success initializers never set it.
	/// </summary>
	public BaseRestoreResult TryRestore(RecyclerDeletedItemModel deletedItem)
	{
		switch (deletedItem.Type)
		{
			case DeletedItemType.Article: return TryRestoreArticle(deletedItem);
			case DeletedItemType.Paragraph: return TryRestoreParagraph(deletedItem);
			case DeletedItemType.ParagraphColumn: return TryRestoreColumn(deletedItem);
			case DeletedItemType.Container: return TryRestoreContainer(deletedItem);
			case DeletedItemType.Page: return TryRestorePage(deletedItem);
			case DeletedItemType.ImageAsset: return TryRestoreImageAsset(deletedItem);
			case DeletedItemType.FileAsset: return TryRestoreFileAsset(deletedItem);
			default: throw new ArgumentOutOfRangeException(nameof(deletedItem.Type), deletedItem.Type, string.Empty);
		}
	}

	#region Wiederherstellen der Container

	/// <summary>
	/// A container needs two things: its parent page and the name of the area on that page it was
	/// in.
	/// </summary>
	private ContainerRestoreResult TryRestoreContainer(RecyclerDeletedItemModel
		                                              deletedItem)
	{
		WebPage parentPage =
			_project.PageManager.GetPageByID(deletedItem.ParentPageID);

		string parentAreaName = deletedItem.ParentAreaName;

		// IsNullOrEmpty treats an empty area name the same as a null one, so either yields the
		// failed result.
		if (parentPage == null || string.IsNullOrEmpty(parentAreaName))
		{
			return new ContainerRestoreResult
			{
				Success = false,
				Message = "Der Container konnte nicht wiederhergestellt werden, weil ein übergeordnetes Element nicht mehr vorhanden ist.\r\n\r\n" +
				          "Der Container wurde in die Zwischenablage kopiert. Bitte fügen Sie ihn manuell ein."
			};
		}

		// Container importieren...
		RecyclerItemDeserializationController deserializationController =
			new RecyclerItemDeserializationController(_project);

		// A new deserialization controller is created on each call and discarded afterwards; it
		// only receives the project passed to the constructor.
		WebContainer container =
			deserializationController.ImportContainer(deletedItem,
			                                          parentPage,
			                                          parentAreaName);

		var result = new ContainerRestoreResult {Success = true, Goto = container};

		// The cast requires the application's main form to be a MainForm. Otherwise
		// InvalidCastException is thrown after the import has already changed the project.
		MainForm mf = (MainForm) MainHost.Instance.ApplicationContext.MainForm;

		MainPageTreeUserControl mptuc = mf.PageTreeControl;

		// BuildWebsiteCurrentPage is sent only when the page tree's selected page is the parent
		// page, rebuilding the shown page with the restored container. For any other selected
		// page, nothing is rebuilt here.
		if (mptuc.TreeView.SelectedPageID == parentPage.ID)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
		}

		return result;
	}

	#endregion

	#region Wiederherstellen der Seiten

	/// <summary>
	/// Unlike the content methods, page restore refreshes the page tree itself instead of
	/// rebuilding the current page.
	/// </summary>
	private PageRestoreResult TryRestorePage(RecyclerDeletedItemModel
		                                        deletedItem)
	{
		// A page's parent can be a regular page or a project folder. ParentPageID is therefore
		// looked up as a page first and, only if that gives null, as a project folder.
		WebPage parentPage =
			_project.PageManager.GetPageByID(deletedItem.ParentPageID) ??
			_project.PageManager.GetProjectFolderByID(
			                                          deletedItem.ParentPageID);

		// The result fails only if neither lookup finds anything.
		if (parentPage == null)
		{
			return new PageRestoreResult
			{
				Success = false,
				Message = "Die Seite konnte nicht wiederhergestellt werden, weil die übergeordnete Seite nicht mehr vorhanden ist.\r\n\r\n" +
				          "Die Seite wurde in die Zwischenablage kopiert. Bitte fügen Sie sie manuell ein."
			};
		}

		// Seite importieren...
		RecyclerItemDeserializationController deserializationController =
			new RecyclerItemDeserializationController(_project);

		WebPage page = deserializationController.ImportPage(deletedItem,
		                                                    parentPage);

		var result = new PageRestoreResult {Success = true, Goto = page};

		MainForm mf = (MainForm) MainHost.Instance.ApplicationContext.MainForm;

		MainPageTreeUserControl mptuc = mf.PageTreeControl;

		TreeListNode parentNode = mptuc.TreeView.GetNodeByPage(parentPage);

		// Nur, wenn der Parent-Knoten bereits geladen wurde, ist es sinnvoll oder überhaupt möglich, den entsprechenden Zweig neu zu laden
		if (parentNode != null || parentPage.IsProjectFolder)
		{
			// There are two refresh paths. A project folder that has no node refills the whole
			// tree through Refill. A parent that has a node reloads just that node's children. A
			// regular parent page without a node skips the whole block.
			if (parentNode == null)
				mptuc.Refill();
			else
				mptuc.TreeView.ReloadChildren(parentNode);

			// The restored page is selected by its newly imported ID, with Dialog as the source.
			// This runs only inside the refresh branch, so a page restored under an unloaded
			// regular page is imported but not selected.
			mptuc.TreeView.SelectPage(new PageSelectInformation
			                          {
				                          PageID = page.ID,
				                          Source = PageSelectSource.Dialog
			                          });
		}

		return result;
	}

	#endregion

	#region Wiederherstellen der Spalten

	/// <summary>
	/// A column needs its parent page, area name and parent paragraph. If any of the three is
	/// missing or empty, a failed result is returned.
	/// </summary>
	private ColumnRestoreResult TryRestoreColumn(RecyclerDeletedItemModel deletedItem)
	{
		WebPage parentPage =
			_project.PageManager.GetPageByID(deletedItem.ParentPageID);

		string parentAreaName = deletedItem.ParentAreaName;

		WebParagraph parentParagraph =
			_project.ParagraphManager.GetParagraphByID(deletedItem
				                                          .ParentParagraphID);

		if (parentPage == null || string.IsNullOrEmpty(parentAreaName) ||
		    parentParagraph == null)
		{
			return new ColumnRestoreResult
			{
				Success = false,
				Message = "Die Spalte konnte nicht wiederhergestellt werden, weil ein übergeordnetes Element nicht mehr vorhanden ist.\r\n\r\n" +
				          "Die Spalte wurde in die Zwischenablage kopiert. Bitte fügen Sie sie manuell ein."
			};
		}

		// Spalte importieren...
		RecyclerItemDeserializationController deserializationController =
			new RecyclerItemDeserializationController(_project);

		WebParagraphColumn column =
			deserializationController.ImportColumn(deletedItem,
			                                       parentPage,
			                                       parentAreaName,
			                                       parentParagraph);

		var result = new ColumnRestoreResult {Success = true, Goto = column};

		MainForm mf = (MainForm) MainHost.Instance.ApplicationContext.MainForm;

		MainPageTreeUserControl mptuc = mf.PageTreeControl;

		// Same refresh rule as for containers: the current page is rebuilt only if it is the
		// column's parent page.
		if (mptuc.TreeView.SelectedPageID == parentPage.ID)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
		}

		return result;
	}

	#endregion

	#region Wiederherstellen der Reihen

	/// <summary>
	/// A paragraph restore looks up three parents: the page, the area name and the container.
	/// </summary>
	private ParagraphRestoreResult TryRestoreParagraph(RecyclerDeletedItemModel
		                                                  deletedItem)
	{
		WebPage parentPage =
			_project.PageManager.GetPageByID(deletedItem.ParentPageID);

		string parentAreaName = deletedItem.ParentAreaName;

		WebContainer parentContainer =
			_project.ContainerManager.GetContainerByID(deletedItem
				                                          .ParentContainerID);

		// Only the page and area name are checked. A null parentContainer is passed to
		// ImportParagraph as is, leaving that case to the import.
		if (parentPage == null || string.IsNullOrEmpty(parentAreaName))
		{
			return new ParagraphRestoreResult
			{
				Success = false,
				Message = "Die Reihe konnte nicht wiederhergestellt werden, weil ein übergeordnetes Element nicht mehr vorhanden ist.\r\n\r\n" +
				          "Der Artikel wurde in die Zwischenablage kopiert. Bitte fügen Sie ihn manuell ein."
			};
		}

		// Reihe importieren...
		RecyclerItemDeserializationController deserializationController =
			new RecyclerItemDeserializationController(_project);

		WebParagraph paragraph =
			deserializationController.ImportParagraph(deletedItem,
			                                          parentPage,
			                                          parentAreaName,
			                                          parentContainer);

		var result = new ParagraphRestoreResult {Success = true, Goto = paragraph};

		MainForm mf = (MainForm) MainHost.Instance.ApplicationContext.MainForm;

		MainPageTreeUserControl mptuc = mf.PageTreeControl;

		// Same refresh rule as the other content types: the current page is rebuilt only when the
		// parent page is selected.
		if (mptuc.TreeView.SelectedPageID == parentPage.ID)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
		}

		return result;
	}

	#endregion

	#region Wiederherstellen der Artikel

	/// <summary>
	/// An article needs four parents: the page, the area name, the paragraph and the column. For
	/// example, if only the column was deleted in the meantime, parentColumn is null and a failed
	/// result is returned, even though the page and paragraph still exist.
	/// </summary>
	private ArticleRestoreResult TryRestoreArticle(RecyclerDeletedItemModel
		                                        deletedItem)
	{
		WebPage parentPage =
			_project.PageManager.GetPageByID(deletedItem.ParentPageID);

		string parentAreaName = deletedItem.ParentAreaName;

		WebParagraph parentParagraph =
			_project.ParagraphManager.GetParagraphByID(deletedItem
				                                          .ParentParagraphID);

		WebParagraphColumn parentColumn =
			_project.ParagraphColumnManager.GetParagraphColumnByID(deletedItem
				                                                      .ParentColumnID);

		if (parentPage == null || string.IsNullOrEmpty(parentAreaName) ||
		    parentParagraph == null || parentColumn == null)
		{
			return new ArticleRestoreResult
			{
				Success = false,
				Message = "Der Artikel konnte nicht wiederhergestellt werden, weil ein übergeordnetes Element nicht mehr vorhanden ist.\r\n\r\n" +
				          "Der Artikel wurde in die Zwischenablage kopiert. Bitte fügen Sie ihn manuell ein."
			};
		}

		// Artikel importieren...
		RecyclerItemDeserializationController deserializationController =
			new RecyclerItemDeserializationController(_project);

		// The parents are passed outermost first: page, area, paragraph, column.
		WebArticle article = deserializationController.ImportArticle(
		                                                            deletedItem,
		                                                            parentPage,
		                                                            parentAreaName,
		                                                            parentParagraph,
		                                                            parentColumn);

		var result = new ArticleRestoreResult {Success = true, Goto = article};

		MainForm mf = (MainForm) MainHost.Instance.ApplicationContext.MainForm;

		MainPageTreeUserControl mptuc = mf.PageTreeControl;

		if (mptuc.TreeView.SelectedPageID == parentPage.ID)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
		}

		return result;
	}

	#endregion

	#region Wiederherstellen von Bildern

	/// <summary>
	/// Assets depend only on their asset category. After the import there is no page tree or page
	/// rebuild; the caller receives the image through Goto.
	/// </summary>
	private ImageAssetRestoreResult TryRestoreImageAsset(
		RecyclerDeletedItemModel
			deletedItem)
	{
		WebAssetCategory category =
			_project.AssetManager.GetAssetCategoryByID(deletedItem
				                                          .ParentCategoryID);

		// A ParentCategoryID that no longer resolves to a category gives a failed result, and
		// nothing is imported.
		if (category == null)
		{
			return new ImageAssetRestoreResult
			{
				Success = false,
				Message = "Das Bild konnte nicht wiederhergestelle werden, weil das übergeordnete Album nicht mehr vorhanden ist.\r\n\r\n" +
				          "Das Bild wurde in die Zwischenablage kopiert. Bitte fügen Sie es manuell in der Bilderverwaltung ein."
			};
		}

		// Bild importieren...
		RecyclerItemDeserializationController deserializationController =
			new RecyclerItemDeserializationController(_project);

		var image = deserializationController.ImportImageAsset(deletedItem,
		                                                       category);

		var result = new ImageAssetRestoreResult
		             {
			             Success = true, Goto = image
		             };

		return result;
	}

	#endregion

	#region Wiederherstellen der Dateien

	/// <summary>
	/// Follows the same path as image restore but calls ImportFileAsset. Here too, only the
	/// category is required, and no UI refresh follows.
	/// </summary>
	private FileAssetRestoreResult TryRestoreFileAsset(RecyclerDeletedItemModel
		                                                   deletedItem)
	{
		WebAssetCategory category =
			_project.AssetManager.GetAssetCategoryByID(deletedItem
				                                          .ParentCategoryID);

		if (category == null)
		{
			return new FileAssetRestoreResult
			{
				Success = false,
				Message = "Die Datei konnte nicht wiederhergestellt werden, weil die übergeordnete Kategorie nicht mehr vorhanden ist.\r\n\r\n" +
				          "Die Datei wurde in die Zwischenablage kopiert. Bitte fügen Sie sie manuell in der Dateiverwaltung ein."
			};
		}

		// Datei importieren...
		RecyclerItemDeserializationController deserializationController =
			new RecyclerItemDeserializationController(_project);

		var file = deserializationController.ImportFileAsset(deletedItem,
		                                                     category);

		var result = new FileAssetRestoreResult
		             {
			             Success = true, Goto = file
		             };

		return result;
	}

	#endregion

	/// <summary>
	/// The project that every lookup and import runs against. It is set once in the constructor and
	/// never replaced.
	/// </summary>
	private readonly WebProject _project;
}
