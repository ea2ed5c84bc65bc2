/*
 * Host of the pseudo layout engine: a shared widest label width, a write-only minimum height, the
 * scrollable owning control, the style, layout requests and a no-labels flag.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

namespace NorvoFen.Main.UI.PageItems.Common.Layouting
{
    public interface IPseudoLayoutEngineHost
    {
        int WidestLabelWidth { get; set; }

        int MinHeightOfHostControl { set; }

        ScrollableControl OwningControl { get; }

        WebStyleBase Style { get; }

        void NotifyNeedLayout();

		bool NoLabels { get; }
	}
}
