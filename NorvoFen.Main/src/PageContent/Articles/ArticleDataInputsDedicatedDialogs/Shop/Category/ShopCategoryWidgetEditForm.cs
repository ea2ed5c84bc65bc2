/*
 * A dialog that edits a shop category widget article. It loads the article's category id,
 * detail-page link and item template into dedicated controls, and it also loads the style-driven
 * field area `globalTempControl`; on save it writes all of them back. The `Article` setter
 * connects the field area once and sizes it from the style's configuration. `Load` connects the
 * advanced settings controller with this form as the `IAdvancedArticleSettingsHolder`, whose
 * collapse, expand and "more" members reshape the dialog. The form also serves as dynamic-part
 * owner and live value storage for the field area, and it forwards field changes to the
 * live-changing controller.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using EltaTor.Common;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.Category
{
	public partial class ShopCategoryWidgetEditForm : ShopArticleEditFormBase,
		IAdvancedArticleSettingsHolder, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage
	{
		/// <summary>
		/// Created only outside design mode and connected in the `Load` handler, so it stays null
		/// while the designer hosts the form.
		/// </summary>
		private readonly InlineAdvancedArticleSettingsController
			_advancedArticleSettingsController;

		/// <summary>
		/// Set when `Expand` or `Collapse` starts and cleared only in the transition's completion
		/// callback, so a second request during an animation is ignored.
		/// </summary>
		private bool _isDuringExpandOrCollapse;
		/// <summary>
		/// Vertical gap measured in `InitiallyCollapse` between `localTempControl` and
		/// `separatorLine`. It is reused as the spacing between every stacked block and in the
		/// expand/collapse height arithmetic. With the designer layout it is 234 − (19 + 198) = 17.
		/// </summary>
		private int _distance;
		/// <summary>
		/// Holds the anchors saved by `disableAnchors` so that `enableAnchors` can restore them
		/// after a transition.
		/// </summary>
		private AnchorStyles _advancedArticleSettingsControlAnchor;
		private AnchorStyles _localTempControlAnchor;
		private AnchorStyles _globalTempControlAnchor;
		private AnchorStyles _separatorLineAnchor;

		public ShopCategoryWidgetEditForm()
		{
			InitializeComponent();

			// In design mode the constructor stops here, leaving the controller null and the field
			// area's background unchanged.
			if (DesignModeHelper.IsDesignMode)
			{
				return;
			}

			globalTempControl.BackColor = System.Drawing.Color.Transparent;

			_advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Updates are skipped in the designer, while the application exits, or when
			// `UuiController` declines this update information.
			if (DesignModeHelper.IsDesignMode ||
				MainHost.Instance.IsExiting ||
				!UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);


			// OK is enabled only when the detail page value renders as a non-empty string; a null
			// `ControlValue` yields null through `?.` and disables OK. The `Load` handler and
			// `detailsPageControl_ValueChanged` both re-run this check.
			buttonOK.Enabled = !string.IsNullOrEmpty(detailsPageControl.ControlValue?.ToString());
		}

		protected override bool CanChangeDialogSizeByCode
		{
			get { return false; }
		}

		protected internal override bool CanSaveRestoreWindowInformation
		{
			get { return false; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle Article
		{
			protected get
			{
				return base.Article;
			}
			set
			{
				if (DesignModeHelper.IsDesignMode)
				{
					return;
				}

				// The base setter runs first so that the `Article` getter used below already
				// returns the new value.
				base.Article = value;

				// The field area is connected only once; later assignments keep the first
				// connection.
				if (!globalTempControl.HasEverConnected)
				{
					globalTempControl.Connect(this, Article, null);
				}

				ConfigurationSettingsModel settings = ConfigurationSettingsController.Read(value.GetStyle());

				// The field area and the form are resized by the same delta so that the controls
				// below keep their spacing. For example, a configured height of 100 against the
				// designer's 62 gives a delta of 38, and both grow by 38.
				if (settings.GlobalFieldsAreaHeight != globalTempControl.Height)
				{
					int delta = settings.GlobalFieldsAreaHeight - globalTempControl.Height;

					globalTempControl.Height += delta;
					Height += delta;
				}
			}
		}

		DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
		{
			get
			{
				return new DynamicDialogPartConfigurationInformation();
			}
		}

		WebArticle IAdvancedArticleSettingsHolder.Article
		{
			get { return Article; }
		}

		MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
		{
			get { return buttonOptions; }
		}

		ArticleEditFormBase IAdvancedArticleSettingsHolder.Form { get { return this; } }

		RuntimeBusinessLogic.Layouts.Templates.Files.PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo { get { return AreaInfo; } }

		NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

		NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
		{
			get { return advancedArticleSettingsControl.RssCheckEdit; }
		}

		NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
		{
			get { return advancedArticleSettingsControl.MoreLinkEdit; }
		}

		void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
		{
			// The gap is measured before anything moves; with the designer layout it is 17.
			_distance = separatorLine.Top - localTempControl.Bottom;

			if (!hasRssCheckEdit)
				advancedArticleSettingsControl.HideRssCheckEdit();

			separatorLine.Visible = false;
			globalTempControl.Visible = false;
			advancedArticleSettingsControl.Visible = false;

			// Shrinks the form so that the content panel ends at the separator's top; with the
			// designer sizes, 360 − 234 = 126 pixels are removed.
			Height -= (contentPanel.Height - separatorLine.Top);

			// Restacks the hidden blocks with equal gaps so that `Expand` can compute its target
			// height from their positions. With the designer sizes the tops become 234, 252 and
			// 331.
			separatorLine.Top = localTempControl.Bottom + _distance;
			globalTempControl.Top = separatorLine.Bottom + _distance;
			advancedArticleSettingsControl.Top = globalTempControl.Bottom + _distance;
		}

		void IAdvancedArticleSettingsHolder.Expand()
		{
			if (_isDuringExpandOrCollapse) return;
			_isDuringExpandOrCollapse = true;

			// Bottom-anchored controls are switched to top anchoring so that they do not ride
			// along with the changing form height; the completion callback restores the original
			// anchors.
			disableAnchors();

			// The controls are shown before the animation so they appear while the space opens.
			separatorLine.Visible = true;
			globalTempControl.Visible = true;
			advancedArticleSettingsControl.Visible = true;

			// The target adds the gap plus the span from the separator's top to the advanced
			// settings' bottom. With the positions traced above that is 17 + (351 − 234) = 134
			// pixels.
			TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition(delegate
			{
				enableAnchors();
				buttonOptions.Checked = true;
				_isDuringExpandOrCollapse = false;
			}), this, "Height",
				Height + _distance + (advancedArticleSettingsControl.Bottom - separatorLine.Top)).run();
		}

		void IAdvancedArticleSettingsHolder.Collapse()
		{
			if (_isDuringExpandOrCollapse) return;
			_isDuringExpandOrCollapse = true;

			disableAnchors();
			// Mirrors `Expand` by subtracting the same amount. The controls are hidden only in the
			// completion callback, so they stay visible while the form shrinks.
			TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition(delegate
			{
				enableAnchors();

				separatorLine.Visible = false;
				globalTempControl.Visible = false;
				advancedArticleSettingsControl.Visible = false;
				buttonOptions.Checked = false;

				_isDuringExpandOrCollapse = false;
			}), this, "Height",
 				Height - _distance - (advancedArticleSettingsControl.Bottom - separatorLine.Top)).run();
		}

		DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
		{
			// The current template selection is pushed into the article before the advanced dialog
			// opens, so that dialog starts from what the user chose here.
			globalTempControl.GetItemTemplateNew(false);

			Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;

			using (var form = new ArticleEditFormAdvanced())

			{
				form.Initialize(Article, null, null);

				if (form.ShowDialog(this) == DialogResult.OK)
				{
					globalTempControl.SetItemTemplateNew(true);

					PerformUpdateUI(null);

					// After OK, the template control is reloaded from the article so that it shows
					// whatever the article holds once the advanced dialog closes.
					itemTemplateControl.ControlValue = Article.ItemTemplateName;

					return DialogResult.OK;
				}

				return DialogResult.Cancel;
			}
		}

		private void disableAnchors()
		{
			// Captures the current anchors; the expand/collapse guard keeps each call paired with
			// `enableAnchors`.
			_localTempControlAnchor = localTempControl.Anchor;
			_advancedArticleSettingsControlAnchor = advancedArticleSettingsControl.Anchor;
			_globalTempControlAnchor = globalTempControl.Anchor;
			_separatorLineAnchor = separatorLine.Anchor;

			localTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			advancedArticleSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			globalTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			separatorLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		}

		private void enableAnchors()
		{
			localTempControl.Anchor = _localTempControlAnchor;
			advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
			globalTempControl.Anchor = _globalTempControlAnchor;
			separatorLine.Anchor = _separatorLineAnchor;
		}

		#region Implementation: DialogEditorFormBase

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			// The template is filled first, then the field area, then the category and detail page
			// from the article's `category` and `detailPage` values. A `detailPage` value that is
			// not a string becomes null through `as`.
			itemTemplateControl.ControlValue = Article.ItemTemplateName;

			coreFillItemToControls();

			categorySelectControl.Initialize(ConvertHelper.ToInt32(Article.Values.GetValue("category")));
			detailsPageControl.ControlValue = Article.Values.GetValue("detailPage") as string;
		}

		private void coreFillItemToControls()
		{
			globalTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this, null);
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;

			// Written back under the same keys that `FillItemToControls` reads, so a save followed
			// by a reload round-trips both values.
			Article.Values["category"] = categorySelectControl.GetSelectedCategoryId();
			Article.Values["detailPage"] = detailsPageControl.ControlValue;

			globalTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this, null);
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// The title comes from the style's UI name; without a style the title is null.
			Text = Article.GetStyle()?.UINameIntelligent;

			itemTemplateControl.Initialize(Article);

			// The detail page picker allows only pages and articles plus a link target; external
			// URLs and all asset kinds are disabled.
			detailsPageControl.Initialize(new UrlEnterInformation()
			{
				CanEnterExternalUrl = false,
				CanSelectFileAssets = false,
				CanSelectImageAssets = false,
				CanSelectLinkAssets = false,
				HasNoLinkButton = false,
				CanEnterLinkTarget = true,
				CanSelectArticles = true,
				CanSelectPages = true
			});
		}

		protected override void buttonOK_Click(object sender, System.EventArgs e)
		{
			base.buttonOK_Click(sender, e);
        }

		private void ShopCategoryWidgetEditForm_Load(object sender, System.EventArgs e)
		{
			// The controller is connected here rather than in the constructor, and the following
			// update sets the initial OK state.
			_advancedArticleSettingsController.Connect(this);

			PerformUpdateUI(null);
		}

		#endregion

		private void detailsPageControl_ValueChanged(object sender, System.EventArgs e)
		{
			PerformUpdateUI(null);
		}

		#region Implementation: IDynamicDialogPartOwner

		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
		{
			get { return true; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		Control IDynamicDialogPartOwner.OwningControl
		{
			get { return this; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
		{
			get { return this; }
		}

		void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
		{
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		string IDynamicDialogPartOwnerForm.HeadlineText
		{
			get { return null; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
		{
			get { return 0; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.WidestLabelWidth
		{
			get { return 0; }
			set { }
		}

		void IDynamicDialogPartOwner.NotifyControlValueChanged(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
		{
			// Each field change inside the field area is passed on with this article's id as the
			// live-changing context.
			new ControlValueLiveChangingController()
				.HandleControlValueChanged(new LiveChangingContext()
				{
					ContextID = Article.ID,
					ContextType = LiveChangingContextType.Article
				}, fieldDefinition, newControlValue, null);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.WantSetFocus
		{
			get { return false; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebArticle IDynamicDialogPartOwner.ArticleToEdit
		{
			get { return Article; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.NoLabels { get { return false; } }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		RuntimeBusinessLogic.Webbing.Projects.WebProject IDynamicDialogPartOwner.WebProject { get { return Article .WebProject;} }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		RuntimeBusinessLogic.Webbing.Pages.WebPage IDynamicDialogPartOwner.Page
		{
			get
			{
				// Goes through the explicit interface member, so it returns the same article as
				// `ArticleToEdit`. A null article yields a null page.
				WebArticle article = ((IDynamicDialogPartOwner)this).ArticleToEdit;

				return article?.Page;
			}
		}

		ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage { get { return this; } }
		Control IDynamicDialogPartOwnerForm.OwnerControl { get { return this; } }
		bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
		{
			get
			{
				WebArticleStyle style = Style;

				// Height may be adjusted unless a style exists and requests the dialog height;
				// without a style the result is true.
				return !(style != null && style.UseDialogHeight);
			}
		}
		#endregion

		#region Implementation: ISimpleLiveNameValueStorage

		string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
		{
			string value;

			// The value is taken from the field area's current control data for the given key.
			globalTempControl.ReadControlData(key, out value, false, false, new AdditionalExchangeOptions());

			return value;
		}

		/// <summary>
		/// This storage has no parent and no children, so lookups end at this form's field area.
		/// </summary>
		ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

		ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

		#endregion
	}
}
