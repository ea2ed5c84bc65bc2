/*
 * Hosts the two-column layout list in a scrollable control and builds its children on first use.
 * Every public entry runs ensureChildControls before forwarding to the list, and OnCreateControl
 * does the same once the handle exists.
 */
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend {
public partial class CombinedLargeLayoutSelectionControl : MyScrollableControl {
	#region Public methods

	/// <summary>
	/// In design mode neither the styles nor the skin colour are applied.
	/// </summary>
	public CombinedLargeLayoutSelectionControl() {
		// http://stackoverflow.com/questions/442817/c-sharp-flickering-user-control-redraw
		// Ensure it is drawn well (avoid flicker effects).
		if (!DesignModeHelper.IsDesignMode) {
			this.DoubleBuffered = true;

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.StandardDoubleClick, false);
			this.SetStyle(ControlStyles.StandardClick, true);
			this.SetStyle(ControlStyles.Selectable, true);
			this.UpdateStyles();
			Enabled = true;
			Visible = true;
			TabStop = true;
			BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos
				.BackgroundColor;
		}
	}

	/// <summary>
	/// Focus moves to this control first and then to the inner list, which handles the navigation
	/// keys.
	/// </summary>
	public void SelectAndFocus() {
		this.Select();
		this.Focus();
		// Also select me!
		this.ensureChildControls();
		this.getLayoutListControl()
			.Select();
		this.getLayoutListControl()
			.Focus();
	}

	protected override Padding DefaultMargin {
		get {
			return new Padding(0);
		}
	}

	#endregion Public methods

	#region Private methods

	/// <summary>
	/// Runs in order: the list first, then the tag filter root, then its child. This happens on
	/// every public access.
	/// </summary>
	private void ensureChildControls() {
		this.ensureChildControlLayoutList();
		this.ensureTagFilterRootControl();
		this.ensureTagFilterChildControl();
	}

	/// <summary>
	/// Replaces the list's layouts and selects the first one without animating the scroll.
	/// </summary>
	public void AddLayouts(params BaseLayoutInfo[] infos) {
		this.ensureChildControls();
		this.getLayoutListControl()
			.AddLayouts(infos);
		this.getLayoutListControl()
			.SelectFirst(false);
	}

	public int ElementCount {
		get {
			this.ensureChildControls();
			return this.getLayoutListControl()
				.ElementCount;
		}
	}

	/// <summary>
	/// Null when nothing is selected or no layouts are loaded.
	/// </summary>
	public BaseLayoutInfo GetSelectedLayout() {
		this.ensureChildControls();
		return this.getLayoutListControl()
			.GetSelectedLayout();
	}

	#endregion Private methods

	protected override void OnCreateControl() {
		base.OnCreateControl();

		ensureChildControls();
	}
}
}
