/*
 * Context a dynamic dialog part gets from its owner: the owner form, the page item, page and
 * project being edited, focus and label settings, and extra height to add. WidestLabelWidth is
 * read-write, unlike the other members.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.UI.PageItems.Common.Main
{
    public interface IDynamicDialogPartOwner
    {
        Form OwnerForm { get; }
		
		int WidestLabelWidth { get; set; }

    	bool WantSetFocus { get; }

        WebPageItem PageItemToEdit { get; }

        WebPage Page { get; }

        WebProject WebProject { get; }

        bool NoLabels { get; }

		int AdditionalHeightDeltaAdd { get; }
    }
}
