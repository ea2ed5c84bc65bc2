// Stand-in for DevExpress (XtraGrid): a grid control whose grid view shows the rows of its data source in columns, tracks the focused and selected rows, and paints through its painter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	/// <summary>Hosts a view (a GridView by default) over DataSource.</summary>
	public class GridControl : Control, ISupportInitialize
	{
		public const int InvalidRowHandle = int.MinValue;
		/// <summary>The bar manager or ribbon whose look the grid's menus take; the stand-in's menus are plain context menus.</summary>
		public object MenuManager { get; set; }
		public const int NewItemRowHandle = -2147483647;
		public const int AutoFilterRowHandle = -2147483646;
		BaseView mainView;
		object dataSource;
		InfoCollection availableViews;
		readonly VScrollBar vscroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };

		/// <summary>The editors the grid's columns share.</summary>
		public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
		public GridControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			vscroll.Scroll += (s, e) => { var v = MainView as GridView; if (v != null) v.TopRowIndex = vscroll.Value; };
			Controls.Add(vscroll);
		}
		public InfoCollection AvailableViews { get { if (availableViews == null) { availableViews = new InfoCollection(); RegisterAvailableViewsCore(availableViews); } return availableViews; } }
		protected virtual void RegisterAvailableViewsCore(InfoCollection collection) { collection.Add(new GridInfoRegistrator()); }
		public BaseView CreateView(string name)
		{
			var reg = AvailableViews[name];
			if (reg == null) return null;
			var v = reg.CreateView(this);
			v.Registrator = reg;
			return v;
		}
		protected virtual BaseView CreateDefaultView() { return CreateView("GridView"); }
		public BaseView MainView
		{
			get { if (mainView == null) { mainView = CreateDefaultView(); if (mainView != null) mainView.SetGridControl(this); } return mainView; }
			set { mainView = value; if (value != null) value.SetGridControl(this); RefreshDataSource(); }
		}
		public BaseView DefaultView { get { return MainView; } }
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		/// <summary>
		/// UseEmbeddedNavigator is only stored in this stub, and no navigator is ever drawn.
		/// DevExpress shows the embedded navigator below the rows when it is true.
		/// </summary>
		public bool UseEmbeddedNavigator { get; set; }
		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
		public object DataSource { get { return dataSource; } set { dataSource = value; BindList(ListBindingHelper.GetList(value, DataMember) as IBindingList); RefreshDataSource(); } }
		IBindingList boundList;
		/// <summary>Follows the bound list: rows added or removed after it was attached show at once.</summary>
		void BindList(IBindingList list) { if (boundList != null) boundList.ListChanged -= OnBoundListChanged; boundList = list; if (list != null) list.ListChanged += OnBoundListChanged; }
		void OnBoundListChanged(object sender, ListChangedEventArgs e) { RefreshDataSource(); }
		protected override void Dispose(bool disposing) { if (disposing) BindList(null); base.Dispose(disposing); }
		public string DataMember { get; set; }
		public void RefreshDataSource() { var v = MainView; if (v != null) v.RefreshData(); }
		/// <summary>Builds the view's rows from the data source now (before the grid is first shown).</summary>
		public void ForceInitialize() { RefreshDataSource(); }
		public void BeginInit() { }
		public void EndInit() { RefreshDataSource(); }
		/// <summary>
		/// BeginUpdate does nothing in this stub, so the grid still repaints between the calls.
		/// DevExpress instead holds off repainting until the matching EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { Invalidate(); }
		internal void UpdateScroll(int rows, int visible, int top)
		{
			vscroll.Visible = rows > visible;
			if (vscroll.Visible) { vscroll.Maximum = rows - 1; vscroll.LargeChange = Math.Max(1, visible); vscroll.Value = Math.Max(0, Math.Min(top, rows - visible)); }
		}
		internal int ScrollWidth { get { return vscroll.Visible ? vscroll.Width : 0; } }
		protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); if (MainView != null) MainView.Draw(e); }
		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Focus(); if (MainView != null) MainView.HandlerCore.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (MainView != null) MainView.HandlerCore.OnMouseUp(e); }
		protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (MainView != null) MainView.HandlerCore.OnMouseMove(e); }
		protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (MainView != null) MainView.HandlerCore.OnMouseLeave(e); }
		protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); if (MainView != null) MainView.RaiseDoubleClick(e); }
		protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); var v = MainView as GridView; if (v != null) v.TopRowIndex -= Math.Sign(e.Delta) * 3; }
		protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData); }
		protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (MainView != null) MainView.HandlerCore.OnKeyDown(e); }
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Invalidate(); }
	}
}

namespace DevExpress.XtraGrid
{
	public class ControlNavigator { public string AccessibleName { get; set; } public string AccessibleDescription { get; set; } public bool Visible { get; set; } }
}

namespace DevExpress.XtraGrid
{
	public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
	/// <summary>An appearance applied to the cells (or rows) whose column value meets the condition.</summary>
	public class StyleFormatCondition
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public bool ApplyToRow { get; set; }
		public DevExpress.XtraGrid.Columns.GridColumn Column { get; set; }
		public FormatConditionEnum Condition { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }
		public bool Enabled { get; set; } = true;
		internal bool Matches(object value)
		{
			if (!Enabled) return false;
			int c;
			switch (Condition)
			{
				case FormatConditionEnum.Equal: return Equals(value, Value1) || value != null && Value1 != null && Equals(Convert.ChangeType(Value1, value.GetType()), value);
				case FormatConditionEnum.NotEqual: return !Equals(value, Value1);
				case FormatConditionEnum.Less: c = Comparer.Default.Compare(value, Value1); return c < 0;
				case FormatConditionEnum.LessOrEqual: c = Comparer.Default.Compare(value, Value1); return c <= 0;
				case FormatConditionEnum.Greater: c = Comparer.Default.Compare(value, Value1); return c > 0;
				case FormatConditionEnum.GreaterOrEqual: c = Comparer.Default.Compare(value, Value1); return c >= 0;
				case FormatConditionEnum.Between: return Comparer.Default.Compare(value, Value1) >= 0 && Comparer.Default.Compare(value, Value2) <= 0;
				case FormatConditionEnum.NotBetween: return Comparer.Default.Compare(value, Value1) < 0 || Comparer.Default.Compare(value, Value2) > 0;
				// Expression conditions never match in this stub, and neither does None.
				// DevExpress evaluates an Expression condition's formula against the row.
				default: return false;
			}
		}
	}
}

