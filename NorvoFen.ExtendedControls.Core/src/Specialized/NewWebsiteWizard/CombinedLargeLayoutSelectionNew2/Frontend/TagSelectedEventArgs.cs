/*
 * Carries a selected tag name and how many children it has to RootTagSelected and ChildTagSelected
 * handlers.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend {
public class TagSelectedEventArgs : EventArgs {
	#region Properties

	public string Tag {
		get;
	}

	public int ChildrenCount {
		get;
	}

	/// <summary>
	/// True only for a count above zero, so a negative count also reads as having no children.
	/// </summary>
	public bool HasChildren {
		get => ChildrenCount > 0;
	}

	#endregion Properties

	#region Construction

	public TagSelectedEventArgs(string tag, int childrenCount) {
		Tag = tag;
		ChildrenCount = childrenCount;
	}

	#endregion Construction
}
}
