// Stand-in for DevExpress (DevExpress.Utils.DragDrop and the grid's drag-and-drop arguments): a behaviour that a
// BehaviorManager attaches to a GridView; it drags the view's selected row handles (int[]) with Windows Forms
// drag and drop, raises BeginDragDrop, DragOver and DragDrop, and draws the insert indicator line.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Utils.Behaviors
{
	/// <summary>A behaviour that a BehaviorManager attaches to a control or view.</summary>
	public abstract class Behavior
	{
		internal abstract void AttachTo(object target);
		internal abstract void Detach();
	}

	public partial class BehaviorManager
	{
		readonly List<Behavior> behaviors = new List<Behavior>();

		/// <summary>Creates a behaviour of type T, lets <paramref name="setup"/> configure it and attaches it to <paramref name="target"/>.</summary>
		public void Attach<T>(object target, Action<T> setup) where T : Behavior, new()
		{
			var behavior = new T();
			if (setup != null) setup(behavior);
			behavior.AttachTo(target);
			behaviors.Add(behavior);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) { foreach (var b in behaviors) b.Detach(); behaviors.Clear(); }
			base.Dispose(disposing);
		}
	}
}

namespace DevExpress.Utils.DragDrop
{
	/// <summary>The drag-and-drop actions (the same values as <see cref="DragDropEffects"/>).</summary>
	[Flags]
	public enum DragDropActions
	{
		None = 0,
		Copy = 1,
		Move = 2,
		Link = 4,
		Scroll = int.MinValue,
		All = Copy | Move | Scroll,
	}

	/// <summary>Where the dragged items go relative to the item under the mouse.</summary>
	public enum InsertType { None, Before, After, AsChild }

	public class DragDropBehaviorProperties
	{
		public bool AllowDrop { get; set; } = true;
		public bool AllowDrag { get; set; } = true;
		public bool InsertIndicatorVisible { get; set; } = true;
		/// <summary>The stand-in shows no drag preview image; the mouse cursor shows the action.</summary>
		public bool PreviewVisible { get; set; } = true;
	}

	public class BeginDragDropEventArgs : CancelEventArgs
	{
		public BeginDragDropEventArgs(object source, object data) { Source = source; Data = data; }
		public object Source { get; }
		public object Data { get; set; }
	}

	/// <summary>The state of a drag over a target view; its values start as the default processing computes them.</summary>
	public class DragOverEventArgs : EventArgs
	{
		readonly Action<DragOverEventArgs> defaultProcessing;

		internal DragOverEventArgs(object source, object target, object data, Point location, Action<DragOverEventArgs> defaultProcessing)
		{
			Source = source; Target = target; Data = data; Location = location;
			this.defaultProcessing = defaultProcessing;
			Default();
		}

		public object Source { get; }
		public object Target { get; }
		public object Data { get; }
		/// <summary>The mouse position in the target control's client coordinates.</summary>
		public Point Location { get; }
		public DragDropActions Action { get; set; }
		public Cursor Cursor { get; set; }
		public InsertType InsertType { get; set; }
		/// <summary>The start of the insert indicator line, in the target control's client coordinates.</summary>
		public Point InsertIndicatorLocation { get; set; }
		public Size InsertIndicatorSize { get; set; }
		public bool Handled { get; set; }
		public T GetData<T>() { return Data is T ? (T)Data : default(T); }

		/// <summary>Sets Action, Cursor, InsertType and the indicator as the default processing does.</summary>
		public void Default() { defaultProcessing(this); }
	}

	public class DragDropEventArgs : EventArgs
	{
		internal DragDropEventArgs(object source, object target, object data, Point location, DragDropActions action, InsertType insertType)
		{
			Source = source; Target = target; Data = data; Location = location; Action = action; InsertType = insertType;
		}

		public object Source { get; }
		public object Target { get; }
		public object Data { get; }
		public Point Location { get; }
		public DragDropActions Action { get; set; }
		public InsertType InsertType { get; set; }
		public bool Handled { get; set; }
		public T GetData<T>() { return Data is T ? (T)Data : default(T); }
	}

	public delegate void BeginDragDropEventHandler(object sender, BeginDragDropEventArgs e);
	public delegate void DragOverEventHandler(object sender, DragOverEventArgs e);
	public delegate void DragDropEventHandler(object sender, DragDropEventArgs e);

