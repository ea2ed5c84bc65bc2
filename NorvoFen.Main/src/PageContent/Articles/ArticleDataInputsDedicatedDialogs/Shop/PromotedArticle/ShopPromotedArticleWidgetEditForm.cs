/*
 * Runs the edit dialog for a shop promoted-article widget: the chosen shop article id lives in
 * Article.Values["article"], the item template in Article.ItemTemplateName, and the style's shared
 * fields are edited through globalTempControl. DoShowDialog makes sure an article id exists before
 * the form opens. FillItemToControls and FillControlsToItem then move data between the article and
 * the controls, and DoValidate rejects a missing id. The lower block, made of separatorLine,
 * globalTempControl and advancedArticleSettingsControl, is collapsed and expanded by animating the
 * form height, with anchors pinned during each transition and restored afterwards. The form also
 * serves as owner and live value source for the shared-fields control, and it forwards each field
 * change as a live change for this article.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JetBrains.Annotations;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.Common;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.Shop.CategoriesAndArticles.Select;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.PromotedArticle
{
    /// <summary>
    /// One form instance fills four roles: the advanced-settings holder for the controller
    /// connected on Load, the dynamic part owner and owner form that globalTempControl is connected
    /// to, and its live value storage.
    /// </summary>
    public class ShopPromotedArticleWidgetEditForm : ShopArticleEditFormBase, IAdvancedArticleSettingsHolder, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage
    {
        /// <summary>
        /// Created only outside design mode, so it is null in the designer, and the Load handler
        /// calls Connect on it without a check.
        /// </summary>
        readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        /// <summary>
        /// Set at the start of Expand or Collapse and cleared only inside the transition completion
        /// callback, so it stays true for the whole animation.
        /// </summary>
        bool _isDuringExpandOrCollapse;
        /// <summary>
        /// Stays 0 until InitiallyCollapse measures it, so an Expand or Collapse before that would
        /// leave out the gap from its height delta.
        /// </summary>
        int _distance;

        /// <summary>
        /// These four fields hold the anchors saved by disableAnchors and restored by
        /// enableAnchors. Before the first disableAnchors call they hold AnchorStyles.None, the
        /// enum default.
        /// </summary>
        AnchorStyles _advancedArticleSettingsControlAnchor;
        AnchorStyles _localTempControlAnchor;
        AnchorStyles _globalTempControlAnchor;
        AnchorStyles _separatorLineAnchor;

        /// <summary>
        /// Outside design mode the advanced settings controller is created, and the shared-fields
        /// control gets a transparent background.
        /// </summary>
        public ShopPromotedArticleWidgetEditForm()
        {
            // Must come first, because the next lines use globalTempControl, which
            // InitializeComponent creates.
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                globalTempControl.BackColor = System.Drawing.Color.Transparent;
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        /// <summary>
        /// When the stored id converts to 0 or below, the shop article picker opens before this
        /// form. A cancel or a non-positive pick returns Cancel, and the form is never shown. A
        /// valid pick is written back to the article, so it is already in place when the base
        /// dialog runs and DoValidate later finds it.
        /// </summary>
        [NotNull]
        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            var shopArticleIdToEdit = ConvertHelper.ToInt32(Article.Values["article"]);
            if (shopArticleIdToEdit <= 0)
            {
                var result = SelectShopArticleHelper.SelectArticle(null);
                if (result.Canceled || result.ArticleId <= 0)
                {
                    return DialogResult.Cancel;
                }

                Article.Values["article"] = result.ArticleId;
            }

            return base.DoShowDialog(owner);
        }


        /// <summary>
        /// Both are switched off, because this form sets its own height in the Article setter and
        /// in the expand and collapse steps.
        /// </summary>
        protected override bool CanChangeDialogSizeByCode => false;

        protected internal override bool CanSaveRestoreWindowInformation => false;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public override WebArticle Article
        {
            // The getter is protected, and the explicit interface members below expose it to the
            // controller and to the dynamic part.
            protected get
            {
                return base.Article;
            }
            // The setter also connects the shared-fields control, but only the first time, and
            // applies the stored height of the global fields area to both that control and the
            // form. For example, a stored height of 120 against a control height of 62 makes both
            // grow by 58. In design mode nothing runs, so the designer never touches Article.
            set
            {
                if (!DesignModeHelper.IsDesignMode)
                {
                    // The base value is assigned first, so the Article getter used in Connect
                    // already returns the new article.
                    base.Article = value;
                    if (!globalTempControl.HasEverConnected)
                    {
                        globalTempControl.Connect(this, Article);
                    }

                    // This runs without a null check on value, so assigning null is not supported
                    // here.
                    var o = ConfigurationSettingsController.Read(value.GetStyle());
                    // With no stored settings for the style, both heights keep their designer
                    // values.
                    if (o != null)
                    {
                        if (o.GlobalFieldsAreaHeight != globalTempControl.Height)
                        {
                            var delta = o.GlobalFieldsAreaHeight - globalTempControl.Height;
                            globalTempControl.Height += delta;
                            Height = Height + delta;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each read returns a fresh object, so nothing set on it carries over to the next read.
        /// </summary>
        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
            => new DynamicDialogPartConfigurationInformation();

        WebArticle IAdvancedArticleSettingsHolder.Article => Article;

        /// <summary>
        /// The footer options button is the show/hide toggle. Its Checked state is set only in the
        /// completion callbacks of Expand and Collapse, not when the click happens.
        /// </summary>
        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => advancedArticleSettingsControl.RssCheckEdit;

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => advancedArticleSettingsControl.MoreLinkEdit;

        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // The gap between the local block and the separator is measured once here and reused
            // as the spacing between every stacked block and as part of the expand and collapse
            // deltas.
            this._distance = separatorLine.Top - localTempControl.Bottom;

            if (!hasRssCheckEdit)
            {
                advancedArticleSettingsControl.HideRssCheckEdit();
            }

            // The blocks keep their positions but stay invisible until Expand makes them visible
            // again.
            separatorLine.Visible = false;
            globalTempControl.Visible = false;
            advancedArticleSettingsControl.Visible = false;

            // Cuts the form down so the content panel ends at the separator's old top, which
            // removes everything below the local block. This must run before the blocks are
            // restacked, because it reads the separator's designer position.
            Height = Height - (contentPanel.Height - separatorLine.Top);

            // The hidden blocks are restacked one gap apart under the local block, so their bottom
            // edges give the height that Expand later adds back.
            separatorLine.Top = localTempControl.Bottom + _distance;
            globalTempControl.Top = separatorLine.Bottom + _distance;
            advancedArticleSettingsControl.Top = globalTempControl.Bottom + _distance;
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
            // Calls arriving while an animation runs are ignored, not queued. Otherwise a second
            // transition would start from a height that is still changing, and the saved anchors
            // would be overwritten with the temporary ones.
            if (_isDuringExpandOrCollapse) return;

            // The flag is set before disableAnchors, so a call arriving during the animation
            // cannot overwrite the saved anchors with the temporary ones.
            _isDuringExpandOrCollapse = true;

            // During the height animation all four blocks are pinned to the top. Their designer
            // anchors include Bottom, and those would make them slide with the changing form
            // height. The saved anchors are put back when the transition completes.
            disableAnchors();

            // These are made visible before the animation starts, so they appear while the form
            // grows.
            separatorLine.Visible = true;
            globalTempControl.Visible = true;
            advancedArticleSettingsControl.Visible = true;

            // Expand grows the form by the collapsed block's height: the gap plus everything from
            // the separator down to the settings control's bottom. For example, with the designer
            // layout (separator at 225, settings bottom at 334, gap 18) that is 18 + 109 = 127
            // pixels. The flag and the button check state are only reset in the completion
            // callback.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                // The saved anchors come back only once the final height is reached, so they
                // cannot shift the blocks mid-animation.
                enableAnchors();
                buttonOptions.Checked = true;
                _isDuringExpandOrCollapse = false;
            }), this, "Height", Height + (_distance + (advancedArticleSettingsControl.Bottom - separatorLine.Top))).run();
        }

        /// <summary>
        /// Mirror of Expand. A form at collapsed height H grows to H + 127 with the designer
        /// example, and Collapse takes it back to H + 127 - 127 = H, as long as no block moved or
        /// resized in between.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Collapse()
        {
            if (_isDuringExpandOrCollapse) return;

            _isDuringExpandOrCollapse = true;

            // The same pinning as in Expand, so the blocks stay put while the form shrinks below
            // them.
            disableAnchors();

            // Collapse shrinks by the same amount Expand adds, so both must measure the same span.
            // The panels are hidden only after the animation ends, so they stay visible while the
            // form shrinks.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                separatorLine.Visible = false;
                globalTempControl.Visible = false;
                advancedArticleSettingsControl.Visible = false;
                buttonOptions.Checked = false;
                _isDuringExpandOrCollapse = false;
            }), this, "Height", Height - (_distance + (advancedArticleSettingsControl.Bottom - separatorLine.Top))).run();
        }

        /// <summary>
        /// The using block disposes the advanced dialog on both paths. On Cancel, the template
        /// written above stays on the article and the controls are left as they were.
        /// </summary>
        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // The chosen template is written to the article before the advanced dialog opens, so
            // that dialog sees the current choice. On OK, the article's possibly changed template
            // is copied back into the control.
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
            using (var role = new ArticleEditFormAdvanced())
            {
                role.Initialize(Article);
                if (role.ShowDialog(this) == DialogResult.OK)
                {
                    // Runs only on OK: the shared-fields control is marked first, then the UI is
                    // refreshed, and then the template control gets the article's template back.
                    globalTempControl.SetItemTemplateNew(true);
                    PerformUpdateUI();
                    itemTemplateControl.ControlValue = Article.ItemTemplateName;
                    return DialogResult.OK;
                }

                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// A missing style leaves Text null through the ?. chain. Article itself is dereferenced
        /// without a null check here.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            Text = Article.GetStyle()?.UINameIntelligent;
            itemTemplateControl.Initialize(Article);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Hands the summary control the id that DoShowDialog ensured, whether it was stored
            // earlier or picked just now.
            articleSelectControl.ArticleIdToSelect = ConvertHelper.ToInt32(Article.Values.GetValue("article"));
            itemTemplateControl.ControlValue = Article.ItemTemplateName;
            coreFillItemToControls();
        }

        /// <summary>
        /// Uses the same two option flags (false, true) as the FromControlToItem exchange in
        /// FillControlsToItem, so both directions run with matching options.
        /// </summary>
        private void coreFillItemToControls()
        {
            globalTempControl.ExchangeControlsData(Common.DataExchange.DataExchangeDirection.ToControlFromItem, false, true, this);
        }

        protected override void FillControlsToItem()
        {
            // The base values are written first, then the local controls, then the shared fields,
            // so the shared-fields exchange runs last.
            base.FillControlsToItem();

            // The article id and the template come from the local controls. The shared fields are
            // exchanged through globalTempControl.
            Article.Values["article"] = articleSelectControl.ArticleIdToSelect;
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
            globalTempControl.ExchangeControlsData(Common.DataExchange.DataExchangeDirection.FromControlToItem, false, true, this);
        }

        /// <summary>
        /// Saving is refused without a positive article id. The value is read from the article, so
        /// FillControlsToItem must have run first.
        /// </summary>
        protected override void DoValidate()
        {
            // Base validation runs first, so its failures are reported before the article check.
            base.DoValidate();

            var shopArticleIdToEdit = ConvertHelper.ToInt32(Article.Values["article"]);
            if (shopArticleIdToEdit <= 0)
            {
                throw new ValidationException("Bitte wählen Sie einen Artikel aus.");
            }
        }

        /// <summary>
        /// The current anchors are saved before the temporary ones are set, so enableAnchors can
        /// restore them. Calling this twice without enableAnchors in between would save the
        /// temporary anchors instead.
        /// </summary>
        void disableAnchors()
        {
            _localTempControlAnchor = localTempControl.Anchor;
            _advancedArticleSettingsControlAnchor = advancedArticleSettingsControl.Anchor;
            _globalTempControlAnchor = globalTempControl.Anchor;
            _separatorLineAnchor = separatorLine.Anchor;

            // Top|Left|Right keeps each block's width following the Fill-docked contentPanel,
            // while its vertical position stays fixed during the height change.
            localTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            advancedArticleSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            globalTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            separatorLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Nothing checks that disableAnchors ran before this. Called first, it would set all four
        /// anchors to None.
        /// </summary>
        void enableAnchors()
        {
            localTempControl.Anchor = _localTempControlAnchor;
            advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
            globalTempControl.Anchor = _globalTempControlAnchor;
            separatorLine.Anchor = _separatorLineAnchor;
        }

        /// <summary>
        /// Wired to buttonOK.Click in InitializeComponent, and it adds nothing to the base handler.
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        /// <summary>
        /// The controller connects on Load rather than in the constructor. This assumes Article and
        /// the controls are already set up by then.
        /// </summary>
        private void ShopPromotedArticleWidgetEditForm_Load(object sender, EventArgs e)
        {
            _advancedArticleSettingsController.Connect(this);
            PerformUpdateUI();
        }

        [JetBrains.Annotations.NotNull]
        MyPanelControl contentPanel;
        IContainer components = null;
        /// <summary>
        /// localTempControl holds the article picker and the template selector. separatorLine,
        /// globalTempControl and advancedArticleSettingsControl make up the collapsible block below
        /// it.
        /// </summary>
        Panel localTempControl;
        AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        FormBottomPanel formBottomPanel1;
        MyFormFooterCheckButton buttonOptions;
        MySimpleButton buttonCancel;
        MySimpleButton buttonOK;
        MyLabelControl myLabelControl3;
        ItemTemplateSelectUserControlWithImage itemTemplateControl;
        MyLabelControl myLabelControl1;
        ShopArticleSelectSummaryControl articleSelectControl;
        FormTopHorizontalLine formTopHorizontalLine;
        SymlinkInfoControl symlinkInfoControl1;
        LineUserControl separatorLine;
        ArticleSurfaceEditorUserControl globalTempControl;

        /// <summary>
        /// Together with CanAdjustControlHeight, this decides whether the dynamic part may resize
        /// its host.
        /// </summary>
        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => true;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        Control IDynamicDialogPartOwner.OwningControl => this;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;

        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
            // Hopefully not needed here.
        }

        /// <summary>
        /// No headline text is supplied to the dynamic part.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string IDynamicDialogPartOwnerForm.HeadlineText => null;

        /// <summary>
        /// A fixed 0, so the owner adds no extra height delta.
        /// </summary>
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
            get => 0;
            // Assigned values are dropped, so the getter keeps returning 0.
            set
            {
            }
        }

        /// <summary>
        /// Every field change is forwarded as a live change keyed by this article's id.
        /// </summary>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
        {
            // A new controller is built for each change. Only the field definition and the new
            // value are passed on, and the control and isLive arguments are not used.
            var controller = new ControlValueLiveChangingController();
            controller.HandleControlValueChanged(new LiveChangingContext
            {
                ContextID = Article.ID,
                ContextType = LiveChangingContextType.Article
            }, fieldDefinition, newControlValue);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool IDynamicDialogPartOwner.WantSetFocus => false;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        WebArticle IDynamicDialogPartOwner.ArticleToEdit => Article;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool IDynamicDialogPartOwner.NoLabels => false;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        WebProject IDynamicDialogPartOwner.WebProject => Article.WebProject;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        WebPage IDynamicDialogPartOwner.Page
        {
            [CanBeNull]
            get
            {
                // Goes through ArticleToEdit with ?., so a null article gives a null page instead
                // of throwing.
                var article = ((IDynamicDialogPartOwner) this).ArticleToEdit;
                return article?.Page;
            }
        }
        
        /// <summary>
        /// The form itself is the live storage, and its GetValueForKey reads from
        /// globalTempControl.
        /// </summary>
        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;
        
        Control IDynamicDialogPartOwnerForm.OwnerControl => this;

        /// <summary>
        /// The form's height may only be adjusted by code when the style does not force its own
        /// dialog height. A missing style counts as allowed.
        /// </summary>
        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight => Style?.UseDialogHeight != true;

        /// <summary>
        /// Live values are read straight from the shared-fields control. The fallBack argument is
        /// not used.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            string value;
            globalTempControl.ReadControlData(key, out value, false, false, new Common.DataExchange.AdditionalExchangeOptions());
            return value;
        }

        /// <summary>
        /// No parent and no children, so this storage stands alone with no hierarchy to fall back
        /// to.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

        /// <summary>
        /// components is null unless assigned elsewhere, since InitializeComponent never sets it.
        /// The child controls are disposed through the base Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With AutoScaleMode None, these pixel values are used as they stand, which the pixel
        /// arithmetic in InitiallyCollapse, Expand and Collapse depends on. Controls added later
        /// dock first, so the top line takes 1 pixel, the symlink info 32 and the bottom panel 44.
        /// The Fill-docked contentPanel gets the rest: 427 - 1 - 32 - 44 = 350. InitiallyCollapse
        /// therefore reduces the form height by 350 - 225 = 125.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopPromotedArticleWidgetEditForm));
            this.contentPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.localTempControl = new System.Windows.Forms.Panel();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.advancedArticleSettingsControl = new NorvoFen.Main.PageContent.Articles.Core.AdvancedArticleSettingsUserControl();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.symlinkInfoControl1 = new NorvoFen.Main.PageContent.Symlink.SymlinkInfoControl();
            this.itemTemplateControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControlWithImage();
            this.articleSelectControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.PromotedArticle.ShopArticleSelectSummaryControl();
            this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.globalTempControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.localTempControl.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.separatorLine);
            this.contentPanel.Controls.Add(this.localTempControl);
            this.contentPanel.Controls.Add(this.globalTempControl);
            this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 33);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16, 16, 16, 16);
            this.contentPanel.Size = new System.Drawing.Size(458, 350);
            this.contentPanel.TabIndex = 0;
            // 
            // localTempControl
            // 
            this.localTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.localTempControl.Controls.Add(this.articleSelectControl);
            this.localTempControl.Controls.Add(this.itemTemplateControl);
            this.localTempControl.Controls.Add(this.myLabelControl1);
            this.localTempControl.Controls.Add(this.myLabelControl3);
            this.localTempControl.Location = new System.Drawing.Point(19, 19);
            this.localTempControl.Name = "localTempControl";
            this.localTempControl.Size = new System.Drawing.Size(420, 188);
            this.localTempControl.TabIndex = 0;
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(145, 19);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "Diesen Artikel anzeigen:";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(0, 117);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(73, 19);
            this.myLabelControl3.TabIndex = 2;
            this.myLabelControl3.Text = "Darstellung:";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(245, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // advancedArticleSettingsControl
            // 
            this.advancedArticleSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedArticleSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            this.advancedArticleSettingsControl.AutoScrollPositionX = 0;
            this.advancedArticleSettingsControl.AutoScrollPositionY = 0;
            this.advancedArticleSettingsControl.Location = new System.Drawing.Point(19, 314);
            this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            this.advancedArticleSettingsControl.Size = new System.Drawing.Size(420, 20);
            this.advancedArticleSettingsControl.TabIndex = 3;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 383);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(458, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonOptions.ImageOptions.SvgImage")));
            this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.Location = new System.Drawing.Point(15, 9);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOptions.Size = new System.Drawing.Size(26, 26);
            this.buttonOptions.TabIndex = 2;
            this.buttonOptions.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(344, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(458, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // symlinkInfoControl1
            // 
            this.symlinkInfoControl1.BackColor = System.Drawing.Color.White;
            this.symlinkInfoControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.symlinkInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
            this.symlinkInfoControl1.Name = "symlinkInfoControl1";
            this.symlinkInfoControl1.Size = new System.Drawing.Size(458, 32);
            this.symlinkInfoControl1.TabIndex = 2;
            this.symlinkInfoControl1.TabStop = false;
            // 
            // itemTemplateControl
            // 
            this.itemTemplateControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemTemplateControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.itemTemplateControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.itemTemplateControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.itemTemplateControl.Appearance.Options.UseBackColor = true;
            this.itemTemplateControl.Appearance.Options.UseFont = true;
            this.itemTemplateControl.Appearance.Options.UseForeColor = true;
            this.itemTemplateControl.AutoScrollPositionX = 0;
            this.itemTemplateControl.AutoScrollPositionY = 0;
            this.itemTemplateControl.ControlValue = null;
            this.itemTemplateControl.IsModified = false;
            this.itemTemplateControl.Location = new System.Drawing.Point(0, 138);
            this.itemTemplateControl.Name = "itemTemplateControl";
            this.itemTemplateControl.Size = new System.Drawing.Size(420, 50);
            this.itemTemplateControl.TabIndex = 3;
            // 
            // articleSelectControl
            // 
            this.articleSelectControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.articleSelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.articleSelectControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleSelectControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.articleSelectControl.Appearance.Options.UseBackColor = true;
            this.articleSelectControl.Appearance.Options.UseFont = true;
            this.articleSelectControl.Appearance.Options.UseForeColor = true;
            this.articleSelectControl.AutoScrollPositionX = 0;
            this.articleSelectControl.AutoScrollPositionY = 0;
            this.articleSelectControl.Location = new System.Drawing.Point(0, 24);
            this.articleSelectControl.Name = "articleSelectControl";
            this.articleSelectControl.Size = new System.Drawing.Size(420, 84);
            this.articleSelectControl.TabIndex = 1;
            // 
            // separatorLine
            // 
            this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLine.Location = new System.Drawing.Point(-26, 225);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(584, 1);
            this.separatorLine.TabIndex = 1;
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
            this.globalTempControl.Location = new System.Drawing.Point(19, 242);
            this.globalTempControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.globalTempControl.Name = "globalTempControl";
            this.globalTempControl.Size = new System.Drawing.Size(418, 62);
            this.globalTempControl.TabIndex = 2;
            // 
            // ShopPromotedArticleWidgetEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(458, 427);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.symlinkInfoControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopPromotedArticleWidgetEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shop-Artikel";
            this.Load += new System.EventHandler(this.ShopPromotedArticleWidgetEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.localTempControl.ResumeLayout(false);
            this.localTempControl.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
