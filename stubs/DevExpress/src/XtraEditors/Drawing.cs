// Stand-in for DevExpress (XtraEditors.Drawing): painters that draw a control or editor from its view info with plain GDI+ (skin elements paint when the skin carries them).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
	public class ControlGraphicsInfoArgs : GraphicsInfoArgs
	{
		public ControlGraphicsInfoArgs(BaseControlViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) : base(cache, bounds) { ViewInfo = viewInfo; }
		public BaseControlViewInfo ViewInfo { get; }
	}

	/// <summary>Draws background, border, content and adornments of a control.</summary>
	public class BaseControlPainter
	{
		public virtual void Draw(ControlGraphicsInfoArgs info)
		{
			DrawBackground(info);
			DrawBorder(info);
			DrawContent(info);
			DrawAdornments(info);
		}
		protected virtual void DrawBackground(ControlGraphicsInfoArgs info)
		{
			var a = info.ViewInfo.PaintAppearance;
			if (!a.BackColor.IsEmpty) info.Cache.FillRectangle(a.BackColor, info.ViewInfo.Bounds);
		}
		protected virtual void DrawBorder(ControlGraphicsInfoArgs info)
		{
			var vi = info.ViewInfo;
			if (vi.BorderPainter == null) return;
			var args = new BorderObjectInfoArgs(info.Cache, vi.BorderRect, vi.PaintAppearance) { State = vi.CalcBorderState() };
			vi.BorderPainter.DrawObject(args);
		}
		protected virtual void DrawContent(ControlGraphicsInfoArgs info) { }
		protected virtual void DrawAdornments(ControlGraphicsInfoArgs info) { }
	}

	public class LabelControlPainter : BaseControlPainter
	{
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			var vi = (LabelControlViewInfo)info.ViewInfo;
			var args = new LabelInfoArgs(vi) { Cache = info.Cache, Bounds = vi.ContentRect };
			vi.LabelPainter.DrawObject(args);
		}
	}

	/// <summary>Draws a label's text: a mnemonic underlined, or with AllowHtmlString without its tags (bold where they say).</summary>
	public class LabelControlObjectPainter : ObjectPainter
	{
		public override void DrawObject(ObjectInfoArgs e)
		{
			var le = (LabelInfoArgs)e;
			var img = le.ViewInfo.OwnerControl.Image;
			if (img != null) e.Cache.DrawImage(img, new Rectangle(le.TextRect.X, le.TextRect.Y + (le.TextRect.Height - img.Height) / 2, img.Width, img.Height));
			if (le.ViewInfo.OwnerControl.AllowHtmlString) DrawHtmlString(le); else DrawSimpleString(le);
		}
		protected virtual void DrawSimpleString(LabelInfoArgs le)
		{
			var a = le.PaintAppearance;
			var f = le.ViewInfo.OwnerControl.GetTextFormat(a);
			f.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			le.Cache.DrawString(le.Text, a.Font, a.GetForeBrush(le.Cache), le.TextRect, f);
		}
		protected virtual void DrawHtmlString(LabelInfoArgs le)
		{
			var a = le.PaintAppearance;
			HtmlText.Draw(le.Graphics, le.Text, a.Font, a.GetForeBrush(le.Cache), le.TextRect, le.ViewInfo.OwnerControl.GetTextFormat(a));
		}
	}
	public class LabelControlSkinObjectPainter : LabelControlObjectPainter
	{
		public LabelControlSkinObjectPainter(ISkinProvider provider) { Provider = provider; }
		public ISkinProvider Provider { get; }
	}

	/// <summary>Draws a button of a control: the simple button's whole face.</summary>
	public class SimpleButtonPainter : BaseControlPainter
	{
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			var vi = (SimpleButtonViewInfo)info.ViewInfo;
			var b = vi.ButtonInfo;
			b.Cache = info.Cache;
			vi.ButtonPainter.DrawObject(b);
		}
	}

	public class EditorButtonObjectInfoArgs : StyleObjectInfoArgs
	{
		public EditorButtonObjectInfoArgs(EditorButton button, AppearanceObject appearance) { Button = button; Appearance = appearance; }
		public EditorButtonObjectInfoArgs(GraphicsCache cache, EditorButton button, AppearanceObject appearance) : this(button, appearance) { Cache = cache; }
		public EditorButton Button { get; set; }
		public bool Focused { get; set; }
		public bool DrawDropDownArrow { get; set; }
		public bool Transparent { get; set; }
		public bool BuiltIn { get; set; }
		public bool IsImageExists { get { return Button.Image != null || Button.ImageOptions.Image != null; } }
		public Image Image { get { return Button.Image ?? Button.ImageOptions.Image; } }
		public Size ImageSize { get { var i = Image; return i == null ? Size.Empty : i.Size; } }
		public bool GetAllowGlyphSkinning() { return false; }
		public ButtonEditViewInfo OwnerViewInfo { get; internal set; }
		public SimpleButtonViewInfo OwnerButtonViewInfo { get; internal set; }
	}

	/// <summary>Draws an editor button (body, caption, image, arrow, focus) through an inner element painter.</summary>
	public class EditorButtonPainter : ObjectPainter
	{
		protected ObjectPainter fButtonPainter;
		public EditorButtonPainter(ObjectPainter buttonPainter) { fButtonPainter = buttonPainter; }
		public ObjectPainter ButtonPainter { get { return fButtonPainter; } }
		public override void DrawObject(ObjectInfoArgs e)
		{
			var be = (EditorButtonObjectInfoArgs)e;
			DrawButtonBody(be);
			DrawContent(be);
			if (be.Focused) DrawFocusRect(be, Rectangle.Inflate(be.Bounds, -3, -3));
		}
		protected virtual void DrawButtonBody(EditorButtonObjectInfoArgs e)
		{
			var state = (e.State & ObjectState.Disabled) != 0 ? ButtonState.Inactive : (e.State & ObjectState.Pressed) != 0 ? ButtonState.Pushed : ButtonState.Normal;
			var a = GetStyle(e);
			if (!a.BackColor.IsEmpty && e.Button.Kind == ButtonPredefines.Glyph)
			{
				e.Cache.FillRectangle(a.BackColor, e.Bounds);
				var r = e.Bounds; r.Width--; r.Height--;
				e.Cache.DrawRectangle(e.Cache.GetPen(a.BorderColor.IsEmpty ? ControlPaint.Dark(a.BackColor) : a.BorderColor), r);
			}
			else if (e.Bounds.Width > 0 && e.Bounds.Height > 0) ControlPaint.DrawButton(e.Graphics, e.Bounds, state);
			if ((e.State & ObjectState.Hot) != 0 && (e.State & ObjectState.Pressed) == 0)
				using (var b = new SolidBrush(Color.FromArgb(30, SystemColors.Highlight))) e.Graphics.FillRectangle(b, e.Bounds);
		}
		internal void DrawButtonBodyCore(EditorButtonObjectInfoArgs e) { DrawButtonBody(e); }
		protected virtual void DrawContent(EditorButtonObjectInfoArgs e)
		{
			var r = GetObjectClientRectangle(e);
			if (e.Button.Kind == ButtonPredefines.Glyph)
			{
				var img = e.Image;
				var text = e.Button.Caption;
				if (img != null)
				{
					var ir = string.IsNullOrEmpty(text) ? RectangleHelper.GetCenterBounds(r, img.Size) : new Rectangle(r.X + 4, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
					DrawKindImage(e, ir);
					if (!string.IsNullOrEmpty(text)) r = Rectangle.FromLTRB(ir.Right + 4, r.Top, r.Right, r.Bottom);
				}
				if (!string.IsNullOrEmpty(text))
				{
					var a = GetStyle(e);
					var f = a.GetStringFormat();
					f.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
					if (a.TextOptions.HAlignment == HorzAlignment.Default) f.Alignment = StringAlignment.Center;
					var arrow = e.DrawDropDownArrow ? CalcDropDownArrowSize(e).Width + 6 : 0;
					var tr = Rectangle.FromLTRB(r.Left, r.Top, r.Right - arrow, r.Bottom);
					(fButtonPainter ?? this).DrawCaption(e, text, a.Font, e.Cache.GetSolidBrush(GetForeColor(e)), tr, f);
				}
				if (e.DrawDropDownArrow) { var s = CalcDropDownArrowSize(e); DrawDropDownArrow(e, new Rectangle(r.Right - s.Width - 4, r.Y + (r.Height - s.Height) / 2, s.Width, s.Height)); }
			}
			else DrawKindImage(e, RectangleHelper.GetCenterBounds(r, CalcDropDownArrowSize(e)));
		}
		protected virtual Color GetForeColor(EditorButtonObjectInfoArgs e)
		{
			if ((e.State & ObjectState.Disabled) != 0) return SystemColors.GrayText;
			var a = GetStyle(e);
			return a.Options.UseForeColor ? a.ForeColor : SystemColors.ControlText;
		}
		protected virtual Size CalcDropDownArrowSize(EditorButtonObjectInfoArgs e) { return new Size(7, 4); }
		protected virtual void DrawDropDownArrow(EditorButtonObjectInfoArgs ee, Rectangle dropDownArrowRect) { DrawArrow(ee, dropDownArrowRect, true); }
		protected virtual void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
		{
			switch (e.Button.Kind)
			{
				case ButtonPredefines.Glyph: if (e.Image != null) e.Cache.DrawImage(e.Image, rect); break;
				case ButtonPredefines.Combo when e.OwnerViewInfo is BaseSpinEditViewInfo: DrawArrow(e, new Rectangle(rect.X, rect.Y - 3, rect.Width, rect.Height), false); DrawArrow(e, new Rectangle(rect.X, rect.Y + 3, rect.Width, rect.Height), true); break;
				case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: DrawArrow(e, rect, true); break;
				case ButtonPredefines.Up: case ButtonPredefines.SpinUp: DrawArrow(e, rect, false); break;
				default:
					var text = e.Button.Kind == ButtonPredefines.Ellipsis ? "..." : e.Button.Kind == ButtonPredefines.Close || e.Button.Kind == ButtonPredefines.Delete || e.Button.Kind == ButtonPredefines.Clear ? "x" : e.Button.Kind == ButtonPredefines.Plus ? "+" : e.Button.Kind == ButtonPredefines.Minus ? "-" : e.Button.Caption;
					using (var f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
						e.Cache.DrawString(text, GetStyle(e).Font, e.Cache.GetSolidBrush(GetForeColor(e)), Rectangle.Inflate(rect, 6, 6), f);
					break;
			}
		}
		void DrawArrow(EditorButtonObjectInfoArgs e, Rectangle r, bool down)
		{
			var c = r.X + r.Width / 2;
			var pts = down ? new[] { new Point(r.X, r.Y), new Point(r.Right, r.Y), new Point(c, r.Bottom) } : new[] { new Point(r.X, r.Bottom), new Point(r.Right, r.Bottom), new Point(c, r.Y) };
			e.Graphics.FillPolygon(e.Cache.GetSolidBrush(GetForeColor(e)), pts);
		}
		protected virtual void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect) { e.Paint.DrawFocusRectangle(e.Graphics, rect, GetForeColor(e), Color.Empty); }
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return Rectangle.Inflate(e.Bounds, -2, -2); }
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) { return new Rectangle(0, 0, 16, 16); }
	}

	/// <summary>An editor button painter that takes its body from a skin element (named by kind) when the skin has one.</summary>
	public class SkinEditorButtonPainter : EditorButtonPainter
	{
		public SkinEditorButtonPainter(ISkinProvider provider) : base(null) { Provider = provider; fButtonPainter = CreatePainter(); }
		public ISkinProvider Provider { get; }
		protected virtual ObjectPainter CreatePainter() { return new SkinElementPainter(); }
		protected virtual SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
		{
			return kind == ButtonPredefines.Glyph ? CommonSkins.GetSkin(Provider)[CommonSkins.SkinButton] : EditorsSkins.GetSkin(Provider)[EditorsSkins.SkinEditorButton];
		}
		protected virtual int CalcImageIndexCore(ObjectState state)
		{
			if ((state & ObjectState.Disabled) != 0) return 4;
			if ((state & ObjectState.Pressed) != 0) return 2;
			if ((state & ObjectState.Hot) != 0) return 1;
			if ((state & ObjectState.Selected) != 0) return 3;
			return 0;
		}
		protected virtual int CalcDropDownArrowGlyphIndex(ObjectState state) { return CalcImageIndexCore(state); }
		protected virtual SkinGlyph GetDropDownArrowGlyph(EditorButtonObjectInfoArgs e) { return CommonSkins.GetSkin(Provider)[CommonSkins.SkinDropDownButton2].Glyph; }
		protected override void DrawButtonBody(EditorButtonObjectInfoArgs e)
		{
			var el = GetSkinElement(e, e.Button.Kind);
			if (el != null && (el.Image.Image != null || !el.Color.BackColor.IsEmpty))
			{
				var info = new SkinElementInfo(el, e.Bounds) { Cache = e.Cache, State = e.State, ImageIndex = CalcImageIndexCore(e.State) };
				fButtonPainter.DrawObject(info);
			}
			else base.DrawButtonBody(e);
		}
		public override AppearanceObject GetStyle(ObjectInfoArgs e) { return base.GetStyle(e); }
	}

	/// <summary>Draws a drop-down button through its inner button painter, adding the arrow.</summary>
	public class DropDownButtonPainter : EditorButtonPainter
	{
		public DropDownButtonPainter(EditorButtonPainter buttonPainter) : base(buttonPainter) { }
		protected override void DrawButtonBody(EditorButtonObjectInfoArgs e)
		{
			var inner = fButtonPainter as EditorButtonPainter;
			if (inner != null) inner.DrawButtonBodyCore(e); else base.DrawButtonBody(e);
		}
	}
	public class SkinDropDownButtonPainter : SkinEditorButtonPainter
	{
		public SkinDropDownButtonPainter(ISkinProvider provider) : base(provider) { }
	}

	/// <summary>Draws an editor: background, border, buttons and (when no text box shows it) the display text.</summary>
	public class BaseEditPainter : BaseControlPainter
	{
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			var vi = info.ViewInfo as BaseEditViewInfo;
			if (vi == null || vi.OwnerEdit == null || vi.OwnerEdit.HasTextBox) return;
			DrawText(info);
		}
		protected virtual void DrawText(ControlGraphicsInfoArgs info)
		{
			var vi = (BaseEditViewInfo)info.ViewInfo;
			var a = vi.PaintAppearance;
			info.Cache.DrawString(vi.DisplayText, a.Font, a.GetForeBrush(info.Cache), vi is TextEditViewInfo && ((TextEditViewInfo)vi).MaskBoxRect.Width > 0 ? ((TextEditViewInfo)vi).MaskBoxRect : vi.ContentRect, a.GetStringFormat());
		}
	}
	public class TextEditPainter : BaseEditPainter { }
	public class MemoEditPainter : TextEditPainter { }
	public class ButtonEditPainter : TextEditPainter
	{
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			base.DrawContent(info);
			DrawButtons(info);
		}
		protected virtual void DrawButtons(ControlGraphicsInfoArgs info)
		{
			var vi = (ButtonEditViewInfo)info.ViewInfo;
			DrawButtons(info, vi.LeftButtons, false);
			DrawButtons(info, vi.RightButtons, false);
		}
		protected virtual void DrawButtons(ControlGraphicsInfoArgs info, EditorButtonObjectCollection collection, bool drawNormalDisabled)
		{
			var vi = (ButtonEditViewInfo)info.ViewInfo;
			foreach (var b in collection) { b.Cache = info.Cache; DrawButton(vi, b); }
		}
		protected virtual void DrawButton(ButtonEditViewInfo viewInfo, EditorButtonObjectInfoArgs info) { viewInfo.GetButtonPainter(info).DrawObject(info); }
	}
	/// <summary>Draws the link image (when set) and the link text.</summary>
	public class HyperLinkEditPainter : ButtonEditPainter
	{
		protected override void DrawText(ControlGraphicsInfoArgs info)
		{
			var vi = (HyperLinkEditViewInfo)info.ViewInfo;
			var r = vi.ContentRect;
			var img = vi.Item.Image;
			if (img != null) { info.Cache.DrawImage(img, new Point(r.X + vi.HorzImageIndent, r.Y + vi.VertImageIndent + (r.Height - img.Height) / 2)); r = Rectangle.FromLTRB(r.X + img.Width + 2 * vi.HorzImageIndent, r.Y, r.Right, r.Bottom); }
			var a = vi.PaintAppearance;
			info.Cache.DrawString(vi.DisplayText, a.Font, a.GetForeBrush(info.Cache), r, a.GetStringFormat());
		}
	}
	public class ImageComboBoxEditPainter : ButtonEditPainter { }
	public class TokenEditPainter : BaseEditPainter { }
	public class CheckEditPainter : BaseEditPainter
	{
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			var vi = (CheckEditViewInfo)info.ViewInfo;
			vi.CheckInfo.Cache = info.Cache;
			vi.CheckPainter.DrawObject(vi.CheckInfo);
			if (vi.Focused && vi.AllowDrawFocusRect && vi.CheckInfo.CaptionRect.Width > 0) info.Cache.Paint.DrawFocusRectangle(info.Graphics, vi.CheckInfo.CaptionRect, vi.PaintAppearance.ForeColor, Color.Empty);
		}
	}
	public class ProgressBarPainter : BaseEditPainter
	{
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			var vi = (BaseEditViewInfo)info.ViewInfo;
			var edit = vi.OwnerEdit as ProgressBarControlBase;
			if (edit == null) return;
			var r = Rectangle.Inflate(vi.ContentRect, -1, -1);
			var frac = edit.Fraction;
			var bar = vi.Item is DevExpress.XtraEditors.Repository.RepositoryItemBaseProgressBar && ((DevExpress.XtraEditors.Repository.RepositoryItemBaseProgressBar)vi.Item).ProgressKind == ProgressKind.Vertical
				? Rectangle.FromLTRB(r.Left, r.Bottom - (int)(r.Height * frac), r.Right, r.Bottom)
				: new Rectangle(r.X + (int)(r.Width * edit.BarOffset), r.Y, (int)(r.Width * frac), r.Height);
			info.Cache.FillRectangle(SystemColors.Highlight, bar);
		}
	}
	public class SkinProgressBorderPainter : SkinTextBorderPainter
	{
		public SkinProgressBorderPainter(ISkinProvider provider, bool isHorz) : base(provider) { IsHorz = isHorz; }
		public SkinProgressBorderPainter(ISkinProvider provider) : this(provider, true) { }
		public bool IsHorz { get; }
		protected override SkinElementInfo CreateInfo(ObjectInfoArgs e) { return new SkinElementInfo(EditorsSkins.GetSkin(Provider)[IsHorz ? EditorsSkins.SkinProgressBorder : EditorsSkins.SkinProgressBorderVert], e.Bounds); }
	}

	public class BaseEditorGroupRowPainter : ObjectPainter { }
	public class ImageComboBoxEditorGroupRowPainter : BaseEditorGroupRowPainter { }

	/// <summary>List box painting: border, then each visible item through the item painter.</summary>
	public class BaseListBoxPainter : BaseControlPainter
	{
		protected override void DrawBorder(ControlGraphicsInfoArgs info) { base.DrawBorder(info); }
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			var vi = (BaseListBoxViewInfo)info.ViewInfo;
			foreach (var item in vi.VisibleItems)
			{
				item.Cache = info.Cache;
				var args = new ListBoxDrawItemEventArgs(info.Cache, item);
				vi.OwnerControl.RaiseDrawItem(args);
				if (!args.Handled) vi.ItemPainter.DrawObject(item);
			}
		}
	}
	public class PainterCheckedListBox : BaseListBoxPainter { }
	public class ListBoxPainter : BaseListBoxPainter { }

	public class ListBoxItemObjectInfoArgs : StyleObjectInfoArgs
	{
		public ListBoxItemObjectInfoArgs(BaseListBoxViewInfo viewInfo, object item, Rectangle bounds) { ViewInfo = viewInfo; Item = item; Bounds = bounds; Appearance = viewInfo.PaintAppearance; }
		public BaseListBoxViewInfo ViewInfo { get; }
		public object Item { get; }
		public int Index { get; set; }
		public string Text { get; set; }
		public DrawItemState ItemState { get; set; }
		public AppearanceObject PaintAppearance { get { return Appearance; } }
		public Rectangle TextRect { get { return Rectangle.Inflate(Bounds, -2, 0); } }
	}

	public class BaseListBoxItemPainter : ObjectPainter
	{
		public override void DrawObject(ObjectInfoArgs e)
		{
			var ie = (ListBoxItemObjectInfoArgs)e;
			DrawItemBar(ie);
			DrawItemText(ie);
		}
		protected virtual void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{
			if ((e.ItemState & DrawItemState.Selected) != 0) e.Cache.FillRectangle(SystemColors.Highlight, e.Bounds);
			else if ((e.ItemState & DrawItemState.HotLight) != 0) e.Cache.FillRectangle(Color.FromArgb(40, SystemColors.Highlight), e.Bounds);
		}
		protected virtual void DrawItemText(ListBoxItemObjectInfoArgs e)
		{
			var fore = (e.ItemState & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : e.PaintAppearance.GetForeColor();
			e.Cache.DrawString(e.Text, e.PaintAppearance.Font, e.Cache.GetSolidBrush(fore), e.TextRect, e.PaintAppearance.GetStringFormat());
		}
	}
	public class ListBoxItemPainter : BaseListBoxItemPainter { }
	/// <summary>
	/// In this stub, the skin provider is stored but never used for drawing. Selected and hot items
	/// get the same plain highlight fill as ListBoxItemPainter, whereas DevExpress paints the item
	/// bar from the active skin.
	/// </summary>
	public class ListBoxSkinItemPainter : ListBoxItemPainter
	{
		public ListBoxSkinItemPainter() { }
		public ListBoxSkinItemPainter(ISkinProvider provider) { Provider = provider; }
		public ISkinProvider Provider { get; }
		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e) { DrawItemBarCore(e); }
		protected void DrawItemBarCore(ListBoxItemObjectInfoArgs e) { base.DrawItemBar(e); }
	}
	public class CheckedListBoxItemPainter : BaseListBoxItemPainter
	{
		protected override void DrawItemText(ListBoxItemObjectInfoArgs e)
		{
			var item = e.Item as CheckedListBoxItem;
			var glyph = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13);
			ControlPaint.DrawCheckBox(e.Graphics, glyph, item != null && item.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
			var fore = (e.ItemState & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : e.PaintAppearance.GetForeColor();
			e.Cache.DrawString(e.Text, e.PaintAppearance.Font, e.Cache.GetSolidBrush(fore), Rectangle.FromLTRB(glyph.Right + 3, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom), e.PaintAppearance.GetStringFormat());
		}
	}

	public class BreadCrumbNodeObjectInfoArgs : StyleObjectInfoArgs
	{
		public BreadCrumbNodeObjectInfoArgs(BreadCrumbNode node) { Node = node; }
		public BreadCrumbNode Node { get; }
		public Rectangle CaptionBounds { get; set; }
	}
	public class BaseBreadCrumbNodePainter : ObjectPainter
	{
		public override void DrawObject(ObjectInfoArgs e)
		{
			var n = (BreadCrumbNodeObjectInfoArgs)e;
			e.Cache.DrawString(n.Node.Caption, n.Appearance.Font, e.Cache.GetSolidBrush(GetNodeForeColor(n, e.State)), n.CaptionBounds, n.Appearance.GetStringFormat());
			var w = GetDropDownButtonWidth(n);
			var r = new Rectangle(e.Bounds.Right - w, e.Bounds.Y + e.Bounds.Height / 2 - 2, 6, 4);
			e.Graphics.FillPolygon(e.Cache.GetSolidBrush(GetNodeForeColor(n, e.State)), new[] { new Point(r.X + 1, r.Y - 2), new Point(r.X + 5, r.Y + 2), new Point(r.X + 1, r.Y + 6) });
		}
		public virtual Color GetNodeForeColor(BreadCrumbNodeObjectInfoArgs arg, ObjectState state) { return arg.Appearance.GetForeColor(); }
		public virtual int GetDropDownButtonWidth(BreadCrumbNodeObjectInfoArgs arg) { return 10; }
		public virtual int GetHorzTextIndent(BreadCrumbNodeObjectInfoArgs arg) { return 4; }
	}
	public class SkinBreadCrumbNodePainter : BaseBreadCrumbNodePainter
	{
		public SkinBreadCrumbNodePainter() { }
		public SkinBreadCrumbNodePainter(ISkinProvider provider) { Provider = provider; }
		public ISkinProvider Provider { get; }
		protected virtual SkinElementInfo GetDropDownButtonArrowInfo(BreadCrumbNodeObjectInfoArgs arg) { return new SkinElementInfo(CommonSkins.GetSkin(Provider)[CommonSkins.SkinDropDownButton2], arg.Bounds); }
		protected virtual SkinElementInfo GetEditorButtonInfo(BreadCrumbNodeObjectInfoArgs info, Rectangle bounds) { return new SkinElementInfo(EditorsSkins.GetSkin(Provider)[EditorsSkins.SkinEditorButton], bounds); }
	}

	public class BreadCrumbEditPainter : ButtonEditPainter
	{
		public override void Draw(ControlGraphicsInfoArgs info) { base.Draw(info); }
		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			DrawGlyph(info);
			var vi = (BreadCrumbEditViewInfo)info.ViewInfo;
			if (vi.NodeInfos.Count == 0) DrawText(info);
			foreach (var n in vi.NodeInfos) { n.Cache = info.Cache; vi.NodePainter.DrawObject(n); }
			DrawButtons(info);
		}
		protected override void DrawText(ControlGraphicsInfoArgs info)
		{
			var vi = (BreadCrumbEditViewInfo)info.ViewInfo;
			if (vi.OwnerEdit != null && vi.OwnerEdit.HasTextBox) return;
			DrawString(info, vi.MaskBoxRect, vi.DisplayText, vi.PaintAppearance);
		}
		protected virtual void DrawGlyph(ControlGraphicsInfoArgs info) { }
		protected virtual void DrawRectangle(ControlGraphicsInfoArgs info, Brush brush, Rectangle bounds, int thin)
		{
			info.Graphics.FillRectangle(brush, new Rectangle(bounds.X, bounds.Y, bounds.Width, thin));
			info.Graphics.FillRectangle(brush, new Rectangle(bounds.X, bounds.Bottom - thin, bounds.Width, thin));
			info.Graphics.FillRectangle(brush, new Rectangle(bounds.X, bounds.Y, thin, bounds.Height));
			info.Graphics.FillRectangle(brush, new Rectangle(bounds.Right - thin, bounds.Y, thin, bounds.Height));
		}
		protected virtual void DrawString(ControlGraphicsInfoArgs info, Rectangle bounds, string text, AppearanceObject appearance)
		{
			info.Cache.DrawString(text, appearance.Font, appearance.GetForeBrush(info.Cache), bounds, appearance.GetStringFormat());
		}
	}
}