	/// <summary>Row drag and drop on a GridView: the selected row handles are dragged, rows are inserted before or after the row under the mouse.</summary>
	public class DragDropBehavior : DevExpress.Utils.Behaviors.Behavior
	{
		/// <summary>What is being dragged: the view it comes from and its data.</summary>
		sealed class DragPayload { public object Source; public object Data; }

		GridView view;
		Point? mouseDownAt;
		Rectangle? lastIndicator;

		public DragDropBehaviorProperties Properties { get; } = new DragDropBehaviorProperties();
		public event BeginDragDropEventHandler BeginDragDrop;
		public event DragOverEventHandler DragOver;
		public event DragDropEventHandler DragDrop;

		internal override void AttachTo(object target)
		{
			view = target as GridView;
			if (view == null || view.GridControl == null) throw new NotSupportedException("The stand-in's DragDropBehavior attaches to a GridView placed on a GridControl.");
			var grid = view.GridControl;
			grid.AllowDrop = Properties.AllowDrop;
			grid.MouseDown += onMouseDown;
			grid.MouseMove += onMouseMove;
			grid.MouseUp += onMouseUp;
			grid.DragOver += onDragOver;
			grid.DragLeave += onDragLeave;
			grid.DragDrop += onDragDrop;
		}

		internal override void Detach()
		{
			if (view == null || view.GridControl == null) return;
			var grid = view.GridControl;
			grid.MouseDown -= onMouseDown;
			grid.MouseMove -= onMouseMove;
			grid.MouseUp -= onMouseUp;
			grid.DragOver -= onDragOver;
			grid.DragLeave -= onDragLeave;
			grid.DragDrop -= onDragDrop;
		}

		void onMouseDown(object sender, MouseEventArgs e)
		{
			mouseDownAt = e.Button == MouseButtons.Left && view.CalcHitInfo(e.Location).InRow ? e.Location : null;
		}

		void onMouseUp(object sender, MouseEventArgs e) { mouseDownAt = null; }

		void onMouseMove(object sender, MouseEventArgs e)
		{
			if (mouseDownAt == null || e.Button != MouseButtons.Left || !Properties.AllowDrag) return;
			var drag = SystemInformation.DragSize;
			var start = new Rectangle(mouseDownAt.Value.X - drag.Width / 2, mouseDownAt.Value.Y - drag.Height / 2, drag.Width, drag.Height);
			if (start.Contains(e.Location)) return;
			mouseDownAt = null;

			var begin = new BeginDragDropEventArgs(view, view.GetSelectedRows());
			if (BeginDragDrop != null) BeginDragDrop(this, begin);
			if (begin.Cancel) return;

			var data = new DataObject();
			data.SetData(typeof(DragPayload).FullName, new DragPayload { Source = view, Data = begin.Data });
			view.GridControl.DoDragDrop(data, DragDropEffects.All);
			clearIndicator();
		}

		static DragPayload payloadOf(DragEventArgs e)
		{
			return e.Data == null ? null : e.Data.GetData(typeof(DragPayload).FullName) as DragPayload;
		}

		void onDragOver(object sender, DragEventArgs e)
		{
			var payload = payloadOf(e);
			if (payload == null || !Properties.AllowDrop) { e.Effect = DragDropEffects.None; return; }
			var location = view.GridControl.PointToClient(new Point(e.X, e.Y));
			var args = new DragOverEventArgs(payload.Source, view, payload.Data, location, calcDefault);
			if (DragOver != null) DragOver(this, args);
			e.Effect = (DragDropEffects)args.Action;
			showIndicator(args);
		}

		void onDragLeave(object sender, EventArgs e) { clearIndicator(); }

		void onDragDrop(object sender, DragEventArgs e)
		{
			clearIndicator();
			var payload = payloadOf(e);
			if (payload == null || !Properties.AllowDrop) return;
			var location = view.GridControl.PointToClient(new Point(e.X, e.Y));
			var over = new DragOverEventArgs(payload.Source, view, payload.Data, location, calcDefault);
			var args = new DragDropEventArgs(payload.Source, view, payload.Data, location, (DragDropActions)e.Effect, over.InsertType);
			if (DragDrop != null) DragDrop(this, args);
		}

