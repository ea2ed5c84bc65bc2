// Stand-in for DevExpress (ToolTipController, SuperToolTip, tooltip view infos): a borderless tip window that measures and paints through the view info.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.ToolTip.ViewInfo;

namespace DevExpress.Utils
{
	public enum ToolTipType { Default, Standard, SuperTip, Flyout }
	public enum ToolTipStyle { Default, Windows7, WindowsXP, Windows }
	public enum ToolTipLocation { Default, BottomRight, BottomLeft, TopRight, TopLeft, RightCenter, LeftCenter, TopCenter, BottomCenter, RightTop, RightBottom, LeftTop, LeftBottom }
	public enum ToolTipIconType { None, Information, Warning, Error, Question, Application, Exclamation, Asterisk, Hand, WindLogo }

	public class ToolTipItem { public string Text { get; set; } public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default; }
	public class ToolTipTitleItem : ToolTipItem { }
	public class ToolTipItemCollection : List<ToolTipItem> { public ToolTipItem Add(string text) { var item = new ToolTipItem { Text = text }; Add(item); return item; } }
	public class ToolTipSeparatorItem : ToolTipItem { }

	/// <summary>A tip made of a title and text items.</summary>
	public class SuperToolTip
	{
		public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
		public int MaxWidth { get; set; }
		public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
		public bool IsEmpty { get { return Items.Count == 0; } }
		public string GetText() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text)); }
	}

	public class ToolTipControllerShowEventArgs : EventArgs
	{
		public string ToolTip { get; set; }
		public string Title { get; set; }
		public bool Show { get; set; } = true;
		public SuperToolTip SuperTip { get; set; }
		public ToolTipType ToolTipType { get; set; }
		public Control SelectedControl { get; set; }
		public object SelectedObject { get; set; }
		public ToolTipLocation ToolTipLocation { get; set; }
	}
	public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

	/// <summary>Shows text tips for the controls it is set on, or on request (ShowHint/HideHint).</summary>
	public class ToolTipController : Component
	{
		/// <summary>Whether the tip shows a beak pointing at the control (a drawing setting the stand-in keeps).</summary>
		public bool ShowBeak { get; set; }
		/// <summary>Whether a click on the shown tip closes it.</summary>
		public DefaultBoolean CloseOnClick { get; set; } = DefaultBoolean.Default;
		/// <summary>The corner radius of the tip (a drawing setting the stand-in keeps).</summary>
		public int RoundRadius { get; set; } = 7;
		/// <summary>Where the tip shows beside the control (a drawing setting the stand-in keeps).</summary>
		public ToolTipLocation ToolTipLocation { get; set; }
		static ToolTipController defaultController;
		public static ToolTipController DefaultController { get { return defaultController ?? (defaultController = new ToolTipController()); } }

		readonly Dictionary<Control, string> tips = new Dictionary<Control, string>();
		readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
		TipWindow window;
		Timer popTimer;

		public ToolTipController() { }
		public ToolTipController(IContainer container) { if (container != null) container.Add(this); }

		public event ToolTipControllerBeforeShowEventHandler BeforeShow;

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
		public AppearanceObject Style { get { return Appearance; } }
		public ToolTipStyle ToolTipStyle { get; set; }
		public ToolTipType ToolTipType { get; set; }
		public int AutoPopDelay { get; set; } = 5000;
		/// <summary>
		/// InitialDelay and ReshowDelay are never read in this stub: a tip opens on the control's
		/// MouseHover event, whereas DevExpress waits these delays before showing a tip.
		/// </summary>
		public int InitialDelay { get; set; } = 500;
		public int ReshowDelay { get; set; } = 100;
		public bool Active { get; set; } = true;
		/// <summary>
		/// Never read in this stub, so markup in tip text shows as literal characters; DevExpress
		/// renders the HTML tags it supports when this is true.
		/// </summary>
		public bool AllowHtmlText { get; set; }
		public bool Rounded { get; set; }
		public ToolTipType CurrentToolTipType { get; protected set; }
		public SuperToolTip SuperTooltip { get; protected set; }
		protected internal string CurrentText { get; private set; }
		protected internal string CurrentTitle { get; private set; }

		public void SetToolTip(Control control, string text)
		{
			if (control == null) return;
			if (!tips.ContainsKey(control)) { control.MouseHover += OnControlHover; control.MouseLeave += OnControlLeave; control.Disposed += (s, e) => tips.Remove(control); }
			tips[control] = text;
		}
		public string GetToolTip(Control control) { string t; return tips.TryGetValue(control, out t) ? t : null; }
		/// <summary>The bold line above the control's tip.</summary>
		public void SetTitle(Control control, string title) { if (control != null) titles[control] = title; }
		public string GetTitle(Control control) { string t; return control != null && titles.TryGetValue(control, out t) ? t : null; }
		/// <summary>
		/// The stub flattens the super tip to its items' text joined by line breaks, so titles,
		/// separators and formatting are lost; DevExpress shows the super tip with its own layout.
		/// </summary>
		public void SetSuperTip(Control control, SuperToolTip tip) { SetToolTip(control, tip == null ? null : tip.GetText()); }

		void OnControlHover(object sender, EventArgs e)
		{
			var c = (Control)sender;
			string t;
			if (Active && tips.TryGetValue(c, out t) && !string.IsNullOrEmpty(t)) ShowHint(new ToolTipControllerShowEventArgs { ToolTip = t, Title = GetTitle(c), SelectedControl = c }, Cursor.Position + new Size(0, 20));
		}
		void OnControlLeave(object sender, EventArgs e) { HideHint(); }

		public void ShowHint(string text) { ShowHint(text, Cursor.Position + new Size(0, 20)); }
		public void ShowHint(string text, Point screenLocation) { ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text }, screenLocation); }
		public void ShowHint(string text, string title, Point screenLocation) { ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text, Title = title }, screenLocation); }
		public void ShowHint(string text, Control control, ToolTipLocation location) { ShowHint(text, control.PointToScreen(new Point(0, control.Height))); }
		/// <summary>Shows the hint at the screen point (the stand-in's hint window opens below and to the right of it, whatever the location).</summary>
		public void ShowHint(string text, ToolTipLocation location, Point screenLocation) { ShowHint(text, screenLocation); }
		public void ShowHint(ToolTipControllerShowEventArgs args) { ShowHint(args, Cursor.Position + new Size(0, 20)); }
		public virtual void ShowHint(ToolTipControllerShowEventArgs args, Point screenLocation)
		{
			if (BeforeShow != null) BeforeShow(this, args);
			if (!args.Show || (string.IsNullOrEmpty(args.ToolTip) && args.SuperTip == null)) { HideHint(); return; }
			CurrentToolTipType = args.SuperTip != null ? ToolTipType.SuperTip : args.ToolTipType;
			SuperTooltip = args.SuperTip;
			CurrentText = args.SuperTip != null ? args.SuperTip.GetText() : args.ToolTip;
			CurrentTitle = args.Title;
			var vi = CreateViewInfo();
			vi.Controller = this;
			vi.Text = CurrentText;
			vi.Title = CurrentTitle;
			if (window == null || window.IsDisposed) window = new TipWindow(this);
			window.Show(vi, screenLocation);
			if (popTimer == null) { popTimer = new Timer(); popTimer.Tick += (s, e) => HideHint(); }
			popTimer.Stop();
			if (AutoPopDelay > 0) { popTimer.Interval = AutoPopDelay; popTimer.Start(); }
		}
		public void HideHint()
		{
			if (popTimer != null) popTimer.Stop();
			if (window != null && !window.IsDisposed) window.Hide();
		}

		protected virtual ToolTipViewInfoBase CreateViewInfo()
		{
			return CurrentToolTipType == ToolTipType.SuperTip ? new ToolTipViewInfoSuperTip(SuperTooltip) : new ToolTipViewInfo();
		}

		protected virtual void DrawString(GraphicsCache cache, string text, AppearanceObject appearance, Rectangle bounds)
		{
			cache.DrawString(text, appearance.Font, appearance.GetForeBrush(cache), bounds, appearance.GetStringFormat());
		}
		internal void DrawStringCore(GraphicsCache cache, string text, AppearanceObject appearance, Rectangle bounds) { DrawString(cache, text, appearance, bounds); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) { if (window != null) window.Dispose(); if (popTimer != null) popTimer.Dispose(); }
			base.Dispose(disposing);
		}

		sealed class TipWindow : Form
		{
			readonly ToolTipController owner;
			ToolTipViewInfoBase viewInfo;
			public TipWindow(ToolTipController owner)
			{
				this.owner = owner;
				FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; TopMost = true;
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			}
			protected override bool ShowWithoutActivation { get { return true; } }
			public void Show(ToolTipViewInfoBase vi, Point location)
			{
				viewInfo = vi;
				vi.Calculate();
				// A tip takes no clicks: where it would open under the mouse pointer it opens below it, so a click reaches the control.
				Bounds = new Rectangle(location, vi.ToolTipSize);
				if (Bounds.Contains(Cursor.Position)) Top = Cursor.Position.Y + 20;
				Invalidate();
				if (!Visible) Show();
			}
			protected override void OnClick(EventArgs e) { base.OnClick(e); if (owner.CloseOnClick == DefaultBoolean.True) owner.HideHint(); }
			protected override void OnPaint(PaintEventArgs e)
			{
				if (viewInfo == null) return;
				using (var cache = new GraphicsCache(e.Graphics)) viewInfo.Draw(cache, ClientRectangle);
			}
		}
	}
}

