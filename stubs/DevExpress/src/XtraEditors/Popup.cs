// Stand-in for DevExpress (XtraEditors.Popup): the drop-down forms of popup editors (list, container, calendar, check list).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Popup
{
	public class PopupBaseFormPainter
	{
		public virtual void Draw(GraphicsCache cache, Rectangle bounds)
		{
			// Draws only a one-pixel border in the system ControlDark color, whereas DevExpress
			// paints the popup frame from the active skin.
			var r = bounds; r.Width--; r.Height--;
			cache.DrawRectangle(cache.GetPen(SystemColors.ControlDark), r);
		}
	}
	public class PopupBaseSizeableFormPainter : PopupBaseFormPainter { }

	/// <summary>A borderless top-level form under its editor; a click outside or Escape closes it.</summary>
	public class PopupBaseForm : Form
	{
		PopupBaseFormPainter painter;
		public PopupBaseForm(PopupBaseEdit ownerEdit)
		{
			OwnerEdit = ownerEdit;
			FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; KeyPreview = true;
			Padding = new Padding(1);
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}
		public PopupBaseEdit OwnerEdit { get; }
		protected override bool ShowWithoutActivation { get { return false; } }
		protected PopupBaseFormPainter Painter { get { return painter ?? (painter = CreatePainter()); } }
		protected virtual PopupBaseFormPainter CreatePainter() { return new PopupBaseFormPainter(); }
		public virtual object ResultValue { get { return OwnerEdit.EditValue; } }
		protected virtual Size CalcFormSize() { return new Size(OwnerEdit.Width, 150); }
		public virtual void ShowPopupForm()
		{
			var size = CalcFormSize();
			Location = OwnerEdit.PointToScreen(new Point(0, OwnerEdit.Height));
			Size = size;
			Show(OwnerEdit.FindForm());
			Activate();
		}
		public virtual void HidePopupForm() { Hide(); }
		protected override void OnDeactivate(EventArgs e) { base.OnDeactivate(e); if (Visible) BeginInvoke(() => OwnerEdit.ClosePopupCore(false)); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape) { OwnerEdit.ClosePopupCore(false); e.Handled = true; }
			else if (e.KeyCode == Keys.Enter) { OwnerEdit.ClosePopupCore(true); e.Handled = true; }
		}
		protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); using (var c = new GraphicsCache(e.Graphics)) Painter.Draw(c, ClientRectangle); }
	}

	/// <summary>A popup form holding a list box of the combo box's items; a click picks one.</summary>
	public class PopupListBoxForm : PopupBaseForm
	{
		PopupListBox listBox;
		public PopupListBoxForm(ComboBoxEdit ownerEdit) : base(ownerEdit) { }
		public new ComboBoxEdit OwnerEdit { get { return (ComboBoxEdit)base.OwnerEdit; } }
		public PopupListBox ListBox { get { if (listBox == null) { listBox = CreateListBox(); listBox.Dock = DockStyle.Fill; Controls.Add(listBox); listBox.MouseClick += (s, e) => { if (listBox.IndexFromPoint(e.Location) >= 0) OwnerEdit.ClosePopupCore(true); }; } return listBox; } }
		protected virtual PopupListBox CreateListBox() { return new PopupListBox(this); }
		public override object ResultValue { get { var i = ListBox.SelectedIndex; return i < 0 ? OwnerEdit.EditValue : OwnerEdit.ItemValue(OwnerEdit.Properties.Items[i]); } }
		protected override Size CalcFormSize()
		{
			var n = Math.Max(1, Math.Min(OwnerEdit.Properties.DropDownRows, OwnerEdit.Properties.Items.Count));
			return new Size(OwnerEdit.Width, n * ListBox.ItemHeightCore + 4);
		}
		public override void ShowPopupForm()
		{
			ListBox.Items.Clear();
			foreach (var i in OwnerEdit.Properties.Items) ListBox.Items.Add(i);
			ListBox.SelectedIndex = OwnerEdit.SelectedIndex;
			base.ShowPopupForm();
			ListBox.Focus();
		}
	}
	public class ComboBoxPopupListBoxForm : PopupListBoxForm { public ComboBoxPopupListBoxForm(ComboBoxEdit ownerEdit) : base(ownerEdit) { } }
	public class PopupImageComboBoxEditListBoxForm : PopupListBoxForm
	{
		public PopupImageComboBoxEditListBoxForm(ImageComboBoxEdit ownerEdit) : base(ownerEdit) { }
		protected override PopupListBox CreateListBox() { return new PopupImageComboBoxEditListBox(this); }
	}

	public class PopupListBox : ListBoxControl
	{
		public PopupListBox(PopupBaseForm ownerForm) { OwnerForm = ownerForm; HotTrackItems = true; BorderStyle = BorderStyles.NoBorder; }
		public PopupBaseForm OwnerForm { get; }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new PopupListBoxViewInfo(this); }
	}
	public class PopupImageComboBoxEditListBox : PopupListBox
	{
		public PopupImageComboBoxEditListBox(PopupImageComboBoxEditListBoxForm ownerForm) : base(ownerForm) { }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new PopupImageComboBoxEditListBoxViewInfo(this); }
	}
	public class PopupImageComboBoxEditListBoxViewInfo : PopupListBoxViewInfo
	{
		public PopupImageComboBoxEditListBoxViewInfo(PopupImageComboBoxEditListBox listBox) : base(listBox) { }
		protected override BaseListBoxItemPainter CreateItemPainter() { return new PopupImageListBoxSkinItemPainter(LookAndFeel.ActiveLookAndFeel); }
	}
	public class ImageListBoxSkinItemPainter : ListBoxSkinItemPainter { public ImageListBoxSkinItemPainter() { } public ImageListBoxSkinItemPainter(DevExpress.Skins.ISkinProvider provider) : base(provider) { } }
	public class PopupImageListBoxSkinItemPainter : ImageListBoxSkinItemPainter
	{
		public PopupImageListBoxSkinItemPainter() { }
		public PopupImageListBoxSkinItemPainter(DevExpress.Skins.ISkinProvider provider) : base(provider) { }
		protected virtual DevExpress.Skins.SkinElement GetSkinElement(BaseListBoxViewInfo viewInfo) { return DevExpress.Skins.EditorsSkins.GetSkin(Provider)["ListBoxItem"]; }
		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{
			var el = GetSkinElement(e.ViewInfo);
			if ((e.ItemState & (DrawItemState.Selected | DrawItemState.HotLight)) != 0 && el != null && !el.Color.BackColor.IsEmpty) e.Cache.FillRectangle(el.Color.BackColor, e.Bounds);
			else base.DrawItemBar(e);
		}
	}

	/// <summary>Shows the editor's PopupContainerControl.</summary>
	public class PopupContainerForm : PopupBaseForm
	{
		public PopupContainerForm(PopupContainerEdit ownerEdit) : base(ownerEdit) { }
		public new PopupContainerEdit OwnerEdit { get { return (PopupContainerEdit)base.OwnerEdit; } }
		protected override Size CalcFormSize() { var c = OwnerEdit.Properties.PopupControl; return new Size(Math.Max(OwnerEdit.Width, c.Width + 2), c.Height + 2); }
		public override void ShowPopupForm()
		{
			var c = OwnerEdit.Properties.PopupControl;
			c.OwnerEdit = OwnerEdit;
			c.Dock = DockStyle.Fill; c.Visible = true;
			if (c.Parent != this) Controls.Add(c);
			base.ShowPopupForm();
		}
	}

	public class CheckedPopupForm : PopupBaseForm
	{
		readonly CheckedListBoxControl list = new CheckedListBoxControl { Dock = DockStyle.Fill, BorderStyle = BorderStyles.NoBorder };
		public CheckedPopupForm(CheckedComboBoxEdit ownerEdit) : base(ownerEdit)
		{
			Controls.Add(list);
			list.ItemCheck += (s, e) => { ownerEdit.Properties.RaiseItemCheck(e); ownerEdit.RefreshEditValue(); };
		}
		public new CheckedComboBoxEdit OwnerEdit { get { return (CheckedComboBoxEdit)base.OwnerEdit; } }
		protected override Size CalcFormSize() { return new Size(OwnerEdit.Width, Math.Max(1, Math.Min(8, OwnerEdit.Properties.Items.Count)) * list.ItemHeightCore + 4); }
		public override void ShowPopupForm()
		{
			list.Items.Clear();
			foreach (var i in OwnerEdit.Properties.Items) list.Items.Add(i);
			base.ShowPopupForm();
		}
	}

	public class DateEditPopupForm : PopupBaseForm
	{
		/// <summary>
		/// The WinForms MonthCalendar stands in for the DevExpress calendar, so the popup picks a
		/// date only and ResultValue is the calendar's SelectionStart.
		/// </summary>
		readonly MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
		public DateEditPopupForm(DateEdit ownerEdit) : base(ownerEdit)
		{
			Controls.Add(calendar);
			calendar.DateSelected += (s, e) => ownerEdit.ClosePopupCore(true);
		}
		public new DateEdit OwnerEdit { get { return (DateEdit)base.OwnerEdit; } }
		public override object ResultValue { get { return calendar.SelectionStart; } }
		protected override Size CalcFormSize() { return calendar.Size + new Size(2, 2); }
		public override void ShowPopupForm() { if (OwnerEdit.EditValue is DateTime) calendar.SetDate(OwnerEdit.DateTime); base.ShowPopupForm(); }
	}
}
