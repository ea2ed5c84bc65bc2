// Stand-in for DevExpress (XtraEditors.ViewInfo): the layout of a control or editor (bounds, content, mask box, buttons, state) that its painter draws from.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
	public abstract class BaseControlViewInfo
	{
		public Rectangle Bounds { get; set; }
		public Rectangle ClientRect { get; set; }
		public Rectangle ContentRect { get; set; }
		public Rectangle BorderRect { get; set; }
		public ObjectState State { get; set; }
		public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
		public abstract UserLookAndFeel LookAndFeel { get; }
		public abstract AppearanceObject Appearance { get; }
		public BorderPainter BorderPainter { get; protected set; }
		public bool IsReady { get; protected set; }
		public DevExpress.Utils.ViewInfo.GraphicsInfo GInfo { get { return DevExpress.Utils.ViewInfo.GraphicsInfo.Default; } }
		protected internal abstract BorderStyles ActiveBorderStyle { get; }
		protected internal abstract AppearanceObject SourceAppearance { get; }

		protected virtual BorderPainter GetBorderPainterCore()
		{
			return ActiveBorderStyle == BorderStyles.NoBorder ? new EmptyBorderPainter() : GetDefaultSkinBorderPainter(LookAndFeel.ActiveLookAndFeel);
		}
		protected virtual BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider) { return new SkinTextBorderPainter(provider); }
		public virtual ObjectState CalcBorderState() { return State; }

		protected virtual void UpdatePaintAppearance()
		{
			PaintAppearance.Reset();
			PaintAppearance.Assign(SourceAppearance);
		}

		/// <summary>Lays the control out in the given bounds (border, client and content rectangles).</summary>
		public virtual void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			Bounds = bounds;
			UpdatePaintAppearance();
			BorderPainter = GetBorderPainterCore();
			BorderRect = bounds;
			var args = new BorderObjectInfoArgs(null, bounds, PaintAppearance) { State = CalcBorderState() };
			ClientRect = BorderPainter.GetObjectClientRectangle(args);
			CalcContentRect(ClientRect);
			IsReady = true;
		}
		public void CalcViewInfo(Graphics g) { CalcViewInfo(g, Bounds); }
		protected virtual void CalcContentRect(Rectangle bounds) { ContentRect = bounds; }
	}

	public class BaseStyleControlViewInfo : BaseControlViewInfo
	{
		public BaseStyleControlViewInfo(BaseStyleControl owner) { OwnerControl = owner; }
		public BaseStyleControl OwnerControl { get; }
		public override AppearanceObject Appearance { get { return OwnerControl.Appearance; } }
		public override UserLookAndFeel LookAndFeel { get { return OwnerControl.LookAndFeel; } }
		protected internal override BorderStyles ActiveBorderStyle { get { return OwnerControl.BorderStyle; } }
		protected internal override AppearanceObject SourceAppearance { get { return OwnerControl.Appearance; } }
		protected override void UpdatePaintAppearance()
		{
			base.UpdatePaintAppearance();
			if (!PaintAppearance.Options.UseFont) PaintAppearance.Font = OwnerControl.Font;
			if (!PaintAppearance.Options.UseForeColor) PaintAppearance.ForeColor = OwnerControl.Enabled ? OwnerControl.ForeColor : SystemColors.GrayText;
		}
	}

	public class LabelControlViewInfo : BaseStyleControlViewInfo
	{
		LabelControlObjectPainter labelPainter;
		readonly AppearanceObject appearance = new AppearanceObject();
		public LabelControlViewInfo(BaseStyleControl owner) : base(owner) { }
		public new LabelControl OwnerControl { get { return (LabelControl)base.OwnerControl; } }
		/// <summary>The view info's copy of the label's appearance, taken again at each layout: a colour a painter writes here lasts one paint.</summary>
		public override AppearanceObject Appearance { get { return appearance; } }
		protected override void UpdatePaintAppearance() { appearance.Assign(OwnerControl.Appearance); base.UpdatePaintAppearance(); }
		/// <summary>Created on first use, so that a derived view info has set its own fields before UpdatePainters runs.</summary>
		public LabelControlObjectPainter LabelPainter { get { if (labelPainter == null) UpdatePainters(); return labelPainter; } }
		protected internal override BorderStyles ActiveBorderStyle { get { return BorderStyles.NoBorder; } }
		protected virtual void UpdatePainters() { labelPainter = new LabelControlSkinObjectPainter(LookAndFeel.ActiveLookAndFeel); }
		public Rectangle TextRect { get; protected set; }
		protected override void CalcContentRect(Rectangle bounds)
		{
			var p = OwnerControl.Padding;
			ContentRect = TextRect = Rectangle.FromLTRB(bounds.Left + p.Left, bounds.Top + p.Top, bounds.Right - p.Right, bounds.Bottom - p.Bottom);
		}
	}

	public class LabelInfoArgs : StyleObjectInfoArgs
	{
		public LabelInfoArgs(LabelControlViewInfo viewInfo) { ViewInfo = viewInfo; Appearance = viewInfo.PaintAppearance; }
		public LabelControlViewInfo ViewInfo { get; }
		public AppearanceObject PaintAppearance { get { return ViewInfo.PaintAppearance; } }
		public string Text { get { return ViewInfo.OwnerControl.Text; } }
		public Rectangle TextRect { get { return ViewInfo.TextRect; } }
	}

	public class SimpleButtonViewInfo : BaseStyleControlViewInfo
	{
		EditorButtonPainter buttonPainter;
		public SimpleButtonViewInfo(BaseButton owner) : base(owner) { }
		public new BaseButton OwnerControl { get { return (BaseButton)base.OwnerControl; } }
		public EditorButtonPainter ButtonPainter { get { return buttonPainter ?? (buttonPainter = GetButtonPainter()); } }
		public virtual bool AllowAnimation { get { return false; } }
		public EditorButtonObjectInfoArgs ButtonInfo { get; private set; }
		protected internal override BorderStyles ActiveBorderStyle { get { return BorderStyles.NoBorder; } }
		protected virtual EditorButtonPainter GetButtonPainter() { return new SkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel); }
		protected virtual SkinElement GetSkinElement(string commonElement) { return CommonSkins.GetSkin(LookAndFeel.ActiveLookAndFeel)[commonElement]; }
		internal SkinElement GetSkinElementCore(string name) { return GetSkinElement(name); }
		public virtual void UpdatePainters() { buttonPainter = null; }
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			base.CalcViewInfo(g, bounds);
			var button = new EditorButton(ButtonPredefines.Glyph, OwnerControl.Text) { Enabled = OwnerControl.Enabled, Image = OwnerControl.Image };
			var state = OwnerControl.Enabled ? State : ObjectState.Disabled;
			if (OwnerControl is CheckButton && ((CheckButton)OwnerControl).Checked) state |= ObjectState.Pressed;
			ButtonInfo = new EditorButtonObjectInfoArgs(button, PaintAppearance) { Bounds = bounds, State = state, Focused = OwnerControl.Focused && OwnerControl.ShowFocusRectangle != DefaultBoolean.False, OwnerButtonViewInfo = this };
		}
	}

	public class DropDownButtonViewInfo : SimpleButtonViewInfo
	{
		public DropDownButtonViewInfo(DropDownButton owner) : base(owner) { }
		public new DropDownButton OwnerControl { get { return (DropDownButton)base.OwnerControl; } }
		protected override EditorButtonPainter GetButtonPainter() { return new SkinDropDownButtonPainter(LookAndFeel.ActiveLookAndFeel); }
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			base.CalcViewInfo(g, bounds);
			ButtonInfo.DrawDropDownArrow = OwnerControl.DropDownArrowStyle != DropDownArrowStyle.Hide && OwnerControl.DropDownControl != null;
		}
	}

	public class PanelControlViewInfo : GroupObjectInfoArgs { }

	public enum HandlerState { Normal, SelectedItem, FocusedItemMultipleSelectedItem }

	public class BaseListBoxViewInfo : BaseStyleControlViewInfo
	{
		BaseListBoxItemPainter itemPainter;
		public BaseListBoxViewInfo(BaseListBoxControl owner) : base(owner) { }
		public new BaseListBoxControl OwnerControl { get { return (BaseListBoxControl)base.OwnerControl; } }
		public BaseListBoxItemPainter ItemPainter { get { return itemPainter ?? (itemPainter = CreateItemPainter()); } }
		public virtual bool IsSkinnedHighlightingEnabled { get { return true; } }
		public List<ListBoxItemObjectInfoArgs> VisibleItems { get; } = new List<ListBoxItemObjectInfoArgs>();
		protected virtual BaseListBoxItemPainter CreateItemPainter() { return new ListBoxSkinItemPainter(LookAndFeel.ActiveLookAndFeel); }
		protected internal int HotItemIndex { get; set; } = -1;
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			base.CalcViewInfo(g, bounds);
			VisibleItems.Clear();
			var lb = OwnerControl;
			var h = lb.ItemHeightCore;
			var y = ContentRect.Y;
			for (int i = lb.TopIndex; i < lb.ItemCount && y < ContentRect.Bottom; i++, y += h)
			{
				var state = DrawItemState.None;
				if (lb.IsSelectedIndex(i)) state |= DrawItemState.Selected;
				if (i == lb.SelectedIndex && lb.Focused) state |= DrawItemState.Focus;
				if (i == HotItemIndex && lb.HotTrackItems) state |= DrawItemState.HotLight;
				VisibleItems.Add(new ListBoxItemObjectInfoArgs(this, lb.GetItem(i), new Rectangle(ContentRect.X, y, ContentRect.Width, h)) { Index = i, ItemState = state, Text = lb.GetItemText(i) });
			}
		}
		public ListBoxItemObjectInfoArgs GetItemInfoByPoint(Point p) { return VisibleItems.Find(i => i.Bounds.Contains(p)); }
	}
	public class CheckedListBoxViewInfo : BaseListBoxViewInfo
	{
		public CheckedListBoxViewInfo(BaseListBoxControl owner) : base(owner) { }
		protected override BaseListBoxItemPainter CreateItemPainter() { return new CheckedListBoxItemPainter(); }
	}
	public class ImageListBoxViewInfo : BaseListBoxViewInfo { public ImageListBoxViewInfo(BaseListBoxControl owner) : base(owner) { } }
	public class PopupListBoxViewInfo : BaseListBoxViewInfo { public PopupListBoxViewInfo(BaseListBoxControl owner) : base(owner) { } }

	/// <summary>Mouse handling of a list box; its state decides how a click selects.</summary>
	public class ListBoxControlHandler
	{
		public ListBoxControlHandler(BaseListBoxControl owner) { Owner = owner; }
		public BaseListBoxControl Owner { get; }
		public BaseListBoxControl OwnerControl { get { return Owner; } }
		/// <summary>
		/// CreateState ignores the requested state and always returns single selection, so a click
		/// here selects only the one item under the mouse even when the owner is set to allow
		/// several. DevExpress list boxes support extended and multiple selection modes.
		/// </summary>
		protected virtual ListBoxControlState CreateState(HandlerState state) { return new SingleSelectState(this); }
		internal ListBoxControlState CurrentState { get { return currentState ?? (currentState = CreateState(HandlerState.SelectedItem)); } }
		ListBoxControlState currentState;

		/// <summary>Single selection: a click selects the item under the mouse, arrow keys move by one.</summary>
		public class SingleSelectState : ListBoxControlState
		{
			public SingleSelectState(ListBoxControlHandler handler) : base(handler) { }
			protected override void Navigate(int delta)
			{
				var lb = Handler.Owner;
				var i = Math.Max(0, Math.Min(lb.ItemCount - 1, lb.SelectedIndex + delta));
				if (lb.ItemCount > 0) lb.SelectedIndex = i;
			}
		}
	}

	/// <summary>How a list box handler reacts to mouse and keys.</summary>
	public abstract class ListBoxControlState
	{
		protected ListBoxControlState(ListBoxControlHandler handler) { Handler = handler; }
		public ListBoxControlHandler Handler { get; }
		protected virtual void Navigate(int delta) { }
		internal void NavigateCore(int delta) { Navigate(delta); }
		public virtual void OnMouseDown(MouseEventArgs e)
		{
			var info = Handler.Owner.ViewInfoCore.GetItemInfoByPoint(e.Location);
			if (info != null) Handler.Owner.SelectedIndex = info.Index;
		}
	}

	public class EditHitInfo
	{
		public EditHitInfo(Point p) { HitPoint = p; }
		public Point HitPoint { get; }
		public EditHitTest HitTest { get; set; }
		public EditorButtonObjectInfoArgs HitObject { get; set; }
	}
	public enum EditHitTest { None, Button, Button2, MaskBox, Bounds, Glyph, Link }

	public class EditorButtonObjectCollection : List<EditorButtonObjectInfoArgs>
	{
		public EditorButtonObjectInfoArgs this[EditorButton button] { get { return Find(b => b.Button == button); } }
		public int ButtonsWidth { get { int w = 0; foreach (var b in this) w += b.Bounds.Width; return w; } }
	}

	/// <summary>Layout of an editor: border, content, display text.</summary>
	public class BaseEditViewInfo : BaseControlViewInfo
	{
		public BaseEditViewInfo(RepositoryItem item) { Item = item; }
		public RepositoryItem Item { get; }
		public BaseEdit OwnerEdit { get { return Item.OwnerEdit; } }
		public override UserLookAndFeel LookAndFeel { get { return Item.LookAndFeel; } }
		public override AppearanceObject Appearance { get { return Item.Appearance; } }
		public AppearanceObject AppearanceDisabled { get { return Item.AppearanceDisabled; } }
		protected internal override BorderStyles ActiveBorderStyle { get { return OwnerEdit != null ? OwnerEdit.BorderStyle : Item.BorderStyle; } }
		protected internal override AppearanceObject SourceAppearance { get { return OwnerEdit != null && !OwnerEdit.Enabled && AppearanceDisabled.Options.UseForeColor ? AppearanceDisabled : Item.Appearance; } }
		public object EditValue { get; set; }
		public virtual string DisplayText { get { return Item.GetDisplayText(EditValue); } }
		public bool Focused { get { return OwnerEdit != null && OwnerEdit.ContainsFocus; } }
		public virtual BaseControlPainter Painter { get { return OwnerEdit == null ? Item.CreatePainter() : OwnerEdit.PainterCore; } }
		protected override void UpdatePaintAppearance()
		{
			base.UpdatePaintAppearance();
			if (OwnerEdit == null) return;
			if (SourceAppearance != Item.Appearance) AppearanceObject.Combine(PaintAppearance, new[] { Item.Appearance });
			if (!PaintAppearance.Options.UseFont) PaintAppearance.Font = OwnerEdit.Font;
			if (!PaintAppearance.Options.UseForeColor) PaintAppearance.ForeColor = OwnerEdit.Enabled ? SystemColors.WindowText : SystemColors.GrayText;
			if (!PaintAppearance.Options.UseBackColor) PaintAppearance.BackColor = SystemColors.Window;
		}
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			if (OwnerEdit != null) { EditValue = OwnerEdit.EditValue; State = !OwnerEdit.Enabled ? ObjectState.Disabled : OwnerEdit.IsHot ? ObjectState.Hot : ObjectState.Normal; if (OwnerEdit.ContainsFocus) State |= ObjectState.Selected; }
			base.CalcViewInfo(g, bounds);
		}
		public virtual EditHitInfo CalcHitInfo(Point p) { return new EditHitInfo(p) { HitTest = Bounds.Contains(p) ? EditHitTest.Bounds : EditHitTest.None }; }
	}

	public class TextEditViewInfo : BaseEditViewInfo
	{
		public TextEditViewInfo(RepositoryItem item) : base(item) { }
		public new RepositoryItemTextEdit Item { get { return (RepositoryItemTextEdit)base.Item; } }
		public Rectangle MaskBoxRect { get; protected set; }
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			base.CalcViewInfo(g, bounds);
			var r = ContentRect;
			MaskBoxRect = CalcMaskBoxRect(r);
		}
		protected virtual Rectangle CalcMaskBoxRect(Rectangle content)
		{
			var h = PaintAppearance.Font.Height;
			var r = Rectangle.Inflate(content, -2, 0);
			return new Rectangle(r.X, r.Y + Math.Max(0, (r.Height - h) / 2), r.Width, Math.Min(h, r.Height));
		}
	}

	/// <summary>A text editor with buttons at its right (and left) edge.</summary>
	public class ButtonEditViewInfo : TextEditViewInfo
	{
		EditorButtonPainter buttonPainter;
		public ButtonEditViewInfo(RepositoryItem item) : base(item) { }
		public new RepositoryItemButtonEdit Item { get { return (RepositoryItemButtonEdit)base.Item; } }
		public new ButtonEdit OwnerEdit { get { return base.OwnerEdit as ButtonEdit; } }
		public EditorButtonObjectCollection RightButtons { get; } = new EditorButtonObjectCollection();
		public EditorButtonObjectCollection LeftButtons { get; } = new EditorButtonObjectCollection();
		public EditorButtonPainter ButtonPainter { get { return buttonPainter ?? (buttonPainter = CreateButtonPainter()); } }
		public Size ButtonArrowSize { get { return new Size(7, 4); } }
		protected internal EditorButton HotButton { get; set; }
		protected internal EditorButton PressedButton { get; set; }
		protected virtual EditorButtonPainter CreateButtonPainter() { return new SkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel); }
		public virtual ObjectPainter GetButtonPainter(EditorButtonObjectInfoArgs e) { return ButtonPainter; }
		protected virtual bool CalcButtonState(EditorButtonObjectInfoArgs info, int index)
		{
			var old = info.State;
			var s = ObjectState.Normal;
			if (OwnerEdit == null || !OwnerEdit.Enabled || !info.Button.Enabled) s = ObjectState.Disabled;
			else if (PressedButton == info.Button) s = ObjectState.Pressed;
			else if (HotButton == info.Button) s = ObjectState.Hot;
			info.State = s;
			return old != s;
		}
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			base.CalcViewInfo(g, bounds);
			RightButtons.Clear(); LeftButtons.Clear();
			var content = ContentRect;
			int right = content.Right, left = content.Left, i = 0;
			foreach (var b in Item.Buttons)
			{
				if (!b.Visible) { i++; continue; }
				var w = b.Width > 0 ? b.Width : 17;
				var info = new EditorButtonObjectInfoArgs(b, PaintAppearance) { OwnerViewInfo = this };
				if (b.IsLeft) { info.Bounds = new Rectangle(left, content.Y, w, content.Height); left += w; LeftButtons.Add(info); }
				else { right -= w; info.Bounds = new Rectangle(right, content.Y, w, content.Height); RightButtons.Add(info); }
				CalcButtonState(info, i++);
			}
			var rect = Rectangle.FromLTRB(left, content.Top, right, content.Bottom);
			if (Item.TextEditStyle == TextEditStyles.HideTextEditor) MaskBoxRect = Rectangle.Empty;
			else MaskBoxRect = CalcMaskBoxRect(rect, ref rect);
		}
		protected virtual Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect) { return CalcMaskBoxRect(content); }
		public EditorButtonObjectInfoArgs ButtonAt(Point p)
		{
			foreach (var b in RightButtons) if (b.Bounds.Contains(p)) return b;
			foreach (var b in LeftButtons) if (b.Bounds.Contains(p)) return b;
			return null;
		}
		public override EditHitInfo CalcHitInfo(Point p)
		{
			var b = ButtonAt(p);
			if (b != null) return new EditHitInfo(p) { HitTest = EditHitTest.Button, HitObject = b };
			return base.CalcHitInfo(p);
		}
	}

	public class PopupBaseEditViewInfo : ButtonEditViewInfo { public PopupBaseEditViewInfo(RepositoryItem item) : base(item) { } }
	public class ComboBoxViewInfo : PopupBaseEditViewInfo { public ComboBoxViewInfo(RepositoryItem item) : base(item) { } }
	public class ImageComboBoxEditViewInfo : ComboBoxViewInfo
	{
		public ImageComboBoxEditViewInfo(RepositoryItem item) : base(item) { }
		public new RepositoryItemImageComboBox Item { get { return (RepositoryItemImageComboBox)base.Item; } }
		public ImageComboBoxItem SelectedItem { get { return Item.Items.GetItem(EditValue); } }
	}
	public class PopupContainerEditViewInfo : PopupBaseEditViewInfo { public PopupContainerEditViewInfo(RepositoryItem item) : base(item) { } }
	public class DateEditViewInfo : PopupBaseEditViewInfo { public DateEditViewInfo(RepositoryItem item) : base(item) { } }
	public class BaseSpinEditViewInfo : ButtonEditViewInfo { public BaseSpinEditViewInfo(RepositoryItem item) : base(item) { } }
	public class ColorEditViewInfo : PopupBaseEditViewInfo { public ColorEditViewInfo(RepositoryItem item) : base(item) { } }

	public class HyperLinkEditViewInfo : ButtonEditViewInfo
	{
		public HyperLinkEditViewInfo(RepositoryItem item) : base(item) { }
		public new RepositoryItemHyperLinkEdit Item { get { return (RepositoryItemHyperLinkEdit)base.Item; } }
		public virtual int HorzImageIndent { get { return 2; } }
		public virtual int VertImageIndent { get { return 0; } }
		protected override void UpdatePaintAppearance()
		{
			base.UpdatePaintAppearance();
			if (!Item.Appearance.Options.UseForeColor) PaintAppearance.ForeColor = Item.LinkColor.IsEmpty ? Color.Blue : Item.LinkColor;
			if (!Item.Appearance.Options.UseFont) PaintAppearance.Font = new Font(PaintAppearance.Font, FontStyle.Underline);
		}
	}

	public class MemoEditViewInfo : TextEditViewInfo
	{
		public MemoEditViewInfo(RepositoryItem item) : base(item) { }
		protected override Rectangle CalcMaskBoxRect(Rectangle content) { return Rectangle.Inflate(content, -1, -1); }
	}

	public class CheckEditViewInfo : BaseEditViewInfo
	{
		protected Rectangle fContentRect;
		public CheckEditViewInfo(RepositoryItem item) : base(item) { }
		public new RepositoryItemCheckEdit Item { get { return (RepositoryItemCheckEdit)base.Item; } }
		public BaseCheckObjectInfoArgs CheckInfo { get; private set; }
		public BaseCheckObjectPainter CheckPainter { get; private set; }
		public virtual bool DefaultAllowDrawFocusRect { get { return true; } }
		public bool AllowDrawFocusRect { get { return DefaultAllowDrawFocusRect; } }
		public int FocusRectThin { get { return 1; } }
		protected internal override BorderStyles ActiveBorderStyle { get { return BorderStyles.NoBorder; } }
		protected virtual BaseCheckObjectInfoArgs CreateCheckArgs() { return new BaseCheckObjectInfoArgs(PaintAppearance); }
		protected virtual BaseCheckObjectPainter CreateCheckPainter() { return new SkinCheckObjectPainter(LookAndFeel.ActiveLookAndFeel); }
		protected override void UpdatePaintAppearance() { base.UpdatePaintAppearance(); if (!Item.Appearance.Options.UseBackColor) PaintAppearance.BackColor = Color.Empty; }
		protected override void CalcContentRect(Rectangle bounds) { fContentRect = bounds; ContentRect = bounds; }
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			base.CalcViewInfo(g, bounds);
			ContentRect = fContentRect;
			CheckPainter = CreateCheckPainter();
			CheckInfo = CreateCheckArgs();
			CheckInfo.Appearance = PaintAppearance;
			CheckInfo.Bounds = ContentRect;
			CheckInfo.Caption = Item.Caption;
			CheckInfo.CheckStyle = Item.CheckStyle;
			CheckInfo.AllowHtmlString = Item.AllowHtmlDraw == DefaultBoolean.True;
			CheckInfo.State = State;
			// In this stub the check state comes only from a CheckEdit owner. A repository item
			// drawn without one, such as a grid cell, always shows unchecked whatever its
			// EditValue. DevExpress instead derives the state from the edit value, so grid check
			// columns show their values.
			CheckInfo.CheckState = OwnerEdit is CheckEdit ? ((CheckEdit)OwnerEdit).CheckState : CheckState.Unchecked;
		}
	}

	public class TokenEditViewInfo : BaseEditViewInfo
	{
		public TokenEditViewInfo(RepositoryItem item) : base(item) { }
		protected virtual bool AllowScrolling() { return true; }
		protected virtual int CalcMinHeightCore(Graphics g) { return PaintAppearance.Font.Height + 2 * ContentRectMargin; }
		protected virtual int ContentRectMargin { get { return 2; } }
		protected virtual int ItemContentMargin { get { return 2; } }
		protected virtual int MinimumTokenToBorderDistanceToAddBottomRow { get { return 4; } }
		/// <summary>
		/// Fixed at one row in this stub. DevExpress token editors can wrap their tokens onto
		/// several rows.
		/// </summary>
		public int VisibleRowCount { get { return 1; } }
		internal int MinHeight(Graphics g) { return CalcMinHeightCore(g); }
	}

	public class BaseProgressBarViewInfo : BaseEditViewInfo
	{
		public BaseProgressBarViewInfo(RepositoryItem item) : base(item) { }
		public new RepositoryItemBaseProgressBar Item { get { return (RepositoryItemBaseProgressBar)base.Item; } }
	}
	public class ProgressBarViewInfo : BaseProgressBarViewInfo { public ProgressBarViewInfo(RepositoryItem item) : base(item) { } }
	public class MarqueeProgressBarViewInfo : BaseProgressBarViewInfo { public MarqueeProgressBarViewInfo(RepositoryItem item) : base(item) { } }
	public class TrackBarViewInfo : BaseEditViewInfo { public TrackBarViewInfo(RepositoryItem item) : base(item) { } protected internal override BorderStyles ActiveBorderStyle { get { return BorderStyles.NoBorder; } } }

	public class BreadCrumbEditViewInfo : PopupBaseEditViewInfo
	{
		public BreadCrumbEditViewInfo(RepositoryItem item) : base(item) { }
		public new RepositoryItemBreadCrumbEdit Item { get { return (RepositoryItemBreadCrumbEdit)base.Item; } }
		public new BreadCrumbEdit OwnerControl { get { return (BreadCrumbEdit)OwnerEdit; } }
		public BaseBreadCrumbNodePainter NodePainter { get { return nodePainter ?? (nodePainter = CreateNodePainter()); } }
		BaseBreadCrumbNodePainter nodePainter;
		public List<BreadCrumbNodeObjectInfoArgs> NodeInfos { get; } = new List<BreadCrumbNodeObjectInfoArgs>();
		protected virtual BaseBreadCrumbNodePainter CreateNodePainter() { return new SkinBreadCrumbNodePainter(LookAndFeel.ActiveLookAndFeel); }
		protected virtual Rectangle CalcNodeBounds(BreadCrumbNode node, Rectangle ownerBounds, Size captionSize, int offset) { return new Rectangle(ownerBounds.X + offset, ownerBounds.Y, captionSize.Width + 12, ownerBounds.Height); }
		protected virtual Rectangle CalcNodeCaptionBounds(BreadCrumbNode node, Rectangle nodeBounds, Size captionSize) { return new Rectangle(nodeBounds.X + 4, nodeBounds.Y, captionSize.Width, nodeBounds.Height); }
		public override void CalcViewInfo(Graphics g, Rectangle bounds)
		{
			base.CalcViewInfo(g, bounds);
			NodeInfos.Clear();
			var edit = OwnerEdit as BreadCrumbEdit;
			if (edit == null || Item.BreadCrumbMode == BreadCrumbMode.Edit) return;
			int offset = 0;
			foreach (var node in edit.GetPathNodes())
			{
				var sz = g == null ? new Size(node.Caption.Length * 7, PaintAppearance.Font.Height) : Size.Ceiling(g.MeasureString(node.Caption ?? string.Empty, PaintAppearance.Font));
				var nb = CalcNodeBounds(node, MaskBoxRect, sz, offset);
				NodeInfos.Add(new BreadCrumbNodeObjectInfoArgs(node) { Bounds = nb, CaptionBounds = CalcNodeCaptionBounds(node, nb, sz), Appearance = PaintAppearance });
				offset += nb.Width;
			}
		}
	}
}

namespace DevExpress.XtraEditors
{
	/// <summary>The vertical scroll bar of a scrollable control: its visibility follows the owner's layout.</summary>
	public class VScrollBarViewInfoWithHandler
	{
		public VScrollBarViewInfoWithHandler(XtraScrollableControl owner) { Owner = owner; }
		public XtraScrollableControl Owner { get; }
		public bool Visible { get { return Owner.VerticalScroll.Visible; } set { if (Owner.VerticalScroll.Visible != value) Owner.VerticalScroll.Visible = value; } }
		protected virtual void LayoutChanged() { }
		protected virtual void LayoutChanged(bool allowDelayed) { LayoutChanged(); }
		public virtual void SetVisibility(bool visible) { Visible = visible; }
		internal void OnOwnerLayout(bool needed) { LayoutChanged(false); SetVisibility(needed); }
	}
}
