/*
 * Edits a shop article-details widget through three stacked sections: an item template picker, a
 * global-fields editor (globalTempControl) and advanced article settings. Setting Article connects
 * the global editor once and resizes it and the form to the height configured for the article's
 * style. FillItemToControls and FillControlsToItem move ItemTemplateName and the global field data
 * between the article and the controls. Expand and Collapse animate the form's Height with the
 * sections pinned to the top. They use _distance, which only InitiallyCollapse sets, and a flag
 * lets only one transition run at a time. Live value changes go to
 * ControlValueLiveChangingController, and live storage reads come from the global editor.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using System.ComponentModel;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.RuntimeApp;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using Transitions;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.ArticleDetails
{
    public partial class ShopArticleDetailsWidgetEditForm : ShopArticleEditFormBase, IAdvancedArticleSettingsHolder, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage
    {
        /// <summary>
        /// Created in the constructor only when not in design mode, and connected to this form in
        /// the Load handler.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        /// <summary>
        /// Set at the start of Expand or Collapse and cleared in the transition's callback, so any
        /// request made while a transition is running is ignored.
        /// </summary>
        private bool _isDuringExpandOrCollapse;
        /// <summary>
        /// Vertical gap between the bottom of localTempControl and the separator line. It is used
        /// as the spacing between the restacked sections and is added or removed together with
        /// them. With the designer layout it is 160 - (19 + 123) = 18.
        /// </summary>
        private int _distance;
        /// <summary>
        /// Anchors saved by disableAnchors while a transition runs and put back by enableAnchors
        /// when it ends.
        /// </summary>
        private AnchorStyles _advancedArticleSettingsControlAnchor;
        private AnchorStyles _localTempControlAnchor;
        private AnchorStyles _globalTempControlAnchor;
        private AnchorStyles _separatorLineAnchor;

        public ShopArticleDetailsWidgetEditForm()
        {
            InitializeComponent();

            // The global editor's transparent background and the settings controller are set up
            // only at runtime.
            if (DesignModeHelper.IsDesignMode == false)
            {
                globalTempControl.BackColor = System.Drawing.Color.Transparent;
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        /// <summary>
        /// This form sets its own Height, from the style's configured global area height and from
        /// expand and collapse, so sizing and window-state restore by the base are turned off.
        /// </summary>
        protected override bool CanChangeDialogSizeByCode => false;

        protected internal override bool CanSaveRestoreWindowInformation => false;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WebArticle Article
        {
            protected get => base.Article;
            // Does nothing in design mode. The getter is protected, so outside code can only
            // assign.
            set
            {
                if (DesignModeHelper.IsDesignMode == false)
                {
                    base.Article = value;

                    // Connects only on the first assignment, so assigning another article later
                    // does not reconnect the editor.
                    if (globalTempControl.HasEverConnected == false)
                        globalTempControl.Connect(this, Article, null);

                    // A null settings model leaves both heights unchanged.
                    ConfigurationSettingsModel settingsCurrent = ConfigurationSettingsController.Read(value.GetStyle());
                    if (settingsCurrent != null)
                    {
                        if (settingsCurrent.GlobalFieldsAreaHeight != globalTempControl.Height)
                        {
                            // Example: with a configured height of 100 and the designer height of
                            // 62, delta is 38, so the editor and the whole form both grow by 38
                            // and the sections below keep their spacing. A negative delta shrinks
                            // both.
                            int delta = settingsCurrent.GlobalFieldsAreaHeight - globalTempControl.Height;
                            globalTempControl.Height += delta;
                            this.Height = this.Height + delta;
                        }
                    }
                }
            }
        }

        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
        {
            get
            {
                // A new default instance is returned on each read.
                return new DynamicDialogPartConfigurationInformation();
            }
        }

        WebArticle IAdvancedArticleSettingsHolder.Article => this.Article;

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => this.AreaInfo;

        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => advancedArticleSettingsControl.RssCheckEdit;

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => advancedArticleSettingsControl.MoreLinkEdit;

        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // Measured before any control is moved, while the designer layout still holds.
            _distance = separatorLine.Top - localTempControl.Bottom;
            if (hasRssCheckEdit == false)
                advancedArticleSettingsControl.HideRssCheckEdit();

            separatorLine.Visible = false;
            globalTempControl.Visible = false;
            advancedArticleSettingsControl.Visible = false;

            // Removes the part of the content panel from the separator down. With the designer
            // sizes that is 287 - 160 = 127 pixels. The bottom-anchored sections move up with the
            // shrinking form, and they are repositioned just below.
            Height -= contentPanel.Height - separatorLine.Top;

            // Restacks the hidden sections under localTempControl, each _distance apart, using
            // their current heights. With designer values the separator goes to 160, the global
            // editor to 179 and the settings control to 259. Expand computes its target height
            // from these positions.
            separatorLine.Top = localTempControl.Bottom + _distance;
            globalTempControl.Top = separatorLine.Bottom + _distance;
            advancedArticleSettingsControl.Top = globalTempControl.Bottom + _distance;
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
            if (_isDuringExpandOrCollapse)
                return;        // must not have even more than a single transition running simultaneously!
            _isDuringExpandOrCollapse = true;

            // Pins every section to the top so that the bottom-anchored ones do not slide down
            // with the bottom edge while the height grows.
            disableAnchors();

            // Shown before the animation starts, so they are revealed as the form grows.
            separatorLine.Visible = true;
            globalTempControl.Visible = true;
            advancedArticleSettingsControl.Visible = true;

            // Animates the form's Height up by _distance plus the span from the separator's top to
            // the settings control's bottom. The callback restores the anchors, checks the options
            // button and clears the guard.
            TransitionHelper.Add(
                TransitionHelper.CreateExpandCollapseTransition((a, b) =>
                    {
                        enableAnchors();

                        buttonOptions.Checked = true;

                        _isDuringExpandOrCollapse = false;
                    }),
                this, "Height",
                    this.Height + _distance +
                        (advancedArticleSettingsControl.Bottom - separatorLine.Top)).run();
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
            if (_isDuringExpandOrCollapse)
                return;     // must not have even more than a single transition running simultaneously!
            _isDuringExpandOrCollapse = true;

            // Pinning to the top keeps the sections in place while the form shrinks over them.
            disableAnchors();

            TransitionHelper.Add(
                TransitionHelper.CreateExpandCollapseTransition((a, b) =>
                    {
                        enableAnchors();

                        // Hidden only in the callback, so the sections stay visible while the form
                        // closes over them.
                        separatorLine.Visible = false;
                        globalTempControl.Visible = false;
                        advancedArticleSettingsControl.Visible = false;

                        buttonOptions.Checked = false;

                        _isDuringExpandOrCollapse = false;
                    }),
                this, "Height",
                    this.Height - _distance -
                        (advancedArticleSettingsControl.Bottom - separatorLine.Top)).run();
        }

        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // Writes the current picker selection to the article first, so the advanced dialog
            // starts from what the user chose.
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;

            using (ArticleEditFormAdvanced form = new ArticleEditFormAdvanced())
            {
                form.Initialize(Article, null, null);

                // On OK, the global editor is told the item template is new, the UI is refreshed,
                // and the picker is reloaded from the article, which the dialog may have changed.
                // Any other result returns Cancel.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    globalTempControl.SetItemTemplateNew(true);
                    PerformUpdateUI(null);
                    itemTemplateControl.ControlValue = Article.ItemTemplateName;

                    return DialogResult.OK;
                }
                else
                    return DialogResult.Cancel;
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // A null style gives the form a null title.
            this.Text = this.Article.GetStyle()?.UINameIntelligent;

            // The picker is filled from the article's style so that setting ControlValue later can
            // match an entry.
            itemTemplateControl.Initialize(Article);
        }

        protected override void FillItemToControls()
        {
            // Article to controls: the template name and then the global field data, the mirror of
            // FillControlsToItem.
            base.FillItemToControls();

            itemTemplateControl.ControlValue = Article.ItemTemplateName;

            coreFillItemToControls();
        }

        private void coreFillItemToControls()
        {
            globalTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this, null);
        }

        protected override void FillControlsToItem()
        {
            // Controls to article, in the same order as FillItemToControls.
            base.FillControlsToItem();

            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;

            globalTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this, null);
        }

        /// <summary>
        /// Saves the current anchors before overwriting them. The guard in Expand and Collapse
        /// keeps a second call from replacing the saved values with the pinned ones.
        /// </summary>
        private void disableAnchors()
        {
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

        /// <summary>
        /// Delegates to the base. The designer wires the OK button's Click to this override.
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        /// <summary>
        /// The controller is connected before the first UI update, so the update already sees the
        /// inline advanced settings wiring.
        /// </summary>
        private void ShopArticleDetailsWidgetEditForm_Load(object sender, EventArgs e)
        {
            // Initialize controllers.
            _advancedArticleSettingsController.Connect(this);

            PerformUpdateUI(null);
        }

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => true;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        Control IDynamicDialogPartOwner.OwningControl => this;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;

        /// <summary>
        /// Preview updates are ignored here.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
            // Not implemented.
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string IDynamicDialogPartOwnerForm.HeadlineText => null;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd => 0;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int IDynamicDialogPartOwner.WidestLabelWidth { get => 0; set { /* Not supported. */ } }

        void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
        {
            // Builds an article-typed context keyed by Article.ID. A new controller handles each
            // change, and only the field definition and new value are passed on.
            LiveChangingContext _context;

            _context = new LiveChangingContext()
            {
                ContextID = Article.ID,
                ContextType = LiveChangingContextType.Article
            };

            new ControlValueLiveChangingController().HandleControlValueChanged(_context, fieldDefinition, newControlValue, null);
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
            get
            {
                // Goes through ArticleToEdit, and returns null when no article is set.
                WebArticle article = ((IDynamicDialogPartOwner)this).ArticleToEdit;
                return article?.Page;
            }
        }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;

        Control IDynamicDialogPartOwnerForm.OwnerControl => this;

        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
        {
            get
            {
                WebArticleStyle style = this.Style;
                // False only when a style exists and it sets UseDialogHeight. With no style,
                // height adjustment is allowed.
                return !(style != null &&
                        style.UseDialogHeight);
            }
        }

        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            // Returns whatever the global editor holds for the key.
            globalTempControl.ReadControlData(key, out string value, false, false, new AdditionalExchangeOptions());
            return value;
        }

        /// <summary>
        /// This storage has no parent and no children, so lookups end here.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;
    }
}
