/*
 * Drives the layout designer's full editor for one LayoutEditorInformation, which Initialize
 * stores and every other member reads, so Initialize must run first. Initialize, NotifyLoaded,
 * NotifyLayoutChanged, Refresh and PerformUpdateUI forward to the editor returned by
 * GuiInfo.FullEditor. The load, layout-change and update paths re-run CheckShowHideSimpleMode. It
 * switches to the editor, and optionally selects an initial category, only when the working layout
 * has variants. adjustEditorUI queues docking and showing the editor.
 */
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.App;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
#pragma warning disable CS0436
	internal class LayoutDesignerEditorController
#pragma warning restore CS0436
	{
		private LayoutEditorInformation _information;
		private bool _hasVariants;
		public Helper.ModificationController ModificationController => _information.ModificationController;

		public LayoutDesignerEditorController()
		{
			AllowRefresh = true;
		}
		public void Initialize(LayoutEditorInformation information, bool force)
		{
			_information = information;
			CheckShowHideSimpleMode(AsyncMode.Sync);
			adjustEditorUI();
			// Initialize passes AllowMarkAsUnmodified.Yes, while the switch in coreSwitchToEditor
			// passes No.
			getCurrentLayoutEditor().Initialize(_information, AllowMarkAsUnmodified.Yes, force);
		}
		public void NotifyLoaded(bool force = false)
		{
			getCurrentLayoutEditor().Initialize(_information, AllowMarkAsUnmodified.Yes, force);
			getCurrentLayoutEditor().NotifyLoaded(force);
			CheckShowHideSimpleMode(AsyncMode.Async);
			adjustEditorUI();
		}
		public void NotifyLayoutChanged()
		{
			_information.GuiInfo.FullEditor.NotifyLayoutChanged(_information);
			_information.ModificationController.MarkAsUnmodified();
			CheckShowHideSimpleMode(AsyncMode.Async);
		}
		public void NotifyVariantChanged()
		{
			// True when no IsClosing callback is set or the callback returns false, so variant
			// changes are not forwarded while it reports true.
			if (checkIsClosing())
				_information.GuiInfo.FullEditor.NotifyVariantChanged();
		}
		private bool checkIsClosing()
		{
			return _information.IsClosing == null || !_information.IsClosing();
		}
		public void CheckShowHideSimpleMode(AsyncMode asyncMode)
		{
			// Without a working copy of the layout this is false, and nothing is switched or
			// selected.
			_hasVariants = getHasAnyVariants();
			if (_hasVariants)
			{
				coreSwitchToEditor();
				if (_information.GuiInfo.ConfigurationInformation.HasInitialCategory)
				{
					coreSwitchToEditor();
					_information.GuiInfo.FullEditor.SelectCategory(_information.GuiInfo.ConfigurationInformation.InitialCategory);
				}
			}
		}
		private bool getHasAnyVariants()
		{
			// Builds a fresh search context and read controller on each call, and returns false
			// before building them when WorkingCopyOfLayout is null.
			return _information.EditingContext.WorkingCopyOfLayout != null && new ScopedVariantReadController(new FolderScopeSearchContext( _information.WebProject.Context.GlobalFolderEnvironment, _information.WebProject.Context.CachingEnvironment, _information.WebProject.Context.PersistanceEnvironment, _information.WebProject)).HasAnyVariants(_information.EditingContext.WorkingCopyOfLayout.Value);
		}
		public void Refresh()
		{
			// Setting AllowRefresh to false skips exactly one Refresh, because the flag is reset
			// to true after every call.
			if (AllowRefresh) getCurrentLayoutEditor().Refresh();
			AllowRefresh = true;
		}
		public bool AllowRefresh { private get; set; }
		private void coreSwitchToEditor()
		{
			getCurrentLayoutEditor().Initialize(_information, AllowMarkAsUnmodified.No);
			getCurrentLayoutEditor().NotifyAfterSwitchTo();
			adjustEditorUI();
		}
		private void adjustEditorUI()
		{
			// Always queued with AsyncMode.Async, even when CheckShowHideSimpleMode was called
			// with Sync.
			_information.GuiInfo.FullEditorTyped.SyncOrAsyncInvoke(
				AsyncMode.Async,
				() =>
				{
					_information.GuiInfo.FullEditorTyped.Dock = DockStyle.Fill;
					_information.GuiInfo.FullEditorTyped.Visible = true;
				});
		}
		private ILayoutEditor getCurrentLayoutEditor()
		{
			return _information.GuiInfo.FullEditor;
		}
		public void PerformUpdateUI()
		{
			CheckShowHideSimpleMode(AsyncMode.Sync);
		}
	}
}