namespace DevExpress.XtraGrid.Registrator
{
	/// <summary>Makes the view, view info, handler and painter of one view kind.</summary>
	public class BaseInfoRegistrator
	{
		public virtual string ViewName { get { return "BaseView"; } }
		public virtual BaseView CreateView(GridControl grid) { return null; }
		public virtual BaseViewInfo CreateViewInfo(BaseView view) { return null; }
		public virtual BaseViewHandler CreateHandler(BaseView view) { return new BaseViewHandler(view); }
		public virtual BaseViewPainter CreatePainter(BaseView view) { return new BaseViewPainter(view); }
	}
	public class GridInfoRegistrator : BaseInfoRegistrator
	{
		public override string ViewName { get { return "GridView"; } }
		public override BaseView CreateView(GridControl grid) { return new GridView(grid); }
		public override BaseViewInfo CreateViewInfo(BaseView view) { return new GridViewInfo((GridView)view); }
		public override BaseViewHandler CreateHandler(BaseView view) { return new GridHandler((GridView)view); }
		public override BaseViewPainter CreatePainter(BaseView view) { return new GridPainter((GridView)view); }
	}
	public class InfoCollection : List<BaseInfoRegistrator>
	{
		public BaseInfoRegistrator this[string name] { get { return this.LastOrDefault(r => r.ViewName == name); } }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn : IDataColumnInfo
	{
		int visibleIndex = -1;
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public Type FieldType { get { return ColumnType; } }
		public Type ColumnType { get; internal set; }
		public bool Visible { get { return visibleIndex >= 0; } set { if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c.Visible); else if (!value) visibleIndex = -1; } }
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }
		public int Width { get; set; } = 75;
		public int MinWidth { get; set; }
		public int AbsoluteIndex { get; internal set; }
		public ColumnView View { get; internal set; }
		public string GetTextCaption() { return Caption ?? FieldName; }
		public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
		public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public int SortIndex { get; set; } = -1;
		public int GroupIndex { get; set; } = -1;
		public int MaxWidth { get; set; }
		public object Tag { get; set; }
		public string ToolTip { get; set; }
	}
	public class AppearanceObjectEx : AppearanceObject { }
	public class OptionsColumn { public bool AllowShowHide { get; set; } = true; public bool ShowInCustomizationForm { get; set; } = true; public bool AllowEdit { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowFocus { get; set; } = true; public bool AllowSize { get; set; } = true; public DefaultBoolean AllowSort { get; set; } public bool FixedWidth { get; set; } public bool AllowMove { get; set; } = true; }
	public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
	{
		readonly ColumnView view;
		internal GridColumnCollection(ColumnView view) { this.view = view; }
		protected override void InsertItem(int index, GridColumn item) { item.View = view; item.AbsoluteIndex = Count; base.InsertItem(index, item); }
		/// <summary>
		/// AddField makes the new column visible in this stub, so it behaves the same as
		/// AddVisible. In DevExpress, AddField adds a hidden column, and only AddVisible shows it.
		/// </summary>
		public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Caption = fieldName }; Add(c); c.Visible = true; return c; }
		public GridColumn AddVisible(string fieldName) { return AddField(fieldName); }
		public GridColumn AddVisible(string fieldName, string caption) { var c = AddField(fieldName); c.Caption = caption; return c; }
		public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
		public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
		public GridColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; } public int FocusedRowHandle { get; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
	public class CustomDrawEventArgs : EventArgs
	{
		public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
		public GraphicsCache Cache { get; } public Graphics Graphics { get { return Cache.Graphics; } } public Rectangle Bounds { get; } public AppearanceObject Appearance { get; } public bool Handled { get; set; }
	}
	public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
	public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
	{
		public RowCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, object cellValue, string displayText, Rectangle bounds, AppearanceObject appearance) : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
		public int RowHandle { get; } public GridColumn Column { get; } public object CellValue { get; } public string DisplayText { get; set; }
	}
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
	public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
	{
		public RowObjectCustomDrawEventArgs(GraphicsCache cache, int rowHandle, Rectangle bounds, AppearanceObject appearance) : base(cache, bounds, appearance) { RowHandle = rowHandle; }
		public int RowHandle { get; }
	}
	public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

	public class BaseViewInfo
	{
		public BaseViewInfo(BaseView view) { View = view; }
		public BaseView View { get; }
		public Rectangle Bounds { get; set; }
	}
	public class BaseViewPainter
	{
		public BaseViewPainter(BaseView view) { View = view; }
		public BaseView View { get; }
		public virtual void Draw(GraphicsCache cache) { }
	}

	/// <summary>A view over the grid's data source.</summary>
	public abstract class BaseView : Component, ISupportInitialize
	{
		BaseViewInfo viewInfo; BaseViewPainter painter; BaseViewHandler handler;
		protected BaseView() { }
		public void BeginInit() { }
		public void EndInit() { }
		public string Name { get; set; }
		public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
		public GridControl GridControl { get; set; }
		internal DevExpress.XtraGrid.Registrator.BaseInfoRegistrator Registrator { get; set; }
		internal void SetGridControl(GridControl grid) { GridControl = grid; }
		protected BaseView(GridControl grid) { GridControl = grid; }
		protected virtual string ViewName { get { return "BaseView"; } }
		DevExpress.XtraGrid.Registrator.BaseInfoRegistrator Reg { get { return Registrator ?? (GridControl == null ? null : GridControl.AvailableViews[ViewName]); } }
		public BaseViewInfo GetViewInfo() { return ViewInfoCore; }
		internal BaseViewInfo ViewInfoCore { get { return viewInfo ?? (viewInfo = Reg == null ? null : Reg.CreateViewInfo(this)); } }
		internal BaseViewPainter PainterCore { get { return painter ?? (painter = Reg == null ? new BaseViewPainter(this) : Reg.CreatePainter(this)); } }
		internal BaseViewHandler HandlerCore { get { return handler ?? (handler = Reg == null ? new BaseViewHandler(this) : Reg.CreateHandler(this)); } }
		public event EventHandler DoubleClick;
		public event MouseEventHandler MouseMove;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;
		public event EventHandler MouseLeave;
		public event EventHandler Click;
		internal void RaiseDoubleClick(EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
		internal void RaiseMouseMove(MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }
		internal void RaiseMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); if (Click != null) Click(this, e); }
		internal void RaiseMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }
		internal void RaiseMouseLeave(EventArgs e) { if (MouseLeave != null) MouseLeave(this, e); }
		public abstract void RefreshData();
		internal void Draw(PaintEventArgs e) { using (var cache = new GraphicsCache(e.Graphics)) PainterCore.Draw(cache); }
		public void Invalidate() { if (GridControl != null) GridControl.Invalidate(); }
		public void LayoutChanged() { Invalidate(); }
		public virtual bool PostEditor() { return true; }
		public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return null; } }
		protected virtual Color BackColor { get { return SystemColors.Window; } }
		internal Color BackColorCore { get { return BackColor; } }
	}

	/// <summary>A view with columns over the rows of the data source (a list, a DataTable or DataView, any enumerable).</summary>
	public abstract class ColumnView : BaseView
	{
		protected ColumnView() { Columns = new GridColumnCollection(this); }
		protected ColumnView(GridControl grid) : base(grid) { Columns = new GridColumnCollection(this); }
		public GridColumnCollection Columns { get; }

		string activeFilterString;
		bool activeFilterEnabled = true;
		string findFilterText;
		/// <summary>The filter of the rows; the program sets conditions "[Field] LIKE 'pattern'" ('%' any text, "[%]" a percent sign).</summary>
		public string ActiveFilterString { get { return activeFilterString ?? string.Empty; } set { activeFilterString = value; RefreshData(); } }
		public bool ActiveFilterEnabled { get { return activeFilterEnabled; } set { activeFilterEnabled = value; RefreshData(); } }
		/// <summary>Shows only the rows with the text (case ignored) in one of their columns.</summary>
		public string FindFilterText { get { return findFilterText ?? string.Empty; } set { findFilterText = value; RefreshData(); } }
		void ApplyActiveFilter()
		{
			// This stub filters on a single "[Field] LIKE '...'" condition only. Any other filter
			// string matches nothing here, so all rows stay shown. DevExpress parses its whole
			// criteria language.
			var like = activeFilterEnabled && !string.IsNullOrEmpty(activeFilterString)
				? System.Text.RegularExpressions.Regex.Match(activeFilterString, @"^\s*\[(?<field>[^\]]+)\]\s+LIKE\s+'(?<pattern>(?:[^']|'')*)'\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)
				: null;
			System.Text.RegularExpressions.Regex regex = null;
			if (like != null && like.Success)
			{
				var pattern = like.Groups["pattern"].Value.Replace("''", "'");
				var sb = new System.Text.StringBuilder("^");
				for (var i = 0; i < pattern.Length; i++)
				{
					if (pattern[i] == '[' && i + 2 < pattern.Length && pattern[i + 2] == ']') { sb.Append(System.Text.RegularExpressions.Regex.Escape(pattern[i + 1].ToString())); i += 2; }
					else if (pattern[i] == '%') sb.Append(".*");
					else if (pattern[i] == '_') sb.Append('.');
					else sb.Append(System.Text.RegularExpressions.Regex.Escape(pattern[i].ToString()));
				}
				regex = new System.Text.RegularExpressions.Regex(sb.Append('$').ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			}
			var find = FindFilterText.Trim();
			if (regex == null && find.Length == 0) return;
			Rows.RemoveAll(row =>
			{
				if (regex != null && !regex.IsMatch(Convert.ToString(ValueOf(row, like.Groups["field"].Value)) ?? string.Empty)) return true;
				if (find.Length > 0)
				{
					var props = RowProperties ?? TypeDescriptor.GetProperties(row);
					var fields = Columns.Count > 0 ? Columns.Select(c => c.FieldName) : props.Cast<PropertyDescriptor>().Select(p => p.Name);
					if (!fields.Any(f => (Convert.ToString(ValueOf(row, f)) ?? string.Empty).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0)) return true;
				}
				return false;
			});
		}
		protected internal List<object> Rows { get; } = new List<object>();
		protected internal PropertyDescriptorCollection RowProperties { get; private set; }
		public override void RefreshData()
		{
			Rows.Clear();
			var ds = GridControl == null ? null : GridControl.DataSource;
			IList list = null;
			if (ds != null) list = ListBindingHelper.GetList(ds, GridControl.DataMember) as IList;
			if (list == null && ds is IEnumerable) list = ((IEnumerable)ds).Cast<object>().ToList();
			if (list != null) foreach (var o in list) Rows.Add(o);
			RowProperties = list is ITypedList ? ((ITypedList)list).GetItemProperties(null) : Rows.Count > 0 ? TypeDescriptor.GetProperties(Rows[0]) : null;
			ApplyActiveFilter();
			SortRows();
			if (sortInfo != null && sortInfo.Count > 0) OnRowsSorted();
			if (Columns.Count == 0 && RowProperties != null)
				foreach (PropertyDescriptor p in RowProperties) { var c = Columns.AddField(p.Name); c.Caption = p.DisplayName; c.ColumnType = p.PropertyType; }
			OnDataChanged();
			Invalidate();
		}
		protected virtual void OnDataChanged() { }
		protected virtual void OnRowsSorted() { }

		/// <summary>Orders the rows by SortInfo; a column with SortMode Custom asks CustomColumnSort.</summary>
		void SortRows()
		{
			if (sortInfo == null || sortInfo.Count == 0 || Rows.Count < 2) return;
			var indexed = Rows.Select((r, i) => new KeyValuePair<int, object>(i, r)).ToList();
			indexed.Sort((a, b) =>
			{
				foreach (var si in sortInfo)
				{
					if (si.SortOrder == DevExpress.Data.ColumnSortOrder.None) continue;
					var v1 = ValueOf(a.Value, si.Column.FieldName); var v2 = ValueOf(b.Value, si.Column.FieldName);
					int r;
					var custom = si.Column.SortMode == DevExpress.XtraGrid.ColumnSortMode.Custom && CustomColumnSort != null ? new CustomColumnSortEventArgs(si.Column, v1, v2, a.Value, b.Value, a.Key, b.Key, si.SortOrder) : null;
					if (custom != null) CustomColumnSort(this, custom);
					if (custom != null && custom.Handled) r = custom.Result;
					else { r = Comparer.Default.Compare(v1, v2); }
					if (si.SortOrder == DevExpress.Data.ColumnSortOrder.Descending && (custom == null || !custom.Handled)) r = -r;
					if (r != 0) return r;
				}
				return a.Key.CompareTo(b.Key);
			});
			Rows.Clear();
			Rows.AddRange(indexed.Select(p => p.Value));
		}
		object ValueOf(object row, string field) { var p = (RowProperties ?? TypeDescriptor.GetProperties(row))[field]; return p == null ? null : p.GetValue(row); }
		public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < Rows.Count ? Rows[rowHandle] : null; }
		public DataRow GetDataRow(int rowHandle) { var v = GetRow(rowHandle) as DataRowView; return v == null ? null : v.Row; }
		public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			var row = GetRow(rowHandle);
			if (row == null || fieldName == null) return null;
			var p = (RowProperties ?? TypeDescriptor.GetProperties(row))[fieldName];
			return p == null ? null : p.GetValue(row);
		}
		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			var row = GetRow(rowHandle);
			var p = row == null ? null : (RowProperties ?? TypeDescriptor.GetProperties(row))[column.FieldName];
			if (p != null && !p.IsReadOnly) { p.SetValue(row, value); Invalidate(); if (RowUpdated != null) RowUpdated(this, new RowObjectEventArgs(rowHandle, row)); }
		}
		public string GetRowCellDisplayText(int rowHandle, GridColumn column) { var v = GetRowCellValue(rowHandle, column); return ColumnDisplayText(column, v, column != null && v != null ? column.DisplayFormat.GetDisplayText(v) : Convert.ToString(v), rowHandle); }
		public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns[fieldName]); }
		GridColumn focusedColumn;
		public GridColumn FocusedColumn { get { return focusedColumn; } set { if (focusedColumn == value) return; var prev = focusedColumn; focusedColumn = value; Invalidate(); if (FocusedColumnChanged != null) FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(prev, value)); } }
		public event FocusedColumnChangedEventHandler FocusedColumnChanged;
		public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
		public event RowObjectEventHandler RowUpdated;
		public event InvalidRowExceptionEventHandler InvalidRowException;
		protected void RaiseFocusedRowObjectChanged(int rowHandle) { if (FocusedRowObjectChanged != null) FocusedRowObjectChanged(this, new FocusedRowObjectChangedEventArgs(rowHandle, GetRow(rowHandle))); }
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		/// <summary>The same as <see cref="GridOptionsView.FocusRectStyle"/>.</summary>
		public DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle FocusRectStyle { get => OptionsView.FocusRectStyle; set => OptionsView.FocusRectStyle = value; }
		/// <summary>The text of group rows ("{0}" column, "{1}" value, "{2}" summary); the stand-in does not group.</summary>
		public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
		public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
		public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
		public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }
		public DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection SortInfo { get { if (sortInfo == null) { sortInfo = new DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection(); sortInfo.Changed += (s, e) => RefreshData(); } return sortInfo; } }
		DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection sortInfo;
		public event CustomColumnSortEventHandler CustomColumnSort;
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
		internal string ColumnDisplayText(GridColumn column, object value, string text, int row) { if (CustomColumnDisplayText == null) return text; var e = new CustomColumnDisplayTextEventArgs(column, value, text, row); CustomColumnDisplayText(this, e); return e.DisplayText; }
		protected virtual List<IDataColumnInfo> GetFindToColumnsCollection() { return Columns.Where(c => c.Visible).Cast<IDataColumnInfo>().ToList(); }
		public List<IDataColumnInfo> FindToColumns() { return GetFindToColumnsCollection(); }
	}

	public class GridViewAppearances
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
		public AppearanceObject GroupPanel { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
	}
	public class ColumnViewOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
		public DefaultBoolean AllowPixelScrolling { get; set; }
		public DefaultBoolean AllowFixedGroups { get; set; }
		public bool AutoSelectAllInEditor { get; set; } = true;
		public bool AllowIncrementalSearch { get; set; }
		public bool AutoPopulateColumns { get; set; } = true;
		public bool AutoExpandAllGroups { get; set; }
	}
	public class GridOptionsSelection
	{
		public bool MultiSelect { get; set; }
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceHideSelection { get; set; } = true;
		public bool InvertSelection { get; set; }
		public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
		public bool UseIndicatorForSelection { get; set; } = true;
		public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
		public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
	}
	/// <summary>
	/// The stub's painter reads only four of these options: ShowColumnHeaders, ShowHorizontalLines,
	/// RowAutoHeight and ColumnAutoWidth. The rest are kept as set, so no group panel, indicator,
	/// footer, preview, auto filter row or even/odd row colors appear. DevExpress would draw these
	/// when they are switched on.
	/// </summary>
	public class GridOptionsView
	{
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public DefaultBoolean ShowHorizontalLines { get; set; }
		public DefaultBoolean ShowVerticalLines { get; set; }
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public bool RowAutoHeight { get; set; }
		public bool ColumnAutoWidth { get; set; } = true;
		public bool ShowAutoFilterRow { get; set; }
		public bool ShowFooter { get; set; }
		public bool ShowPreview { get; set; }
		public DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle FocusRectStyle { get; set; }
		public bool ShowGroupExpandCollapseButtons { get; set; } = true;
		public bool AllowHtmlDrawGroups { get; set; }
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
		public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode { get; set; }
		public DevExpress.XtraGrid.Views.Grid.NewItemRowPosition NewItemRowPosition { get; set; }
	}
	public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; public bool AllowZoomDetail { get; set; } = true; }
	public class GridOptionsFind { public bool AlwaysVisible { get; set; } public bool ShowCloseButton { get; set; } = true; }
}

