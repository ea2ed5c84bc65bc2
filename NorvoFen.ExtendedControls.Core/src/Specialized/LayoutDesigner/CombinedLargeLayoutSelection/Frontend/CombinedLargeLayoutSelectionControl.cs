/*
 * Wraps a single lazily created LayoutSelectRootControl and passes its layout list, selection and
 * scrolling members through. Every public member goes through getRootControl. The first such call,
 * or OnCreateControl, builds the child, wires its events once and adds it as Controls[0]. The
 * child's selection events are re-raised with this control as sender unless EventsPaused is set.
 * Its NeedUpdateUI request is forwarded to NotifyNeedUpdateUI.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend
{
	/// <summary>
	/// The layout designer's horizontally scrolling bar of layouts; hosts a LayoutSelectRootControl.
	/// </summary>
	public class CombinedLargeLayoutSelectionControl : MyScrollableControl, IEventPausable
	{
		public CombinedLargeLayoutSelectionControl()
		{
			// In the designer the control keeps the default buffering and tab behaviour.
			if (!DesignModeHelper.IsDesignMode)
			{
				DoubleBuffered = true;
				TabStop = true;
			}
		}

		public bool EventsPaused { get; set; }

		public event EventHandler<SelectedLayoutChangingEventArgs> SelectedLayoutChanging;

		public event EventHandler<SelectedLayoutChangedEventArgs> SelectedLayoutChanged;

		protected override Padding DefaultMargin => new Padding(0);

		/// <summary>
		/// The layouts reach the root before SelectFirst runs, so with selectFirst there is already
		/// something to select.
		/// </summary>
		public void AddLayouts(BaseLayoutInfo[] infos, bool selectFirst)
		{
			var root = getRootControl();
			root.AddLayouts(infos);
			if (selectFirst)
			{
				root.SelectFirst();
			}
		}

		public int ElementCount => getRootControl().ElementCount;

		public int SelectedIndex => getRootControl().SelectedIndex;

		public BaseLayoutInfo GetSelectedLayout() => getRootControl().GetSelectedLayout();

		public BaseLayoutInfo GetLayoutByIndex(int index) => getRootControl().GetLayoutByIndex(index);

		public void SelectLayoutByIndex(int index, bool animate = true) => getRootControl().SelectLayoutByIndex(index, animate);

		public void SelectLayoutByUniqueID(long uniqueID, bool animate = true) => getRootControl().SelectLayoutByUniqueID(uniqueID, animate);

		public void RemoveSelection() => getRootControl().RemoveSelection();

		public void EnsureSelectedLayoutVisible(bool animate = false) => getRootControl().EnsureSelectedLayoutVisible(animate);

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Called only for its side effect: the root child exists once the control is created,
			// even if no member has been used yet.
			getRootControl();
		}

		private LayoutSelectRootControl getRootControl()
		{
			// Creation is keyed on the child count, so the root has to stay the first child;
			// another control added before it would make the cast below fail.
			if (Controls.Count <= 0)
			{
				var root = new LayoutSelectRootControl
				{
					TabIndex = 0,
					Anchor = AnchorStyles.Top | AnchorStyles.Left,
					Left = 0,
					Top = 0,
					Height = DimensionInfos.CoreGlobalInnerControlHeight
				};

				// Each handler is attached once, in the same call that creates the root, so no
				// event is forwarded twice.
				root.NeedUpdateUI += (_, _) => NotifyNeedUpdateUI();
				root.SelectedLayoutChanging += (_, e) =>
				{
					if (!EventsPaused)
					{
						SelectedLayoutChanging?.Invoke(this, e);
					}
				};
				root.SelectedLayoutChanged += (_, e) =>
				{
					if (!EventsPaused)
					{
						SelectedLayoutChanged?.Invoke(this, e);
					}
				};

				Controls.Add(root);
			}

			return (LayoutSelectRootControl)Controls[0];
		}
	}
}
