/*
 * Shows branch entries as fixed-width, skin-drawn rows, and can pair two such lists on one parent
 * so that together they act as one list. A master list links itself to a sibling through
 * checkTryAutoConnect, which runs before adding items, before reading the selection, on selection
 * change, on parent change and on mouse move. Once linked, the first ten items stay in the master
 * and the rest go to the other list. Selecting or hovering in one list clears the other, and arrow
 * keys at either end of one list move focus into the other through the custom handler and
 * selection state.
 */
#region using block

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using EltaTor.Logging;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection
{
	/// <summary>
	/// Skin colors and fonts read by the branch list when drawing the text, the item icon tint and
	/// the background.
	/// </summary>
	public sealed class MyBranchListAppearanceInfo
	{
		public Font Font { get; set; }
		public Font BoldFont { get; set; }
		public Color NormalTextColor { get; set; }
		public Color SelectedTextColor { get; set; }
		public Color HoverTextColor { get; set; }
		public Color ImageColor { get; set; }
		public Color BackColor { get; set; }
	}

	/// <summary>
	/// One row of the branch list; ToString returns Text, which the draw handler renders as the row
	/// label.
	/// </summary>
	public class BranchListItemInfo
	{
		public Image Image { get; set; }
		public string Text { get; set; }
		public object Tag { get; set; }

		public override string ToString()
		{
			return Text;
		}
	}

	public class MyBranchListBoxControl
		: ListBoxControl
	{
		#region fields

		/// <summary>
		/// Padding passed with each row background to the scaled draw helper; the left value of 60
		/// is far larger than the others.
		/// </summary>
		private static readonly Padding ImageDrawingPadding = new Padding(60, 4, 4, 4);
		private readonly Image _cacheForHoverItemImage;
		private readonly Image _cacheForNormalItemImage;
		private readonly Image _cacheForSelectedItemImage;
		private const int ImageOffsetX = 11;
		private const int ImageOffsetY = 8;

		/// <summary>
		/// Text starts 65 px from the row's left edge, just past the icon area, and
		/// TextPaddingRight keeps 16 px free on the right.
		/// </summary>
		private const int TextOffsetX = 65;
		private const int TextOffsetY = -1;

		private const int TextPaddingRight = 16;

		/// <summary>
		/// Width that the constructor, ColumnWidth, Width, MinimumSize and MaximumSize all force,
		/// whatever value a caller assigns.
		/// </summary>
		private const int FixWidth = 454;
		/// <summary>
		/// Number of items the master keeps in IntelligentAddItems once a second list is linked.
		/// </summary>
		private const int MyMaxItems = 10;

		/// <summary>
		/// Set only on the list that made the link, so only the master draws its first two rows in
		/// the bold font.
		/// </summary>
		private bool _canBold;
		/// <summary>
		/// Row under the mouse, or -1 when there is none; OnMouseMove, OnMouseLeave and the other
		/// list's OnMouseMove write it.
		/// </summary>
		private int _hoverIndex;

		#endregion

		/// <summary>
		/// Linked partner list; checkTryAutoConnect sets it on both lists at once, and nothing
		/// shown clears it.
		/// </summary>
		internal MyBranchListBoxControl Other { get; private set; }

		public MyBranchListBoxControl()
		{
			_hoverIndex = -1;

			DrawItem += OnDrawItem;
			MeasureItem += OnMeasureItem;

			// The normal, hover and selected row backgrounds are taken from the current skin once,
			// so a later skin change does not reach an existing list.
			_cacheForNormalItemImage
				= ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X38;
			_cacheForHoverItemImage
				= ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X39;
			_cacheForSelectedItemImage
				= ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X40;

			Width = FixWidth;
			ColumnWidth = FixWidth;

			if (!DesignModeHelper.IsDesignMode)
			{
				BackColor = ProducerSkinManager.Instance.CurrentSkin.BranchListAppearanceInfo.BackColor;
			}
		}

		#region overrides

		/// <summary>
		/// At run time the custom handler swaps in MyBranchListBoxSingleSelectState, which lets
		/// keyboard navigation cross into the linked list.
		/// </summary>
		protected override ListBoxControlHandler CreateHandler()
		{
			return DesignModeHelper.IsDesignMode
				? base.CreateHandler()
				: new MyBranchListBoxControlHandler(this);
		}

		public bool IsAutoConnectMaster { get; set; }

		/// <summary>
		/// Splits the array between the two lists: with 13 items and a linked list, items 0 to 9 go
		/// here and 10 to 12 go to Other. With no link, every item is added here and Other?. skips
		/// the rest.
		/// </summary>
		public void IntelligentAddItems(BranchListItemInfo[] items)
		{
			checkTryAutoConnect();

			var wannaAdd = Other == null ? items : items.Take(MyMaxItems).ToArray();
			var memorise = items.Skip(MyMaxItems).ToArray();

			Items.AddRange(wannaAdd.Cast<object>().ToArray());
			Other?.Items.AddRange(memorise.Cast<object>().ToArray());
		}

		/// <summary>
		/// Returns this list's selection if it holds a BranchListItemInfo, otherwise the linked
		/// list's, otherwise null.
		/// </summary>
		public BranchListItemInfo GetSelectedItemIntelligent()
		{
			checkTryAutoConnect();
			return SelectedItem as BranchListItemInfo ?? Other?.SelectedItem as BranchListItemInfo;
		}

		/// <summary>
		/// Set while one list clears the other, so the cleared list's own OnSelectionChanged does
		/// not clear this list in turn.
		/// </summary>
		internal bool IgnoreSelectedIndexChanged { get; set; }

		protected override void OnSelectionChanged()
		{
			base.OnSelectionChanged();

			checkTryAutoConnect();

			// Keeps at most one selection across the pair; the flag stops Other from echoing the
			// change back and clearing this list.
			if (Other != null && !IgnoreSelectedIndexChanged)
			{
				Other.IgnoreSelectedIndexChanged = true;
				Other.SelectedIndex = -1;
				Other.IgnoreSelectedIndexChanged = false;
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);

			checkTryAutoConnect();
		}

		/// <summary>
		/// Runs only on a master that has a parent and no partner yet. It links to the first
		/// sibling of this type that is itself unlinked, and it does nothing when no such sibling
		/// exists.
		/// </summary>
		private void checkTryAutoConnect()
		{
			var parent = Parent;

			if (Other == null && IsAutoConnectMaster && parent != null)
			{
				foreach (Control c in parent.Controls)
				{
					if (c != this)
					{
						var lb = c as MyBranchListBoxControl;

						if (lb != null && lb.Other == null)
						{
							_canBold = true;
							lb.Other = this;
							Other = lb;
							return;
						}
					}
				}
			}
		}
  
        /// <summary>
        /// Hidden from the designer and from serialization; the getter always reports 454 and the
        /// setter ignores its value.
        /// </summary>
        [Browsable(false)]
     
     [EditorBrowsable(EditorBrowsableState.Never)]
     
     [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  
        public override int ColumnWidth
		{
			get
            {
                return FixWidth;
            }
			set
			{
				base.ColumnWidth = FixWidth;
			}
		}

        /// <summary>
        /// Same fixed-width rule for Width: reads return 454 and writes store 454.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Width
        {
            get
            {
                return FixWidth;
            }
            set
            {
                base.Width = FixWidth;
            }
        }

        /// <summary>
        /// Minimum size is fixed at 454 by MyMaxItems (10) and the maximum at 454 by 16384, and
        /// both setters ignore their input.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public override Size MinimumSize
        {
            get
            {
                return new Size(FixWidth, MyMaxItems);
            }
            set
            {
                base.MinimumSize = new Size(FixWidth, MyMaxItems);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                return new Size(FixWidth, 16384);
            }
            set
            {
                base.MaximumSize = new Size(FixWidth, 16384);
            }
        }

		/// <summary>
		/// Every row is as tall as the selected background image, so all rows share one height.
		/// </summary>
		private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{
			e.ItemHeight = _cacheForSelectedItemImage.Height;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Hit-tests the mouse point to get the hovered row, or -1 over empty space. It then
			// clears any hover left in the linked list, so only one list shows a hover.
			var info = GetViewInfo();
			var p = new Point(e.X, e.Y);
			var item = info.GetItemInfoByPoint(p);
			_hoverIndex = item?.Index ?? -1;

			checkTryAutoConnect();

			if (Other != null && Other._hoverIndex != -1)
			{
				Other._hoverIndex = -1;
				Other.Invalidate();
			}

			Invalidate();
		}

		/// <summary>
		/// Repaints only if a row was hovered, which avoids redundant invalidation.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if (_hoverIndex != -1)
			{
				_hoverIndex = -1;
				Invalidate();
			}
		}

		/// <summary>
		/// Custom-draws the whole row: a state background (selected before hover before normal),
		/// then the item's icon, then the label. Setting Handled stops the default drawing.
		/// </summary>
		private void OnDrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			var selected = e.State.HasFlag(DrawItemState.Selected);
			var hover = e.Index >= 0 && e.Index == _hoverIndex;

            var p = e.Bounds;
            p.Width += 2;

			ScaledImageDrawHelper.DrawImage(
				e.Graphics,
				selected
					? _cacheForSelectedItemImage
					: hover
					? _cacheForHoverItemImage
					: _cacheForNormalItemImage,
				ImageDrawingPadding,
				e.Bounds
			);

            var branchListItemInfo = e.Item as BranchListItemInfo;

			if (branchListItemInfo != null && branchListItemInfo.Image != null)
			{
				// Icon drawn at its native size, offset 11 px right and 8 px down from the row
				// corner, tinted with the skin's ImageColor.
				var imageRect = e.Bounds;
				imageRect.Offset(ImageOffsetX, ImageOffsetY);
				imageRect.Width = branchListItemInfo.Image.Width;
				imageRect.Height = branchListItemInfo.Image.Height;

				e.Graphics.DrawImage(
					branchListItemInfo.Image, 
					imageRect,
					0,
					0,
					branchListItemInfo.Image.Width,
					branchListItemInfo.Image.Height,
					GraphicsUnit.Pixel,
					ImageColorizer.GetColoredAttributes(
						ProducerSkinManager.Instance.CurrentSkin.BranchListAppearanceInfo.ImageColor
					)
				);
			}

			// Label box: for a 454 px wide row it starts at x+65 and y-1 and is 454-(65+16)=373 px
			// wide. It is one pixel taller than the row because subtracting the -1 offset adds 1,
			// and the text is centered vertically.
			using var format = new StringFormat { LineAlignment = StringAlignment.Center };
			e.Graphics.DrawString(e.Item.ToString(),
		        e.Index <= 1 && _canBold ? ProducerSkinManager.Instance.CurrentSkin.BranchListAppearanceInfo.BoldFont : ProducerSkinManager.Instance.CurrentSkin.BranchListAppearanceInfo.Font,
				ProducerSkinManager.Instance.GetUntranslatedBrush(
					selected
						? ProducerSkinManager.Instance.CurrentSkin.BranchListAppearanceInfo.SelectedTextColor
						: hover
						? ProducerSkinManager.Instance.CurrentSkin.BranchListAppearanceInfo.HoverTextColor
						: ProducerSkinManager.Instance.CurrentSkin.BranchListAppearanceInfo.NormalTextColor
				),
                new RectangleF(e.Bounds.Location + new Size(TextOffsetX, TextOffsetY), new Size(e.Bounds.Width - (TextOffsetX + TextPaddingRight), e.Bounds.Height - TextOffsetY)),
				format
			);

            e.Handled = true;
		}

		/// <summary>
		/// Border is removed only at run time, so the designer keeps its default look.
		/// </summary>
		protected override void OnLoaded()
		{
			base.OnLoaded();

			if (!DesignModeHelper.IsDesignMode)
				base.BorderStyle = BorderStyles.NoBorder;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderStyles BorderStyle
		{
			get { return BorderStyles.NoBorder; }
			set { base.BorderStyle = BorderStyles.NoBorder; }
		}

		/// <summary>
		/// Getter and setter both use the skin's dialog background color whatever is assigned, and
		/// this includes the assignment in the constructor.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get { return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor; }
			set { base.BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor; }
		}
		#endregion overrides
	}

	public class MyBranchListBoxControlHandler
		: ListBoxControlHandler
	{
		public MyBranchListBoxControlHandler(BaseListBoxControl owner)
			: base(owner)
		{}

		/// <summary>
		/// Both single-selection handler states map to the custom state; every other state keeps
		/// the base behavior.
		/// </summary>
		protected override ListBoxControlState CreateState(HandlerState state)
		{
			return
				state == HandlerState.FocusedItemMultipleSelectedItem ||
				state == HandlerState.SelectedItem
					? new MyBranchListBoxSingleSelectState(this)
					: base.CreateState(state);
		}
	}

	public class MyBranchListBoxSingleSelectState
		: ListBoxControlHandler.SingleSelectState
	{
		public MyBranchListBoxSingleSelectState(ListBoxControlHandler handler)
			: base(handler)
		{ }

		/// <summary>
		/// Logs both lists' state on each call. Moving down from the last row or up from the first
		/// row jumps to the first or last row of a non-empty linked list and focuses it. Otherwise
		/// the base navigation runs.
		/// </summary>
		protected override void Navigate(Int32 delta)
		{
        	var c = (MyBranchListBoxControl) Handler.OwnerControl;
			LogCentral.Current.Info(
				"This (master? {0}): Index {1}, count {2}. Other (master? {3}): Index {4}, count {5}.",
				c.IsAutoConnectMaster,c.SelectedIndex,  c.ItemCount,
				c.Other?.IsAutoConnectMaster, c.Other?.SelectedIndex,  c.Other?.ItemCount
			);

			if( delta > 0 )
			{
				if( c.SelectedIndex == c.ItemCount - 1 )
				{
					var other = c.Other;
					if( other != null && other.ItemCount > 0 )
					{
						// Clears this list before Other takes the selection, so the pair never
						// shows two selected rows.
						clearSelection(c);
						
						c.Other.SelectedIndex = 0;
						c.Other.Select();
						c.Other.Focus();

						return;
					}
				}
			}
			else if( delta < 0 )
			{
				if( c.SelectedIndex == 0 )
				{
					var other = c.Other;
					if( other != null && other.ItemCount > 0 )
					{
        				clearSelection(c);
        				
						c.Other.SelectedIndex = c.Other.ItemCount - 1;
						c.Other.Select();
						c.Other.Focus();

						return;
					}
				}
			}

			base.Navigate(delta);
		}   

        /// <summary>
        /// Drops the selection by switching SelectionMode to None and back. The flag keeps any
        /// resulting selection change from clearing the linked list.
        /// </summary>
        private static void clearSelection(MyBranchListBoxControl lb)
        {
            lb.IgnoreSelectedIndexChanged = true;
            var xxx = lb.SelectionMode;
            lb.SelectionMode = SelectionMode.None;
            lb.SelectionMode = xxx;
            lb.Refresh();
            lb.IgnoreSelectedIndexChanged = false;
        }
	}

	public class MyBranchListBoxControlItemPainter
		: ListBoxItemPainter
	{
		/// <summary>
		/// Fills the row with its paint appearance instead of the default selection bar.
		/// </summary>
		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{
			e.PaintAppearance.FillRectangle(
				e.Cache,
				e.Bounds
			);
		}
	}

	public class MyBranchListBoxControlPainter
		: BaseListBoxPainter
	{
	}

	public class MyBranchListBoxControlSkinItemPainter
		: ListBoxSkinItemPainter
	{}

	public class MyBranchListBoxControlViewInfo
		: BaseListBoxViewInfo
	{
		public MyBranchListBoxControlViewInfo(BaseListBoxControl owner)
			: base(owner)
		{}

		/// <summary>
		/// Picks the skin item painter when skinned highlighting is on, otherwise the plain fill
		/// painter above.
		/// </summary>
		protected override BaseListBoxItemPainter CreateItemPainter()
		{
			return IsSkinnedHighlightingEnabled
				? new MyBranchListBoxControlSkinItemPainter()
				: new MyBranchListBoxControlItemPainter();
		}
	}
}
