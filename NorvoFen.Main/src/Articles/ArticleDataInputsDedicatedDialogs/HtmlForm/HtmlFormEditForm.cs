/*
 * Dialog for editing an HTML form article: a headline, the form's own fields in localTempControl,
 * style-wide fields in globalTempControl and an advanced-settings strip. Setting Article wires the
 * ghost indicator and the global field surface, then resizes the global area to the style's
 * configured height. FillItemToControls and FillControlsToItem move data between the article and
 * each part in the same order. The options area is shown and hidden by animating the form height
 * while anchors are pinned to the top, and InitiallyCollapse must run first so the spacing used in
 * those animations is known. Any close other than OK autosaves a non-empty article and resets
 * live-changing values. A flag marks autosave and restore phases and is passed, negated, to every
 * template and data exchange with the global surface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Transitions;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.Articles.Common.DataExchange;
using NorvoFen.Main.Articles.Common.LiveChanging;
using NorvoFen.Main.Articles.Common.Main;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.Footer;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm
{
	public class HtmlFormEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage
	{
		/// <summary>
		/// Both controllers are created only at runtime, not in the designer.
		/// </summary>
		readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
		readonly GhostIndicatorController _ghostIndicatorController;

		/// <summary>
		/// Its negation is passed to SetItemTemplateNew, GetItemTemplateNew and
		/// ExchangeControlsData. Callers save the prior value and restore it in finally, so nested
		/// phases keep the outer state.
		/// </summary>
		bool _isDuringAutoSaveOrRestore;
		/// <summary>
		/// These four fields hold the anchors saved by disableAnchors until enableAnchors puts them
		/// back.
		/// </summary>
		private AnchorStyles _descriptionTextBoxAnchor;
		private AnchorStyles _optionsPanelAnchor;
		private AnchorStyles _globalTempControlAnchor;
		private AnchorStyles _separatorLineAnchor;
		/// <summary>
		/// Re-entrancy guard: Expand and Collapse are ignored until the running transition's
		/// completion callback clears it.
		/// </summary>
		private bool _isDuringExpandOrCollapse;
		/// <summary>
		/// Vertical gap between the local control and the separator, measured in InitiallyCollapse
		/// and reused as spacing between stacked parts. It stays 0 if InitiallyCollapse has not
		/// run.
		/// </summary>
		private int _distance;

		private System.ComponentModel.IContainer components;
		private FormBottomPanel formBottomPanel1;
		private MyFormFooterCheckButton buttonOptions;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private HtmlFormEditUserControl localTempControl;
		private MyPanelControl contentPanel;
		private MoreInformationControl advancedArticleSettingsControl;
		private SingleHeadlineUserControlNew headlineControl;
		private LineUserControl separatorLine;
		private ArticleSurfaceEditorUserControl globalTempControl;
		private MyFormFooterSimpleButton buttonQuickPreview;

			public HtmlFormEditForm()
		{
			this.InitializeComponent();

			if (this.DesignMode == false)
			{
				this.globalTempControl.BackColor = Color.Transparent;

				_ghostIndicatorController = new GhostIndicatorController();
				
				_advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();

			}
		}

			[Browsable(false)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public override WebArticle Article
		{
			protected get
			{
				return base.Article;
			}
			set
			{
				// The base is set first, so this.Article below already returns the new value.
				base.Article = value;

				//
				// sonderlich schön, aber geht Ghost ja nicht um Vergroesserung des Panel
				//
				this.advancedArticleSettingsControl.Tag = GhostIndicatorController.DoNotRestoreVisibility;

				// Hands the ghost controller the panel, buttons and editing controls it shows or
				// hides for ghost articles.
				_ghostIndicatorController.Connect(
					delegate
						{
							return -1;
						},
					this.Article,
					this,
					this.contentPanel,
					this.buttonOK,
					this.buttonCancel,
					this.buttonOptions,
					this.localTempControl,
					this.advancedArticleSettingsControl);

				// On unghost, the surface's item template is re-applied and the advanced settings
				// are told about the change.
				_ghostIndicatorController.Unghost +=
					delegate
						{
							this.globalTempControl.SetItemTemplateNew(! _isDuringAutoSaveOrRestore);

							this.advancedArticleSettingsControl.NotifyUnghost();
						};

				_ghostIndicatorController.EditOriginal +=
					delegate
						{
							this.CancelAndEditOriginal();
						};

				// The global surface is connected only once per control instance.
				if (this.globalTempControl.HasEverConnected == false)
				{
					this.globalTempControl.Connect(this, this.Article, null);

					_ghostIndicatorController.CheckAdd(false);
				}

				_ghostIndicatorController.CheckAdd(false);

				ConfigurationSettingsModel ccc = ConfigurationSettingsController.Read(value.GetStyle());

				// With the designer height 108 and a configured 150, delta is 42. The separator
				// and global area move up 42 and the global area grows to 150, so its bottom stays
				// at 459. The local control shrinks to 211, which keeps the 15 px gap above the
				// separator.
				if (ccc.GlobalFieldsAreaHeight != this.globalTempControl.Height)
				{
					int delta = ccc.GlobalFieldsAreaHeight - this.globalTempControl.Height;

					
					this.separatorLine.Top -= delta;
					this.globalTempControl.Top -= delta;
					this.globalTempControl.Height += delta;
					this.localTempControl.Height -= delta;
				}


			}
		}

		protected override WebArticleStyle Style
		{
			get
			{
				// Null when no article is set, which CanAdjustFormHeight treats as permission to
				// adjust.
				return (WebArticleStyle) this.Article?.ArticleStyle;

			}
		}

		protected override bool CanChangeDialogSizeByCode
		{
			get
			{
				return false;

			}
		}

		protected internal override bool CanSaveRestoreWindowInformation
		{
			get
			{
				return false;
			}
		}

		#region IAdvancedArticleSettingsHolder
		
		WebArticle IAdvancedArticleSettingsHolder.Article
		{
			get
			{
				return this.Article;
			}
		}

		MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
		{
			get
			{
				return this.buttonOptions;
			}
		}

		ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
		{
			get
			{
				return this;
			}
		}

		PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
		{
			get
			{
				return this.AreaInfo;
			}
		}

		MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
		{
			get
			{
				return this.advancedArticleSettingsControl.InheritCheckEdit;
			}
		}

		MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
		{
			get
			{
				// This dialog has no RSS checkbox.
				return null;
			}
		}

		MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
		{
			get
			{
				return this.advancedArticleSettingsControl.MoreLinkEdit;
			}
		}

		/// <summary>
		/// With designer sizes, _distance is 335 - 320 = 15 and the options block from the
		/// separator to the settings bottom is 166 tall. If the RSS checkbox is hidden, the height
		/// it frees is pushed down so the local control grows by that much. The local control then
		/// absorbs the hidden block plus one gap (15 + 166), and the hidden parts are restacked
		/// below it at 15 px spacing, ready to be revealed when the form grows.
		/// </summary>
		void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
		{
			_distance = this.separatorLine.Top - this.localTempControl.Bottom;

			var optionHeight = this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;

			if (hasRssCheckEdit == false)
			{
				this.advancedArticleSettingsControl.HideRssCheckEdit();

				var newOptionHeight = this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;

				int delta = optionHeight - newOptionHeight;

				this.localTempControl.Height += delta;
				this.separatorLine.Top += delta;
				this.globalTempControl.Top += delta;
				this.advancedArticleSettingsControl.Top += delta;
			}

			this.separatorLine.Visible = false;
			this.globalTempControl.Visible = false;
			this.advancedArticleSettingsControl.Visible = false;

			// The hidden parts are still positioned below the local control, so their Bottom and
			// Top give the block height that is added.
			this.localTempControl.Height += _distance + this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;

			this.separatorLine.Top = this.localTempControl.Bottom + _distance;
			this.globalTempControl.Top = this.separatorLine.Bottom + _distance;
			this.advancedArticleSettingsControl.Top = this.globalTempControl.Bottom + _distance;
		}

		/// <summary>
		/// The parts are made visible before the animation, and the form height grows by the gap
		/// plus the options block height, 181 with designer sizes. Top-pinned anchors keep the
		/// local control from stretching while the restacked parts come into view.
		/// </summary>
		void IAdvancedArticleSettingsHolder.Expand()
		{
			if (_isDuringExpandOrCollapse)
				return;

			_isDuringExpandOrCollapse = true;

			disableAnchors();
			this.separatorLine.Visible = true;
			this.globalTempControl.Visible = true;
			this.advancedArticleSettingsControl.Visible = true;

			TransitionHelper.Add(
				TransitionHelper.CreateExpandCollapseTransition(delegate
				{
					this.enableAnchors();
					this.buttonOptions.Checked = true;
					_isDuringExpandOrCollapse = false;
				}),
				this,
				"Height",
				this.Height + _distance + (this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top)).run();
		}

		/// <summary>
		/// The form shrinks by the same amount Expand added. The parts are hidden only in the
		/// completion callback, so they stay visible while the form shrinks.
		/// </summary>
		void IAdvancedArticleSettingsHolder.Collapse()
		{
			if (_isDuringExpandOrCollapse)
				return;

			_isDuringExpandOrCollapse = true;

			disableAnchors();

			TransitionHelper.Add(
				TransitionHelper.CreateExpandCollapseTransition(delegate
				{
					this.enableAnchors();
					this.separatorLine.Visible = false;
					this.globalTempControl.Visible = false;
					this.advancedArticleSettingsControl.Visible = false;
					this.buttonOptions.Checked = false;
					_isDuringExpandOrCollapse = false;
				}),
				this,
				"Height",
				this.Height - _distance - (this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top)).run();
		}

		/// <summary>
		/// The surface's template is read into the article before the advanced dialog edits it. On
		/// OK it is applied back, the UI and ghost state are refreshed, and an autosave restore
		/// runs if requested. On cancel nothing is re-applied.
		/// </summary>
		DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
		{
			this.globalTempControl.GetItemTemplateNew(! _isDuringAutoSaveOrRestore);
			using (ArticleEditFormAdvanced axxc = new ArticleEditFormAdvanced())
			{
				axxc.Initialize(this.Article, null, null);

				if (axxc.ShowDialog(this) == DialogResult.OK)
				{
					this.globalTempControl.SetItemTemplateNew(! _isDuringAutoSaveOrRestore);

					this.PerformUpdateUI(null);

					_ghostIndicatorController.CheckAdd(true);

					if (axxc.WantRestore)
					{
						this.doRestore();
					}

					return DialogResult.OK;

				}

				return DialogResult.Cancel;
			}

			
		}
		#endregion

		/// <summary>
		/// Empty articles skip the restore but still refresh the global surface. Focus moves to OK
		/// afterwards.
		/// </summary>
		private void doRestore()
		{
			var previous = _isDuringAutoSaveOrRestore;
			_isDuringAutoSaveOrRestore = true;
			try
			{
				if (this.Article.IsEmpty == false)
				{
					WebArticleAutoSaveController xx = new WebArticleAutoSaveController(this.Article);
					xx.Restore();
				}

				this.coreFillItemToControls();

				this.buttonOK.Select();
				this.buttonOK.Focus();
			}
			finally
			{
				_isDuringAutoSaveOrRestore = previous;
			}
		}

		#region ArticleEditFormBase
		protected override void ApplyZoomAndResizeStuff()
		{
		}

		/// <summary>
		/// Skipped while the application exits or when UuiController filters the request. OK is
		/// enabled only when both the local form control and the advanced settings are valid.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (this.DesignMode == false)
			{
				if (MainHost.Instance.IsExiting)
					return;

				if (this.UuiController.ShouldProcess(information) == false)
					return;

				base.DoUpdateUI(information);

				this.localTempControl.PerformUpdateUI(null);

				bool okState = this.localTempControl.IsValidToStore();

				okState = okState && this.advancedArticleSettingsControl.IsValidToStore();

				this.buttonOK.Enabled = okState;
			}
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// The local control must be initialized first, because the advanced settings take its
			// Model.
			this.localTempControl.Initialize(this.Article);

			this.advancedArticleSettingsControl.Initialize(this.Article, this.localTempControl.Model);

			this.PerformUpdateUI(null);
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			headlineControl.SetInformation(this.Article.HeadlineInformation);

			this.advancedArticleSettingsControl.FillItemToControls();
			this.localTempControl.FillItemToControls();

			this.coreFillItemToControls();

			// Quick preview is offered only for existing, non-ghost articles and only when the
			// preview renderer is enabled.
			this.buttonQuickPreview.Visible = this.IsNew == false && _ghostIndicatorController.IsActive == false && QuickPreviewPageRenderer.IsEnabled;

			// A positive FormFieldID preselects that field in the local control.
			if (this.FormFieldID > 0)
			{
				this.localTempControl.SelectField(this.FormFieldID);
			}

			this.PerformUpdateUI(null);
		}

		/// <summary>
		/// Shared by FillItemToControls and doRestore so both refresh the global surface the same
		/// way.
		/// </summary>
		void coreFillItemToControls()
		{
			this.globalTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, ! this._isDuringAutoSaveOrRestore, this);
		}


		/// <summary>
		/// Mirrors FillItemToControls: headline, advanced settings, local control, then the global
		/// surface.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			this.Article.HeadlineInformation = headlineControl.GetInformation();

			this.advancedArticleSettingsControl.FillControlsToItem();
			this.localTempControl.FillControlsToItem();

			this.globalTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, ! this._isDuringAutoSaveOrRestore, this);
		}

		protected override void DoValidate()
		{
			base.DoValidate();
		}
		#endregion

		#region Events

		#region Fenster-Ebene

		private void HtmlFormEditForm_Load(object sender, EventArgs e)
		{
			// The inline advanced-settings controller gets this form as its holder when the form
			// loads.
			_advancedArticleSettingsController.Connect(this);

			this.CenterToParent();
			this.PerformUpdateUI(null);
		}
		private void HtmlFormEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel, Escape and the window close box all reach this branch. Only OK skips the
			// autosave and the live-value reset.
			if (this.DialogResult != DialogResult.OK)
			{
				var previous = _isDuringAutoSaveOrRestore;
				_isDuringAutoSaveOrRestore = true;
				try
				{
					if (this.Article.IsEmpty == false)
					{
						WebArticleAutoSaveController xx = new WebArticleAutoSaveController(this.Article);
						xx.Save();
					}
				}
				finally
				{
					_isDuringAutoSaveOrRestore = previous;
				}

				// Uses the same article-ID context that NotifyControlValueChanged reports changes
				// under.
				new ControlValueLiveChangingController().HandleWantReset(new LiveChangingContext() { ContextID = this.Article.ID, ContextType = LiveChangingContextType.Article });
			}
		}
		#endregion

		/// <summary>
		/// Pins all four parts to Left|Right|Top so changing the form height neither stretches nor
		/// moves them. The guard in Expand and Collapse prevents a second call from overwriting the
		/// saved anchors before enableAnchors runs.
		/// </summary>
		void disableAnchors()
		{
			_descriptionTextBoxAnchor = this.localTempControl.Anchor;
			_optionsPanelAnchor = this.advancedArticleSettingsControl.Anchor;
			_globalTempControlAnchor = this.globalTempControl.Anchor;
			_separatorLineAnchor = this.separatorLine.Anchor;

			this.localTempControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			this.advancedArticleSettingsControl.Anchor =  AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			this.globalTempControl.Anchor =  AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			this.separatorLine.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
		}

		void enableAnchors()
		{
			this.localTempControl.Anchor = this._descriptionTextBoxAnchor;
			this.advancedArticleSettingsControl.Anchor = this._optionsPanelAnchor;
			this.globalTempControl.Anchor = this._globalTempControlAnchor;
			this.separatorLine.Anchor = this._separatorLineAnchor;
		}

		#region Control-Ebene

		private void formEditControl_NeedUpdatUI(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void buttonOK_Click_1(object sender, EventArgs e)
		{
			// Forwards to the base dialog's OK handling.
			this.buttonOK_Click(sender, e);
		}
		private void optionsControl_NeedUpdatUI(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}
		#endregion
		#endregion

		#region IDynamicDialogPartOwner
		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
		{
			get
			{
				return false;

			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		Control IDynamicDialogPartOwner.OwningControl
		{
			get
			{
				return this;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwnerForm
		{
			get
			{
				return this;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		string IDynamicDialogPartOwnerForm.HeadlineText
		{
			get
			{
				return null;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
		{
			get
			{
				return 0;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.WidestLabelWidth
		{
			get
			{
				return 0;
			}
			set
			{ }
		}

		/// <summary>
		/// Each field change in a dynamic part is reported under this article's ID, so live
		/// previews can follow edits before saving.
		/// </summary>
		void IDynamicDialogPartOwner.NotifyControlValueChanged(NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue)
		{
			new ControlValueLiveChangingController().HandleControlValueChanged(new LiveChangingContext() { ContextID = this.Article.ID, ContextType = LiveChangingContextType.Article }, fieldDefinition, control, newControlValue, null);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.WantSetFocus
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebArticle IDynamicDialogPartOwner.ArticleToEdit
		{
			get
			{
				return this.Article;
			}
		}


		


		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.NoLabels
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebProject IDynamicDialogPartOwner.WebProject
		{
			get
			{
				return this.Article.WebProject;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebPage IDynamicDialogPartOwner.Page
		{
			get
			{
				WebArticle ab = ((IDynamicDialogPartOwner)this).ArticleToEdit;

				// Null-safe when no article is set.
				return ab?.Page;
			}
		}

		RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
		{
			get
			{
				return this;
			}
		}
		#endregion

		#region IDynamicDialogPartOwnerForm
		Form IDynamicDialogPartOwnerForm.OwnerForm
		{
			get
			{
				return this;
			}
		}

		void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
		{
			this.NotifyNeedUpdatePreview();
		}

		bool IDynamicDialogPartOwnerForm.CanAdjustFormHeight
		{
			get
			{
				WebArticleStyle t = this.Style;
				// The form height may be adjusted unless the style asks for its own dialog height.
				return t == null || t.UseDialogHeight == false;
			}
		}
		#endregion

		#region ISimpleLiveNameValueStorage

		/// <summary>
		/// Values come from the global surface's controls, and a null result returns fallBack.
		/// </summary>
		string RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
		{
			string v;
			this.globalTempControl.ReadControlData(key, out v, false, false);

			return v ?? fallBack;
		}

		RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage.Parent
		{
			get
			{
				// This storage is standalone: it has no parent and no children.
				return null;
			}
		}

		RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage[] RuntimeBusinessLogic.Webbing.Misc.ISimpleLiveNameValueStorage.Children
		{
			get
			{
				return null;
			}
		}
		#endregion

		private void buttonQuickPreview_Click(object sender, EventArgs e)
		{
			this.DoPreview();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The designer positions here are the baseline that InitiallyCollapse and the Article
		/// setter shift. The separator, global area and settings are anchored to the bottom, and
		/// the local control stretches between them and the headline.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlFormEditForm));
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonQuickPreview = new MyFormFooterSimpleButton();
			this.buttonOptions = new MyFormFooterCheckButton();
			this.buttonOK = new MySimpleButton();
			this.buttonCancel = new MySimpleButton();
			this.localTempControl = new HtmlFormEditUserControl();
			this.contentPanel = new MyPanelControl();
			this.headlineControl = new SingleHeadlineUserControlNew();
			this.separatorLine = new LineUserControl();
			this.globalTempControl = new ArticleSurfaceEditorUserControl();
			this.advancedArticleSettingsControl = new MoreInformationControl();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
			this.contentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonQuickPreview);
			this.formBottomPanel1.Controls.Add(this.buttonOptions);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 517);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(584, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonQuickPreview
			// 
			this.buttonQuickPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonQuickPreview.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonQuickPreview.Appearance.Options.UseFont = true;
			this.buttonQuickPreview.Image = ((Image)(resources.GetObject("buttonQuickPreview.Image")));
			this.buttonQuickPreview.ImageLocation = ImageLocation.MiddleCenter;
			this.buttonQuickPreview.InternalCaptionOffset = new Point(0, 0);
			this.buttonQuickPreview.InternalImageOffset = new Point(0, 0);
			this.buttonQuickPreview.Location = new Point(45, 8);
			this.buttonQuickPreview.Name = "buttonQuickPreview";
			this.buttonQuickPreview.Size = new Size(28, 28);
			this.buttonQuickPreview.TabIndex = 3;
			this.buttonQuickPreview.ToolTip = "Vorschau (F5)";
			this.buttonQuickPreview.Click += new EventHandler(this.buttonQuickPreview_Click);
			// 
			// buttonOptions
			// 
			this.buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonOptions.Appearance.Options.UseFont = true;
			this.buttonOptions.Image = ((Image)(resources.GetObject("buttonOptions.Image")));
			this.buttonOptions.ImageLocation = ImageLocation.MiddleCenter;
			this.buttonOptions.InternalCaptionOffset = new Point(0, 0);
			this.buttonOptions.InternalImageOffset = new Point(0, 0);
			this.buttonOptions.Location = new Point(12, 8);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.Size = new Size(28, 28);
			this.buttonOptions.TabIndex = 2;
			this.buttonOptions.ToolTip = "Weitere Einstellungen";
			// 
			// buttonOK
			// 
			this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.ImeMode = ImeMode.NoControl;
			this.buttonOK.InternalCaptionOffset = new Point(0, 0);
			this.buttonOK.InternalImageOffset = new Point(0, 0);
			this.buttonOK.Location = new Point(379, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(93, 28);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = false;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click_1);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ImeMode = ImeMode.NoControl;
			this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
			this.buttonCancel.InternalImageOffset = new Point(0, 0);
			this.buttonCancel.Location = new Point(477, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(93, 28);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.WantDrawFocusRectangle = false;
			// 
			// localTempControl
			// 
			this.localTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.localTempControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			this.localTempControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.localTempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.localTempControl.Appearance.Options.UseBackColor = true;
			this.localTempControl.Appearance.Options.UseFont = true;
			this.localTempControl.Appearance.Options.UseForeColor = true;
			this.localTempControl.Location = new Point(16, 67);
			this.localTempControl.Name = "localTempControl";
			this.localTempControl.Size = new Size(552, 253);
			this.localTempControl.TabIndex = 1;
			this.localTempControl.NeedUpdatUI += new EventHandler(this.formEditControl_NeedUpdatUI);
			// 
			// contentPanel
			// 
			this.contentPanel.Appearance.BackColor = Color.Transparent;
			this.contentPanel.Appearance.Options.UseBackColor = true;
			this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.contentPanel.Controls.Add(this.headlineControl);
			this.contentPanel.Controls.Add(this.localTempControl);
			this.contentPanel.Controls.Add(this.separatorLine);
			this.contentPanel.Controls.Add(this.globalTempControl);
			this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
			this.contentPanel.Dock = DockStyle.Fill;
			this.contentPanel.Location = new Point(0, 0);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Padding = new Padding(16);
			this.contentPanel.Size = new Size(584, 517);
			this.contentPanel.TabIndex = 0;
			// 
			// headlineControl
			// 
			this.headlineControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.headlineControl.Appearance.BackColor = SystemColors.ControlDark;
			this.headlineControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.headlineControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.headlineControl.Appearance.Options.UseBackColor = true;
			this.headlineControl.Appearance.Options.UseFont = true;
			this.headlineControl.Appearance.Options.UseForeColor = true;
			this.headlineControl.CueText = "Überschrift";
			this.headlineControl.Location = new Point(16, 16);
			this.headlineControl.Name = "headlineControl";
			this.headlineControl.Size = new Size(552, 30);
			this.headlineControl.TabIndex = 0;
			// 
			// separatorLine
			// 
			this.separatorLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.separatorLine.Location = new Point(0, 335);
			this.separatorLine.Margin = new Padding(0);
			this.separatorLine.Name = "separatorLine";
			this.separatorLine.Size = new Size(584, 1);
			this.separatorLine.TabIndex = 2;
			// 
			// globalTempControl
			// 
			this.globalTempControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.globalTempControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			this.globalTempControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.globalTempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.globalTempControl.Appearance.Options.UseBackColor = true;
			this.globalTempControl.Appearance.Options.UseFont = true;
			this.globalTempControl.Appearance.Options.UseForeColor = true;
			this.globalTempControl.Location = new Point(16, 351);
			this.globalTempControl.Margin = new Padding(0);
			this.globalTempControl.Name = "globalTempControl";
			this.globalTempControl.Size = new Size(552, 108);
			this.globalTempControl.TabIndex = 3;
			// 
			// advancedArticleSettingsControl
			// 
			this.advancedArticleSettingsControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.advancedArticleSettingsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.advancedArticleSettingsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.advancedArticleSettingsControl.Appearance.Options.UseFont = true;
			this.advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
			this.advancedArticleSettingsControl.Location = new Point(16, 473);
			this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
			this.advancedArticleSettingsControl.Size = new Size(552, 28);
			this.advancedArticleSettingsControl.TabIndex = 4;
			this.advancedArticleSettingsControl.NeedUpdatUI += new EventHandler(this.optionsControl_NeedUpdatUI);
			// 
			// HtmlFormEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(584, 561);
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HtmlFormEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Formular";
			this.FormClosing += new FormClosingEventHandler(this.HtmlFormEditForm_FormClosing);
			this.Load += new EventHandler(this.HtmlFormEditForm_Load);
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
			this.contentPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}

}
