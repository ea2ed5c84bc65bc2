// Stand-in for DevExpress (XtraForm, XtraUserControl, XtraScrollableControl, settings): the WinForms Form, UserControl and ScrollableControl with look-and-feel and appearance.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Imitates the DevExpress form, user control and scrollable control on plain WinForms classes:
	/// each keeps an AppearanceObject whose Changed event copies the appearance values its options
	/// enable onto the base control, with the scrollable control copying only the back color.
	/// </summary>
	public enum FormBorderEffect { Default, None, Shadow, Glow }

	/// <summary>A Form with look-and-feel and appearance; the title bar is the window manager's, so the border painter is created but draws only when asked.</summary>
	public class XtraForm : Form
	{
		DevExpress.Skins.XtraForm.FormPainter formPainter;
		readonly DevExpress.LookAndFeel.Helpers.FormUserLookAndFeel lookAndFeel;
		public XtraForm()
		{
			lookAndFeel = new DevExpress.LookAndFeel.Helpers.FormUserLookAndFeel(this);
			Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) base.BackColor = Appearance.BackColor; if (Appearance.Options.UseFont) base.Font = Appearance.Font; if (Appearance.Options.UseForeColor) base.ForeColor = Appearance.ForeColor; };
		}
		public DevExpress.LookAndFeel.Helpers.FormUserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// The glow colors and border effect are only stored here, and nothing in this stub draws a
		/// shadow or glow from them, unlike DevExpress, which uses them for the form border.
		/// </summary>
		public Color ActiveGlowColor { get; set; }
		public Color InactiveGlowColor { get; set; }
		public FormBorderEffect FormBorderEffect { get; set; }
		public FormIconOptions IconOptions { get { return iconOptions ?? (iconOptions = new FormIconOptions(this)); } }
		FormIconOptions iconOptions;
		protected DevExpress.Skins.XtraForm.FormPainter FormPainter { get { return formPainter ?? (formPainter = CreateFormBorderPainter()); } }
		protected virtual DevExpress.Skins.XtraForm.FormPainter CreateFormBorderPainter() { return new DevExpress.Skins.XtraForm.FormPainter(this, LookAndFeel); }
		protected virtual FormBorderEffect GetFormBorderEffect() { return FormBorderEffect; }
		protected override void OnLoad(EventArgs e) { base.OnLoad(e); formPainter = CreateFormBorderPainter(); }
	}

	/// <summary>The form's icon, set through the options as the designer does.</summary>
	public class FormIconOptions
	{
		readonly Form form;
		public FormIconOptions(Form form) { this.form = form; }
		public Icon Icon { get { return form.Icon; } set { form.Icon = value; } }
	}

	/// <summary>A UserControl with look-and-feel and appearance.</summary>
	public class XtraUserControl : UserControl
	{
		UserLookAndFeel lookAndFeel;
		public XtraUserControl()
		{
			Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) base.BackColor = Appearance.BackColor; if (Appearance.Options.UseFont) SetFontUnscaled(Appearance.Font); if (Appearance.Options.UseForeColor) base.ForeColor = Appearance.ForeColor; };
		}
		// Mono fixes the scaling dimensions when AutoScaleMode is set and scales at every later font change; Windows Forms
		// takes them at the first font change when the designer stored none, so the font a parent's designer gives does not scale the control.
		void SetFontUnscaled(Font font)
		{
			if (AutoScaleMode != AutoScaleMode.Font) { base.Font = font; return; }
			AutoScaleMode = AutoScaleMode.None; base.Font = font; AutoScaleMode = AutoScaleMode.Font;
		}
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	/// <summary>A ScrollableControl with appearance; the scroll state lives in the fields derived controls reach.</summary>
	public class XtraScrollableControl : ScrollableControl
	{
		Rectangle displayRect;
		Size requestedScrollMargin, scrollMargin, userAutoScrollMinSize;
		UserLookAndFeel lookAndFeel;
		public XtraScrollableControl()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ContainerControl, true);
			AutoScroll = true;
			Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) base.BackColor = Appearance.BackColor; Invalidate(); };
		}
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
		public static int DefaultVScrollBarWidth { get { return SystemInformation.VerticalScrollBarWidth; } }
		public static int DefaultHScrollBarHeight { get { return SystemInformation.HorizontalScrollBarHeight; } }
		public bool HScrollVisible { get { return HScroll; } protected set { HScroll = value; } }
		public bool VScrollVisible { get { return VScroll; } protected set { VScroll = value; } }
		public override Color BackColor { get { return base.BackColor; } set { Appearance.BackColor = value; base.BackColor = value; } }

		protected virtual bool ApplyScrollbarChanges(Rectangle display) { displayRect = display; return SetDisplayRectangleSize(display.Width, display.Height); }
		protected virtual bool SetDisplayRectangleSize(int width, int height)
		{
			var changed = displayRect.Width != width || displayRect.Height != height;
			displayRect.Size = new Size(width, height);
			if (AutoScrollMinSize != displayRect.Size && AutoScroll) { userAutoScrollMinSize = displayRect.Size; }
			return changed;
		}
		protected virtual void ForceUpdate() { PerformLayout(); Invalidate(); }
		/// <summary>
		/// The empty body here computes no scroll bar rectangles.
		/// </summary>
		protected virtual void InitScrollsRects() { }
		protected virtual void SyncScrollbars() { AdjustFormScrollbars(AutoScroll); }
		protected virtual void PerformNCAreaLayout() { PerformLayout(); }
		VScrollBarViewInfoWithHandler vscrollInfo;
		protected virtual VScrollBarViewInfoWithHandler CreateVScrollBar() { return new VScrollBarViewInfoWithHandler(this); }
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (vscrollInfo == null) vscrollInfo = CreateVScrollBar();
			vscrollInfo.OnOwnerLayout(VerticalScroll.Visible);
		}
		public virtual void ImmediatelyScrollToTop() { AutoScrollPosition = Point.Empty; }
		internal bool ScrollOnMouseWheel { get; set; } = true;
		protected override void OnMouseWheel(MouseEventArgs e) { if (ScrollOnMouseWheel) base.OnMouseWheel(e); }
	}

	public static class WindowsFormsSettings
	{
		/// <summary>
		/// These settings are only stored in this stub, and nothing here reads them, unlike
		/// DevExpress, where they change scrolling, high-contrast tracking and DPI scaling across
		/// the application.
		/// </summary>
		public static DefaultBoolean AllowPixelScrolling { get; set; }
		public static DefaultBoolean TrackSystemHighContrastMode { get; set; }
		public static bool AllowDpiScale { get; set; }
		public static void EnableFormSkins() { SkinManager.EnableFormSkins(); }
	}

	/// <summary>Turns the mouse-wheel scrolling of one scrollable control off or on.</summary>
	public class ScrollHelper
	{
		readonly XtraScrollableControl control;
		public ScrollHelper(Control control) { this.control = control as XtraScrollableControl; }
		public void EnableScrollOnMouseWheel(bool enable) { if (control != null) control.ScrollOnMouseWheel = enable; }
	}
}

namespace DevExpress.Skins.XtraForm
{
	/// <summary>Paints a form caption (text in the title band) when asked.</summary>
	public class FormPainter
	{
		public FormPainter(Control owner, ISkinProvider provider) { Owner = owner; Provider = provider; }
		public Control Owner { get; }
		public ISkinProvider Provider { get; }
		public virtual string Text { get { return Owner.Text; } }
		public Rectangle TextBounds { get; set; }
		public bool IsWindowActive { get { var f = Owner as Form; return f != null && Form.ActiveForm == f; } }
		public virtual AppearanceObject GetDefaultAppearance() { var a = new AppearanceObject(); a.Font = SystemFonts.CaptionFont; a.ForeColor = SystemColors.ActiveCaptionText; return a; }
		protected virtual void DrawText(GraphicsCache cache)
		{
			var a = GetDefaultAppearance();
			cache.DrawString(Text, a.Font, a.GetForeBrush(cache), TextBounds, a.GetStringFormat());
		}
		/// <summary>
		/// Only the caption text is drawn in this stub, with system caption font and color, and no
		/// skin elements or caption buttons.
		/// </summary>
		public void Draw(GraphicsCache cache, Rectangle captionBounds) { TextBounds = captionBounds; DrawText(cache); }
	}
}

