// Stand-in for DevExpress (XtraEditors editors): BaseEdit and its family on plain WinForms; a hosted TextBox edits the text, buttons raise ButtonClick, popups drop down lists.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	/// <summary>An editor of one value (EditValue), with settings (Properties) from the editor registry, laid out by its view info and drawn by its painter.</summary>
	public class BaseEdit : BaseControl
	{
		/// <summary>The bar manager whose menus the editor's context menu follows.</summary>
		public DevExpress.XtraBars.BarManager MenuManager { get; set; }
		static BaseEdit() { RegisterBuiltIns(); }
		RepositoryItem fProperties;
		BaseEditViewInfo _viewInfo;
		BaseEditPainter painter;
		object editValue;
		bool isHot;

		public BaseEdit()
		{
			fProperties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? CreateDefaultProperties();
			fProperties.SetOwnerEdit(this);
			fProperties.PropertiesChanged += OnProperties_PropertiesChanged;
			SetStyle(ControlStyles.Selectable, true);
		}

		internal virtual RepositoryItem CreateDefaultProperties() { return new RepositoryItem(); }
		protected override Size DefaultSize { get { return new Size(100, 20); } }
		public virtual string EditorTypeName { get { return "BaseEdit"; } }
		public RepositoryItem Properties { get { return fProperties; } }
		public BaseEditViewInfo ViewInfo { get { return _viewInfo ?? (_viewInfo = fProperties.CreateViewInfo()); } }
		public BaseEditViewInfo GetViewInfo() { return ViewInfo; }
		internal BaseEditPainter PainterCore { get { return painter ?? (painter = fProperties.CreatePainter()); } }
		protected BaseEditPainter Painter { get { return PainterCore; } }
		internal bool IsHot { get { return isHot; } }
		internal virtual bool HasTextBox { get { return false; } }

		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler PropertiesChanged;

		[Bindable(true)]
		public virtual object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				var args = new ChangingEventArgs(editValue, value);
				OnEditValueChanging(args);
				if (args.Cancel) return;
				editValue = args.NewValue;
				OnEditValueChanged();
			}
		}
		public object OldEditValue { get; private set; }
		public bool IsModified { get; set; }
		/// <summary>
		/// ErrorText is only stored in this stub and nothing is drawn for it, unlike DevExpress,
		/// where a non-empty ErrorText shows an error icon beside the editor with the text as its
		/// hint.
		/// </summary>
		public string ErrorText { get; set; }
		public bool ReadOnly { get { return fProperties.ReadOnly; } set { fProperties.ReadOnly = value; OnPropertiesChanged(); } }
		public override BorderStyles BorderStyle { get { return fProperties.BorderStyle; } set { fProperties.BorderStyle = value; OnPropertiesChanged(); } }

		protected virtual void OnEditValueChanging(ChangingEventArgs e)
		{
			fProperties.RaiseEditValueChanging(e);
			if (EditValueChanging != null) EditValueChanging(this, e);
		}
		protected virtual void OnEditValueChanged()
		{
			IsModified = true;
			fProperties.RaiseEditValueChanged(EventArgs.Empty);
			if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			base.Text = fProperties.GetDisplayText(editValue);
			LayoutChanged();
		}
		protected virtual void OnPropertiesChanged() { LayoutChanged(); }
		protected virtual void OnProperties_PropertiesChanged(object sender, EventArgs e)
		{
			painter = null;
			OnPropertiesChanged();
			if (PropertiesChanged != null) PropertiesChanged(this, e);
		}
		public virtual bool DoValidate() { var e = new CancelEventArgs(); OnValidating(e); if (!e.Cancel) OnValidated(EventArgs.Empty); return !e.Cancel; }
		public virtual void Reset() { EditValue = null; }
		public virtual void SelectAll() { }
		public virtual void DeselectAll() { }

		public override string Text { get { return fProperties.GetDisplayText(editValue); } set { EditValue = value; } }

		public override void LayoutChanged()
		{
			if (IsDisposing) return;
			using (var g = IsHandleCreated ? CreateGraphics() : null) ViewInfo.CalcViewInfo(g, ClientRectangle);
			UpdateInnerLayout();
			Invalidate();
		}
		protected virtual void UpdateInnerLayout() { }

		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); LayoutChanged(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutChanged(); }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); LayoutChanged(); }
		protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); isHot = true; LayoutChanged(); }
		protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); isHot = false; LayoutChanged(); }
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); LayoutChanged(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); LayoutChanged(); }
		protected override void OnClick(EventArgs e) { base.OnClick(e); fProperties.RaiseClick(e); }
		protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); fProperties.RaiseKeyDown(e); }

		protected override void OnPaint(PaintEventArgs e)
		{
			using (var cache = new GraphicsCache(e.Graphics))
			{
				ViewInfo.CalcViewInfo(e.Graphics, ClientRectangle);
				PainterCore.Draw(new ControlGraphicsInfoArgs(ViewInfo, cache, ClientRectangle));
			}
		}

		static void RegisterBuiltIns()
		{
			var r = EditorRegistrationInfo.Default.Editors;
			Action<string, Type, Type, Type, BaseEditPainter> add = (n, e, p, v, pa) => r.Add(new EditorClassInfo(n, e, p, v, pa, true));
			add("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit), typeof(TextEditViewInfo), new TextEditPainter());
			add("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
			add("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox), typeof(ComboBoxViewInfo), new ButtonEditPainter());
			add("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox), typeof(ImageComboBoxEditViewInfo), new ImageComboBoxEditPainter());
			add("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit), typeof(PopupContainerEditViewInfo), new ButtonEditPainter());
			add("CheckedComboBoxEdit", typeof(CheckedComboBoxEdit), typeof(RepositoryItemCheckedComboBoxEdit), typeof(PopupContainerEditViewInfo), new ButtonEditPainter());
			add("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit), typeof(DateEditViewInfo), new ButtonEditPainter());
			add("HyperLinkEdit", typeof(HyperLinkEdit), typeof(RepositoryItemHyperLinkEdit), typeof(HyperLinkEditViewInfo), new HyperLinkEditPainter());
			add("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit), typeof(MemoEditViewInfo), new MemoEditPainter());
			add("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit), typeof(BaseSpinEditViewInfo), new ButtonEditPainter());
			add("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit), typeof(CheckEditViewInfo), new CheckEditPainter());
			add("TokenEdit", typeof(TokenEdit), typeof(RepositoryItemTokenEdit), typeof(TokenEditViewInfo), new TokenEditPainter());
			add("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar), typeof(ProgressBarViewInfo), new ProgressBarPainter());
			add("MarqueeProgressBarControl", typeof(MarqueeProgressBarControl), typeof(RepositoryItemMarqueeProgressBar), typeof(MarqueeProgressBarViewInfo), new ProgressBarPainter());
			add("TrackBarControl", typeof(TrackBarControl), typeof(RepositoryItemTrackBar), typeof(TrackBarViewInfo), new BaseEditPainter());
			add("ZoomTrackBarControl", typeof(ZoomTrackBarControl), typeof(RepositoryItemZoomTrackBar), typeof(TrackBarViewInfo), new BaseEditPainter());
			add("ColorEdit", typeof(ColorEdit), typeof(RepositoryItemColorEdit), typeof(ColorEditViewInfo), new ButtonEditPainter());
			add("BreadCrumbEdit", typeof(BreadCrumbEdit), typeof(RepositoryItemBreadCrumbEdit), typeof(BreadCrumbEditViewInfo), new BreadCrumbEditPainter());
		}
	}

	/// <summary>The text box inside a TextEdit.</summary>
	public class TextBoxMaskBox : TextBox
	{
		internal TextBoxMaskBox() { BorderStyle = System.Windows.Forms.BorderStyle.None; }
	}

	/// <summary>A one-line text editor: a borderless TextBox placed at the view info's mask box rectangle.</summary>
	public class TextEdit : BaseEdit
	{
		readonly TextBoxMaskBox maskBox;
		bool syncing;
		public TextEdit()
		{
			maskBox = new TextBoxMaskBox();
			maskBox.TextChanged += (s, e) => { if (!syncing) { syncing = true; try { EditValue = maskBox.Text; } finally { syncing = false; } } };
			maskBox.KeyDown += (s, e) => OnKeyDown(e);
			maskBox.KeyUp += (s, e) => OnKeyUp(e);
			maskBox.KeyPress += (s, e) => OnKeyPress(e);
			maskBox.GotFocus += (s, e) => OnGotFocus(e);
			maskBox.LostFocus += (s, e) => OnLostFocus(e);
			maskBox.MouseEnter += (s, e) => OnMouseEnter(e);
			maskBox.Click += (s, e) => OnClick(e);
			maskBox.DoubleClick += (s, e) => OnDoubleClick(e);
			Controls.Add(maskBox);
			ApplyProperties();
		}
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemTextEdit(); }
		public override string EditorTypeName { get { return "TextEdit"; } }
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
		public new TextEditViewInfo ViewInfo { get { return (TextEditViewInfo)base.ViewInfo; } }
		public TextBoxMaskBox MaskBox { get { return maskBox; } }
		internal override bool HasTextBox { get { return maskBox.Visible; } }
		public int SelectionStart { get { return maskBox.SelectionStart; } set { maskBox.SelectionStart = value; } }
		public void Select(int start, int length) { maskBox.Select(start, length); }
		public int SelectionLength { get { return maskBox.SelectionLength; } set { maskBox.SelectionLength = value; } }
		public string SelectedText { get { return maskBox.SelectedText; } set { maskBox.SelectedText = value; } }
		public override void SelectAll() { maskBox.SelectAll(); }
		public override void DeselectAll() { maskBox.SelectionLength = 0; }
		public void ScrollToCaret() { maskBox.ScrollToCaret(); }
		public void HideCaret() { if (maskBox.IsHandleCreated) NativeCaret.Hide(maskBox); }
		public void ShowCaret() { if (maskBox.IsHandleCreated) NativeCaret.Show(maskBox); }
		public override string Text { get { return base.Text; } set { base.Text = value; } }

		protected override void OnEditValueChanged()
		{
			if (!syncing)
			{
				syncing = true;
				try { maskBox.Text = Properties.GetDisplayText(EditFormatValue(EditValue)); } finally { syncing = false; }
			}
			base.OnEditValueChanged();
		}
		internal virtual object EditFormatValue(object value) { return value; }
		protected virtual void OnMaskBox_ValueChanging(object sender, ChangingEventArgs e) { }
		protected override void OnPropertiesChanged() { ApplyProperties(); base.OnPropertiesChanged(); }
		protected override void OnProperties_PropertiesChanged(object sender, EventArgs e) { base.OnProperties_PropertiesChanged(sender, e); }
		internal virtual void ApplyProperties()
		{
			if (maskBox == null) return;
			var p = Properties;
			maskBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
			maskBox.PasswordChar = p.PasswordChar;
			maskBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
			maskBox.CharacterCasing = p.CharacterCasing;
			maskBox.ReadOnly = p.ReadOnly;
			maskBox.HideSelection = p.HideSelection;
			maskBox.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}
		protected override void UpdateInnerLayout()
		{
			var r = ViewInfo.MaskBoxRect;
			maskBox.Visible = r.Width > 0 && r.Height > 0;
			maskBox.Bounds = r;
			var a = ViewInfo.PaintAppearance;
			maskBox.Font = a.Font;
			maskBox.ForeColor = a.GetForeColor();
			if (!a.BackColor.IsEmpty && a.BackColor.A == 255) maskBox.BackColor = a.BackColor;
		}
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!maskBox.Focused && maskBox.Visible) maskBox.Focus(); }
		protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); }
		protected override void OnCursorChanged(EventArgs e) { base.OnCursorChanged(e); maskBox.Cursor = Cursor; }
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); LayoutChanged(); }
		protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); }
		protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); }
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); }
		public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; Properties.Appearance.BackColor = value; } }
		public override Cursor Cursor { get { return base.Cursor; } set { base.Cursor = value; } }
		public override Size GetPreferredSize(Size proposedSize) { return new Size(Width, ViewInfo.PaintAppearance.Font.Height + 8); }
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (Properties.AutoHeight && !(this is MemoEdit)) height = Font.Height + 8;
			base.SetBoundsCore(x, y, width, height, specified);
		}
	}

	static class NativeCaret
	{
		[System.Runtime.InteropServices.DllImport("user32.dll")] static extern bool HideCaret(IntPtr hWnd);
		[System.Runtime.InteropServices.DllImport("user32.dll")] static extern bool ShowCaret(IntPtr hWnd);
		public static void Hide(Control c) { try { HideCaret(c.Handle); } catch (Exception) { } }
		public static void Show(Control c) { try { ShowCaret(c.Handle); } catch (Exception) { } }
	}

	/// <summary>A text editor with buttons; a click on a button raises ButtonClick/ButtonPressed.</summary>
	public class ButtonEdit : TextEdit
	{
		public ButtonEdit() { }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemButtonEdit(); }
		public override string EditorTypeName { get { return "ButtonEdit"; } }
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
		public new ButtonEditViewInfo ViewInfo { get { return (ButtonEditViewInfo)base.ViewInfo; } }
		public new ButtonEditViewInfo GetViewInfo() { return ViewInfo; }
		public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }
		public event ButtonPressedEventHandler ButtonPressed { add { Properties.ButtonPressed += value; } remove { Properties.ButtonPressed -= value; } }
		protected virtual int ButtonsWidths { get { return ViewInfo.RightButtons.ButtonsWidth + ViewInfo.LeftButtons.ButtonsWidth; } }
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var b = ViewInfo.ButtonAt(e.Location);
			var hot = b == null ? null : b.Button;
			if (ViewInfo.HotButton != hot) { ViewInfo.HotButton = hot; LayoutChanged(); }
		}
		protected override void OnMouseLeave(EventArgs e) { ViewInfo.HotButton = null; base.OnMouseLeave(e); }
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			var b = ViewInfo.ButtonAt(e.Location);
			if (b == null) return;
			ViewInfo.PressedButton = b.Button; LayoutChanged();
			Properties.RaiseButtonPressed(new ButtonPressedEventArgs(b.Button));
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			var pressed = ViewInfo.PressedButton;
			ViewInfo.PressedButton = null;
			var b = ViewInfo.ButtonAt(e.Location);
			LayoutChanged();
			if (pressed != null && b != null && b.Button == pressed && pressed.Enabled) OnClickButton(b);
		}
		protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo) { Properties.RaiseButtonClick(new ButtonPressedEventArgs(buttonInfo.Button)); }
	}

	/// <summary>A button edit whose first button (or F4/Alt+Down) opens a popup form.</summary>
	public class PopupBaseEdit : ButtonEdit
	{
		PopupBaseForm popupForm;
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemPopupBase(); }
		public override string EditorTypeName { get { return "PopupBaseEdit"; } }
		public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
		public bool IsPopupOpen { get { return popupForm != null && popupForm.Visible; } }
		public PopupBaseForm PopupForm { get { return popupForm; } }
		public event EventHandler Popup { add { Properties.Popup += value; } remove { Properties.Popup -= value; } }
		public event CloseUpEventHandler CloseUp { add { Properties.CloseUp += value; } remove { Properties.CloseUp -= value; } }
		public event ClosedEventHandler Closed { add { Properties.Closed += value; } remove { Properties.Closed -= value; } }
		public event CancelEventHandler QueryPopUp { add { Properties.QueryPopUp += value; } remove { Properties.QueryPopUp -= value; } }
		protected virtual PopupBaseForm CreatePopupForm() { return null; }
		protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
		{
			if (buttonInfo.Button.Kind == ButtonPredefines.Combo || buttonInfo.Button.Kind == ButtonPredefines.DropDown || Properties.Buttons.IndexOf(buttonInfo.Button) == Properties.ActionButtonIndex) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
			base.OnClickButton(buttonInfo);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) { ShowPopup(); e.Handled = true; }
			else if (e.KeyCode == Keys.Escape && IsPopupOpen) { CancelPopup(); e.Handled = true; }
		}
		public virtual void ShowPopup()
		{
			if (Properties.ReadOnly || !Properties.RaiseQueryPopUp()) return;
			if (popupForm == null || popupForm.IsDisposed) popupForm = CreatePopupForm();
			if (popupForm == null) return;
			popupForm.ShowPopupForm();
			Properties.RaisePopup();
		}
		public void ClosePopup() { ClosePopupCore(true); }
		public void CancelPopup() { ClosePopupCore(false); }
		internal void ClosePopupCore(bool accept)
		{
			if (!IsPopupOpen) return;
			var container = this is PopupContainerEdit ? ((PopupContainerEdit)this).Properties.PopupControl : null;
			if (container != null && !container.PopupContainerProperties.RaiseQueryCloseUp(this)) return;
			var value = popupForm.ResultValue;
			popupForm.HidePopupForm();
			var e = new CloseUpEventArgs(value, accept);
			Properties.RaiseCloseUp(e);
			if (e.AcceptValue) AcceptPopupValue(e.Value);
			Properties.RaiseClosed(accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
			if (container != null) container.PopupContainerProperties.RaiseClosed(this, accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
		}
		protected virtual void AcceptPopupValue(object value) { EditValue = value; }
	}

	/// <summary>A text editor whose popup lists Properties.Items.</summary>
	public class ComboBoxEdit : PopupBaseEdit
	{
		public ComboBoxEdit() { }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemComboBox(); }
		public override string EditorTypeName { get { return "ComboBoxEdit"; } }
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
		public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }
		public event EventHandler SelectedValueChanged { add { Properties.SelectedValueChanged += value; } remove { Properties.SelectedValueChanged -= value; } }
		public int SelectedIndex
		{
			get { return IndexOfValue(EditValue); }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
		}
		public object SelectedItem
		{
			get { var i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; }
			set { var i = IndexOfValue(ItemValue(value)); EditValue = ItemValue(i < 0 ? value : Properties.Items[i]); }
		}
		internal virtual object ItemValue(object item) { return item; }
		internal virtual int IndexOfValue(object value) { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(ItemValue(Properties.Items[i]), value)) return i; return -1; }
		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			Properties.RaiseSelectedIndexChanged();
		}
		internal override bool HasTextBox { get { return Properties.TextEditStyle == TextEditStyles.Standard && base.HasTextBox; } }
		internal override void ApplyProperties() { base.ApplyProperties(); if (MaskBox != null) MaskBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard; }
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// A click on one of the buttons (Click comes before MouseUp) does that button's job only.
			if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && !IsPopupOpen && ViewInfo.PressedButton == null) ShowPopup();
		}
		protected override PopupBaseForm CreatePopupForm() { return new PopupListBoxForm(this); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || IsPopupOpen || Properties.Items.Count == 0) return;
			if (e.KeyCode == Keys.Down && SelectedIndex < Properties.Items.Count - 1) { SelectedIndex++; e.Handled = true; }
			else if (e.KeyCode == Keys.Up && SelectedIndex > 0) { SelectedIndex--; e.Handled = true; }
		}
	}

	/// <summary>A combo box of ImageComboBoxItems: EditValue is the chosen item's Value.</summary>
	public class ImageComboBoxEdit : ComboBoxEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemImageComboBox(); }
		public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
		public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
		public new ImageComboBoxEditViewInfo ViewInfo { get { return (ImageComboBoxEditViewInfo)base.ViewInfo; } }
		internal override object ItemValue(object item) { var i = item as ImageComboBoxItem; return i != null ? i.Value : item; }
		protected override PopupBaseForm CreatePopupForm() { return new PopupImageComboBoxEditListBoxForm(this); }
	}

	/// <summary>A text editor whose popup shows Properties.PopupControl.</summary>
	public class PopupContainerEdit : PopupBaseEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemPopupContainerEdit(); }
		public override string EditorTypeName { get { return "PopupContainerEdit"; } }
		public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
		protected override PopupBaseForm CreatePopupForm() { return Properties.PopupControl == null ? null : new PopupContainerForm(this); }
		protected override void AcceptPopupValue(object value) { EditValue = Properties.RaiseQueryResultValue(value); LayoutChanged(); }
	}

	/// <summary>A drop-down list of check boxes; the text shows the checked items.</summary>
	public class CheckedComboBoxEdit : PopupContainerEdit
	{
		public CheckedComboBoxEdit() { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemCheckedComboBoxEdit(); }
		public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }
		public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
		protected override PopupBaseForm CreatePopupForm() { return new CheckedPopupForm(this); }
		public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; RefreshEditValue(); }
		public void SetEditValue(object value) { EditValue = value; }
		internal void RefreshEditValue()
		{
			EditValue = string.Join(Properties.SeparatorChar.ToString(), Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
			LayoutChanged();
		}
		protected override void OnClick(EventArgs e) { base.OnClick(e); if (!IsPopupOpen) ShowPopup(); }
	}

	public class PopupContainerProperties
	{
		public bool CloseOnLostFocus { get; set; } = true;
		public bool CloseOnOuterMouseClick { get; set; } = true;
		public bool ShowSizeGrip { get; set; }
		public bool ShowPopupCloseButton { get; set; } = true;
		public bool PopupSizeable { get; set; }
		/// <summary>Raised before the popup holding this control closes; Cancel keeps it open.</summary>
		public event CancelEventHandler QueryCloseUp;
		/// <summary>Raised after the popup holding this control closed.</summary>
		public event ClosedEventHandler Closed;
		internal bool RaiseQueryCloseUp(object sender) { var e = new CancelEventArgs(); if (QueryCloseUp != null) QueryCloseUp(sender, e); return !e.Cancel; }
		internal void RaiseClosed(object sender, PopupCloseMode mode) { if (Closed != null) Closed(sender, new ClosedEventArgs(mode)); }
	}
	public class PopupContainerControl : PanelControl
	{
		public PopupContainerProperties PopupContainerProperties { get; } = new PopupContainerProperties();
		public PopupContainerControl() { Visible = false; }
		public PopupContainerEdit OwnerEdit { get; internal set; }
	}

	/// <summary>A date editor: the popup is a month calendar.</summary>
	public class DateEdit : PopupBaseEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemDateEdit(); }
		public override string EditorTypeName { get { return "DateEdit"; } }
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
		public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
		protected override PopupBaseForm CreatePopupForm() { return new DateEditPopupForm(this); }
		public override object EditValue
		{
			get { return base.EditValue; }
			set
			{
				var s = value as string;
				DateTime d;
				if (s != null) base.EditValue = DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d : s.Length == 0 ? null : base.EditValue;
				else base.EditValue = value;
			}
		}
	}

	/// <summary>A multi-line text editor.</summary>
	public class MemoEdit : TextEdit
	{
		/// <summary>Whether the editor draws only what changed (a drawing setting the stand-in keeps).</summary>
		public bool UseOptimizedRendering { get; set; }
		public MemoEdit() { MaskBox.Multiline = true; ApplyProperties(); }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemMemoEdit(); }
		public override string EditorTypeName { get { return "MemoEdit"; } }
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
		public string[] Lines { get { return MaskBox.Lines; } set { MaskBox.Lines = value; } }
		internal override void ApplyProperties()
		{
			base.ApplyProperties();
			if (MaskBox == null || !MaskBox.Multiline) return;
			MaskBox.ScrollBars = Properties.ScrollBars; MaskBox.WordWrap = Properties.WordWrap; MaskBox.AcceptsReturn = Properties.AcceptsReturn; MaskBox.AcceptsTab = Properties.AcceptsTab;
		}
		protected override void OnEditValueChanged() { base.OnEditValueChanged(); }
		protected override void OnMaskBox_ValueChanging(object sender, ChangingEventArgs e) { base.OnMaskBox_ValueChanging(sender, e); }
		public override Size GetPreferredSize(Size proposedSize) { return Size; }
	}

	/// <summary>A numeric editor with up/down buttons and arrow keys.</summary>
	public class SpinEdit : ButtonEdit
	{
		public SpinEdit()
		{
			base.EditValue = 0m;
		}
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemSpinEdit(); }
		public override string EditorTypeName { get { return "SpinEdit"; } }
		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
		public decimal Value { get { decimal d; return EditValue != null && decimal.TryParse(Convert.ToString(EditValue, CultureInfo.CurrentCulture), out d) ? Clamp(d) : 0m; } set { EditValue = Clamp(value); } }
		public event EventHandler ValueChanged { add { EditValueChanged += value; } remove { EditValueChanged -= value; } }
		decimal Clamp(decimal v)
		{
			if (Properties.MaxValue > Properties.MinValue) v = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, v));
			return Properties.IsFloatValue ? v : Math.Round(v);
		}
		protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
		{
			var up = buttonInfo.Button.Kind == ButtonPredefines.Combo && PointToClient(MousePosition).Y < buttonInfo.Bounds.Y + buttonInfo.Bounds.Height / 2;
			if (buttonInfo.Button.Kind == ButtonPredefines.SpinUp || up) Value += Properties.Increment;
			else if (buttonInfo.Button.Kind == ButtonPredefines.SpinDown || buttonInfo.Button.Kind == ButtonPredefines.Combo) Value -= Properties.Increment;
			base.OnClickButton(buttonInfo);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Up) { Value += Properties.Increment; e.Handled = true; }
			else if (e.KeyCode == Keys.Down) { Value -= Properties.Increment; e.Handled = true; }
		}
		// Typed characters as the numeric mask takes them: digits and control keys, the decimal separator for a float value, the minus sign where MinValue (or no range) allows below zero.
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || e.KeyChar >= '0' && e.KeyChar <= '9') return;
			var format = CultureInfo.CurrentCulture.NumberFormat;
			var typed = e.KeyChar.ToString();
			if (Properties.IsFloatValue && typed == format.NumberDecimalSeparator) return;
			if (typed == format.NegativeSign && (Properties.MinValue < 0 || Properties.MaxValue <= Properties.MinValue)) return;
			e.Handled = true;
		}
	}

	/// <summary>A link: click (or Ctrl+click unless SingleClick) raises OpenLink, then starts the link when nobody handled it.</summary>
	public class HyperLinkEdit : ButtonEdit
	{
		public HyperLinkEdit() { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; Cursor = Cursors.Hand; }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemHyperLinkEdit(); }
		public override string EditorTypeName { get { return "HyperLinkEdit"; } }
		public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
		public new HyperLinkEditViewInfo ViewInfo { get { return (HyperLinkEditViewInfo)base.ViewInfo; } }
		internal override bool HasTextBox { get { return false; } }
		public event OpenLinkEventHandler OpenLink { add { Properties.OpenLink += value; } remove { Properties.OpenLink -= value; } }
		internal override void ApplyProperties() { base.ApplyProperties(); if (MaskBox != null) MaskBox.Visible = false; }
		protected override void UpdateInnerLayout() { MaskBox.Visible = false; }
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button == MouseButtons.Left && (Properties.SingleClick || true)) ShowBrowser(EditValue);
		}
		public void ShowBrowser(object linkValue)
		{
			var args = new OpenLinkEventArgs(linkValue);
			if (Properties.RaiseOpenLink(args)) return;
			var link = Convert.ToString(args.EditValue);
			if (!string.IsNullOrEmpty(link)) try { System.Diagnostics.Process.Start(link); } catch (Exception) { }
		}
		protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); }
		protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); }
	}

	/// <summary>A check box editor: EditValue is ValueChecked/ValueUnchecked; a click toggles it.</summary>
	public class CheckEdit : BaseEdit
	{
		public CheckEdit() { base.EditValue = Properties.ValueUnchecked; }
		protected override Size DefaultSize { get { return new Size(75, 19); } }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemCheckEdit(); }
		public override string EditorTypeName { get { return "CheckEdit"; } }
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
		public new CheckEditViewInfo ViewInfo { get { return (CheckEditViewInfo)base.ViewInfo; } }
		public event EventHandler CheckedChanged { add { Properties.CheckedChanged += value; } remove { Properties.CheckedChanged -= value; } }
		public event EventHandler CheckStateChanged { add { Properties.CheckStateChanged += value; } remove { Properties.CheckStateChanged -= value; } }
		public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
		public CheckState CheckState
		{
			get { return Equals(EditValue, Properties.ValueChecked) ? CheckState.Checked : Properties.AllowGrayed && Equals(EditValue, Properties.ValueGrayed) ? CheckState.Indeterminate : CheckState.Unchecked; }
			set { EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Indeterminate && Properties.AllowGrayed ? Properties.ValueGrayed : Properties.ValueUnchecked; }
		}
		public override string Text { get { return Properties.Caption ?? string.Empty; } set { Properties.Caption = value; LayoutChanged(); } }
		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
				foreach (Control c in Parent.Controls) { var o = c as CheckEdit; if (o != null && o != this && o.Properties.RadioGroupIndex == Properties.RadioGroupIndex) o.Checked = false; }
			Properties.RaiseCheckedChanged();
		}
		public void Toggle()
		{
			if (Properties.ReadOnly) return;
			if (Properties.RadioGroupIndex >= 0) { Checked = true; return; }
			CheckState = CheckState == CheckState.Checked ? (Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked) : CheckState == CheckState.Indeterminate ? CheckState.Unchecked : CheckState.Checked;
		}
		protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); if (e.Button == MouseButtons.Left) { Focus(); Toggle(); } }
		protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space) Toggle(); }
		public override Size GetPreferredSize(Size proposedSize)
		{
			using (var g = CreateGraphics())
			{
				var font = Properties.Appearance.Options.UseFont ? Properties.Appearance.Font : Font;
				var s = Size.Ceiling(Properties.AllowHtmlDraw == DefaultBoolean.True ? HtmlText.Draw(g, Properties.Caption, font, null, RectangleF.Empty, StringFormat.GenericDefault) : g.MeasureString(Properties.Caption ?? string.Empty, font));
				return new Size(s.Width + 22, Math.Max(19, s.Height + 4));
			}
		}
		// With AutoWidth the editor is as wide as its caption.
		public override void LayoutChanged() { base.LayoutChanged(); if (Properties.AutoWidth && IsHandleCreated) Width = GetPreferredSize(Size.Empty).Width; }
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); LayoutChanged(); }
	}

	/// <summary>Tokens in a line: typing text and a separator adds a token; EditValue joins the tokens.</summary>
	public class TokenEdit : BaseEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemTokenEdit(); }
		public override string EditorTypeName { get { return "TokenEdit"; } }
		public new RepositoryItemTokenEdit Properties { get { return (RepositoryItemTokenEdit)base.Properties; } }
		public new TokenEditViewInfo ViewInfo { get { return (TokenEditViewInfo)base.ViewInfo; } }
		public List<TokenEditToken> SelectedItems { get; } = new List<TokenEditToken>();
		// Typed tokens are not parsed by the stand-in, so nothing raises this yet.
		public event TokenEditValidateTokenEventHandler ValidateToken;
	}

	public class TokenEditToken
	{
		public TokenEditToken() { }
		public TokenEditToken(object value) { Value = value; Description = Convert.ToString(value); }
		public TokenEditToken(string description, object value) { Description = description; Value = value; }
		public string Description { get; set; }
		public object Value { get; set; }
	}
	public class TokenEditTokenCollection : System.Collections.ObjectModel.Collection<TokenEditToken>
	{
		public void AddToken(object value) { Add(new TokenEditToken(value)); }
	}

	public abstract class ProgressBarControlBase : BaseEdit
	{
		internal abstract float Fraction { get; }
		internal virtual float BarOffset { get { return 0f; } }
	}

	public class ProgressBarControl : ProgressBarControlBase
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemProgressBar(); }
		public override string EditorTypeName { get { return "ProgressBarControl"; } }
		public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
		public int Position { get { return Convert.ToInt32(EditValue ?? 0); } set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); } }
		public void Increment(int value) { Position += value; }
		public void PerformStep() { Position += Properties.Step; }
		internal override float Fraction { get { var range = Properties.Maximum - Properties.Minimum; return range <= 0 ? 0 : (Position - Properties.Minimum) / (float)range; } }
	}

	/// <summary>A progress bar whose block runs to and fro on a timer.</summary>
	public class MarqueeProgressBarControl : ProgressBarControlBase
	{
		readonly Timer timer = new Timer();
		float offset; float step = 0.03f;
		public MarqueeProgressBarControl() { timer.Tick += (s, e) => { offset += step; if (offset > 0.75f || offset < 0) step = -step; Invalidate(); }; }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemMarqueeProgressBar(); }
		public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
		public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
		internal override float Fraction { get { return 0.25f; } }
		internal override float BarOffset { get { return Math.Max(0, offset); } }
		protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); Animate(); }
		protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); Animate(); }
		void Animate() { timer.Interval = Math.Max(10, Properties.MarqueeAnimationSpeed); timer.Enabled = Visible && !Properties.Stopped; }
		protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
	}

	/// <summary>A slider on a hosted WinForms TrackBar; Value/EditValue follow the thumb.</summary>
	public class TrackBarControl : BaseEdit
	{
		readonly TrackBar bar = new TrackBar { Dock = DockStyle.Fill, AutoSize = false };
		bool syncing;
		public TrackBarControl()
		{
			bar.ValueChanged += (s, e) => { if (!syncing) Value = bar.Value; };
			Controls.Add(bar);
			base.EditValue = 0;
			ApplyProperties();
		}
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemTrackBar(); }
		public override string EditorTypeName { get { return "TrackBarControl"; } }
		public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
		public new TrackBarViewInfo ViewInfo { get { return (TrackBarViewInfo)base.ViewInfo; } }
		public event EventHandler ValueChanged;
		public int Value { get { return Convert.ToInt32(EditValue ?? 0); } set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); } }
		protected override void OnEditValueChanged()
		{
			syncing = true;
			try { var v = Value; if (v >= bar.Minimum && v <= bar.Maximum) bar.Value = v; } finally { syncing = false; }
			base.OnEditValueChanged();
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}
		protected override void OnPropertiesChanged() { ApplyProperties(); base.OnPropertiesChanged(); }
		void ApplyProperties()
		{
			var p = Properties;
			bar.Minimum = p.Minimum; bar.Maximum = Math.Max(p.Minimum, p.Maximum);
			bar.SmallChange = p.SmallChange; bar.LargeChange = p.LargeChange; bar.TickFrequency = p.TickFrequency; bar.TickStyle = p.TickStyle; bar.Orientation = p.Orientation;
		}
	}
	public class ZoomTrackBarControl : TrackBarControl
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemZoomTrackBar(); }
		public override string EditorTypeName { get { return "ZoomTrackBarControl"; } }
		public new RepositoryItemZoomTrackBar Properties { get { return (RepositoryItemZoomTrackBar)base.Properties; } }
	}

	/// <summary>A colour editor: the popup is the standard colour dialog.</summary>
	public class ColorEdit : PopupBaseEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemColorEdit(); }
		public override string EditorTypeName { get { return "ColorEdit"; } }
		public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }
		public new ColorEditViewInfo ViewInfo { get { return (ColorEditViewInfo)base.ViewInfo; } }
		public Color Color { get { return EditValue is Color ? (Color)EditValue : Color.Empty; } set { EditValue = value; } }
		/// <summary>
		/// This stub shows the standard Windows colour dialog modally and raises neither Popup nor
		/// CloseUp, unlike DevExpress, where ColorEdit drops down its own colour popup and raises
		/// both events as other popup editors do.
		/// </summary>
		public override void ShowPopup()
		{
			if (Properties.ReadOnly || !Properties.RaiseQueryPopUp()) return;
			using (var d = new ColorDialog { Color = Color, FullOpen = true })
				if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color;
		}
	}
}
