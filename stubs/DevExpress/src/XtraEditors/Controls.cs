// Stand-in for DevExpress (XtraEditors.Controls): editor buttons, item collections and event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum ButtonPredefines { Glyph, Ellipsis, Close, Combo, Delete, DropDown, Down, Up, Left, Right, OK, Plus, Minus, Redo, Undo, Search, Clear, SpinUp, SpinDown, SpinLeft, SpinRight }
	public enum ProgressKind { Horizontal, Vertical }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum ImageAlignment { Default, Left, Right }

	/// <summary>A button shown at the edge of a ButtonEdit.</summary>
	public class EditorButton
	{
		ButtonPredefines kind; bool visible = true; int width = -1; string caption; bool enabled = true; Image image;
		public EditorButton() { }
		public EditorButton(ButtonPredefines kind) { this.kind = kind; }
		public EditorButton(ButtonPredefines kind, string caption) { this.kind = kind; this.caption = caption; }
		/// <summary>
		/// In this stub, appearanceDisabled, superTip and toolTipAnchor are accepted but never
		/// stored on the button, unlike DevExpress, which keeps them. From imageOptions, only
		/// Image, SvgImage and Location are copied.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
			: this(kind, caption)
		{
			this.width = width; this.enabled = enabled; this.visible = visible; IsLeft = isLeft; ToolTip = toolTip; Tag = tag; Shortcut = shortcut;
			if (imageOptions != null) { ImageOptions.Image = imageOptions.Image; ImageOptions.SvgImage = imageOptions.SvgImage; ImageOptions.Location = imageOptions.Location; image = imageOptions.Image; }
			if (appearance != null) Appearance.Assign(appearance);
			if (appearanceHovered != null) AppearanceHovered.Assign(appearanceHovered);
			if (appearancePressed != null) AppearancePressed.Assign(appearancePressed);
		}
		/// <summary>
		/// In this stub, imageUri and appearanceDisabled are dropped here. superTip and
		/// enableImageTransparency are passed down the chain, but the constructor below ignores
		/// them, unlike DevExpress, which keeps these settings on the button.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, string imageUri, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
			: this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, enableImageTransparency)
		{
			if (appearanceHovered != null) AppearanceHovered.Assign(appearanceHovered);
			if (appearancePressed != null) AppearancePressed.Assign(appearancePressed);
		}
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
			: this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { Shortcut = shortcut; ToolTip = toolTip; Tag = tag; if (appearance != null) Appearance.Assign(appearance); }
		public KeyShortcut Shortcut { get; set; }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
			: this(kind, caption) { this.width = width; this.enabled = enabled; this.visible = visible; IsLeft = isLeft; ImageOptions.Location = imageLocation; this.image = image; }
		public event EventHandler Changed;
		public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
		public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
		public int Width { get { return width; } set { width = value; OnChanged(); } }
		public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
		public bool IsLeft { get; set; }
		public bool IsDefaultButton { get; set; }
		public object Tag { get; set; }
		public string ToolTip { get; set; }
		public Image Image { get { return image; } set { image = value; OnChanged(); } }
		public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
		public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
		public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
		internal EditorButtonCollection Collection { get; set; }
		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}
	public class EditorButtonImageOptions : DevExpress.Utils.ImageOptions
	{
		public ImageLocation Location { get; set; }
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		public event CollectionChangeEventHandler CollectionChanged;
		protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); Raise(CollectionChangeAction.Add, item); }
		protected override void RemoveItem(int index) { var b = this[index]; base.RemoveItem(index); Raise(CollectionChangeAction.Remove, b); }
		protected override void ClearItems() { base.ClearItems(); Raise(CollectionChangeAction.Refresh, null); }
		protected override void SetItem(int index, EditorButton item) { item.Collection = this; base.SetItem(index, item); Raise(CollectionChangeAction.Refresh, item); }
		public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
		public int VisibleCount { get { int n = 0; foreach (var b in this) if (b.Visible) n++; return n; } }
		void Raise(CollectionChangeAction a, object o) { if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(a, o)); }
	}

	public static class EditorButtonHelper
	{
		/// <summary>
		/// In this stub, both the style argument and any kind of look and feel give a skin button
		/// painter, unlike DevExpress, where the border style picks which painter is returned.
		/// </summary>
		public static DevExpress.XtraEditors.Drawing.EditorButtonPainter GetPainter(BorderStyles style, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
		{
			return new DevExpress.XtraEditors.Drawing.SkinEditorButtonPainter(lookAndFeel);
		}
		public static DevExpress.XtraEditors.Drawing.EditorButtonPainter GetPainter(BorderStyles style) { return GetPainter(style, DevExpress.LookAndFeel.UserLookAndFeel.Default); }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class OpenLinkEventArgs : EventArgs
	{
		public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
		public object EditValue { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	public class ItemCheckEventArgs : EventArgs
	{
		public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
		public int Index { get; }
		public CheckState State { get; }
	}
	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);


	public class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(object value, bool accept) { Value = value; AcceptValue = accept; }
		public object Value { get; set; }
		public bool AcceptValue { get; set; }
	}
	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

	public class ConvertEditValueEventArgs : EventArgs
	{
		public object Value { get; set; }
		public bool Handled { get; set; }
	}

	/// <summary>The items of a combo box; raises CollectionChanged.</summary>
	public class ComboBoxItemCollection : Collection<object>
	{
		int updateCount;
		public ComboBoxItemCollection() { }
		public ComboBoxItemCollection(DevExpress.XtraEditors.Repository.RepositoryItem properties) { Properties = properties; }
		public DevExpress.XtraEditors.Repository.RepositoryItem Properties { get; }
		public event CollectionChangeEventHandler CollectionChanged;
		/// <summary>Adds the item; returns its index.</summary>
		public new int Add(object item) { base.Add(item); return Count - 1; }
		public void AddRange(ICollection items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() { if (--updateCount <= 0) { updateCount = 0; Raise(CollectionChangeAction.Refresh, null); } }
		public virtual string GetItemDescription(object item) { return item == null ? string.Empty : item.ToString(); }
		protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Raise(CollectionChangeAction.Add, item); }
		protected override void RemoveItem(int index) { var o = this[index]; base.RemoveItem(index); Raise(CollectionChangeAction.Remove, o); }
		protected override void ClearItems() { base.ClearItems(); Raise(CollectionChangeAction.Refresh, null); }
		protected override void SetItem(int index, object item) { base.SetItem(index, item); Raise(CollectionChangeAction.Refresh, item); }
		void Raise(CollectionChangeAction a, object o) { if (updateCount == 0 && CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(a, o)); }
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem() { }
		public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
		public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
		public ImageComboBoxItem(object value) { Value = value; }
		public ImageComboBoxItem(object value, int imageIndex) : this(value) { ImageIndex = imageIndex; }
		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; } = -1;
		public override string ToString() { return Description ?? (Value == null ? string.Empty : Value.ToString()); }
	}

	public class ImageComboBoxItemCollection : ComboBoxItemCollection
	{
		public ImageComboBoxItemCollection(DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox properties) : base(properties) { }
		public new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox Properties { get { return (DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)base.Properties; } }
		public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } }
		public override string GetItemDescription(object item) { var i = item as ImageComboBoxItem; return i != null ? i.ToString() : base.GetItemDescription(item); }
		public ImageComboBoxItem GetItem(object value)
		{
			foreach (ImageComboBoxItem i in this) if (Equals(i.Value, value)) return i;
			return null;
		}
		public void Add(string description, object value, int imageIndex) { Add(new ImageComboBoxItem(description, value, imageIndex)); }
	}

	public class ListBoxItem
	{
		public ListBoxItem() { }
		public ListBoxItem(object value) { Value = value; }
		public object Value { get; set; }
		public object Tag { get; set; }
		public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
	}

	public class CheckedListBoxItem : ListBoxItem
	{
		public CheckedListBoxItem() { }
		public CheckedListBoxItem(object value) : base(value) { }
		public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
		public CheckedListBoxItem(object value, string description) : base(value) { Description = description; }
		public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
		public CheckedListBoxItem(object value, string description, CheckState state, object tag) : this(value, description, state) { Tag = tag; }
		public string Description { get; set; }
		public CheckState CheckState { get; set; }
		public bool Enabled { get; set; } = true;
		public override string ToString() { return Description ?? base.ToString(); }
	}

	public class ImageListBoxItem : ListBoxItem
	{
		public ImageListBoxItem() { }
		public ImageListBoxItem(object value) : base(value) { }
		public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }
		public ImageListBoxItem(object value, string description, int imageIndex) : this(value, imageIndex) { Description = description; }
		public string Description { get; set; }
		public int ImageIndex { get; set; } = -1;
		public override string ToString() { return Description ?? base.ToString(); }
	}

	public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
	{
		public event CollectionChangeEventHandler CollectionChanged;
		/// <summary>Adds the item, or an item that shows the value.</summary>
		public int Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); return Count - 1; }
		public int Add(object value, bool isChecked) { Add(new CheckedListBoxItem(value, isChecked)); return Count - 1; }
		public void Add(object value, string description) { Add(new CheckedListBoxItem(value, description)); }
		public void Add(object value, string description, CheckState state, bool enabled) { Add(new CheckedListBoxItem(value, description, state) { Enabled = enabled }); }
		public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
		/// <summary>Adds each item, or an item that shows the value.</summary>
		public void AddRange(object[] items) { foreach (var i in items) Add(i); }
		/// <summary>
		/// BeginUpdate is empty in this stub, so every Add, Remove or Clear between it and
		/// EndUpdate still raises CollectionChanged at once, and EndUpdate raises one more. In
		/// DevExpress the pair batches those changes into a single notification.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { Raise(); }
		protected override void InsertItem(int index, CheckedListBoxItem item) { base.InsertItem(index, item); Raise(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Raise(); }
		protected override void ClearItems() { base.ClearItems(); Raise(); }
		void Raise() { if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null)); }
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }
	public class ClosedEventArgs : EventArgs { public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; } public PopupCloseMode CloseMode { get; } }
	public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
	public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
	public enum CheckStyles { Default, Standard, Radio, UserDefined, Style1, Style2, Undefined, UltraFlat }
	public enum EditValueChangedFiringMode { Default, Buffered }
}
