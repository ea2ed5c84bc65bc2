/*
 * Public tag access forwards to the root tag filter strip after calling ensureChildControls. Both
 * lookups search the parent's controls by type, return the first match, and return null when there
 * is no parent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend {
partial class CombinedLargeLayoutSelectionControl {
	#region Public methods

	/// <summary>
	/// Yields null when no root strip is found, for example while the control has no parent.
	/// </summary>
	public string SelectedTag {
		get {
			this.ensureChildControls();
			return this.getRootTagFilterControl()?.SelectedTag;
		}
	}

	public void SetTags(IEnumerable<INode<string>> tags) {
		this.ensureChildControls();
		this.getRootTagFilterControl().SetTags(tags);
	}

	public string GetTagAtIndex(int index) {
		this.ensureChildControls();
		return this.getRootTagFilterControl().GetTagAtIndex(index);
	}

	#endregion Public methods

	#region Private methods

	private TagFilterRootControl getRootTagFilterControl() {
		var parentControl = Parent;
		if (parentControl == null) {
			return null;
		}
		return
			parentControl.Controls.OfType<TagFilterRootControl>().FirstOrDefault();
	}

	private TagFilterChildControl getChildTagFilterControl() {
		var parentControl = Parent;
		if (parentControl == null) {
			return null;
		}
		return
			parentControl.Controls.OfType<TagFilterChildControl>().FirstOrDefault();
	}

	#endregion Private methods
}
}
