/*
 * Layout data for one item: its pixel size relative to the parent client size, top padding, label
 * placement flags, and the label, control and info-text controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.PageItems.Common.Layouting
{
    public interface IItemLayoutInformation
    {
        Size GetControlSizeInPixel(Size parentClientSize);

        int YPaddingAddTop { get; }

    	bool UseLabelSpaceForControl { get; }

		bool AlignLabelTop { get; }

		Control Label { get; }

		Control Control { get; }

		Control InfoText { get; }
    }
}
