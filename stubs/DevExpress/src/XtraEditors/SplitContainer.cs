// Stand-in for DevExpress (SplitContainerControl): two panels side by side (or one above the other) and a splitter between them that the user drags; the position counts in pixels from the fixed panel's edge.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
	public enum SplitFixedPanel { None, Panel1, Panel2 }
	public enum SplitPanelVisibility { Both, Panel1, Panel2 }

	public class SplitGroupPanel : PanelControl
	{
		public SplitGroupPanel(SplitContainerControl owner) { Owner = owner; BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; }
		public SplitContainerControl Owner { get; }
		public int MinSize { get; set; }
		/// <summary>
		/// ShowCaption is only stored in this stub: no caption bar is drawn and the panel bounds
		/// ignore it. In DevExpress, a panel with ShowCaption set shows a caption bar that takes
		/// room inside the panel.
		/// </summary>
		public bool ShowCaption { get; set; }
	}

	public class SplitContainerControl : PanelControl
	{
		int splitterPosition = 100;
		bool horizontal = true;
		SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
		SplitPanelVisibility panelVisibility = SplitPanelVisibility.Both;
		SplitContainerViewInfo containerInfo;
		int dragOffset = -1;

		public SplitContainerControl()
		{
			BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			Panel1 = CreatePanel();
			Panel2 = CreatePanel();
			Controls.Add(Panel1);
			Controls.Add(Panel2);
		}

		public SplitGroupPanel Panel1 { get; }
		public SplitGroupPanel Panel2 { get; }
		public SplitContainerViewInfo ContainerInfo { get { return containerInfo ?? (containerInfo = CreateContainerInfo()); } }
		public bool IsSplitterFixed { get; set; }
		public event EventHandler SplitterPositionChanged;

		[DefaultValue(100)]
		public int SplitterPosition
		{
			get { return splitterPosition; }
			set { if (splitterPosition == value) return; splitterPosition = value; LayoutPanels(); SplitterPositionChanged?.Invoke(this, EventArgs.Empty); }
		}
		[DefaultValue(true)]
		public bool Horizontal { get { return horizontal; } set { horizontal = value; LayoutPanels(); } }
		[DefaultValue(SplitFixedPanel.Panel1)]
		public SplitFixedPanel FixedPanel { get { return fixedPanel; } set { fixedPanel = value; LayoutPanels(); } }
		[DefaultValue(SplitPanelVisibility.Both)]
		public SplitPanelVisibility PanelVisibility { get { return panelVisibility; } set { panelVisibility = value; LayoutPanels(); } }
		public Rectangle SplitterBounds { get; private set; }

		protected virtual SplitGroupPanel CreatePanel() { return new SplitGroupPanel(this); }
		protected virtual SplitContainerViewInfo CreateContainerInfo() { return new SplitContainerViewInfo(this); }

		protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); LayoutPanels(); }

		/// <summary>The position is clamped so that each panel keeps its MinSize; Panel2 fixed counts from the far edge.</summary>
		protected void LayoutPanels()
		{
			if (Panel1 == null || Panel2 == null) return;
			var client = ClientRectangle;
			Panel1.Visible = panelVisibility != SplitPanelVisibility.Panel2;
			Panel2.Visible = panelVisibility != SplitPanelVisibility.Panel1;
			if (panelVisibility != SplitPanelVisibility.Both)
			{
				(Panel1.Visible ? Panel1 : Panel2).Bounds = client;
				SplitterBounds = Rectangle.Empty;
				return;
			}
			int total = horizontal ? client.Width : client.Height;
			int splitter = ContainerInfo.SplitterSize;
			int first = fixedPanel == SplitFixedPanel.Panel2 ? total - splitter - splitterPosition : splitterPosition;
			first = Math.Max(Panel1.MinSize, Math.Min(first, total - splitter - Panel2.MinSize));
			first = Math.Max(0, first);
			int second = Math.Max(0, total - first - splitter);
			if (horizontal)
			{
				Panel1.Bounds = new Rectangle(client.Left, client.Top, first, client.Height);
				SplitterBounds = new Rectangle(client.Left + first, client.Top, splitter, client.Height);
				Panel2.Bounds = new Rectangle(client.Left + first + splitter, client.Top, second, client.Height);
			}
			else
			{
				Panel1.Bounds = new Rectangle(client.Left, client.Top, client.Width, first);
				SplitterBounds = new Rectangle(client.Left, client.Top + first, client.Width, splitter);
				Panel2.Bounds = new Rectangle(client.Left, client.Top + first + splitter, client.Width, second);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && !IsSplitterFixed && SplitterBounds.Contains(e.Location))
			{
				dragOffset = horizontal ? e.X - SplitterBounds.Left : e.Y - SplitterBounds.Top;
				Capture = true;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragOffset >= 0)
			{
				int first = (horizontal ? e.X : e.Y) - dragOffset;
				int total = horizontal ? ClientSize.Width : ClientSize.Height;
				SplitterPosition = fixedPanel == SplitFixedPanel.Panel2 ? total - ContainerInfo.SplitterSize - first : first;
			}
			else if (!IsSplitterFixed)
			{
				Cursor = SplitterBounds.Contains(e.Location) ? (horizontal ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragOffset = -1;
			Capture = false;
		}
	}

	/// <summary>The container's measures: the splitter's thickness (6 pixels unless a derived view info measures it).</summary>
	public class SplitContainerViewInfo
	{
		SplitContainerSplitter splitter;
		public SplitContainerViewInfo(SplitContainerControl container) { Container = container; splitter = new SplitContainerSplitter(container); }
		public SplitContainerControl Container { get; }
		public SplitContainerSplitter Splitter { get { return splitter; } }
		public DevExpress.Utils.ViewInfo.GraphicsInfo GInfo { get { return DevExpress.Utils.ViewInfo.GraphicsInfo.Default; } }
		public int SplitterSize { get { return GetSplitterSize(); } }
		protected virtual int GetSplitterSize() { return 6; }
	}

	public class SplitContainerSplitter
	{
		public SplitContainerSplitter(SplitContainerControl container) { Container = container; Helper = new SplitterHelper(container); }
		public SplitContainerControl Container { get; }
		public ObjectPainter Painter { get; } = new ObjectPainter();
		public ObjectInfoArgs Info { get; } = new StyleObjectInfoArgs();
		public SplitterHelper Helper { get; }
	}

	/// <summary>Reads a size along the split direction.</summary>
	public class SplitterHelper
	{
		readonly SplitContainerControl container;
		public SplitterHelper(SplitContainerControl container) { this.container = container; }
		public int GetSize(Size size) { return container == null || container.Horizontal ? size.Width : size.Height; }
	}
}
