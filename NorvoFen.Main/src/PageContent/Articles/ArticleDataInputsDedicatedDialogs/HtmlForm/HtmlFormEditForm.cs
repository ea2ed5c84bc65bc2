/*
 * Provides the modal dialog for editing a form article, with a headline, a field list, a global
 * template fields area and a settings section stacked in one content panel. The overrides
 * InitiallyFillLists, FillItemToControls and FillControlsToItem pass the article to each child
 * control in a fixed order. The settings holder interface is connected to an inline controller on
 * load. Through it, Expand and Collapse animate the window height and share _distance and the
 * saved anchors between calls. Value changes in the global fields go to a live preview, and a
 * close without OK stores a draft and resets that preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.PageContent.Articles.Common;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm {
	/// <summary>
	/// The form is its own dynamic dialog part owner, owner form and live value storage. Its global
	/// template control is connected with this form as owner, so it calls back into the members
	/// below.
	/// </summary>
	public class HtmlFormEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage {
		/// <summary>
		/// Created only outside design mode, so it stays null in the designer; the Load handler
		/// connects it to this form.
		/// </summary>
		private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
		/// <summary>
		/// While true, the global template data exchange calls get false as their third argument.
		/// Only doRestore and the draft save in FormClosing set it.
		/// </summary>
		private bool _isDuringAutoSaveOrRestore;
		/// <summary>
		/// Filled by disableAnchors and put back by enableAnchors: this field holds the field
		/// list's anchor, and _optionsPanelAnchor holds the settings control's.
		/// </summary>
		private AnchorStyles _descriptionTextBoxAnchor;
		private AnchorStyles _optionsPanelAnchor;
		private AnchorStyles _globalTempControlAnchor;
		private AnchorStyles _separatorLineAnchor;
		/// <summary>
		/// Set when Expand or Collapse starts and cleared only in its completion callback, so the
		/// saved anchors are never overwritten by pinned ones.
		/// </summary>
		private bool _isDuringExpandOrCollapse;
		/// <summary>
		/// Pixel gap between stacked sections; it stays zero until InitiallyCollapse runs.
		/// </summary>
		private int _distance;

		/// <summary>
		/// The transparent back colour and the settings controller are applied only at run time,
		/// not in the designer.
		/// </summary>
		public HtmlFormEditForm() {
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode) {
				globalTempControl.BackColor = Color.Transparent;
				_advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
			}
		}

		/// <summary>
		/// These attributes keep Article out of the designer's serialized code and the property
		/// grid.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.ComponentModel.Browsable(false)]
		public override WebArticle Article {
			// Reading is limited to derived classes and the holder interfaces below, while any
			// caller may set the article.
			protected get { return base.Article; }
			set {
				base.Article = value;

				// Connect only once; this setter can run again for the same dialog.
				if (!globalTempControl.HasEverConnected) {
					globalTempControl.Connect(this, Article, null);
				}

				ConfigurationSettingsModel model = ConfigurationSettingsController.Read(value.GetStyle());

				// The style sets the height of the global fields area. The difference is moved
				// from the field list to that area, and the area and separator move up by it, so
				// the total height stays the same. For example, with 108 stored and 150 wanted,
				// the delta is 42: the area grows to 150, moves up 42, and the field list loses
				// 42.
				if (model.GlobalFieldsAreaHeight != globalTempControl.Height) {
					// A negative delta, when the style wants a smaller area, shrinks the area and
					// grows the field list by the same amount. The separator and area then move
					// down.
					int delta = model.GlobalFieldsAreaHeight - globalTempControl.Height;
					separatorLine.Top -= delta;
					globalTempControl.Top -= delta;
					globalTempControl.Height += delta;
					localTempControl.Height -= delta;
				}
			}
		}

		/// <summary>
		/// Null while no article is set, so callers such as CanAdjustControlHeight must allow for
		/// null.
		/// </summary>
		protected override WebArticleStyle Style => Article?.ArticleStyle;

		/// <summary>
		/// Both flags are false; in this class the window height changes only through Expand and
		/// Collapse.
		/// </summary>
		protected override bool CanChangeDialogSizeByCode => false;

		protected internal override bool CanSaveRestoreWindowInformation => false;

		/// <summary>
		/// A new default object is returned on every read.
		/// </summary>
		DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation {
			get { return new DynamicDialogPartConfigurationInformation(); }
		}

		WebArticle IAdvancedArticleSettingsHolder.Article => Article;

		MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

		ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

		PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

		/// <summary>
		/// This dialog has no inherit or RSS check box of its own, so both are reported as null.
		/// </summary>
		NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => null;

		ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => null;

		ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit {
			get { return advancedArticleSettingsControl.MoreLinkEdit; }
		}

		/// <summary>
		/// With the designer layout, the field list ends at 67 + 220 = 287 and the separator starts
		/// at 302, which gives a gap of 15. The Article setter keeps this gap, because it moves
		/// both edges by the same delta.
		/// </summary>
		void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit) {
			// Remembers the gap between stacked controls; Expand and Collapse reuse it to size the
			// window, so it must be set before either runs.
			_distance = separatorLine.Top - localTempControl.Bottom;
			// The height of the lower section from the separator to the settings bottom; with the
			// designer layout this is 440 + 28 − 302 = 166.
			int oldHeight = advancedArticleSettingsControl.Bottom - separatorLine.Top;

			// Without the RSS check box the settings control gets shorter; the freed height goes
			// to the field list and everything below moves down by the same amount, so the gaps
			// stay as they were.
			if (!hasRssCheckEdit) {
				advancedArticleSettingsControl.HideRssCheckEdit();

				int newHeight = advancedArticleSettingsControl.Bottom - separatorLine.Top;
				// For example, if hiding the check box lowers the settings bottom from 468 to 444,
				// the delta is 24, and the field list grows by 24.
				int delta = oldHeight - newHeight;

				localTempControl.Height += delta;
				separatorLine.Top += delta;
				globalTempControl.Top += delta;
				advancedArticleSettingsControl.Top += delta;
			}

			separatorLine.Visible = false;
			globalTempControl.Visible = false;
			advancedArticleSettingsControl.Visible = false;

			// The field list takes over the whole collapsed area: from the separator down to the
			// settings bottom, plus one gap. The hidden controls are then stacked again below it,
			// one gap apart, so Expand only has to grow the window by that same height to show
			// them.
			localTempControl.Height += _distance + advancedArticleSettingsControl.Bottom - separatorLine.Top;
			separatorLine.Top = localTempControl.Bottom + _distance;
			globalTempControl.Top = separatorLine.Bottom + _distance;
			advancedArticleSettingsControl.Top = globalTempControl.Bottom + _distance;
		}

		void IAdvancedArticleSettingsHolder.Expand() {
			// A second request during a running transition is ignored; the flag is cleared only in
			// the completion callback.
			if (_isDuringExpandOrCollapse)
				return;

			_isDuringExpandOrCollapse = true;

			// While the window height animates, all sections are pinned to the top so only the
			// bottom edge moves; the saved anchors come back when the transition ends.
			disableAnchors();

			// The sections are made visible before the animation, so they come into view as the
			// bottom edge moves down.
			separatorLine.Visible = true;
			globalTempControl.Visible = true;
			advancedArticleSettingsControl.Visible = true;

			// The target height adds one gap plus the current lower section height, the same
			// amount Collapse subtracts. The callback restores the anchors, checks the options
			// button and clears the guard.
			TransitionHelper.Add(
				TransitionHelper.CreateExpandCollapseTransition(
					(sender, e) => {
						enableAnchors();
						buttonOptions.Checked = true;
						_isDuringExpandOrCollapse = false;
					}
				),
				this,
				"Height",
				Height + _distance + (advancedArticleSettingsControl.Bottom - separatorLine.Top)
			).run();
		}

		/// <summary>
		/// The same guard applies as in Expand. The sections stay visible until the callback, so
		/// they are cut off by the shrinking bottom edge rather than vanishing at once.
		/// </summary>
		void IAdvancedArticleSettingsHolder.Collapse() {
			if (_isDuringExpandOrCollapse)
				return;

			_isDuringExpandOrCollapse = true;

			disableAnchors();

			TransitionHelper.Add(
				TransitionHelper.CreateExpandCollapseTransition(
					(sender, e) => {
						enableAnchors();
						separatorLine.Visible = false;
						globalTempControl.Visible = false;
						advancedArticleSettingsControl.Visible = false;
						buttonOptions.Checked = false;
						_isDuringExpandOrCollapse = false;
					}
				),
				this,
				"Height",
				Height - _distance - (advancedArticleSettingsControl.Bottom - separatorLine.Top)
			).run();
		}

		/// <summary>
		/// The global template is read before the dialog opens and written back only on OK. Any
		/// result other than OK is reported as Cancel, and the dialog is disposed either way.
		/// </summary>
		DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog() {
			globalTempControl.GetItemTemplateNew(!_isDuringAutoSaveOrRestore);

			using (ArticleEditFormAdvanced dialog = new ArticleEditFormAdvanced()) {
				dialog.Initialize(Article,null,null);

				if (dialog.ShowDialog(this) == DialogResult.OK) {
					globalTempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
					base.PerformUpdateUI();
					// The restore runs after the UI refresh, so doRestore reloads the global
					// fields on top of the values just written back.
					if (dialog.WantRestore) {
						doRestore();
					}

					return DialogResult.OK;
				}

				return DialogResult.Cancel;
			}
		}

		private void doRestore() {
			// The previous flag value is kept and put back in finally, so an exception during
			// restore cannot leave the flag set.
			bool wasDoingAutoSaveOrRestore = _isDuringAutoSaveOrRestore;
			_isDuringAutoSaveOrRestore = true;

			try {
				// Empty articles are skipped, so no draft is restored into them.
				if (!Article.IsEmpty)
					new WebArticleAutoSaveController(Article).Restore();

				// Only the global template fields are reloaded here. The headline, field list and
				// settings control are not refilled.
				coreFillItemToControls();

				// Focus moves to OK so the user can confirm the restored values at once.
				buttonOK.Select();
				buttonOK.Focus();
			} finally {
				_isDuringAutoSaveOrRestore = wasDoingAutoSaveOrRestore;
			}
		}

		/// <summary>
		/// Left empty, so this dialog applies no zoom or resize handling of its own.
		/// </summary>
		protected override void ApplyZoomAndResizeStuff() {
		}

		public override void DoUpdateUI(UpdateUIInformation information) {
			// Nothing is refreshed in the designer or while the application is exiting, and
			// UuiController can filter out further updates.
			if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
				return;
			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			// The field list refreshes its own state before its validity is read.
			localTempControl.PerformUpdateUI();
			// OK is enabled only while both the field list and the settings control accept their
			// input.
			bool valid = localTempControl.IsValidToStore();

			// The && skips the settings check when the field list is already invalid.
			valid = valid && advancedArticleSettingsControl.IsValidToStore();

			buttonOK.Enabled = valid;
		}

		protected override void InitiallyFillLists() {
			base.InitiallyFillLists();

			localTempControl.Initialize(Article);
			// The settings control is given the field list's model, so the field list has to be
			// initialized first.
			advancedArticleSettingsControl.Initialize(Article, localTempControl.Model);

			base.PerformUpdateUI();
		}

		protected override void FillItemToControls() {
			base.FillItemToControls();

			// Controls are filled in order: headline, settings, field list, then the global
			// template fields.
			headlineControl.SetInformation(Article.HeadlineInformation);
			advancedArticleSettingsControl.FillItemToControls();
			localTempControl.FillItemToControls();
			coreFillItemToControls();

			// A positive FormFieldID preselects that field. Zero or a negative value selects
			// nothing.
			if (FormFieldID > 0)
				localTempControl.SelectField(FormFieldID);

			base.PerformUpdateUI();
		}

		private void coreFillItemToControls() {
			// The second argument is always false here, and the third is false only during restore
			// or draft save.
			globalTempControl.ExchangeControlsData(
				DataExchangeDirection.ToControlFromItem,
				false,
				!_isDuringAutoSaveOrRestore,
				this
			);
		}

		protected override void FillControlsToItem() {
			// This mirrors FillItemToControls in the same order but writes each control's value
			// back into the article.
			base.FillControlsToItem();

			Article.HeadlineInformation = headlineControl.GetInformation();
			advancedArticleSettingsControl.FillControlsToItem();
			localTempControl.FillControlsToItem();

			globalTempControl.ExchangeControlsData(
				DataExchangeDirection.FromControlToItem,
				false,
				!_isDuringAutoSaveOrRestore,
				this
			);
		}

		protected override void DoValidate() {
			base.DoValidate();

			if (!_isDuringAutoSaveOrRestore) {
			}
		}

		private void HtmlFormEditForm_Load(object sender, EventArgs e) {
			// This needs the controller made in the constructor, so it relies on the form running
			// outside design mode.
			_advancedArticleSettingsController.Connect(this);

			CenterToParent();

			PerformUpdateUI();
		}

		private void HtmlFormEditForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Any close other than OK, such as Cancel, the close box or Escape, keeps the entered
			// data as a draft so it can be restored later. The live preview is then reset, so the
			// unsaved values stop showing.
			if (DialogResult != DialogResult.OK) {
				bool wasDoingAutoSaveOrRestore = _isDuringAutoSaveOrRestore;
				// The flag is saved and put back, not just cleared, so a nested save or restore
				// leaves it as it was. The flag is passed on as the negated argument of the global
				// data exchange calls.
				_isDuringAutoSaveOrRestore = true;

				try {
					if (!Article.IsEmpty)
						new WebArticleAutoSaveController(Article).Save();
				} finally {
					_isDuringAutoSaveOrRestore = wasDoingAutoSaveOrRestore;
				}

				// The reset uses the article ID as context, the same context
				// NotifyControlValueChanged uses, so it clears the values pushed there.
				new ControlValueLiveChangingController().HandleWantReset(
					new LiveChangingContext {ContextID = Article.ID, ContextType = LiveChangingContextType.Article}
				);
			}
		}

		/// <summary>
		/// The current anchors are saved first and then every section is pinned to the top. Calling
		/// this twice without enableAnchors in between would save the pinned anchors, which the
		/// guard in Expand and Collapse prevents.
		/// </summary>
		private void disableAnchors() {
			_descriptionTextBoxAnchor = localTempControl.Anchor;
			_optionsPanelAnchor = advancedArticleSettingsControl.Anchor;
			_globalTempControlAnchor = globalTempControl.Anchor;
			_separatorLineAnchor = separatorLine.Anchor;

			localTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			advancedArticleSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			globalTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			separatorLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		}

		private void enableAnchors() {
			localTempControl.Anchor = _descriptionTextBoxAnchor;
			advancedArticleSettingsControl.Anchor = _optionsPanelAnchor;
			globalTempControl.Anchor = _globalTempControlAnchor;
			separatorLine.Anchor = _separatorLineAnchor;
		}

		/// <summary>
		/// Raised by the field list through its NeedUpdatUI event, wired in InitializeComponent.
		/// </summary>
		private void formEditControl_NeedUpdatUI(object sender, EventArgs e) {
			PerformUpdateUI();
		}

		/// <summary>
		/// Forwards the click to the base OK handler; the button also carries DialogResult.OK,
		/// which FormClosing checks.
		/// </summary>
		private void buttonOK_Click_1(object sender, EventArgs e) {
			buttonOK_Click(sender, e);
		}

		/// <summary>
		/// Raised by the settings control through its NeedUpdatUI event.
		/// </summary>
		private void optionsControl_NeedUpdatUI(object sender, EventArgs e) {
			PerformUpdateUI();
		}

		/// <summary>
		/// Reports fixed answers: the host height may not change, and no extra height or label
		/// width is needed.
		/// </summary>
		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => false;

		Control IDynamicDialogPartOwner.OwningControl => this;

		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;

		void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview() {
		}

		string IDynamicDialogPartOwnerForm.HeadlineText => null;

		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd => 0;

		int IDynamicDialogPartOwner.WidestLabelWidth {
			get => 0;
			set { }
		}

		/// <summary>
		/// Each changed global field passes its definition and new value to the live changing
		/// controller under the article's context.
		/// </summary>
		void IDynamicDialogPartOwner.NotifyControlValueChanged(
			WebStyleFieldDefinitionBase fieldDefinition,
			object control,
			object newControlValue,
			bool isLive
		) {
			new ControlValueLiveChangingController().HandleControlValueChanged(
				new LiveChangingContext {ContextID = Article.ID, ContextType = LiveChangingContextType.Article},
				fieldDefinition,
				newControlValue
			);
		}

		bool IDynamicDialogPartOwner.WantSetFocus => false;

		WebArticle IDynamicDialogPartOwner.ArticleToEdit => Article;

		bool IDynamicDialogPartOwner.NoLabels => false;

		WebProject IDynamicDialogPartOwner.WebProject => Article.WebProject;

		/// <summary>
		/// This goes through ArticleToEdit, so a null article yields a null page instead of an
		/// exception.
		/// </summary>
		WebPage IDynamicDialogPartOwner.Page {
			get {
				WebArticle article = ((IDynamicDialogPartOwner)this).ArticleToEdit;
				return article?.Page;
			}
		}

		ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;


		Control IDynamicDialogPartOwnerForm.OwnerControl => this;

		/// <summary>
		/// Control heights may be adjusted unless the style asks for a fixed dialog height. Without
		/// a style, adjusting is allowed.
		/// </summary>
		bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight => !(Style?.UseDialogHeight ?? false);

		string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack) {
			// Whatever the global template control reads for the key is returned, or the fallback
			// value when it reads nothing.
			globalTempControl.ReadControlData(key, out string s, false, false, new AdditionalExchangeOptions());
			return s ?? fallBack;
		}

		/// <summary>
		/// This storage has no parent and no children, and reports both as null rather than as
		/// empty.
		/// </summary>
		ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

		ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

		protected override void Dispose(bool disposing) {
			// The components container is disposed only when disposing from code, then the base
			// form is disposed.
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout the height arithmetic starts from, all inside a content panel padded
		/// by 16. The field list sits at 67 with height 220, the separator at 302, the global area
		/// at 318 with height 108 and the settings at 440 with height 28.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (HtmlFormEditForm));
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.buttonOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
			this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.localTempControl = new HtmlFormEditUserControl();
			this.contentPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.headlineControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline.SingleHeadlineUserControlNew();
			this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.globalTempControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
			this.advancedArticleSettingsControl = new MoreInformationControl();
			this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			this.symlinkInfoControl1 = new NorvoFen.Main.PageContent.Symlink.SymlinkInfoControl();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
			this.contentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonOptions);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 517);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(584, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonOptions
			// 
			this.buttonOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOptions.Appearance.Options.UseFont = true;
			this.buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.buttonOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonOptions.ImageOptions.SvgImage")));
			this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOptions.Location = new System.Drawing.Point(15, 9);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonOptions.Size = new System.Drawing.Size(26, 26);
			this.buttonOptions.TabIndex = 2;
			this.buttonOptions.TabStop = false;
			this.buttonOptions.ToolTip = "Weitere Einstellungen";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(371, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click_1);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(470, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// localTempControl
			// 
			this.localTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.localTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.localTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.localTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.localTempControl.Appearance.Options.UseBackColor = true;
			this.localTempControl.Appearance.Options.UseFont = true;
			this.localTempControl.Appearance.Options.UseForeColor = true;
			this.localTempControl.AutoScrollPositionX = 0;
			this.localTempControl.AutoScrollPositionY = 0;
			this.localTempControl.Location = new System.Drawing.Point(16, 67);
			this.localTempControl.Name = "localTempControl";
			this.localTempControl.Size = new System.Drawing.Size(552, 220);
			this.localTempControl.TabIndex = 1;
			this.localTempControl.NeedUpdatUI += new System.EventHandler(this.formEditControl_NeedUpdatUI);
			// 
			// contentPanel
			// 
			this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.contentPanel.Appearance.Options.UseBackColor = true;
			this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.contentPanel.Controls.Add(this.headlineControl);
			this.contentPanel.Controls.Add(this.localTempControl);
			this.contentPanel.Controls.Add(this.separatorLine);
			this.contentPanel.Controls.Add(this.globalTempControl);
			this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentPanel.Location = new System.Drawing.Point(0, 33);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
			this.contentPanel.Size = new System.Drawing.Size(584, 484);
			this.contentPanel.TabIndex = 0;
			// 
			// headlineControl
			// 
			this.headlineControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.headlineControl.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
			this.headlineControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.headlineControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.headlineControl.Appearance.Options.UseBackColor = true;
			this.headlineControl.Appearance.Options.UseFont = true;
			this.headlineControl.Appearance.Options.UseForeColor = true;
			this.headlineControl.AutoScrollPositionX = 0;
			this.headlineControl.AutoScrollPositionY = 0;
			this.headlineControl.CueText = "Überschrift";
			this.headlineControl.Location = new System.Drawing.Point(16, 16);
			this.headlineControl.Name = "headlineControl";
			this.headlineControl.Size = new System.Drawing.Size(552, 30);
			this.headlineControl.TabIndex = 0;
			// 
			// separatorLine
			// 
			this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.separatorLine.Location = new System.Drawing.Point(0, 302);
			this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
			this.separatorLine.Name = "separatorLine";
			this.separatorLine.Size = new System.Drawing.Size(584, 1);
			this.separatorLine.TabIndex = 2;
			// 
			// globalTempControl
			// 
			this.globalTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.globalTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.globalTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.globalTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.globalTempControl.Appearance.Options.UseBackColor = true;
			this.globalTempControl.Appearance.Options.UseFont = true;
			this.globalTempControl.Appearance.Options.UseForeColor = true;
			this.globalTempControl.AutoScrollPositionX = 0;
			this.globalTempControl.AutoScrollPositionY = 0;
			this.globalTempControl.Location = new System.Drawing.Point(16, 318);
			this.globalTempControl.Margin = new System.Windows.Forms.Padding(0);
			this.globalTempControl.Name = "globalTempControl";
			this.globalTempControl.Size = new System.Drawing.Size(552, 108);
			this.globalTempControl.TabIndex = 3;
			// 
			// advancedArticleSettingsControl
			// 
			this.advancedArticleSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.advancedArticleSettingsControl.Appearance.Options.UseFont = true;
			this.advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
			this.advancedArticleSettingsControl.AutoScrollPositionX = 0;
			this.advancedArticleSettingsControl.AutoScrollPositionY = 0;
			this.advancedArticleSettingsControl.Location = new System.Drawing.Point(16, 440);
			this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
			this.advancedArticleSettingsControl.Size = new System.Drawing.Size(552, 28);
			this.advancedArticleSettingsControl.TabIndex = 4;
			this.advancedArticleSettingsControl.NeedUpdatUI += new System.EventHandler(this.optionsControl_NeedUpdatUI);
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(584, 1);
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// symlinkInfoControl1
			// 
			this.symlinkInfoControl1.BackColor = System.Drawing.Color.White;
			this.symlinkInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
			this.symlinkInfoControl1.Name = "symlinkInfoControl";
			this.symlinkInfoControl1.Size = new System.Drawing.Size(584, 32);
			this.symlinkInfoControl1.TabIndex = 13;
			this.symlinkInfoControl1.TabStop = false;
			this.symlinkInfoControl1.Text = "";
			// 
			// HtmlFormEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(584, 561);
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.symlinkInfoControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HtmlFormEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Formular";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HtmlFormEditForm_FormClosing);
			this.Load += new System.EventHandler(this.HtmlFormEditForm_Load);
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
			this.contentPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		/// <summary>
		/// The field list that fills the content area when collapsed and supplies the model the
		/// settings control is given.
		/// </summary>
		private HtmlFormEditUserControl localTempControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl contentPanel;
		private MoreInformationControl advancedArticleSettingsControl;
		private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline.SingleHeadlineUserControlNew headlineControl;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl separatorLine;
		/// <summary>
		/// The global template fields area, whose height the article style sets and whose data
		/// exchange follows the auto-save flag.
		/// </summary>
		private NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl globalTempControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
		private NorvoFen.Main.PageContent.Symlink.SymlinkInfoControl symlinkInfoControl1;
		private System.ComponentModel.IContainer components = null;
	}
}
