/*
 * Edit dialog for a shop search-results article: it copies the article's headline and item
 * template name into the controls, and from the controls back into the article, through the base
 * class's fill overrides. It also acts as the holder for an
 * InlineAdvancedArticleSettingsController, exposing the advanced-settings child controls and the
 * options button through the explicit interface members. On Load the controller is connected, and
 * it can collapse, expand or replace the inline advanced settings panel. The expand and collapse
 * paths animate the form's height while the anchors are temporarily pinned to the top, then
 * restore the saved anchors.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using DevExpress.XtraEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.SearchResults
{
    public partial class ShopSearchResultsWidgetEditForm : ShopArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Created only outside design mode, so it stays null when the form is hosted by the
        /// designer.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;

        /// <summary>
        /// Vertical gap between the bottom of tempControl and the top of the advanced settings
        /// control, measured once in InitiallyCollapse and reused by Expand and Collapse. With the
        /// designer layout it is 130 - (65 + 53) = 12.
        /// </summary>
        private int _distance;
        private AnchorStyles _advancedArticleSettingsControlAnchor;
        private AnchorStyles _tempControlAnchor;

        public ShopSearchResultsWidgetEditForm()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        protected override bool CanChangeDialogSizeByCode
        {
            get { return false; }
        }

        protected internal override bool CanSaveRestoreWindowInformation
        {
            get { return false; }
        }

        #region IAdvancedArticleSettingsHolder Members

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle Article
        {
            protected get
            {
                return base.Article;
            }
            // In design mode the assignment is dropped, so the base Article is never set from the
            // designer.
            set
            {
                if (!DesignModeHelper.IsDesignMode)
                    base.Article = value;
            }
        }

        WebArticle IAdvancedArticleSettingsHolder.Article { get { return Article; } }

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore { get { return buttonOptions; } }

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form { get { return this; } }

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo { get { return AreaInfo; } }

        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit { get { return advancedArticleSettingsControl.RssCheckEdit; } }

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit { get { return advancedArticleSettingsControl.MoreLinkEdit; } }

        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // Measured before any change, because the steps below move both controls.
            _distance = advancedArticleSettingsControl.Top - tempControl.Bottom;

            int heightBefore = advancedArticleSettingsControl.Height;
            // Hiding the RSS check edit shrinks the advanced control. The lost height is given to
            // tempControl and the control is moved down by the same amount, so its bottom edge
            // stays where it was.
            if (!hasRssCheckEdit)
            {
                advancedArticleSettingsControl.HideRssCheckEdit();
                int heightAfter = advancedArticleSettingsControl.Height;
                int diff = heightBefore - heightAfter;
                tempControl.Height += diff;
                advancedArticleSettingsControl.Top += diff;
            }

            // tempControl is anchored to all four sides and the advanced control to the bottom, so
            // shrinking the form shrinks tempControl and pulls the advanced control up. With RSS
            // and the designer sizes, the form loses 12 + 20 = 32.
            Height -= _distance + heightBefore;
            advancedArticleSettingsControl.Visible = false;

            // Undoes that shrink on tempControl and parks the hidden control one gap below it.
            // With the designer sizes tempControl returns to 53 high and the control to top 130.
            tempControl.Height += _distance + advancedArticleSettingsControl.Height;
            advancedArticleSettingsControl.Top = tempControl.Bottom + _distance;
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
            // Pins both controls to the top so the height animation neither stretches tempControl
            // nor drags the advanced control. The callback passed to the transition restores the
            // anchors.
            disableAnchors();

            advancedArticleSettingsControl.Visible = true;
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                buttonOptions.Checked = true;
            }), this, "Height", Height + _distance + advancedArticleSettingsControl.Height).run();
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
            disableAnchors();

            // The control stays visible while the height shrinks. It is hidden only in the
            // transition callback.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                advancedArticleSettingsControl.Visible = false;
                buttonOptions.Checked = false;
            }), this, "Height", Height - _distance - advancedArticleSettingsControl.Height).run();
        }

        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // Pushes the current, not yet saved template selection into the Article, so the
            // advanced dialog starts from what the user sees.
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
            using (ArticleEditFormAdvanced form = new ArticleEditFormAdvanced())
            {
                form.Initialize(Article, null, null);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // After OK the UI is refreshed and the template combo is reloaded from the
                    // Article. On Cancel neither happens.
                    PerformUpdateUI(null);

                    this.itemTemplateControl.ControlValue = this.Article.ItemTemplateName;
                    return DialogResult.OK;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }
        }

        #endregion

        /// <summary>
        /// Saves the current anchors for enableAnchors. It must be paired with one enableAnchors
        /// call, because a second call first would save the temporary top anchors and overwrite the
        /// stored ones.
        /// </summary>
        private void disableAnchors()
        {
            _tempControlAnchor = tempControl.Anchor;
            _advancedArticleSettingsControlAnchor = advancedArticleSettingsControl.Anchor;

            tempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            advancedArticleSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void enableAnchors()
        {
            tempControl.Anchor = _tempControlAnchor;
            advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Mirrors FillControlsToItem: the same two article values are copied in the opposite
            // direction.
            headlineControl.SetInformation(Article.HeadlineInformation);
            itemTemplateControl.ControlValue = Article.ItemTemplateName;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            Article.HeadlineInformation = headlineControl.GetInformation();
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The title comes from the article's style. When GetStyle returns null, the ?.
            // operator sets Text to null.
            Text = Article.GetStyle()?.UINameIntelligent;
            itemTemplateControl.Initialize(Article);
        }

        protected override void buttonOK_Click(object sender, System.EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        private void ShopSearchResultsWidgetEditForm_Load(object sender, System.EventArgs e)
        {
            // Connect receives this form as the IAdvancedArticleSettingsHolder. The
            // null-conditional is absent, so this relies on the constructor having created the
            // controller.
            _advancedArticleSettingsController.Connect(this);
            PerformUpdateUI(null);

            if (headlineControl.Visible)
            {
                headlineControl.Focus();
                // Puts the caret after the existing headline text instead of selecting it.
                headlineControl.Select(headlineControl.Text.Length, 0);
            }
        }
    }
}
