// Stand-in for DevExpress (XtraEditors.Repository and .Registrator): editor settings objects and the editor registry that BaseEdit creates its settings from.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
	using DevExpress.XtraEditors.Repository;
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class UserRepositoryItemAttribute : Attribute
	{
		public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
		public string RegisterMethodName { get; }
	}

	public class EditorClassInfo
	{
		public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
		{ Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; }
		public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
			: this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { Image = image; }
		/// <summary>
		/// The accessibleType argument is dropped in this stub, whereas DevExpress keeps it on the
		/// info as its AccessibleType.
		/// </summary>
		public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image, Type accessibleType)
			: this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, image) { }
		public string Name { get; }
		public Type EditorType { get; }
		public Type PropertiesType { get; }
		public Type ViewInfoType { get; }
		public BaseEditPainter Painter { get; }
		public bool DesignTimeVisible { get; }
		public Image Image { get; }
		public RepositoryItem CreateRepositoryItem() { return (RepositoryItem)Activator.CreateInstance(PropertiesType); }
	}

	public class EditorClassInfoCollection : List<EditorClassInfo>
	{
		public EditorClassInfo this[string name] { get { return Find(i => i.Name == name); } }
		public bool Contains(string name) { return this[name] != null; }
		public new void Add(EditorClassInfo info) { RemoveAll(i => i.Name == info.Name); base.Add(info); }
	}

	/// <summary>Editor name -> editor, settings, view info and painter types.</summary>
	public class EditorRegistrationInfo
	{
		/// <summary>
		/// Default starts with no editors in this stub, so CreateRepositoryItem returns null for
		/// every name until something adds an EditorClassInfo to Editors; DevExpress's default
		/// registry already lists its built-in editors.
		/// </summary>
		public static readonly EditorRegistrationInfo Default = new EditorRegistrationInfo();
		public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
		EditorRegistrationInfo() { }
		internal RepositoryItem CreateRepositoryItem(string name)
		{
			var info = Editors[name];
			return info == null ? null : info.CreateRepositoryItem();
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	using DevExpress.XtraEditors.Registrator;


	/// <summary>The settings of one editor; changes raise PropertiesChanged, which the owning editor relays.</summary>
	public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
	}

	public class RepositoryItem : Component, ISupportInitialize
	{
		int updateCount;
		UserLookAndFeel lookAndFeel;
		public RepositoryItem()
		{
			// Only Appearance is wired to PropertiesChanged here; in DevExpress, changes to the
			// disabled, focused and read-only appearances raise it as well.
			Appearance.Changed += (s, e) => OnPropertiesChanged();
		}
		public virtual string EditorTypeName { get { return string.Empty; } }
		public BaseEdit OwnerEdit { get; private set; }
		internal void SetOwnerEdit(BaseEdit edit) { OwnerEdit = edit; }
		public event EventHandler PropertiesChanged;
		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler Click;
		public event KeyEventHandler KeyDown;
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
		public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
		public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get { return OwnerEdit != null ? OwnerEdit.LookAndFeel : lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
		/// <summary>
		/// AutoHeight, ReadOnly and BorderStyle are plain properties in this stub, so changing them
		/// raises no PropertiesChanged, whereas DevExpress raises it when such a setting changes.
		/// </summary>
		public bool AutoHeight { get; set; } = true;
		public bool AllowFocused { get; set; } = true;
		public bool ReadOnly { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public string NullText { get; set; } = string.Empty;
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
		public int EditValueChangedDelay { get; set; }
		public bool IsLoading { get { return updateCount > 0; } }
		public object Tag { get; set; }
		public string Name { get; set; }
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }

		public virtual BaseEditViewInfo CreateViewInfo() { return new BaseEditViewInfo(this); }
		public virtual BaseEditPainter CreatePainter() { return new BaseEditPainter(); }
		public virtual string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }
		public virtual string GetDisplayText(FormatInfo format, object editValue)
		{
			var text = editValue == null || editValue is DBNull ? NullText : (format ?? DisplayFormat).GetDisplayText(editValue);
			if (CustomDisplayText == null) return text;
			var e = new DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs(editValue, text);
			CustomDisplayText(this, e);
			return e.DisplayText;
		}
		public event DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler CustomDisplayText;
		/// <summary>
		/// This stub copies only Appearance and four settings from the source item; DevExpress's
		/// Assign also copies the other appearances and the formats.
		/// </summary>
		public virtual void Assign(RepositoryItem item) { Appearance.Assign(item.Appearance); AutoHeight = item.AutoHeight; ReadOnly = item.ReadOnly; BorderStyle = item.BorderStyle; NullText = item.NullText; }
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() { if (--updateCount <= 0) { updateCount = 0; OnPropertiesChanged(); } }
		public void CancelUpdate() { if (updateCount > 0) updateCount--; }
		public virtual void BeginInit() { BeginUpdate(); }
		public virtual void EndInit() { EndUpdate(); }
		protected internal virtual void OnPropertiesChanged() { if (updateCount == 0 && PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty); }
		protected internal void RaiseEditValueChanged(EventArgs e) { if (EditValueChanged != null) EditValueChanged(OwnerEdit, e); }
		protected internal void RaiseEditValueChanging(ChangingEventArgs e) { if (EditValueChanging != null) EditValueChanging(OwnerEdit, e); }
		protected internal void RaiseClick(EventArgs e) { if (Click != null) Click(OwnerEdit, e); }
		protected internal void RaiseKeyDown(KeyEventArgs e) { if (KeyDown != null) KeyDown(OwnerEdit, e); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		MaskProperties mask;
		int maxLength; char passwordChar; bool useSystemPasswordChar; CharacterCasing casing; string nullValuePrompt;
		public override string EditorTypeName { get { return "TextEdit"; } }
		// The image shown before the text; the stand-in keeps it for the editor's callers.
		public ContextItemImageOptions ContextImageOptions { get; } = new ContextItemImageOptions();
		public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
		public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
		public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
		public CharacterCasing CharacterCasing { get { return casing; } set { casing = value; OnPropertiesChanged(); } }
		public string NullValuePrompt { get { return nullValuePrompt; } set { nullValuePrompt = value; OnPropertiesChanged(); } }
		public bool NullValuePromptShowForEmptyValue { get; set; }
		public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
		public bool ShowNullValuePromptWhenFocused { get; set; }
		public bool HideSelection { get; set; } = true;
		public bool ValidateOnEnterKey { get; set; }
		public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
		public HorzAlignment TextAlignment { get; set; }
		public MaskProperties Mask { get { return mask ?? (mask = CreateMaskProperties()); } }
		/// <summary>The mask as key/value settings; its "mask" is Mask.EditMask.</summary>
		public MaskSettings MaskSettings { get { return new MaskSettings(Mask); } }
		/// <summary>The mask expression (Mask.EditMask).</summary>
		public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
		protected virtual MaskProperties CreateMaskProperties() { return new MaskProperties(); }
		public override BaseEditViewInfo CreateViewInfo() { return new TextEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new TextEditPainter(); }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		TextEditStyles textEditStyle;
		EditorButton defaultButton;
		public RepositoryItemButtonEdit()
		{
			Buttons.CollectionChanged += OnButtons_CollectionChanged;
			CreateDefaultButton();
		}
		public virtual void CreateDefaultButton() { Buttons.Add(defaultButton = new EditorButton()); }
		public override string EditorTypeName { get { return "ButtonEdit"; } }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
		public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
		public BorderStyles ButtonsBorderStyle { get; set; }
		public event ButtonPressedEventHandler ButtonClick;
		public event ButtonPressedEventHandler ButtonPressed;
		// Designer code lists every button between BeginInit and EndInit: the first button it adds takes the default's place.
		protected virtual void OnButtons_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			var replaced = IsLoading && e.Action == CollectionChangeAction.Add && e.Element != defaultButton ? defaultButton : null;
			if (replaced != null) { defaultButton = null; Buttons.Remove(replaced); }
			OnPropertiesChanged();
		}
		protected internal void RaiseButtonClick(ButtonPressedEventArgs e) { if (ButtonClick != null) ButtonClick(OwnerEdit, e); }
		protected internal void RaiseButtonPressed(ButtonPressedEventArgs e) { if (ButtonPressed != null) ButtonPressed(OwnerEdit, e); }
		public override BaseEditViewInfo CreateViewInfo() { return new ButtonEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new ButtonEditPainter(); }
	}

	/// <summary>An editor whose drop-down shows its image value.</summary>
	public class RepositoryItemImageEdit : RepositoryItemPopupBase
	{
		public override string EditorTypeName { get { return "ImageEdit"; } }
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public RepositoryItemPopupBase() { Buttons[0].Kind = ButtonPredefines.Combo; }
		public override string EditorTypeName { get { return "PopupBaseEdit"; } }
		public event EventHandler Popup;
		public event CancelEventHandler QueryPopUp;
		public event CloseUpEventHandler CloseUp;
		public event ClosedEventHandler Closed;
		public bool ShowDropDown { get; set; } = true;
		/// <summary>The index of the button that opens the popup, besides a combo or drop-down button.</summary>
		public int ActionButtonIndex { get; set; }
		public bool PopupSizeable { get; set; }
		public Size PopupFormMinSize { get; set; }
		public Size PopupFormSize { get; set; }
		public bool CloseOnOuterMouseClick { get; set; } = true;
		protected internal bool RaiseQueryPopUp() { var e = new CancelEventArgs(); if (QueryPopUp != null) QueryPopUp(OwnerEdit, e); return !e.Cancel; }
		protected internal void RaisePopup() { if (Popup != null) Popup(OwnerEdit, EventArgs.Empty); }
		protected internal void RaiseCloseUp(CloseUpEventArgs e) { if (CloseUp != null) CloseUp(OwnerEdit, e); }
		protected internal void RaiseClosed(PopupCloseMode mode) { if (Closed != null) Closed(OwnerEdit, new ClosedEventArgs(mode)); }
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		ComboBoxItemCollection items;
		public override string EditorTypeName { get { return "ComboBoxEdit"; } }
		public ComboBoxItemCollection Items { get { return items ?? (items = CreateItemCollection()); } }
		protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(this); }
		public int DropDownRows { get; set; } = 7;
		public int DropDownItemHeight { get; set; }
		/// <summary>Whether the mouse wheel steps through the items while the editor has the focus.</summary>
		public bool AllowMouseWheel { get; set; } = true;
		public bool AutoComplete { get; set; } = true;
		/// <summary>Whether the auto-complete search tells upper and lower case apart (a setting the stand-in keeps).</summary>
		public bool CaseSensitiveSearch { get; set; }
		public bool CycleOnDblClick { get; set; }
		public bool Sorted { get; set; }
		public HighlightStyle HighlightedItemStyle { get; set; }
		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;
		protected internal void RaiseSelectedIndexChanged() { if (SelectedIndexChanged != null) SelectedIndexChanged(OwnerEdit, EventArgs.Empty); if (SelectedValueChanged != null) SelectedValueChanged(OwnerEdit, EventArgs.Empty); }
		public override BaseEditViewInfo CreateViewInfo() { return new ComboBoxViewInfo(this); }
	}
	public enum HighlightStyle { Default, Standard, Skinned }

	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
		public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
		protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(this); }
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }
		public virtual BaseEditorGroupRowPainter CreateGroupPainter() { return new ImageComboBoxEditorGroupRowPainter(); }
		public override string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }
		public override string GetDisplayText(FormatInfo format, object editValue)
		{
			var item = Items.GetItem(editValue);
			return item != null ? item.ToString() : base.GetDisplayText(format, editValue);
		}
		public override BaseEditViewInfo CreateViewInfo() { return new ImageComboBoxEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new ImageComboBoxEditPainter(); }
	}

	public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
	{
		public override string EditorTypeName { get { return "PopupContainerEdit"; } }
		public PopupContainerControl PopupControl { get; set; }
		public bool ShowPopupCloseButton { get; set; } = true;
		public bool ShowPopupShadow { get; set; }
		public event QueryResultValueEventHandler QueryResultValue;
		public event QueryDisplayTextEventHandler QueryDisplayText;
		protected internal object RaiseQueryResultValue(object value) { var e = new QueryResultValueEventArgs { Value = value }; if (QueryResultValue != null) QueryResultValue(OwnerEdit, e); return e.Value; }
		public override string GetDisplayText(FormatInfo format, object editValue)
		{
			var e = new QueryDisplayTextEventArgs(editValue, base.GetDisplayText(format, editValue));
			if (QueryDisplayText != null) QueryDisplayText(OwnerEdit, e);
			return e.DisplayText;
		}
		public override BaseEditViewInfo CreateViewInfo() { return new PopupContainerEditViewInfo(this); }
	}
	public class QueryResultValueEventArgs : EventArgs { public object Value { get; set; } }
	public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
	public class QueryDisplayTextEventArgs : EventArgs
	{
		public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
		public object EditValue { get; }
		public string DisplayText { get; set; }
	}
	public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

	public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
	{
		public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }
		public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
		public char SeparatorChar { get; set; } = ',';
		public int DropDownRows { get; set; } = 7;
		/// <summary>Whether typing in the open list moves to the first item that starts with the typed text.</summary>
		public bool IncrementalSearch { get; set; }
		public bool SelectAllItemVisible { get; set; } = true;
		public event ItemCheckEventHandler ItemCheck;
		protected internal void RaiseItemCheck(ItemCheckEventArgs e) { if (ItemCheck != null) ItemCheck(OwnerEdit, e); }
		/// <summary>
		/// Both arguments are ignored in this stub, and NullText is never used. The text joins the
		/// texts of the checked items with the separator and a space. For example, items A, B and C
		/// with A and C checked and ',' as the separator give "A, C", and no checked items give an
		/// empty string. DevExpress builds the text from the edit value and shows NullText when
		/// nothing is checked.
		/// </summary>
		public override string GetDisplayText(FormatInfo format, object editValue)
		{
			var parts = new List<string>();
			foreach (var i in Items) if (i.CheckState == CheckState.Checked) parts.Add(i.ToString());
			return string.Join(SeparatorChar + " ", parts);
		}
		public override BaseEditViewInfo CreateViewInfo() { return new PopupContainerEditViewInfo(this); }
	}

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		public override string EditorTypeName { get { return "DateEdit"; } }
		public DateTime MinValue { get; set; } = DateTime.MinValue;
		public DateTime MaxValue { get; set; } = DateTime.MaxValue;
		protected override MaskProperties CreateMaskProperties() { return new MaskProperties { MaskType = MaskType.DateTime, EditMask = "d" }; }
		public override BaseEditViewInfo CreateViewInfo() { return new DateEditViewInfo(this); }
		/// <summary>The settings of the time part shown below the calendar.</summary>
		public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
		/// <summary>Whether the calendar shows a time editor below the days.</summary>
		public DefaultBoolean CalendarTimeEditing { get; set; } = DefaultBoolean.Default;
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemHyperLinkEdit() { Buttons.Clear(); }
		public override string EditorTypeName { get { return "HyperLinkEdit"; } }
		public Color LinkColor { get; set; }
		public bool SingleClick { get; set; }
		public string Caption { get; set; }
		public Image Image { get; set; }
		public HorzAlignment ImageAlignment { get; set; }
		public event OpenLinkEventHandler OpenLink;
		public override string GetDisplayText(FormatInfo format, object editValue) { return string.IsNullOrEmpty(Caption) ? base.GetDisplayText(format, editValue) : Caption; }
		protected internal bool RaiseOpenLink(OpenLinkEventArgs e) { if (OpenLink != null) OpenLink(OwnerEdit, e); return e.Handled; }
		public override BaseEditViewInfo CreateViewInfo() { return new HyperLinkEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new HyperLinkEditPainter(); }
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public override string EditorTypeName { get { return "MemoEdit"; } }
		public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
		public bool WordWrap { get; set; } = true;
		public bool AcceptsReturn { get; set; } = true;
		public bool AcceptsTab { get; set; }
		public override BaseEditViewInfo CreateViewInfo() { return new MemoEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new MemoEditPainter(); }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		// The default button is the spin button: up in its upper half, down in its lower half.
		public RepositoryItemSpinEdit() { Buttons[0].Kind = ButtonPredefines.Combo; }
		public override string EditorTypeName { get { return "SpinEdit"; } }
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		public decimal Increment { get; set; } = 1;
		public bool IsFloatValue { get; set; } = true;
		public override BaseEditViewInfo CreateViewInfo() { return new BaseSpinEditViewInfo(this); }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		/// <summary>Whether the caption may hold HTML tags: drawn without them, bold where they say.</summary>
		public DevExpress.Utils.DefaultBoolean AllowHtmlDraw { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
		string caption = "Check";
		public override string EditorTypeName { get { return "CheckEdit"; } }
		public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
		public bool AllowGrayed { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }
		public DevExpress.XtraEditors.Controls.CheckStyles CheckStyle { get; set; }
		public int RadioGroupIndex { get; set; } = -1;
		public object ValueChecked { get; set; } = true;
		public object ValueUnchecked { get; set; } = false;
		public object ValueGrayed { get; set; }
		public string DisplayValueChecked { get; set; }
		public string DisplayValueUnchecked { get; set; }
		public string DisplayValueGrayed { get; set; }
		public bool AutoWidth { get; set; }
		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;
		protected internal void RaiseCheckedChanged() { if (CheckedChanged != null) CheckedChanged(OwnerEdit, EventArgs.Empty); if (CheckStateChanged != null) CheckStateChanged(OwnerEdit, EventArgs.Empty); }
		public override BaseEditViewInfo CreateViewInfo() { return new CheckEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new CheckEditPainter(); }
	}

	public class RepositoryItemTokenEdit : RepositoryItem
	{
		public override string EditorTypeName { get { return "TokenEdit"; } }
		public TokenEditTokenCollection Tokens { get; } = new TokenEditTokenCollection();
		public List<string> Separators { get; } = new List<string> { "," };
		public char EditValueSeparatorChar { get; set; } = ',';
		public TokenEditMode EditMode { get; set; }
		// Kept as set: the stand-in's token editor lays its tokens out on one line and filters no popup.
		public TokenEditAutoHeightMode AutoHeightMode { get; set; }
		public int DropDownRowCount { get; set; } = 7;
		public TokenEditValueType EditValueType { get; set; }
		public int MaxExpandLines { get; set; }
		public TokenEditPopupFilterMode PopupFilterMode { get; set; }
		public override BaseEditViewInfo CreateViewInfo() { return new TokenEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new TokenEditPainter(); }
	}

	public class RepositoryItemBaseProgressBar : RepositoryItem
	{
		public ProgressKind ProgressKind { get; set; }
		public Color StartColor { get; set; }
		public Color EndColor { get; set; }
		public bool ShowTitle { get; set; }
		public override BaseEditPainter CreatePainter() { return new ProgressBarPainter(); }
	}
	public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
	{
		public override string EditorTypeName { get { return "ProgressBarControl"; } }
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 100;
		public int Step { get; set; } = 10;
		public override BaseEditViewInfo CreateViewInfo() { return new ProgressBarViewInfo(this); }
	}
	public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
	{
		public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
		public int MarqueeAnimationSpeed { get; set; } = 100;
		public bool Stopped { get; set; }
		public override BaseEditViewInfo CreateViewInfo() { return new MarqueeProgressBarViewInfo(this); }
	}

	public class RepositoryItemTrackBar : RepositoryItem
	{
		int minimum, maximum = 10;
		public override string EditorTypeName { get { return "TrackBarControl"; } }
		public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
		public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
		public int SmallChange { get; set; } = 1;
		public int LargeChange { get; set; } = 5;
		public int TickFrequency { get; set; } = 1;
		public TickStyle TickStyle { get; set; } = TickStyle.BottomRight;
		public Orientation Orientation { get; set; }
		public DefaultBoolean ShowValueToolTip { get; set; }
		public bool ShowLabels { get; set; }
		public bool AutoSize { get; set; } = true;
		public bool UseParentBackground { get; set; }
		public bool HighlightSelectedRange { get; set; }
		public override BaseEditViewInfo CreateViewInfo() { return new TrackBarViewInfo(this); }
	}
	public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
	{
		public override string EditorTypeName { get { return "ZoomTrackBarControl"; } }
		public int Middle { get; set; } = 5;
		public bool AllowUseMiddleValue { get; set; }
		public int ScrollThumbStyle { get; set; }
	}

	public class RepositoryItemColorEdit : RepositoryItemPopupBase
	{
		public override string EditorTypeName { get { return "ColorEdit"; } }
		public bool ShowSystemColors { get; set; } = true;
		public bool ShowWebColors { get; set; } = true;
	}

	public class RepositoryItemBreadCrumbEdit : RepositoryItemComboBox
	{
		BreadCrumbMode mode = BreadCrumbMode.Select;
		public override string EditorTypeName { get { return "BreadCrumbEdit"; } }
		public BreadCrumbMode BreadCrumbMode { get { return mode; } set { mode = value; OnPropertiesChanged(); } }
		public BreadCrumbHistory History { get; } = new BreadCrumbHistory();
		public BreadCrumbNodeCollection Nodes { get; } = new BreadCrumbNodeCollection(null);
		public char PathSeparator { get; set; } = '\\';
		public event BreadCrumbNewNodeAddingEventHandler NewNodeAdding;
		public event BreadCrumbQueryChildNodesEventHandler QueryChildNodes;
		public event BreadCrumbValidatePathEventHandler ValidatePath;
		protected override ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(this); }
		protected internal void RaiseNewNodeAdding(BreadCrumbNewNodeAddingEventArgs e) { if (NewNodeAdding != null) NewNodeAdding(OwnerEdit, e); }
		protected internal void RaiseQueryChildNodes(BreadCrumbQueryChildNodesEventArgs e) { if (QueryChildNodes != null) QueryChildNodes(OwnerEdit, e); }
		protected internal void RaiseValidatePath(BreadCrumbValidatePathEventArgs e) { if (ValidatePath != null) ValidatePath(OwnerEdit, e); }
		public override BaseEditViewInfo CreateViewInfo() { return new BreadCrumbEditViewInfo(this); }
		public override BaseEditPainter CreatePainter() { return new BreadCrumbEditPainter(); }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class ContextItemImageOptions : DevExpress.Utils.ImageOptions
	{
		public DevExpress.Utils.DefaultBoolean AllowGlyphSkinning { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
	}
}
