// Stand-in for DevExpress (XtraTab): a tab control that draws its page headers and shows the selected page; clicking a header switches pages through the changing/changed events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
		public XtraTabPage PrevPage { get; } public XtraTabPage Page { get; }
	}
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
	public class TabPageChangingEventArgs : TabPageChangedEventArgs
	{
		public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
		public bool Cancel { get; set; }
	}
	public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

	public class PageAppearance
	{
		public AppearanceObject Header { get; } = new AppearanceObject();
		public AppearanceObject HeaderActive { get; } = new AppearanceObject();
		public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
		public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
		public AppearanceObject PageClient { get; } = new AppearanceObject();
	}

	/// <summary>A page of a tab control (a plain container).</summary>
	public class XtraTabPage : Panel
	{
		bool pageVisible = true;
		public XtraTabPage() { Appearance.PageClient.Changed += (s, e) => { if (Appearance.PageClient.Options.UseBackColor) base.BackColor = Appearance.PageClient.BackColor; }; }
		public PageAppearance Appearance { get; } = new PageAppearance();
		public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }
		public bool PageVisible { get { return pageVisible; } set { pageVisible = value; if (TabControl != null) TabControl.LayoutPages(); } }
		public bool PageEnabled { get; set; } = true;
		/// <summary>
		/// Nothing in this stub draws these images; the library can show an image on the page's
		/// header.
		/// </summary>
		public DevExpress.Utils.ImageOptions ImageOptions { get; } = new DevExpress.Utils.ImageOptions();
		/// <summary>
		/// Only stored: this stub shows no tooltip, while the library shows it when the pointer
		/// rests on the page header.
		/// </summary>
		public string Tooltip { get; set; }
		public override string Text { get { return base.Text; } set { base.Text = value; if (TabControl != null) TabControl.Invalidate(); } }
		public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
		protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); }
		protected override void OnCreateControl() { base.OnCreateControl(); }
	}

	public class XtraTabPageCollection : IEnumerable<XtraTabPage>
	{
		readonly List<XtraTabPage> pages = new List<XtraTabPage>();
		public XtraTabPageCollection(XtraTabControl tabControl) { TabControl = tabControl; }
		public XtraTabControl TabControl { get; }
		public int Count { get { return pages.Count; } }
		public XtraTabPage this[int index] { get { return pages[index]; } }
		protected virtual XtraTabPage CreatePage() { return new XtraTabPage(); }
		public XtraTabPage Add() { var p = CreatePage(); Add(p); return p; }
		public XtraTabPage Add(string text) { var p = CreatePage(); p.Text = text; Add(p); return p; }
		public void Add(XtraTabPage page) { Insert(pages.Count, page); }
		public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
		public void Insert(int index, XtraTabPage page)
		{
			if (pages.Contains(page)) return;
			pages.Insert(index, page);
			// Hidden until the control shows it, so that its controls are made (and loaded) when the page is shown.
			page.Visible = false;
			TabControl.Controls.Add(page);
			TabControl.LayoutPages();
		}
		public void Remove(XtraTabPage page) { if (!pages.Remove(page)) return; TabControl.Controls.Remove(page); TabControl.OnPageRemoved(page); }
		public void RemoveAt(int index) { Remove(pages[index]); }
		public void Clear() { foreach (var p in pages.ToList()) Remove(p); }
		public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
		public bool Contains(XtraTabPage page) { return pages.Contains(page); }
		public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
	}

	/// <summary>Page headers on top, the selected page below.</summary>
	public class XtraTabControl : Control, ISupportInitialize
	{
		XtraTabPageCollection tabPages;
		XtraTabPage selected;
		UserLookAndFeel lookAndFeel;
		DefaultBoolean showTabHeader = DefaultBoolean.Default;
		BorderStyles borderStyle, borderStylePage;
		int initCount;
		readonly List<KeyValuePair<XtraTabPage, Rectangle>> headers = new List<KeyValuePair<XtraTabPage, Rectangle>>();

		public XtraTabControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		}
		public XtraTabPageCollection TabPages { get { return tabPages ?? (tabPages = CreateTabCollection()); } }
		protected virtual XtraTabPageCollection CreateTabCollection() { return new XtraTabPageCollection(this); }
		public PageAppearance AppearancePage { get; } = new PageAppearance();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// Headers here are painted with system colors whatever skin this look and feel names; the
		/// library paints them with the active skin.
		/// </summary>
		public virtual UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
		public virtual DefaultBoolean ShowTabHeader { get { return showTabHeader; } set { showTabHeader = value; LayoutPages(); } }
		/// <summary>
		/// Painting here never reads this value, so it gives the control no outer border; the
		/// library draws the control's border in this style.
		/// </summary>
		public virtual BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
		public virtual BorderStyles BorderStylePage { get { return borderStylePage; } set { borderStylePage = value; LayoutPages(); } }
		/// <summary>
		/// Only stored: the headers are always laid out in a single row here, whereas the library
		/// wraps them onto more rows when this is true.
		/// </summary>
		public DefaultBoolean MultiLine { get; set; }
		public event TabPageChangedEventHandler SelectedPageChanged;
		public event TabPageChangingEventHandler SelectedPageChanging;

		public XtraTabPage SelectedTabPage
		{
			get { return selected ?? TabPages.FirstOrDefault(p => p.PageVisible); }
			set
			{
				var prev = SelectedTabPage;
				if (value == prev && selected != null) return;
				var vi = new ViewInfoTabPageChangingEventArgs(prev, value);
				OnSelectedPageChanging(this, vi);
				if (vi.Cancel) return;
				selected = value;
				LayoutPages();
				if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, value));
			}
		}
		public int SelectedTabPageIndex { get { return TabPages.IndexOf(SelectedTabPage); } set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; } }
		protected virtual void OnSelectedPageChanging(object sender, ViewInfoTabPageChangingEventArgs e) { if (SelectedPageChanging != null) SelectedPageChanging(this, e); }
		public void BeginInit() { initCount++; }
		public void EndInit() { if (initCount > 0 && --initCount == 0) LayoutPages(); }

		int HeaderHeight { get { return ShowTabHeader == DefaultBoolean.False ? 0 : Font.Height + 10; } }
		internal void OnPageRemoved(XtraTabPage page) { if (selected == page) selected = null; LayoutPages(); }

		/// <summary>Places the selected page in the client area under the headers and hides the others.</summary>
		internal void LayoutPages()
		{
			if (initCount > 0 || tabPages == null) return;
			var sel = SelectedTabPage;
			var b = BorderStylePage == BorderStyles.NoBorder ? 0 : 1;
			var client = Rectangle.FromLTRB(b, HeaderHeight + b, Width - b, Height - b);
			foreach (var p in TabPages) { p.Bounds = client; p.Visible = p == sel && p.PageVisible; }
			Invalidate();
		}
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); LayoutPages(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutPages(); }
		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); }
		protected override void OnCreateControl() { base.OnCreateControl(); LayoutPages(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			headers.Clear();
			var g = e.Graphics;
			if (HeaderHeight > 0)
			{
				int x = 2;
				foreach (var p in TabPages.Where(p => p.PageVisible))
				{
					var a = p.Appearance.Header.Options.UseFont ? p.Appearance.Header : AppearancePage.Header;
					var font = a.Options.UseFont ? a.Font : Font;
					var w = TextRenderer.MeasureText(p.Text ?? string.Empty, font).Width + 16;
					var r = new Rectangle(x, p == SelectedTabPage ? 0 : 2, w, HeaderHeight - (p == SelectedTabPage ? 0 : 2));
					headers.Add(new KeyValuePair<XtraTabPage, Rectangle>(p, r));
					g.FillRectangle(p == SelectedTabPage ? SystemBrushes.Window : SystemBrushes.Control, r);
					g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
					TextRenderer.DrawText(g, p.Text, font, r, a.Options.UseForeColor ? a.ForeColor : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
					x += w;
				}
			}
			if (BorderStylePage != BorderStyles.NoBorder) g.DrawRectangle(SystemPens.ControlDark, 0, HeaderHeight, Width - 1, Height - HeaderHeight - 1);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			foreach (var h in headers) if (h.Value.Contains(e.Location) && h.Key.PageEnabled) { SelectedTabPage = h.Key; break; }
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Control && e.KeyCode == Keys.Tab && TabPages.Count > 0) SelectedTabPageIndex = (SelectedTabPageIndex + (e.Shift ? TabPages.Count - 1 : 1)) % TabPages.Count;
		}
	}
}

namespace DevExpress.XtraTab.ViewInfo
{
	public class ViewInfoTabPageChangingEventArgs : TabPageChangingEventArgs
	{
		public ViewInfoTabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
	}
}
