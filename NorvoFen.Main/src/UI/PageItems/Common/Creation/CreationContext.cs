/*
 * Holds the objects that a page item creation step works with: the main control, the project, the
 * page and page item, a control-lookup delegate, the layout engine host, and the dialog part owner
 * and provider. All are plain settable properties with no checks, so any of them is null until a
 * caller assigns it.
 */
using System.Windows.Forms;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
	public class CreationContext
	{
		public Control MainControl { get; set; }

		public WebProject WebProject { get; set; }

		public WebPage Page { get; set; }

		public WebPageItem PageItem { get; set; }

		public FindControlDelegate FindControl { get; set; }

		public IPseudoLayoutEngineHost LayoutEngineHost { get; set; }

		public IDynamicDialogPartOwner Owner { get; set; }

		public IDynamicDialogPartProvider Provider { get; set; }
	}
}
