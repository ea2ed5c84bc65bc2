// Stand-in for DevExpress (DevExpress.Utils.VisualEffects): guides that show a flyout control next to their target element, one at a time.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.VisualEffects
{
	public abstract class AdornerElement
	{
		public object Tag { get; set; }
		public Control TargetElement { get; set; }
	}

	public class GuideProperties
	{
		public Color FlyoutBorderColor { get; set; }
		/// <summary>
		/// This stub never reads FlyoutBackColor: only the border color is applied, as the flyout
		/// form's back color behind its one-pixel padding, while DevExpress also fills the flyout
		/// with this back color.
		/// </summary>
		public Color FlyoutBackColor { get; set; }
	}

	public class Guide : AdornerElement
	{
		public GuideProperties Properties { get; } = new GuideProperties();
	}

	public class QueryGuideFlyoutControlEventArgs : EventArgs
	{
		public QueryGuideFlyoutControlEventArgs(Guide selectedElement) { SelectedElement = selectedElement; }
		public Guide SelectedElement { get; }
		public Control Control { get; set; }
	}
	public delegate void QueryGuideFlyoutControlEventHandler(object sender, QueryGuideFlyoutControlEventArgs e);

	/// <summary>Shows the selected guide's flyout control (asked for through QueryGuideFlyoutControl) below its target on the owner form.</summary>
	public class AdornerUIManager : Component, ISupportInitialize
	{
		Form flyout;
		DefaultBoolean showGuides = DefaultBoolean.False;
		Guide selected;

		public AdornerUIManager() { }
		public AdornerUIManager(IContainer container) { if (container != null) container.Add(this); }

		public Control Owner { get; set; }
		public List<AdornerElement> Elements { get; } = new List<AdornerElement>();
		public event QueryGuideFlyoutControlEventHandler QueryGuideFlyoutControl;

		public Guide SelectedElement { get { return showGuides == DefaultBoolean.True ? selected : null; } }

		public DefaultBoolean ShowGuides
		{
			get { return showGuides; }
			set
			{
				showGuides = value;
				if (value == DefaultBoolean.True) Select(selected ?? FirstGuide(0, 1));
				else HideFlyout();
			}
		}

		public void SelectNext() { Step(1); }
		public void SelectPrev() { Step(-1); }

		void Step(int d)
		{
			var i = Elements.IndexOf(selected);
			var g = FirstGuide(i + d, d);
			if (g != null) Select(g);
		}

		Guide FirstGuide(int start, int d)
		{
			for (int i = start; i >= 0 && i < Elements.Count; i += d) { var g = Elements[i] as Guide; if (g != null) return g; }
			return null;
		}

		void Select(Guide guide)
		{
			selected = guide;
			HideFlyout();
			if (guide == null || guide.TargetElement == null) return;
			var args = new QueryGuideFlyoutControlEventArgs(guide);
			if (QueryGuideFlyoutControl != null) QueryGuideFlyoutControl(this, args);
			if (args.Control == null) return;
			var ownerForm = Owner as Form ?? (Owner == null ? null : Owner.FindForm());
			flyout = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Padding = new Padding(1) };
			if (!guide.Properties.FlyoutBorderColor.IsEmpty) flyout.BackColor = guide.Properties.FlyoutBorderColor;
			args.Control.Dock = DockStyle.Fill;
			flyout.ClientSize = args.Control.Size + new Size(2, 2);
			flyout.Controls.Add(args.Control);
			var target = guide.TargetElement;
			flyout.Location = target.PointToScreen(new Point(0, target.Height + 4));
			flyout.Show(ownerForm);
		}

		void HideFlyout()
		{
			if (flyout == null) return;
			flyout.Controls.Clear();
			flyout.Dispose();
			flyout = null;
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		protected override void Dispose(bool disposing) { if (disposing) HideFlyout(); base.Dispose(disposing); }
	}
}
