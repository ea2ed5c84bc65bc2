/*
 * Builds and positions the child controls of the combined layout selection: a layout list inside
 * this control, plus root and child tag filter strips added as siblings in the parent. Each ensure
 * method first looks the control up by type and creates it only when none is found, so repeated
 * calls add nothing twice. Events from these controls are re-raised with this control as sender.
 * When a root tag is selected, the child strip is refilled with that tag's direct children and its
 * first entry is selected. Resizing re-centers the list and stacks the child strip below the root
 * strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;
using static NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions.DimensionInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend {

partial class CombinedLargeLayoutSelectionControl {
	internal static readonly string AllText = "Alle";
	public event EventHandler LayoutOrVariantDoubleClick;
	public event EventHandler<TagSelectedEventArgs> RootTagSelected;
	public event EventHandler<TagSelectedEventArgs> ChildTagSelected;

	#region Internal methods

	/// <summary>
	/// Centers a FullControlWidth-wide list with 17 pixels taken off the free width; for example,
	/// Width 1000 and FullControlWidth 800 give Left (1000 - 800 - 17) / 2 = 91.
	/// </summary>
	private void ensureChildControlLayoutList() {
		if (this.getLayoutListControl() == null) {
			var control = new LayoutSelectRootControl {
				TabIndex = 0,
				Anchor = AnchorStyles.Top | AnchorStyles.Left,
				Width = FullControlWidth,
				Left = (Width - FullControlWidth - 17) / 2,
				Top = 0,
			};
			// Both handlers forward events, so code listening on this control never subscribes to
			// the inner list.
			control.NeedUpdateUI += (_, _) =>
			{
				NotifyNeedUpdateUI();
			};
			control.LayoutOrVariantDoubleClick += (b, c) =>
			{
				this.LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty);
			};
			Controls.Add(control);
		}
	}

	private void ensureTagFilterRootControl() {
		// Tag strips live in the parent's Controls, not in this one. Without a parent nothing is
		// created, and a later call, such as from OnSizeChanged, can create them.
		if (Parent != null && this.getRootTagFilterControl() == null) {
			var control = new TagFilterRootControl {
				TabIndex = Math.Max(0, this.TabIndex - 1),
				Anchor = AnchorStyles.Top |
				         AnchorStyles.Left |
				         AnchorStyles.Right,
				Left = Left,
				Top = Top,
				Width = ClientSize.Width,
				Height = 58,
			};
			control.NeedUpdateUI += (_, _) =>
			{
				this.NotifyNeedUpdateUI();
			};
			// RootTagSelected is raised before the child strip is refilled, so its handlers still
			// see the old child tags.
			control.TagSelected += (_, e) =>
			{
				this.SelectAndFocus();
				this.RootTagSelected?.Invoke(this, e);
				// Now change the child tags!
				var rootTag = control.GetSelectedTag();
				var underlyingRootTag = rootTag.UnderlyingTag;
				// A root tag without children gets an "Alle" child added to its underlying node.
				// The child strip then always has an entry at index 0, and since the node keeps
				// the child, this happens only once per tag.
				if (underlyingRootTag.DirectChildCount <= 0) {
					underlyingRootTag.AddChild(AllText);
				}
				var sourceTags = (underlyingRootTag.DirectChildren.Nodes);
				this.getChildTagFilterControl().SetTags(sourceTags);
				this.getChildTagFilterControl().SelectTagByIndex(0);
			};
			var parent = this.Parent;
			parent.Controls.Add(control);
			// BringToFront keeps the strip drawn above this control, which shares the same Left
			// and Top.
			control.BringToFront();
		}
	}

	private void ensureTagFilterChildControl() {
		if (Parent != null && this.getChildTagFilterControl() == null) {
			// The child strip is a 120-pixel column on the left that stretches vertically with the
			// parent.
			var control = new TagFilterChildControl {
				TabIndex =
					Math.Max(
						0,
						this.TabIndex - 1),
				Anchor = AnchorStyles.Top |
				         AnchorStyles.Bottom |
				         AnchorStyles.Left,
				Left = Left,
				Top = Top,
				Height = ClientSize.Height,
				Width = 120,
			};
			control.NeedUpdateUI += (_, _) =>
			{
				this.NotifyNeedUpdateUI();
			};
			control.TagSelected += (_, e) =>
			{
				this.SelectAndFocus();
				this.ChildTagSelected?.Invoke(this, e);
			};
			var parent = this.Parent;
			parent.Controls.Add(control);
			control.BringToFront();
		}
	}

	private LayoutSelectRootControl getLayoutListControl() {
		return
			Controls.OfType<LayoutSelectRootControl>()
				.FirstOrDefault();
	}

	/// <summary>
	/// Reruns creation on every resize so that controls skipped while there was no parent appear
	/// once one exists.
	/// </summary>
	protected override void OnSizeChanged(EventArgs e) {
		base.OnSizeChanged(e);
		var parent = this.Parent;
		if (parent != null) {
			this.ensureChildControls();

			var layoutList = this.getLayoutListControl();
			if (layoutList != null) {
				layoutList.Left = (Width - FullControlWidth - 17) / 2;
			}

			var rootTagFilter = this.getRootTagFilterControl();
			if (rootTagFilter != null) {
				rootTagFilter.Width = ClientSize.Width;
			}
			var childTagFilter = this.getChildTagFilterControl();
			if (childTagFilter != null) {
				// Stacks the child strip under the root strip; with a 58-high root and a client
				// height of 500, the child gets Top 58 and Height 442.
				childTagFilter.Top = rootTagFilter?.Height ?? 0;
				childTagFilter.Height = ClientSize.Height - childTagFilter.Top;
			}
		}
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public override Color BackColor {
		get {
			return
				ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos
					.BackgroundColor;
		}
		set {
			base.BackColor =
				ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos
					.BackgroundColor;
		}
	}

	protected override void OnPaint(PaintEventArgs e) {
		base.OnPaint(e);
		// Only in the designer, draws a dashed rectangle one pixel inside the client area to show
		// the control's bounds.
		if (DesignModeHelper.IsDesignMode) {
			using (var fillBrush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark)) {
				using (var drawPen = new Pen(fillBrush)) {
					var clientRect = ClientRectangle;
					clientRect.Inflate(-1, -1);
					e.Graphics.DrawRectangle(drawPen, clientRect);
				}
			}
		}
	}

	#endregion Internal methods

	public void SelectTagByIndex(int index) {
		this.ensureChildControls();
		this.getRootTagFilterControl()
			.SelectTagByIndex(index);
	}
}
}
