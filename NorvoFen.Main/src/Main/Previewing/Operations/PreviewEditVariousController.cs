/*
 * Edits site-wide page elements from the preview: the search field, breadcrumb, extra menu and
 * freeware link. Each method runs the matching shared editor on the page selected in the tree. On
 * success it marks every page dirty, rebuilds the current page and refreshes the UI, in that
 * order. Separately, if the editor asked for it through its out flag, it opens the matching layout
 * designer settings afterwards.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Main.ArticleContentOperations.EditVarious;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewEditVariousController
	{
		readonly IUpdateUI _owner;

		public PreviewEditVariousController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		#region Helper Methods

		/// <summary>
		/// Reads the tree selection again on every access, so each edit acts on whatever page is
		/// selected at call time.
		/// </summary>
		WebPage currentPage
		{
			get
			{
				var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
				var page = mainForm.PageTreeControl.TreeView.SelectedPage;
				return page;
			}
		}

		#endregion

		#region Edit things

		public void EditSearchField()
		{
			bool forceOpenLayoutDesigner;
			var controller = new EditVariousController(_owner);

			var result = controller.EditSearchField(
				currentPage,
				out forceOpenLayoutDesigner);

			// A change here marks all pages dirty, not only the current one, before the current
			// page is rebuilt. The text argument is the reason passed to the dependency manager.
			if(result)
			{
				MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Suchfeld wurde geändert.");

				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage);

				_owner.PerformUpdateUI(null);
			}

			// This is checked apart from the result, so the layout designer can open even when the
			// edit itself returned false.
			if(forceOpenLayoutDesigner)
			{
				LayoutEditingQuickHelper.EditSearchSettings();
			}
		}

		/// <summary>
		/// Same sequence as EditSearchField, applied to the breadcrumb element and its layout
		/// settings.
		/// </summary>
		public void EditBreadCrumb()
		{
			bool forceOpenLayoutDesigner;
			var controller = new EditVariousController(_owner);

			var result = controller.EditBreadCrumb(
				currentPage,
				out forceOpenLayoutDesigner);

			if(result)
			{
				MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Breadcrumbs wurden geändert.");

				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage);

				_owner.PerformUpdateUI(null);
			}

			if(forceOpenLayoutDesigner)
			{
				LayoutEditingQuickHelper.EditBreadCrumbSettings();
			}
		}

		/// <summary>
		/// Same sequence as EditSearchField, applied to the extra menu and its layout settings.
		/// </summary>
		public void EditExtraMenu()
		{
			bool forceOpenLayoutDesigner;
			var controller = new EditVariousController(_owner);

			var result = controller.EditExtraMenu(
				currentPage,
				out forceOpenLayoutDesigner);

			if(result)
			{
				MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Extra-Menü wurde geändert.");

				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage);

				_owner.PerformUpdateUI(null);
			}

			if(forceOpenLayoutDesigner)
			{
				LayoutEditingQuickHelper.EditExtraMenuSettings();
			}
		}

		/// <summary>
		/// Same sequence as EditSearchField, applied to the freeware link and its layout settings.
		/// </summary>
		public void EditFreewareLink()
		{
			bool forceOpenLayoutDesigner;
			var controller = new EditVariousController(_owner);

			var result = controller.EditFreewareLink(
				currentPage,
				out forceOpenLayoutDesigner);

			if(result)
			{
				MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Freeware-Link wurde geändert.");

				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage);

				_owner.PerformUpdateUI(null);
			}

			if(forceOpenLayoutDesigner)
			{
				LayoutEditingQuickHelper.EditFreewareSettings();
			}
		}

		#endregion
	}
}