namespace DevExpress.Utils.ToolTip.ViewInfo
{
	using DevExpress.Utils.ViewInfo;

	/// <summary>Measures a tip (text plus padding) and paints it: background, border, title and text.</summary>
	public abstract class ToolTipViewInfoBase
	{
		protected ToolTipViewInfoBase() { }
		public ToolTipController Controller { get; set; }
		public string Text { get; set; }
		public string Title { get; set; }
		public Size ToolTipSize { get; protected set; }
		public GraphicsInfo GraphicsInfo { get { return GraphicsInfo.Default; } }
		protected AppearanceObject Appearance { get { return Controller == null ? new AppearanceObject() : Controller.Appearance; } }
		public virtual void Calculate() { ToolTipSize = CalcToolTipSize(); }
		protected virtual Size CalcTextSize(string text, AppearanceObject appearance)
		{
			if (string.IsNullOrEmpty(text)) return Size.Empty;
			GraphicsInfo.Default.AddGraphics(null);
			try { return Size.Ceiling(appearance.CalcTextSize(GraphicsInfo.Default.Cache, text, 0)); }
			finally { GraphicsInfo.Default.ReleaseGraphics(); }
		}
		protected virtual Size CalcToolTipSize()
		{
			var t = CalcTextSize(Text, Appearance);
			var h = CalcTextSize(Title, Controller == null ? Appearance : Controller.AppearanceTitle);
			return new Size(Math.Max(t.Width, h.Width) + 8, t.Height + h.Height + 6);
		}
		public virtual void Draw(GraphicsCache cache, Rectangle bounds)
		{
			var a = Appearance;
			cache.FillRectangle(a.BackColor.IsEmpty ? SystemColors.Info : a.BackColor, bounds);
			cache.DrawRectangle(cache.GetPen(a.BorderColor.IsEmpty ? SystemColors.InfoText : a.BorderColor), new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1));
			var r = Rectangle.Inflate(bounds, -4, -3);
			if (!string.IsNullOrEmpty(Title) && Controller != null)
			{
				var hs = CalcTextSize(Title, Controller.AppearanceTitle);
				Controller.DrawStringCore(cache, Title, Controller.AppearanceTitle, new Rectangle(r.X, r.Y, r.Width, hs.Height));
				r = new Rectangle(r.X, r.Y + hs.Height, r.Width, r.Height - hs.Height);
			}
			if (Controller != null) Controller.DrawStringCore(cache, Text, a, r);
		}
	}
	public class ToolTipViewInfo : ToolTipViewInfoBase { }
	/// <summary>
	/// Measures and paints like the plain view info, from the flattened text, and never reads
	/// SuperTip; DevExpress lays out each item of the super tip.
	/// </summary>
	public class ToolTipViewInfoSuperTip : ToolTipViewInfoBase
	{
		public ToolTipViewInfoSuperTip(SuperToolTip superTip) { SuperTip = superTip; }
		public SuperToolTip SuperTip { get; }
	}
}
