// Stand-in for DevExpress (XtraEditors base controls): plain WinForms controls that lay out through a view info and paint through a painter.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	/// <summary>A control with look-and-feel, border style and tooltip.</summary>
	public class BaseControl : Control, ISupportInitialize
	{
		UserLookAndFeel lookAndFeel;
		BorderStyles borderStyle = BorderStyles.Default;
		string toolTip;
		ToolTipController toolTipController;
		int initCount;

		public BaseControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		public virtual UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
		[DefaultValue(BorderStyles.Default)]
		public virtual BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; LayoutChanged(); } }
		public string ToolTip { get { return toolTip; } set { toolTip = value; UpdateToolTip(); } }
		/// <summary>
		/// ToolTipTitle and SuperTip are only stored in this stub and never reach the tooltip
		/// controller, unlike DevExpress, where a title or super tip set here is what the control
		/// shows on hover.
		/// </summary>
		public string ToolTipTitle { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public ToolTipController ToolTipController { get { return toolTipController; } set { toolTipController = value; UpdateToolTip(); } }
		public bool IsDesignMode { get { return DesignMode; } }
		public bool IsLoading { get { return initCount > 0; } }
		protected bool IsDisposing { get; private set; }

		void UpdateToolTip() { (toolTipController ?? ToolTipController.DefaultController).SetToolTip(this, toolTip); }

		public virtual void BeginInit() { initCount++; }
		public virtual void EndInit() { if (initCount > 0 && --initCount == 0) { OnLoaded(); LayoutChanged(); } }

		protected virtual void OnLoaded() { }
		public virtual void LayoutChanged() { if (IsHandleCreated) { PerformLayout(); Invalidate(); } }
		public virtual void Refresh(bool layout) { LayoutChanged(); }

		protected override void OnCreateControl() { base.OnCreateControl(); if (initCount == 0) OnLoaded(); }
		protected override void Dispose(bool disposing) { IsDisposing = true; base.Dispose(disposing); }
	}

	/// <summary>A control painted by its painter from its view info.</summary>
	public class BaseStyleControl : BaseControl, IAppearanceOwner
	{
		BaseStyleControlViewInfo viewInfo;
		BaseControlPainter painter;
		readonly AppearanceObject appearance = new AppearanceObject();

		public BaseStyleControl() { appearance.Changed += (s, e) => OnAppearanceChanged(); }

		public virtual AppearanceObject Appearance { get { return appearance; } }
		protected virtual BaseStyleControlViewInfo CreateViewInfo() { return new BaseStyleControlViewInfo(this); }
		protected virtual BaseControlPainter CreatePainter() { return new BaseControlPainter(); }
		protected internal BaseStyleControlViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
		public BaseStyleControlViewInfo GetViewInfo() { return ViewInfo; }
		protected internal BaseControlPainter Painter { get { return painter ?? (painter = CreatePainter()); } }
		bool IAppearanceOwner.IsLoading { get { return IsLoading; } }

		protected virtual void OnAppearanceChanged() { LayoutChanged(); }

		public override Color BackColor { get { return appearance.Options.UseBackColor ? appearance.BackColor : base.BackColor; } set { appearance.BackColor = value; base.BackColor = value; } }
		public override Color ForeColor { get { return appearance.Options.UseForeColor ? appearance.ForeColor : base.ForeColor; } set { appearance.ForeColor = value; base.ForeColor = value; } }
		public override Font Font { get { return appearance.Options.UseFont ? appearance.Font : base.Font; } set { appearance.Font = value; base.Font = value; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			using (var cache = new GraphicsCache(e.Graphics))
			{
				ViewInfo.CalcViewInfo(e.Graphics, ClientRectangle);
				Painter.Draw(new ControlGraphicsInfoArgs(ViewInfo, cache, ClientRectangle));
			}
		}
		protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); ViewInfo.State = ObjectState.Hot; Invalidate(); }
		protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); ViewInfo.State = ObjectState.Normal; Invalidate(); }
		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); ViewInfo.State = ObjectState.Pressed; Invalidate(); }
		// The Click handlers run before mouse up and may hold a dialog open meanwhile: hot is where the pointer is now.
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); ViewInfo.State = ClientRectangle.Contains(PointToClient(MousePosition)) ? ObjectState.Hot : ObjectState.Normal; Invalidate(); }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); LayoutChanged(); }
	}

	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

	/// <summary>A label: draws its text with its appearance; sizes itself to the text unless AutoSizeMode is None.</summary>
	public class LabelControl : BaseStyleControl
	{
		LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
		public LabelControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; }
		public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; AdjustSize(); } }
		public bool AutoEllipsis { get; set; }
		public bool AllowHtmlString { get; set; }
		public event DevExpress.Utils.HyperlinkClickEventHandler HyperlinkClick;
		protected void RaiseHyperlinkClick(DevExpress.Utils.HyperlinkClickEventArgs e) { if (HyperlinkClick != null) HyperlinkClick(this, e); }
		// The text is drawn as one block, so a click on an html label with a link opens its first link.
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var m = AllowHtmlString ? System.Text.RegularExpressions.Regex.Match(Text ?? string.Empty, @"<(?:a\s+)?href\s*=\s*""?([^"">]*)""?\s*>(.*?)</(?:a|href)>", System.Text.RegularExpressions.RegexOptions.IgnoreCase) : System.Text.RegularExpressions.Match.Empty;
			if (m.Success) RaiseHyperlinkClick(new DevExpress.Utils.HyperlinkClickEventArgs { Link = m.Groups[1].Value, Text = m.Groups[2].Value, MouseArgs = e });
		}
		public Image Image { get { return Appearance.Image; } set { Appearance.Image = value; } }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new LabelControlViewInfo(this); }
		protected override BaseControlPainter CreatePainter() { return new LabelControlPainter(); }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AdjustSize(); }
		protected override void OnAppearanceChanged() { base.OnAppearanceChanged(); AdjustSize(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustSize(); }
		public override Size GetPreferredSize(Size proposedSize)
		{
			using (var g = CreateGraphics())
			{
				var width = autoSizeMode == LabelAutoSizeMode.Vertical ? Width - Padding.Horizontal : 0;
				var text = string.IsNullOrEmpty(Text) ? " " : Text;
				// measured as drawn: wrapped when the label grows downwards, a mnemonic '&' takes no room
				var format = GetTextFormat(Appearance);
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				var s = Size.Ceiling(AllowHtmlString ? HtmlText.Draw(g, text, Appearance.Font, null, new RectangleF(0, 0, width, 0), GetTextFormat(Appearance)) : Appearance.CalcTextSize(g, format, text, width));
				return new Size(autoSizeMode == LabelAutoSizeMode.Vertical ? Width : s.Width + Padding.Horizontal, s.Height + Padding.Vertical);
			}
		}
		/// <summary>The format the text is drawn with: cut with an ellipsis when AutoEllipsis, wrapped when the label grows downwards.</summary>
		internal StringFormat GetTextFormat(AppearanceObject appearance)
		{
			var f = appearance.GetStringFormat();
			if (AutoEllipsis) f.Trimming = StringTrimming.EllipsisCharacter;
			if (autoSizeMode == LabelAutoSizeMode.Vertical) f.FormatFlags &= ~StringFormatFlags.NoWrap;
			return f;
		}
		void AdjustSize()
		{
			if (autoSizeMode == LabelAutoSizeMode.None || IsLoading || !IsHandleCreated && Parent == null) { Invalidate(); return; }
			Size = GetPreferredSize(Size.Empty);
		}
		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); AdjustSize(); }
	}
	public enum ImageAlignToText { None, LeftCenter, RightCenter, TopCenter, BottomCenter }

	public enum ImageLocation { Default, BeforeText, AfterText, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
	public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }

	public class SimpleButtonImageOptions : DevExpress.Utils.ImageOptions
	{
		readonly Control owner;
		Image image; ImageLocation location;
		internal SimpleButtonImageOptions(Control owner) { this.owner = owner; }
		public override Image Image { get { return image ?? (SvgImage == null ? null : new DevExpress.Utils.Svg.SvgBitmap(SvgImage).Render(SvgImageSize.IsEmpty ? null : SvgImageSize, null)); } set { image = value; owner.Invalidate(); } }
		public ImageLocation Location { get { return location; } set { location = value; owner.Invalidate(); } }
		public ImageList ImageList { get; set; }
		public int ImageToTextIndent { get; set; }
		public ImageAlignToText ImageToTextAlignment { get; set; }
		public DefaultBoolean AllowGlyphSkinning { get; set; }
	}

	/// <summary>A push button: painted by its view info and painter, raises Click on mouse up inside or on Space/Enter.</summary>
	public class BaseButton : BaseStyleControl, IButtonControl
	{
		bool allowFocus = true;
		public BaseButton() { SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true); ImageOptions = new SimpleButtonImageOptions(this); }
		protected override Size DefaultSize { get { return new Size(75, 23); } }
		public SimpleButtonImageOptions ImageOptions { get; }
		public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
		public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
		public ImageList ImageList { get { return ImageOptions.ImageList; } set { ImageOptions.ImageList = value; } }
		public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
		public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;
		public virtual bool AllowFocus { get { return allowFocus; } set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); } }
		public DialogResult DialogResult { get; set; }
		public bool AutoWidthInLayoutControl { get; set; }
		public virtual void NotifyDefault(bool value) { IsDefault = value; Invalidate(); }
		public bool IsDefault { get; private set; }
		public void PerformClick() { if (CanSelect || Enabled) OnClick(EventArgs.Empty); }
		// Mono's form closes the moment its DialogResult is set, so the button's result is held in the form's field while the Click handlers run.
		static readonly System.Reflection.FieldInfo formDialogResultField = typeof(Form).GetField("dialog_result", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		protected override void OnClick(EventArgs e)
		{
			// As a Windows Forms button: the form holds the button's result while the Click handlers run and closes with it
			// after them, unless a handler reset it, closed the form itself or threw.
			var form = FindForm();
			if (form == null || DialogResult == DialogResult.None) { base.OnClick(e); return; }
			var before = form.DialogResult;
			var closedByHandler = false;
			FormClosingEventHandler closing = (s, a) => closedByHandler = true;
			form.FormClosing += closing;
			if (formDialogResultField != null) formDialogResultField.SetValue(form, DialogResult); else form.DialogResult = DialogResult;
			try { base.OnClick(e); }
			catch { if (!closedByHandler && formDialogResultField != null) formDialogResultField.SetValue(form, before); throw; }
			finally { form.FormClosing -= closing; }
			if (!closedByHandler && form.DialogResult == DialogResult) form.DialogResult = DialogResult;
		}
		protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space) PerformClick(); }
		protected override bool ProcessDialogKey(Keys keyData) { if (keyData == Keys.Enter && Focused) { PerformClick(); return true; } return base.ProcessDialogKey(keyData); }
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
		protected virtual bool CanAnimateCore { get { return false; } }
		public override Size GetPreferredSize(Size proposedSize)
		{
			using (var g = CreateGraphics())
			{
				var s = Size.Ceiling(Appearance.CalcTextSize(g, Text, 0));
				if (Image != null) s.Width += Image.Width + 4;
				return new Size(s.Width + 16, Math.Max(s.Height, Image == null ? 0 : Image.Height) + 10);
			}
		}
	}

	public class SimpleButton : BaseButton
	{
		/// <summary>Whether the tool tip may hold HTML tags (a drawing setting the stand-in keeps).</summary>
		public DevExpress.Utils.DefaultBoolean AllowHtmlTextInToolTip { get; set; }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new SimpleButtonViewInfo(this); }
		protected override BaseControlPainter CreatePainter() { return new SimpleButtonPainter(); }
		public new SimpleButtonViewInfo GetViewInfo() { return (SimpleButtonViewInfo)ViewInfo; }
		public override string Text { get { return base.Text; } set { base.Text = value; } }
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
	}

	/// <summary>A button that drops down a menu or popup control on click (or on its arrow).</summary>
	public class DropDownButton : SimpleButton
	{
		public DropDownButton() { }
		public Component DropDownControl { get; set; }
		/// <summary>The bar manager whose menus the drop-down menu follows.</summary>
		public DevExpress.XtraBars.BarManager MenuManager { get; set; }
		public DropDownArrowStyle DropDownArrowStyle { get; set; } = DropDownArrowStyle.Default;
		public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle { get; set; }
		public bool ActAsDropDown { get; set; }
		/// <summary>
		/// IsOpened is never set to true in this stub, unlike DevExpress, where it reports true
		/// while the drop-down is shown.
		/// </summary>
		public bool IsOpened { get; private set; }
		public event ShowDropDownControlEventHandler ShowDropDownControl;
		public event CancelEventHandler QueryCloseUp;
		public event EventHandler ArrowButtonClick;
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new DropDownButtonViewInfo(this); }
		protected override BaseControlPainter CreatePainter() { return new SimpleButtonPainter(); }
		public new DropDownButtonViewInfo GetViewInfo() { return (DropDownButtonViewInfo)ViewInfo; }
		protected override void OnClick(EventArgs e)
		{
			// Without a split part (arrow shown inside the button, or hidden) the whole button opens the drop-down.
			if (ActAsDropDown || (DropDownArrowStyle == DropDownArrowStyle.Show || DropDownArrowStyle == DropDownArrowStyle.Hide) && DropDownControl != null ||
			    DropDownArrowStyle == DropDownArrowStyle.SplitButton && PointToClient(Cursor.Position).X > Width - 18)
			{
				if (ArrowButtonClick != null) ArrowButtonClick(this, e);
				ShowDropDown();
				return;
			}
			base.OnClick(e);
		}
		public Size CalcBestSize() { return GetPreferredSize(Size.Empty) + new Size(DropDownControl != null ? 18 : 0, 0); }
		public void ShowDropDown()
		{
			var dropDownControl = DropDownControl;
			if (ShowDropDownControl != null)
			{
				var args = new ShowDropDownControlEventArgs(dropDownControl);
				ShowDropDownControl(this, args);
				dropDownControl = args.DropDownControl;
			}
			var p = PointToScreen(new Point(0, Height));
			var menu = dropDownControl as DevExpress.XtraBars.PopupMenu;
			if (menu != null) { menu.ShowPopup(p); return; }
			var pcc = dropDownControl as DevExpress.XtraBars.PopupControlContainer;
			if (pcc != null) pcc.ShowPopup(p);
		}
		public void HideDropDown()
		{
			var menu = DropDownControl as DevExpress.XtraBars.PopupMenu;
			if (menu != null) menu.HidePopup();
			var pcc = DropDownControl as DevExpress.XtraBars.PopupControlContainer;
			if (pcc != null) pcc.HidePopup();
		}
	}

	/// <summary>A toggle button: Checked flips on click; buttons of one GroupIndex on a parent act as radio buttons.</summary>
	public class CheckButton : SimpleButton
	{
		bool isChecked;
		public event EventHandler CheckedChanged;
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				if (value && GroupIndex >= 0 && Parent != null)
					foreach (Control c in Parent.Controls) { var b = c as CheckButton; if (b != null && b != this && b.GroupIndex == GroupIndex) b.Checked = false; }
				Invalidate();
				if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
			}
		}
		public int GroupIndex { get; set; } = -1;
		public bool AllowAllUnchecked { get; set; }
		protected override void OnClick(EventArgs e)
		{
			if (!Checked || GroupIndex < 0 || AllowAllUnchecked) Checked = !Checked;
			base.OnClick(e);
		}
	}

	/// <summary>A container painted by an object painter from a GroupObjectInfoArgs: border (and caption for a group).</summary>
	public class PanelControl : BaseControl, IPanelControlOwner, IAppearanceOwner
	{
		GroupObjectInfoArgs viewInfo;
		ObjectPainter painter;
		public PanelControl() { SetStyle(ControlStyles.ContainerControl, true); Appearance.Changed += (s, e) => Invalidate(); }
		public AppearanceObject Appearance { get { return ViewInfo.Appearance; } }
		public GroupObjectInfoArgs ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
		protected ObjectPainter Painter { get { return painter ?? (painter = CreatePainter()); } }
		/// <summary>
		/// AutoScroll is only stored here: the panel derives from a plain Control, so its children
		/// are never scrolled, unlike the DevExpress panel, which scrolls content that overflows
		/// it.
		/// </summary>
		public bool AutoScroll { get; set; }
		bool IAppearanceOwner.IsLoading { get { return IsLoading; } }
		protected virtual GroupObjectInfoArgs CreateViewInfo() { return new GroupObjectInfoArgs { ShowCaption = false }; }
		protected virtual ObjectPainter CreatePainter() { return BorderStyle == BorderStyles.NoBorder ? new EmptyBorderPainter() : (ObjectPainter)new BorderPainter(); }
		public override BorderStyles BorderStyle { get { return base.BorderStyle; } set { painter = null; base.BorderStyle = value; } }
		public override Color BackColor { get { return Appearance.Options.UseBackColor ? Appearance.BackColor : base.BackColor; } set { Appearance.BackColor = value; base.BackColor = value; } }
		public override Color ForeColor { get { return Appearance.Options.UseForeColor ? Appearance.ForeColor : base.ForeColor; } set { Appearance.ForeColor = value; base.ForeColor = value; } }
		public override Font Font { get { return Appearance.Options.UseFont ? Appearance.Font : base.Font; } set { Appearance.Font = value; base.Font = value; } }
		protected virtual void UpdateViewInfo(Graphics g)
		{
			ViewInfo.Bounds = ClientRectangle;
			ViewInfo.Caption = Text;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			using (var cache = new GraphicsCache(e.Graphics))
			{
				UpdateViewInfo(e.Graphics);
				ViewInfo.Cache = cache;
				if (!BackColor.IsEmpty && BackColor.A == 255) cache.FillRectangle(BackColor, ClientRectangle);
				try { Painter.DrawObject(ViewInfo); } finally { ViewInfo.Cache = null; }
			}
		}
		public override Rectangle DisplayRectangle
		{
			get
			{
				UpdateViewInfo(null);
				var r = Painter.GetObjectClientRectangle(ViewInfo);
				return Rectangle.FromLTRB(r.Left + Padding.Left, r.Top + Padding.Top, r.Right - Padding.Right, r.Bottom - Padding.Bottom);
			}
		}
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); PerformLayout(); Invalidate(); }
		Color IPanelControlOwner.GetForeColor() { return ForeColor; }
		void IPanelControlOwner.OnCustomDrawCaption(GroupCaptionCustomDrawEventArgs e) { OnCustomDrawCaption(e); }
		protected virtual void OnCustomDrawCaption(GroupCaptionCustomDrawEventArgs e) { }
	}

	/// <summary>A panel with a caption band (drawn by its group painter).</summary>
	public class GroupControl : PanelControl
	{
		readonly AppearanceObject appearanceCaption = new AppearanceObject();
		public GroupControl() { appearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); }; }
		public virtual AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
		public bool ShowCaption { get; set; } = true;
		public Locations CaptionLocation { get; set; } = Locations.Top;
		public event GroupCaptionCustomDrawEventHandler CustomDrawCaption;
		protected override GroupObjectInfoArgs CreateViewInfo() { return new GroupObjectInfoArgs(); }
		protected override ObjectPainter CreatePainter() { return new SkinGroupObjectPainter(this, LookAndFeel.ActiveLookAndFeel); }
		protected override void UpdateViewInfo(Graphics g)
		{
			base.UpdateViewInfo(g);
			ViewInfo.ShowCaption = ShowCaption;
			ViewInfo.AppearanceCaption = AppearanceCaption;
			var h = ShowCaption ? AppearanceCaption.Font.Height + 8 : 0;
			// CaptionLocation is ignored in this stub: the caption band is always laid out along
			// the top edge, unlike DevExpress, which places it on the left, right or bottom edge
			// when that location is set.
			ViewInfo.CaptionBounds = new Rectangle(0, 0, Width, h);
		}
		protected override void OnCustomDrawCaption(GroupCaptionCustomDrawEventArgs e) { if (CustomDrawCaption != null) CustomDrawCaption(this, e); }
	}
	public class GroupCaptionCustomDrawEventArgs : EventArgs
	{
		public GroupCaptionCustomDrawEventArgs(GraphicsCache cache, ObjectPainter painter, GroupObjectInfoArgs info) { Cache = cache; Painter = painter; Info = info; }
		public GraphicsCache Cache { get; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public ObjectPainter Painter { get; }
		public GroupObjectInfoArgs Info { get; }
		public Rectangle CaptionBounds { get { return Info.CaptionBounds; } }
		public bool Handled { get; set; }
	}

	public delegate void GroupCaptionCustomDrawEventHandler(object sender, GroupCaptionCustomDrawEventArgs e);
}