namespace DevExpress.XtraGrid.Views.Base.Handler
{
	public class BaseViewHandler
	{
		public BaseViewHandler(BaseView view) { View = view; }
		public BaseView View { get; }
		public virtual void OnMouseDown(MouseEventArgs e) { View.RaiseMouseDown(e); }
		public virtual void OnMouseUp(MouseEventArgs e) { View.RaiseMouseUp(e); }
		public virtual void OnMouseMove(MouseEventArgs e) { View.RaiseMouseMove(e); }
		public virtual void OnMouseLeave(EventArgs e) { View.RaiseMouseLeave(e); }
		public virtual void OnKeyDown(KeyEventArgs e) { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
	public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; }
	public class GridOptionsNavigation { public bool AutoFocusNewRow { get; set; } public bool AutoMoveRowFocus { get; set; } = true; public bool EnterMoveNextColumn { get; set; } }
	public class GridOptionsFilter { public bool AllowFilterEditor { get; set; } = true; public bool AllowColumnMRUFilterList { get; set; } = true; }
	public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
	{
		public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, DevExpress.Utils.Drawing.ObjectInfoArgs info, AppearanceObject appearance) : base(cache, info.Bounds, appearance) { Column = column; Info = info; }
		public GridColumn Column { get; } public DevExpress.Utils.Drawing.ObjectInfoArgs Info { get; }
	}
	public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
	public class RowCellClickEventArgs : MouseEventArgs
	{
		public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
		public int RowHandle { get; } public GridColumn Column { get; } public bool Handled { get; set; }
	}
	public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
	public class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; State = state; Appearance = appearance; }
		public int RowHandle { get; } public GridColumn Column { get; } public GridRowCellState State { get; } public AppearanceObject Appearance { get; }
	}
	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

	/// <summary>Rows of the data source under a header of columns; focus and selection follow clicks and arrow keys.</summary>
	public class GridView : ColumnView
	{
		int focusedRowHandle = GridControl.InvalidRowHandle;
		int topRowIndex, updateCount;
		readonly List<int> selected = new List<int>();
		public GridView() { }
		public GridView(GridControl grid) : base(grid) { }
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
		/// <summary>The stand-in's grid shows no column menu, so EnableColumnMenu is kept only as set.</summary>
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
		public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
		public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
		/// <summary>Raised for each column header before it is drawn; a handler may change the header's state or draw it (Handled).</summary>
		public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
		internal void RaiseCustomDrawColumnHeaderCore(ColumnHeaderCustomDrawEventArgs e) { if (CustomDrawColumnHeader != null) CustomDrawColumnHeader(this, e); }
		/// <summary>Raised after the rows were ordered by SortInfo.</summary>
		public event EventHandler EndSorting;
		/// <summary>The handle of the row after the given one in the visible order; InvalidRowHandle after the last.</summary>
		public int GetNextVisibleRow(int rowHandle) { var i = GetVisibleIndex(rowHandle); return i < 0 ? GridControl.InvalidRowHandle : GetVisibleRowHandle(i + 1); }
		/// <summary>Appends a new item to the data source's list (IBindingList.AddNew, else a new instance of the list's item type), raises InitNewRow and focuses it when OptionsNavigation.AutoFocusNewRow is set.</summary>
		public void AddNewRow()
		{
			var list = GridControl == null ? null : ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as IList;
			if (list == null || list.IsReadOnly || list.IsFixedSize) return;
			object row;
			if (list is IBindingList && ((IBindingList)list).AllowNew) row = ((IBindingList)list).AddNew();
			else
			{
				var type = ListBindingHelper.GetListItemType(list);
				row = Activator.CreateInstance(type);
				list.Add(row);
			}
			if (list is ICancelAddNew) ((ICancelAddNew)list).EndNew(list.IndexOf(row));
			RefreshData();
			var handle = Rows.IndexOf(row);
			if (InitNewRow != null) InitNewRow(this, new InitNewRowEventArgs(handle));
			// This stub commits the new item to the list at once and gives it an ordinary row
			// handle. It focuses that row only when AutoFocusNewRow is set. DevExpress keeps the
			// row as the new item row (NewItemRowHandle) and focuses it until it is posted.
			if (OptionsNavigation.AutoFocusNewRow) FocusedRowHandle = handle;
		}
		/// <summary>The stand-in's grid edits no cell in place (ActiveEditor stays null): opening the focused cell's editor does nothing.</summary>
		public void ShowEditor() { }
		protected override void OnRowsSorted() { if (EndSorting != null) EndSorting(this, EventArgs.Empty); }
		protected override string ViewName { get { return "GridView"; } }
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event RowCellClickEventHandler RowCellClick;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event CustomDrawEventHandler CustomDrawEmptyForeground;
		public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
		public event RowCellStyleEventHandler RowCellStyle;
		public event RowStyleEventHandler RowStyle;
		// The stand-in neither groups rows nor adds new ones, so these two are never raised.
		public event RowAllowEventHandler GroupRowCollapsing;
		public event InitNewRowEventHandler InitNewRow;
		public List<DevExpress.XtraGrid.StyleFormatCondition> FormatConditions { get; } = new List<DevExpress.XtraGrid.StyleFormatCondition>();
		internal AppearanceObject ApplyFormatConditions(int rowHandle, GridColumn column, AppearanceObject a)
		{
			foreach (var c in FormatConditions)
			{
				if (c.Column == null || (!c.ApplyToRow && c.Column != column)) continue;
				if (c.Matches(GetRowCellValue(rowHandle, c.Column))) { a = new AppearanceObject(a); if (c.Appearance.Options.UseForeColor) a.ForeColor = c.Appearance.ForeColor; if (c.Appearance.Options.UseBackColor) a.BackColor = c.Appearance.BackColor; if (c.Appearance.Options.UseFont) a.Font = c.Appearance.Font; }
			}
			return a;
		}
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
		internal void RaisePopupMenuShowing(Point p) { if (PopupMenuShowing != null) PopupMenuShowing(this, new PopupMenuShowingEventArgs(GridMenuType.Row, p, CalcHitInfo(p))); }
		public Padding UserCellPadding { get; set; }
		public int RowHeight { get; set; } = -1;
		public int RowCount { get { return Rows.Count; } }
		/// <summary>Makes each visible column as wide as its caption and its widest cell text.</summary>
		/// <summary>As <see cref="BestFitColumns()"/>; the stand-in sizes every column at once either way.</summary>
		public void BestFitColumns(bool applyAutoWidth) { BestFitColumns(); }
		public void BestFitColumns()
		{
			foreach (GridColumn column in Columns)
			{
				if (!column.Visible) continue;
				var width = TextRenderer.MeasureText(column.Caption ?? string.Empty, Appearance.HeaderPanel.Font).Width;
				for (var row = 0; row < RowCount; row++)
				{
					width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(row, column) ?? string.Empty, Appearance.Row.Font).Width);
				}
				column.Width = width + 12;
			}
			Invalidate();
		}
		public int DataRowCount { get { return Rows.Count; } }
		public int SelectedRowsCount { get { return selected.Count; } }
		public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < Rows.Count; }
		public bool IsValidRowHandle(int rowHandle) { return IsDataRow(rowHandle); }
		public int GetVisibleIndex(int rowHandle) { return IsDataRow(rowHandle) ? rowHandle : -1; }
		public int GetVisibleRowHandle(int visibleIndex) { return visibleIndex >= 0 && visibleIndex < Rows.Count ? visibleIndex : GridControl.InvalidRowHandle; }
		/// <summary>
		/// GetRowHandle returns the same number it was given, even after sorting or filtering has
		/// reordered Rows. DevExpress maps a data source index to the handle that row currently
		/// has.
		/// </summary>
		public int GetRowHandle(int dataSourceIndex) { return GetVisibleRowHandle(dataSourceIndex); }
		public object GetFocusedRow() { return GetRow(focusedRowHandle); }
		public DataRow GetFocusedDataRow() { return GetDataRow(focusedRowHandle); }
		public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
		public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }
		public int FocusedRowHandle
		{
			get { return focusedRowHandle; }
			set
			{
				if (focusedRowHandle == value) return;
				var prev = focusedRowHandle;
				focusedRowHandle = value;
				if (!OptionsSelection.MultiSelect || (Control.ModifierKeys & (Keys.Control | Keys.Shift)) == 0) { selected.Clear(); if (IsDataRow(value)) selected.Add(value); RaiseSelectionChanged(); }
				MakeRowVisible(value);
				Invalidate();
				if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, value));
				RaiseFocusedRowObjectChanged(value);
			}
		}
		public int TopRowIndex { get { return topRowIndex; } set { topRowIndex = Math.Max(0, Math.Min(value, Math.Max(0, Rows.Count - VisibleRowCount))); Invalidate(); } }
		internal int VisibleRowCount { get { var vi = (GridViewInfo)ViewInfoCore; return GridControl == null || vi == null ? 1 : Math.Max(1, (GridControl.ClientSize.Height - vi.HeaderHeight) / Math.Max(1, vi.RowHeightCore)); } }
		public void MakeRowVisible(int rowHandle)
		{
			if (!IsDataRow(rowHandle)) return;
			if (rowHandle < topRowIndex) topRowIndex = rowHandle;
			else if (rowHandle >= topRowIndex + VisibleRowCount) topRowIndex = rowHandle - VisibleRowCount + 1;
		}
		public int[] GetSelectedRows() { return selected.ToArray(); }
		public void SelectRow(int rowHandle) { if (IsDataRow(rowHandle) && !selected.Contains(rowHandle)) { selected.Add(rowHandle); RaiseSelectionChanged(); Invalidate(); } }
		public void UnselectRow(int rowHandle) { if (selected.Remove(rowHandle)) { RaiseSelectionChanged(); Invalidate(); } }
		public void ClearSelection() { if (selected.Count == 0) return; selected.Clear(); RaiseSelectionChanged(); Invalidate(); }
		public void SelectAll() { selected.Clear(); for (int i = 0; i < Rows.Count; i++) selected.Add(i); RaiseSelectionChanged(); Invalidate(); }
		public bool IsRowSelected(int rowHandle) { return selected.Contains(rowHandle); }
		/// <summary>
		/// This stub reports every selection change as Refresh with row -1. DevExpress reports a
		/// single-row change as Add or Remove, together with that row's handle.
		/// </summary>
		void RaiseSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, new DevExpress.Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh, -1)); }
		public void DeleteRow(int rowHandle) { var row = GetRow(rowHandle); var list = GridControl == null ? null : ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as IList; if (row != null && list != null && !list.IsReadOnly && !list.IsFixedSize) { list.Remove(row); RefreshData(); } }
		public void SelectRange(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) if (IsDataRow(i) && !selected.Contains(i)) selected.Add(i); RaiseSelectionChanged(); Invalidate(); }
		/// <summary>
		/// In this stub the counter only delays the final RefreshData. List changes in between
		/// still rebuild, filter and sort the rows at once. DevExpress holds all of that back until
		/// the last EndDataUpdate.
		/// </summary>
		public void BeginDataUpdate() { updateCount++; }
		public void EndDataUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshData(); }
		/// <summary>
		/// This stub does not hold off painting while the count is above zero. DevExpress locks
		/// repainting until the last EndUpdate.
		/// </summary>
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) Invalidate(); }
		/// <summary>
		/// Both methods are empty here, so SelectionChanged still fires for each change made
		/// between them. DevExpress suppresses it until EndSelection and then raises it once.
		/// </summary>
		public void BeginSelection() { }
		public void EndSelection() { }
		public void RefreshRow(int rowHandle) { Invalidate(); }
		public void ExpandAllGroups() { }
		public void CollapseAllGroups() { }
		/// <summary>Whether the handle is a group row's (group rows have negative handles; the stand-in shows none).</summary>
		public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && rowHandle != GridControl.NewItemRowHandle && rowHandle != GridControl.AutoFilterRowHandle; }
		protected override void OnDataChanged()
		{
			selected.RemoveAll(r => !IsDataRow(r));
			if (!IsDataRow(focusedRowHandle)) FocusedRowHandle = Rows.Count > 0 ? 0 : GridControl.InvalidRowHandle;
			if (EndGrouping != null) EndGrouping(this, EventArgs.Empty);
		}
		/// <summary>The number of grouped columns (the stand-in shows the rows ungrouped).</summary>
		public int GroupCount { get; set; }
		/// <summary>Raised after the rows were (re)arranged from the data.</summary>
		public event EventHandler EndGrouping;
		public new GridViewInfo GetViewInfo() { return (GridViewInfo)ViewInfoCore; }
		public GridHitInfo CalcHitInfo(Point pt) { return GetViewInfo().CalcHitInfo(pt); }
		public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

		protected virtual void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { if (CustomDrawCell != null) CustomDrawCell(this, e); }
		protected virtual void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e) { if (CustomDrawEmptyForeground != null) CustomDrawEmptyForeground(this, e); }
		protected virtual void RaiseCustomDrawGroupRow(RowObjectCustomDrawEventArgs e) { if (CustomDrawGroupRow != null) CustomDrawGroupRow(this, e); }
		protected virtual void RaiseRowCellClick(RowCellClickEventArgs e) { if (RowCellClick != null) RowCellClick(this, e); }
		protected virtual AppearanceObject RaiseGetRowCellStyle(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance)
		{
			if (RowStyle != null) { var r = new RowStyleEventArgs(rowHandle, state, new AppearanceObject(appearance)); RowStyle(this, r); appearance = r.Appearance; }
			var e = new RowCellStyleEventArgs(rowHandle, column, state, appearance);
			if (RowCellStyle != null) RowCellStyle(this, e);
			return e.Appearance;
		}
		internal void RaiseCustomDrawCellCore(RowCellCustomDrawEventArgs e) { RaiseCustomDrawCell(e); }
		internal void RaiseCustomDrawEmptyForegroundCore(CustomDrawEventArgs e) { RaiseCustomDrawEmptyForeground(e); }
		internal void RaiseRowCellClickCore(RowCellClickEventArgs e) { RaiseRowCellClick(e); }
		internal AppearanceObject GetRowCellStyleCore(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject a) { return RaiseGetRowCellStyle(rowHandle, column, state, a); }
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	[Flags] public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, FocusedCell = 4, GridFocused = 8, Even = 16, Odd = 32, Dirty = 64, FocusedAndGridFocused = 9 }

	public class GridCellInfo
	{
		public int RowHandle { get; internal set; }
		public GridColumn Column { get; internal set; }
		public Rectangle Bounds { get; internal set; }
		public GridRowCellState State { get; internal set; }
		public object CellValue { get; internal set; }
		public string DisplayText { get; internal set; }
		public AppearanceObject Appearance { get; internal set; }
	}
	public enum GridHitTest { None, Column, ColumnPanel, Row, RowCell, EmptyRow, RowIndicator, GroupPanel, ColumnButton, ColumnFilterButton }
	public class GridColumnsInfo : List<GridColumnInfoArgs> { }
	public class GridRowInfo { public int RowHandle { get; internal set; } public Rectangle Bounds { get; internal set; } }
	public class GridColumnInfoArgs { public GridColumn Column { get; internal set; } public Rectangle Bounds { get; internal set; } }

	public class GridHitInfo
	{
		public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
		public GridColumn Column { get; internal set; }
		public Point HitPoint { get; internal set; }
		public bool InRow { get { return RowHandle != GridControl.InvalidRowHandle; } }
		public bool InRowCell { get { return InRow && Column != null; } }
		public bool InColumnPanel { get; internal set; }
		public GridHitTest HitTest { get { return InColumnPanel ? (Column != null ? GridHitTest.Column : GridHitTest.ColumnPanel) : InRowCell ? GridHitTest.RowCell : InRow ? GridHitTest.Row : GridHitTest.EmptyRow; } }
		public bool InColumn { get { return InColumnPanel && Column != null; } }
	}

	/// <summary>Layout of the grid: header cells and the visible rows' cells.</summary>
	public class GridViewInfo : BaseViewInfo
	{
		public GridViewInfo(GridView gridView) : base(gridView) { }
		public new GridView View { get { return (GridView)base.View; } }
		public GridColumnsInfo ColumnsInfo { get; } = new GridColumnsInfo();
		public List<GridCellInfo> Cells { get; } = new List<GridCellInfo>();
		public List<Rectangle> RowBounds { get; } = new List<Rectangle>();
		internal int HeaderHeight { get { return View.OptionsView.ShowColumnHeaders ? View.Appearance.HeaderPanel.Font.Height + 8 : 0; } }
		internal int RowHeightCore { get { return View.RowHeight > 0 ? View.RowHeight : Math.Max(Math.Max(CalcMinColumnRowHeight(), CalcRowHeight(null, 0, 0, -1, 0, 0)), pictureRowHeight()); } }
		public virtual int CalcMinColumnRowHeight() { return View.Appearance.Row.Font.Height + 4; }
		public virtual int CalcRowHeight(Graphics graphics, int rowHandle, int rowVisibleIndex, int min, int level, bool useCache, bool isGroup) { return CalcRowHeight(graphics, rowHandle, min, level, 0, 0); }
		public virtual int CalcRowHeight(Graphics graphics, int rowHandle, int min, int level, int indentWidth, int dummy) { return View.Appearance.Row.Font.Height + 4 + View.UserCellPadding.Vertical; }
		/// <summary>With RowAutoHeight the rows are as high as the tallest picture of a picture-edit column (one height for all rows here, from the rows that can show).</summary>
		int pictureRowHeight()
		{
			if (!View.OptionsView.RowAutoHeight) return 0;
			var cols = View.Columns.Where(c => c.Visible && c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit).ToList();
			var shown = Math.Min(View.RowCount - View.TopRowIndex, (View.GridControl?.ClientSize.Height ?? 0) / Math.Max(1, CalcMinColumnRowHeight()) + 1);
			return cols.Count == 0 ? 0 : Enumerable.Range(View.TopRowIndex, Math.Max(0, shown)).SelectMany(r => cols.Select(c => View.GetRowCellValue(r, c) as Image)).Where(i => i != null).Select(i => i.Height + 4 + View.UserCellPadding.Vertical).DefaultIfEmpty(0).Max();
		}
		internal void Calc(Rectangle bounds)
		{
			Bounds = bounds; ColumnsInfo.Clear(); Cells.Clear(); RowBounds.Clear();
			var v = View;
			var cols = v.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
			var total = cols.Sum(c => c.Width);
			int x = bounds.X;
			var widths = cols.Select(c => v.OptionsView.ColumnAutoWidth && total > 0 ? c.Width * bounds.Width / total : c.Width).ToList();
			for (int i = 0; i < cols.Count; i++) { ColumnsInfo.Add(new GridColumnInfoArgs { Column = cols[i], Bounds = new Rectangle(x, bounds.Y, widths[i], HeaderHeight) }); x += widths[i]; }
			var h = RowHeightCore; var y = bounds.Y + HeaderHeight;
			for (int r = v.TopRowIndex; r < v.RowCount && y < bounds.Bottom; r++, y += h)
			{
				RowBounds.Add(new Rectangle(bounds.X, y, bounds.Width, h));
				foreach (var ci in ColumnsInfo)
				{
					var state = GridRowCellState.Default;
					if (r == v.FocusedRowHandle) state |= GridRowCellState.Focused | (v.GridControl.Focused ? GridRowCellState.GridFocused : 0);
					if (v.IsRowSelected(r)) state |= GridRowCellState.Selected;
					state |= r % 2 == 0 ? GridRowCellState.Even : GridRowCellState.Odd;
					Cells.Add(new GridCellInfo { RowHandle = r, Column = ci.Column, Bounds = new Rectangle(ci.Bounds.X, y, ci.Bounds.Width, h), State = state, CellValue = v.GetRowCellValue(r, ci.Column), DisplayText = v.GetRowCellDisplayText(r, ci.Column) });
				}
			}
		}
		public GridRowInfo GetGridRowInfo(int rowHandle) { var i = rowHandle - View.TopRowIndex; return i >= 0 && i < RowBounds.Count ? new GridRowInfo { RowHandle = rowHandle, Bounds = RowBounds[i] } : null; }
		public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column) { return Cells.FirstOrDefault(c => c.RowHandle == rowHandle && c.Column == column); }
		public GridHitInfo CalcHitInfo(Point pt)
		{
			var hi = new GridHitInfo { HitPoint = pt };
			var ci = ColumnsInfo.FirstOrDefault(c => c.Bounds.Contains(pt));
			if (ci != null) { hi.InColumnPanel = true; hi.Column = ci.Column; return hi; }
			var cell = Cells.FirstOrDefault(c => c.Bounds.Contains(pt));
			if (cell != null) { hi.RowHandle = cell.RowHandle; hi.Column = cell.Column; }
			return hi;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
	public class GridViewDrawArgs : GraphicsInfoArgs
	{
		public GridViewDrawArgs(GraphicsCache cache, GridViewInfo viewInfo, Rectangle bounds) : base(cache, bounds) { ViewInfo = viewInfo; }
		public GridViewInfo ViewInfo { get; }
	}

	/// <summary>Draws header, cells (custom draw first), and the empty-area text.</summary>
	public class GridPainter : BaseViewPainter
	{
		public GridPainter(GridView view) : base(view) { }
		public new GridView View { get { return (GridView)base.View; } }
		public override void Draw(GraphicsCache cache)
		{
			var v = View; var grid = v.GridControl;
			var vi = v.GetViewInfo();
			var bounds = new Rectangle(0, 0, grid.ClientSize.Width - grid.ScrollWidth, grid.ClientSize.Height);
			vi.Calc(bounds);
			grid.UpdateScroll(v.RowCount, v.VisibleRowCount, v.TopRowIndex);
			vi.Calc(new Rectangle(0, 0, grid.ClientSize.Width - grid.ScrollWidth, grid.ClientSize.Height));
			cache.FillRectangle(v.Appearance.Empty.Options.UseBackColor ? v.Appearance.Empty.BackColor : v.BackColorCore, bounds);
			var e = new GridViewDrawArgs(cache, vi, bounds);
			foreach (var c in vi.ColumnsInfo)
			{
				cache.FillRectangle(SystemColors.Control, c.Bounds);
				cache.DrawRectangle(cache.GetPen(SystemColors.ControlDark), new Rectangle(c.Bounds.X, c.Bounds.Y, c.Bounds.Width - 1, c.Bounds.Height - 1));
				var ha = v.Appearance.HeaderPanel;
				var he = new ColumnHeaderCustomDrawEventArgs(cache, c.Column, new DevExpress.Utils.Drawing.ObjectInfoArgs(cache, c.Bounds, DevExpress.Utils.Drawing.ObjectState.Normal), ha);
				v.RaiseCustomDrawColumnHeaderCore(he);
				if (he.Handled) continue;
				cache.DrawString(c.Column.GetTextCaption(), ha.Font, ha.GetForeBrush(cache), Rectangle.Inflate(c.Bounds, -3, 0), new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
			}
			foreach (var cell in vi.Cells) DrawRowCell(e, cell);
			if (v.OptionsView.ShowHorizontalLines != DevExpress.Utils.DefaultBoolean.False) foreach (var r in vi.RowBounds) cache.DrawLine(cache.GetPen(SystemColors.ControlLight), new Point(r.X, r.Bottom - 1), new Point(r.Right, r.Bottom - 1));
			if (v.RowCount == 0) v.RaiseCustomDrawEmptyForegroundCore(new CustomDrawEventArgs(cache, bounds, v.Appearance.Empty));
		}
		protected virtual void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell)
		{
			var v = View;
			var a = new AppearanceObject(v.Appearance.Row);
			if ((cell.State & GridRowCellState.Focused) != 0 && v.OptionsSelection.EnableAppearanceFocusedRow) { a.BackColor = v.Appearance.FocusedRow.Options.UseBackColor ? v.Appearance.FocusedRow.BackColor : SystemColors.Highlight; a.ForeColor = v.Appearance.FocusedRow.Options.UseForeColor ? v.Appearance.FocusedRow.ForeColor : SystemColors.HighlightText; }
			else if ((cell.State & GridRowCellState.Selected) != 0) { a.BackColor = v.Appearance.SelectedRow.Options.UseBackColor ? v.Appearance.SelectedRow.BackColor : Color.FromArgb(100, SystemColors.Highlight); }
			a = v.ApplyFormatConditions(cell.RowHandle, cell.Column, a);
			a = v.GetRowCellStyleCore(cell.RowHandle, cell.Column, cell.State, a) ?? a;
			cell.Appearance = a;
			var ce = new RowCellCustomDrawEventArgs(e.Cache, cell.RowHandle, cell.Column, cell.CellValue, cell.DisplayText, cell.Bounds, a);
			v.RaiseCustomDrawCellCore(ce);
			if (ce.Handled) return;
			if (!a.BackColor.IsEmpty) e.Cache.FillRectangle(a.BackColor, cell.Bounds);
			var p = v.UserCellPadding;
			var r = Rectangle.FromLTRB(cell.Bounds.Left + p.Left + 2, cell.Bounds.Top + p.Top, cell.Bounds.Right - p.Right - 2, cell.Bounds.Bottom - p.Bottom);
			var check = cell.Column.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
			if (cell.Column.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit || cell.Column.ColumnEdit == null && cell.CellValue is Image)
			{
				// A picture edit (also the default editor of a picture value in a column without one) shows the picture, made smaller to fit the cell.
				if (!(cell.CellValue is Image img)) return;
				var f = Math.Min(1f, Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height));
				int w = (int)(img.Width * f), h = (int)(img.Height * f);
				e.Cache.Graphics.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
			}
			// A check edit (also the default editor of a bool value in a column without one) shows a check box, ticked for its checked value.
			else if (check != null || cell.Column.ColumnEdit == null && cell.CellValue is bool) ControlPaint.DrawCheckBox(e.Cache.Graphics, r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13, (Equals(cell.CellValue, check?.ValueChecked ?? true) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
			else e.Cache.DrawString(ce.DisplayText, a.Font, a.GetForeBrush(e.Cache), r, new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
	/// <summary>Clicks focus and select a row (Ctrl adds to the selection) and raise RowCellClick; arrow keys move the focus.</summary>
	public class GridHandler : BaseViewHandler
	{
		public GridHandler(GridView view) : base(view) { }
		public new GridView View { get { return (GridView)base.View; } }
		public override void OnMouseDown(MouseEventArgs e)
		{
			var hi = View.CalcHitInfo(e.Location);
			if (hi.InRow)
			{
				// Shift-click selects no range in this stub. Holding Ctrl or Shift only stops the
				// focused-row setter from clearing the old selection. With MultiSelect on,
				// DevExpress selects every row from the focused row to the clicked one.
				if (View.OptionsSelection.MultiSelect && (Control.ModifierKeys & Keys.Control) != 0) { if (View.IsRowSelected(hi.RowHandle)) View.UnselectRow(hi.RowHandle); else View.SelectRow(hi.RowHandle); }
				// A plain click on the row that has the focus already selects that row alone as well.
				else if (View.FocusedRowHandle == hi.RowHandle && (View.SelectedRowsCount != 1 || !View.IsRowSelected(hi.RowHandle))) { View.ClearSelection(); View.SelectRow(hi.RowHandle); }
				View.FocusedRowHandle = hi.RowHandle;
				if (hi.InRowCell) View.RaiseRowCellClickCore(new RowCellClickEventArgs(e, hi.RowHandle, hi.Column));
				if (e.Button == MouseButtons.Right) View.RaisePopupMenuShowing(e.Location);
			}
			base.OnMouseDown(e);
		}
		public override void OnKeyDown(KeyEventArgs e)
		{
			// Only Down and Up move the focus in this stub. DevExpress also moves it with Page Up,
			// Page Down, Ctrl+Home and Ctrl+End.
			if (e.KeyCode == Keys.Down && View.FocusedRowHandle < View.RowCount - 1) View.FocusedRowHandle = View.FocusedRowHandle < 0 ? 0 : View.FocusedRowHandle + 1;
			else if (e.KeyCode == Keys.Up && View.FocusedRowHandle > 0) View.FocusedRowHandle--;
		}
	}
}
