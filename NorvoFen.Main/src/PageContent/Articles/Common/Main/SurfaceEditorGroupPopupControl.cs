/*
 * Shows a style group as a drop-down button whose popup holds an ArticleSurfaceEditorUserControl
 * for the group's fields. Initialize must run before most members: it stores the owner, layout
 * host and field definition, connects the inner editor once with this control as its owner, sets
 * the title and hooks a reset on form close. Value changes go to the live-changing controller with
 * an Article context. Popup sizes are applied once a window handle exists, and the title fills
 * {name} placeholders from the editor's field values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;

namespace NorvoFen.Main.PageContent.Articles.Common.Main {
	/// <summary>
	/// As IDynamicDialogPartOwner it reports itself as OwningControl, a null OwningForm, zero label
	/// width and extra height, and allows height changes; the remaining members forward to _owner.
	/// </summary>
	public class SurfaceEditorGroupPopupControl : DevExpressXtraUserControlBase, IDynamicDialogPartOwner, IModifyAware, ISurfaceEditorGroupControl {
		#region Vars

		/// <summary>
		/// Set by Initialize through a cast, so a field definition of another type throws
		/// InvalidCastException there.
		/// </summary>
		private WebStyleFieldDefinitionStyleGroup _fieldDefinition;
		private bool _initialized;

		private IPseudoLayoutEngineHost _layoutEngineHost;
		private IDynamicDialogPartOwner _owner;
		private UIOptimizedFieldDefinition _uiFieldDefinition;
		/// <summary>
		/// Kept so the next Initialize can detach the previous handler before attaching a new one.
		/// </summary>
		private Form _closingForm;
		private FormClosingEventHandler _closingHandler;

		#endregion

		private MyBarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonDelete2;
		private BarSubItem buttonView;
		private BarCheckItem thumbnails100BarItem;
		private BarCheckItem thumbnails200BarItem;
		private BarCheckItem thumbnails100DetailsBarItem;
		private BarCheckItem viewDetailsBarItem;
		private BarButtonItem buttonProperties;
		private MyPopupControlContainer popupDropDownContainer;
		private MyDropDownButton popupDropDown;
		private ArticleSurfaceEditorUserControl dynamicDialogPartControl;
		private MyScrollableControl scrollableControl;
		private IContainer components = null;

		public SurfaceEditorGroupPopupControl() {
			InitializeComponent();
		}

		/// <summary>
		/// The getter always returns false, so Expand always runs its notify sequence and Collapse
		/// never does.
		/// </summary>
		public bool IsExpanded { // read-write
			get {
				return false;
			}
			set {
				if (value) Expand();	else Collapse();
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		Control IDynamicDialogPartOwner.OwningControl {
			get {
				return this;
			}
		}

		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl { // getter-only
			get {
				return true;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd { // getter-only
			get {
				return 0;
			}
		}

		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm {
			get {
				return null;
			}
		}

		int IDynamicDialogPartOwner.WidestLabelWidth { // read-write
			get {
				return 0;
			}
			set {
				
			}
		}

		/// <summary>
		/// A new controller is built per change with the outer owner's article ID; control and
		/// isLive are not passed on.
		/// </summary>
		void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive) {
			new LiveChanging.ControlValueLiveChangingController().HandleControlValueChanged(new LiveChanging.LiveChangingContext() {
				ContextID = _owner.ArticleToEdit.ID,
				ContextType = LiveChanging.LiveChangingContextType.Article
			}, fieldDefinition, newControlValue);
		}

		/// <summary>
		/// Reading these forwarded members before Initialize throws, because _owner is still null.
		/// </summary>
		DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation {
			get { return _owner.AdditionalConfigurationInformation; }
		}

		bool IDynamicDialogPartOwner.WantSetFocus {
			get { return _owner.WantSetFocus; }
		}

		WebArticle IDynamicDialogPartOwner.ArticleToEdit {
			get {
				return _owner.ArticleToEdit;
			}
		}

		WebPage IDynamicDialogPartOwner.Page {
			get {
				return _owner.Page;
			}
		}

		WebProject IDynamicDialogPartOwner.WebProject {
			get {
				return _owner.WebProject;
			}
		}

		bool IDynamicDialogPartOwner.NoLabels {
			get {
				return _owner.NoLabels;
			}
		}

		ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage {
			get {
				return _owner.LiveStorage;
			}
		}

		bool IModifyAware.IsModified {
			get {
				return ((IModifyAware)dynamicDialogPartControl).IsModified;
			}
			set {
				((IModifyAware)dynamicDialogPartControl).IsModified = value;
			}
		}

		/// <summary>
		/// The inner editor is created in InitializeComponent, so this never returns null.
		/// </summary>
		public ArticleSurfaceEditorUserControl SurfaceControl {
			get {
				checkInitializePopup();
				return dynamicDialogPartControl;
			}
		}

		void ISurfaceEditorGroupControl.Initialize(IDynamicDialogPartOwner owner, NorvoFen.RuntimeBusinessLogic.Webbing.Misc.IDynamicDialogPartProvider provider,
			NorvoFen.Main.PageContent.Articles.Common.Layouting.IPseudoLayoutEngineHost layoutEngineHost,
			NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition,
			NorvoFen.Main.PageContent.Articles.Common.Layouting.UIOptimizedFieldDefinition uiFieldDefinition) {
			_owner = owner;
			_layoutEngineHost = layoutEngineHost;
			_fieldDefinition = (WebStyleFieldDefinitionStyleGroup)fieldDefinition;
			_uiFieldDefinition = uiFieldDefinition;

			// A repeated Initialize updates this control's fields, but the editor keeps the
			// provider and field definition from its first Connect.
			if (!dynamicDialogPartControl.HasEverConnected) {
				dynamicDialogPartControl.Connect(this, provider, _fieldDefinition);
			}
			updateExpandedCollapsedUI();

			// If the owner is not on a form yet, no reset is hooked. Only the handler from the
			// latest Initialize stays attached.
			Form form = _owner.OwningControl.FindForm();
			// The handler resets the preview when the dialog closes with any result but OK, such
			// as Cancel or None.
			if (form != null) {
				if (_closingForm != null)
					_closingForm.FormClosing -= _closingHandler;
				_closingForm = form;
				_closingHandler = new FormClosingEventHandler((a, b) => {
					if (form.DialogResult != DialogResult.OK) {
						new LiveChanging.ControlValueLiveChangingController().HandleWantReset(new LiveChanging.LiveChangingContext() {
							ContextID = _owner.ArticleToEdit.ID,
							ContextType = LiveChanging.LiveChangingContextType.Article
						});
					}
				});
				form.FormClosing += _closingHandler;
			}
		}

		public void UpdateTitle() {
			checkInitializePopup();
			doUpdateTitle();
		}

		/// <summary>
		/// Does nothing until the window handle exists, leaving _initialized false so a later call
		/// applies the sizes. The popup size is content size plus container padding and margin:
		/// 300x200 with the 12-pixel padding and a zero margin gives 324x224.
		/// </summary>
		void checkInitializePopup() {
			if (IsHandleCreated) {
				if (!_initialized) {
					_initialized = true;

					// A zero or negative width leaves sizing to popupDropDown_TextChanged.
					if (_fieldDefinition.PopupButtonWidthInPixel > 0) {
						popupDropDown.Width = _fieldDefinition.PopupButtonWidthInPixel;
					}

					var s = new Size(_fieldDefinition.PopupWidthInPixel + popupDropDownContainer.Padding.Horizontal + popupDropDownContainer.Margin.Horizontal,
						_fieldDefinition.PopupHeightInPixel + popupDropDownContainer.Padding.Vertical + popupDropDownContainer.Margin.Vertical);
					popupDropDownContainer.Size = s;
				}
			}
		}

		public void Expand() {
			checkInitializePopup();
			if (!IsExpanded) {
				notifyBeforeExpandOrCollapse();
				updateExpandedCollapsedUI();
				notifyAfterExpandedOrCollapsed();
			}
		}

		public void Collapse() {
			checkInitializePopup();
			if (IsExpanded) {
				notifyBeforeExpandOrCollapse();
				updateExpandedCollapsedUI();
				notifyAfterExpandedOrCollapsed();
			}
		}

		void updateExpandedCollapsedUI() {
			checkInitializePopup();
			doUpdateTitle();
		}

		public MyDropDownButton PopupButton { // getter-only
			get {
				return popupDropDown;
			}
		}

		/// <summary>
		/// Before Initialize the field definition is null and the button keeps its designer text.
		/// </summary>
		void doUpdateTitle() {
			if (_fieldDefinition != null) {
				{
					SetTitle(_fieldDefinition.CollapsedNameIntelligent);
				}
			}
		}

		public void SetTitle(string title) {
			popupDropDown.Text = checkReplacePlaceholders(title);
		}

		/// <summary>
		/// Text with no '{', or whose first '}' is not after it, returns unchanged. Each {name} is
		/// replaced by the editor's value or empty, then trimmed: 'Border {Width}, {Color}' with
		/// Width '2px' and no Color becomes 'Border 2px'. 'a{}b' has no match and returns
		/// untrimmed.
		/// </summary>
		private string checkReplacePlaceholders(string text) {
			if (string.IsNullOrEmpty(text)) {
				return text;
			} else {
				int p1 = text.IndexOf('{');
				if (p1 < 0) {
					return text;
				} else {
					int p2 = text.IndexOf('}');
					if (p2 <= p1) {
						return text;
					}
					var matches = System.Text.RegularExpressions.Regex.Matches(text, @"\{([^}]+)\}");
					if (matches.Count > 0) {
						foreach (System.Text.RegularExpressions.Match match in matches) {
							string fieldName = match.Groups[1].Value;
							string fieldContent = dynamicDialogPartControl.IntelligentGetFieldValue(fieldName) ?? string.Empty;
							text = text.Replace("{" + fieldName + "}", fieldContent);
						}
						return trimClever(text);
					} else {
						return text;
					}
				}
			}
		}

		/// <summary>
		/// Only the ends are trimmed; spaces, periods and commas inside stay.
		/// </summary>
		static string trimClever(string text) {
			return string.IsNullOrEmpty(text) ? text : text.Trim(' ', '.', ',');
		}

		public event EventHandler BeforeExpandOrCollapse;
		public event EventHandler AfterExpandedOrCollapsed;

		void notifyBeforeExpandOrCollapse() {
			if (BeforeExpandOrCollapse != null) BeforeExpandOrCollapse(this, EventArgs.Empty);
		}

		/// <summary>
		/// The layout host is told before AfterExpandedOrCollapsed subscribers run; it is null
		/// until Initialize.
		/// </summary>
		void notifyAfterExpandedOrCollapsed() {
			_layoutEngineHost.NotifyNeedLayout();
			if (AfterExpandedOrCollapsed != null) AfterExpandedOrCollapsed(this, EventArgs.Empty);
		}

		/// <summary>
		/// The designer text is set before this handler is attached, so only later changes reach
		/// it. Without a fixed width the button only grows: best width plus 24, at least the
		/// current width, so 100 on a 135 button keeps 135 and 150 gives 174.
		/// </summary>
		private void popupDropDown_TextChanged(object sender, EventArgs e) {
			DropDownButton popupDropDown = (DropDownButton)sender;
			if (!(_fieldDefinition.PopupButtonWidthInPixel > 0)) {
				Size size = popupDropDown.CalcBestSize();
				size.Width = Math.Max(size.Width + 24, popupDropDown.Width);
				popupDropDown.Width = size.Width;
			} else {
				popupDropDown.Width = _fieldDefinition.PopupButtonWidthInPixel;
			}
		}

		/// <summary>
		/// components owns the bar manager; child controls such as the popup are disposed by
		/// base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The hidden popup container holds a filling scrollable control holding the inner editor,
		/// and the button opens that container as its DropDownControl.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			barManager = new MyBarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonDelete2 = new BarButtonItem();
			buttonView = new BarSubItem();
			thumbnails100BarItem = new BarCheckItem();
			thumbnails200BarItem = new BarCheckItem();
			thumbnails100DetailsBarItem = new BarCheckItem();
			viewDetailsBarItem = new BarCheckItem();
			buttonProperties = new BarButtonItem();
			popupDropDownContainer = new MyPopupControlContainer();
			scrollableControl = new MyScrollableControl();
			dynamicDialogPartControl = new ArticleSurfaceEditorUserControl();
			popupDropDown = new MyDropDownButton();
			((ISupportInitialize)barManager).BeginInit();
			((ISupportInitialize)popupDropDownContainer).BeginInit();
			popupDropDownContainer.SuspendLayout();
			scrollableControl.SuspendLayout();
			SuspendLayout();
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[] {
				buttonDelete2,
				buttonView,
				thumbnails100BarItem,
				thumbnails200BarItem,
				thumbnails100DetailsBarItem,
				viewDetailsBarItem,
				buttonProperties});
			barManager.MaxItemId = 12;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Manager = barManager;
			barDockControlTop.Size = new Size(148, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 26);
			barDockControlBottom.Manager = barManager;
			barDockControlBottom.Size = new Size(148, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 0);
			barDockControlLeft.Manager = barManager;
			barDockControlLeft.Size = new Size(0, 26);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(148, 0);
			barDockControlRight.Manager = barManager;
			barDockControlRight.Size = new Size(0, 26);
			// 
			// buttonDelete2
			// 
			buttonDelete2.Caption = "Delete";
			buttonDelete2.Id = 1;
			buttonDelete2.Name = "buttonDelete2";
			// 
			// buttonView
			// 
			buttonView.Caption = "View";
			buttonView.Id = 4;
			buttonView.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(thumbnails100BarItem),
				new LinkPersistInfo(thumbnails200BarItem),
				new LinkPersistInfo(thumbnails100DetailsBarItem, true),
				new LinkPersistInfo(viewDetailsBarItem)});
			buttonView.Name = "buttonView";
			// 
			// thumbnails100BarItem
			// 
			thumbnails100BarItem.Caption = "Thumbnails small";
			thumbnails100BarItem.Id = 7;
			thumbnails100BarItem.Name = "thumbnails100BarItem";
			// 
			// thumbnails200BarItem
			// 
			thumbnails200BarItem.Caption = "Thumbnails large";
			thumbnails200BarItem.Id = 8;
			thumbnails200BarItem.Name = "thumbnails200BarItem";
			// 
			// thumbnails100DetailsBarItem
			// 
			thumbnails100DetailsBarItem.Caption = "Thumbnails with details";
			thumbnails100DetailsBarItem.Id = 9;
			thumbnails100DetailsBarItem.Name = "thumbnails100DetailsBarItem";
			// 
			// viewDetailsBarItem
			// 
			viewDetailsBarItem.Caption = "List with details";
			viewDetailsBarItem.Id = 10;
			viewDetailsBarItem.Name = "viewDetailsBarItem";
			// 
			// buttonProperties
			// 
			buttonProperties.Caption = "Properties";
			buttonProperties.Id = 11;
			buttonProperties.Name = "buttonProperties";
			// 
			// popupDropDownContainer
			// 
			popupDropDownContainer.BorderStyle = BorderStyles.NoBorder;
			popupDropDownContainer.Controls.Add(scrollableControl);
			popupDropDownContainer.Location = new Point(109, 3);
			popupDropDownContainer.Manager = barManager;
			popupDropDownContainer.Name = "popupDropDownContainer";
			popupDropDownContainer.Padding = new System.Windows.Forms.Padding(12);
			popupDropDownContainer.Size = new Size(26, 22);
			popupDropDownContainer.TabIndex = 5;
			popupDropDownContainer.Visible = false;
			// 
			// scrollableControl
			// 
			scrollableControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			scrollableControl.Appearance.Options.UseFont = true;
			scrollableControl.AutoScrollPositionX = 0;
			scrollableControl.AutoScrollPositionY = 0;
			scrollableControl.Controls.Add(dynamicDialogPartControl);
			scrollableControl.Dock = DockStyle.Fill;
			scrollableControl.Location = new Point(12, 12);
			scrollableControl.Name = "scrollableControl";
			scrollableControl.Size = new Size(2, 0);
			scrollableControl.TabIndex = 5;
			// 
			// dynamicDialogPartControl
			// 
			dynamicDialogPartControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			dynamicDialogPartControl.Appearance.BackColor = Color.Transparent;
			dynamicDialogPartControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			dynamicDialogPartControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			dynamicDialogPartControl.Appearance.Options.UseBackColor = true;
			dynamicDialogPartControl.Appearance.Options.UseFont = true;
			dynamicDialogPartControl.Appearance.Options.UseForeColor = true;
			dynamicDialogPartControl.AutoScrollPositionX = 0;
			dynamicDialogPartControl.AutoScrollPositionY = 0;
			dynamicDialogPartControl.Location = new Point(0, 0);
			dynamicDialogPartControl.Margin = new System.Windows.Forms.Padding(0);
			dynamicDialogPartControl.Name = "dynamicDialogPartControl";
			dynamicDialogPartControl.Size = new Size(0, 1);
			dynamicDialogPartControl.TabIndex = 4;
			// 
			// popupDropDown
			// 
			popupDropDown.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			popupDropDown.Appearance.Options.UseFont = true;
			popupDropDown.DropDownArrowStyle = DropDownArrowStyle.Hide;
			popupDropDown.DropDownControl = popupDropDownContainer;
			popupDropDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			popupDropDown.Location = new Point(0, 0);
			popupDropDown.Name = "popupDropDown";
			popupDropDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			popupDropDown.Size = new Size(135, 26);
			popupDropDown.TabIndex = 4;
			popupDropDown.Text = "{LABEL}";
			popupDropDown.TextChanged += new EventHandler(popupDropDown_TextChanged);
			// 
			// SurfaceEditorGroupPopupControl
			// 
			Appearance.BackColor = Color.Transparent;
			Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleDimensions = new SizeF(7F, 17F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(popupDropDownContainer);
			Controls.Add(popupDropDown);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "SurfaceEditorGroupPopupControl";
			Size = new Size(148, 26);
			((ISupportInitialize)barManager).EndInit();
			((ISupportInitialize)popupDropDownContainer).EndInit();
			popupDropDownContainer.ResumeLayout(false);
			scrollableControl.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
