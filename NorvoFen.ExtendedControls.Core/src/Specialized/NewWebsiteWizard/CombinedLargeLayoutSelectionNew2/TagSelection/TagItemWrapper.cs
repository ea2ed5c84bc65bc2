/*
 * Stores the data for one tag entry in a selection strip: its name, its index, an arbitrary
 * object, its current ItemState, the rectangle it occupies and the tag-tree node it represents. It
 * only holds values and has no logic of its own, so it is the place where drawing state and tag
 * data meet.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MoreLinq;
using EltaTor.Common;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection {
internal sealed class TagItemWrapper {
	#region Properties

	public string TagName {
		get;
		set;
	}

	// Layout index
	public int Index {
		get;
		set;
	}

	public Object Tag {
		get;
		set;
	}

	public ItemState State {
		get;
		set;
	}

	public Rectangle Rect {
		get;
		set;
	}

	public INode<string> UnderlyingTag {
		get;
		set;
	}

	#endregion Properties
}
}