		/// <summary>Default processing: over a row, insert before it in its upper half and after it in its lower half; a move within the same view, a copy from another.</summary>
		void calcDefault(DragOverEventArgs e)
		{
			var hit = view.CalcHitInfo(e.Location);
			var row = hit.InRow ? view.GetViewInfo().GetGridRowInfo(hit.RowHandle) : null;
			e.Handled = false;
			if (row == null)
			{
				e.InsertType = InsertType.None;
				e.Action = DragDropActions.None;
				e.Cursor = Cursors.No;
				e.InsertIndicatorLocation = Point.Empty;
				e.InsertIndicatorSize = Size.Empty;
				return;
			}
			var before = e.Location.Y < row.Bounds.Top + row.Bounds.Height / 2;
			e.InsertType = before ? InsertType.Before : InsertType.After;
			e.Action = e.Source == view ? DragDropActions.Move : DragDropActions.Copy;
			e.Cursor = Cursors.Default;
			e.InsertIndicatorLocation = new Point(row.Bounds.Left, before ? row.Bounds.Top : row.Bounds.Bottom - 1);
			e.InsertIndicatorSize = new Size(row.Bounds.Width, 2);
		}

		void showIndicator(DragOverEventArgs e)
		{
			clearIndicator();
			if (!Properties.InsertIndicatorVisible || e.InsertType == InsertType.None || e.InsertIndicatorSize.IsEmpty) return;
			var r = new Rectangle(e.InsertIndicatorLocation, e.InsertIndicatorSize);
			view.GridControl.Update();
			using (var g = view.GridControl.CreateGraphics())
			{
				g.FillRectangle(SystemBrushes.Highlight, r);
			}
			lastIndicator = r;
		}

		void clearIndicator()
		{
			if (lastIndicator == null) return;
			view.GridControl.Invalidate(Rectangle.Inflate(lastIndicator.Value, 0, 2));
			lastIndicator = null;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>A DragOverEventArgs seen from a grid view: the hit row; its values read and write the wrapped arguments.</summary>
	public class DragOverGridEventArgs
	{
		readonly DragOverEventArgs inner;

		DragOverGridEventArgs(DragOverEventArgs inner)
		{
			this.inner = inner;
			var view = inner.Target as GridView;
			HitInfo = view == null ? new GridHitInfo() : view.CalcHitInfo(inner.Location);
		}

		public static DragOverGridEventArgs GetDragOverGridEventArgs(DragOverEventArgs e) { return new DragOverGridEventArgs(e); }

		public GridHitInfo HitInfo { get; }
		public DragDropActions Action { get { return inner.Action; } set { inner.Action = value; } }
		public Cursor Cursor { get { return inner.Cursor; } set { inner.Cursor = value; } }
		public InsertType InsertType { get { return inner.InsertType; } set { inner.InsertType = value; } }
		public Point InsertIndicatorLocation { get { return inner.InsertIndicatorLocation; } set { inner.InsertIndicatorLocation = value; } }
		public Size InsertIndicatorSize { get { return inner.InsertIndicatorSize; } set { inner.InsertIndicatorSize = value; } }
		public bool Handled { get { return inner.Handled; } set { inner.Handled = value; } }
		public object Data { get { return inner.Data; } }
	}

	/// <summary>A DragDropEventArgs seen from a grid view: the row under the drop point.</summary>
	public class DragDropGridEventArgs
	{
		readonly DragDropEventArgs inner;

		DragDropGridEventArgs(DragDropEventArgs inner)
		{
			this.inner = inner;
			var view = inner.Target as GridView;
			HitInfo = view == null ? new GridHitInfo() : view.CalcHitInfo(inner.Location);
		}

		public static DragDropGridEventArgs GetDragDropGridEventArgs(DragDropEventArgs e) { return new DragDropGridEventArgs(e); }

		public GridHitInfo HitInfo { get; }
		public DragDropActions Action { get { return inner.Action; } set { inner.Action = value; } }
		public InsertType InsertType { get { return inner.InsertType; } set { inner.InsertType = value; } }
		public bool Handled { get { return inner.Handled; } set { inner.Handled = value; } }
		public object Data { get { return inner.Data; } }
	}
}
