/*
 * Groups the colors for drawing tag selection items. There is one background color, and text and
 * underline colors for each item state, with a separate underline color for an item that is
 * hovered and selected.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection {

public sealed class MyTagSelectionAppearanceInfos2 {
	public Color CanvasBackgroundColor {
		get;
		set;
	}

	public Color TextColorSelected {
		get;
		set;
	}

	public Color TextColorNormal {
		get;
		set;
	}

	public Color TextColorHover {
		get;
		set;
	}

	public Color UnderlineColorSelected {
		get;
		set;
	}

	public Color UnderlineColorNormal {
		get;
		set;
	}

	public Color UnderlineColorHover {
		get;
		set;
	}

	public Color UnderlineColorHoverSelected {
		get;
		set;
	}
}
}
