/*
 * Contract for a layout-designer editor: it is initialized with a layout and its owning form,
 * notified on load, layout change, closing and switching, and it tracks modification.
 */
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors
{
	public interface ILayoutEditor
	{
		void Initialize(Layout layout, LayoutDesignerMainForm owningForm);

		void Refresh();

		void NotifyLoaded();

		void NotifyLayoutChanged(Layout layout);

		void NotifyClosing(bool wantStore);

		void NotifyBeforeSwitchAwayFrom(bool wantStore);

		void NotifyAfterSwitchTo();

		bool IsModified { get; }

		void MarkAsUnmodified();
    }
}
