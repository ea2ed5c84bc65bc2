/*
 * Edits the CSS class and inline CSS of the article held in Information.Article, and folds the
 * panel down to its title row. DoInitialize calls FillItemToControls, which copies the article's
 * values into the two text boxes. Edits flow back through FillControlsToItem, which is triggered
 * by Enter, by Validated, and by EditValueChanged when ShowCssControls is on; each write is
 * reported to MainLayoutControl. Clicking the title toggles the expand/collapse button, whose
 * StateChanged calls ExpandCollapse. ExpandCollapse pins the height to one of two values captured
 * in the constructor. The dynamic-dialog owner members mostly return this control or fixed values.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Styles.Css;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditArticle
{
    /// <summary>
    /// Klasse für das Benutzersteuerelement
    /// </summary>
    public partial class MainLeftLayoutSectionEditArticleUserControl : EditBaseUserControl, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
    {
        /// <summary>
        /// Holds the result of the attribute lookup in ShowCssControls; stays null until that
        /// property is first read.
        /// </summary>
        private bool? _wantCss = null;
        /// <summary>
        /// Set just before the constructor's Collapsed assignment, so StateChanged events raised
        /// during InitializeComponent are ignored but later ones reach ExpandCollapse.
        /// </summary>
        private readonly bool _isInitialized;
        /// <summary>
        /// With the designer size of 251x135 and AutoScaleMode None, this is 135.
        /// </summary>
        private readonly int _desiredExpandedHeight;
        /// <summary>
        /// articleLabel sits at y 0 with height 19, so its Bottom gives 19: the header row only.
        /// </summary>
        private readonly int _desiredCollapsedHeight;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public MainLeftLayoutSectionEditArticleUserControl()
        {
            // Must run first, because the heights and handlers below read controls created here.
            InitializeComponent();

            // In the designer the heights stay 0 and _isInitialized stays false, so the toggle
            // handler does nothing there.
            if (!DesignModeHelper.IsDesignMode)
            {
                _desiredCollapsedHeight = articleLabel.Bottom;
                _desiredExpandedHeight = Height;
                // ReSharper disable once SuspiciousTypeConversion.Global
                if (ShowCssControls)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    articleCssClassTextBox.EditValueChanged += delegate (object sender, EventArgs args)
                    {
                        // Reports as live, so every edit-value change writes the article and sends
                        // a live notification.
                        notifyValueChanged(true);
                    };

                    // ReSharper disable once PossibleNullReferenceException
                    articleInlineCssTextBox.EditValueChanged += delegate (object sender, EventArgs args)
                    {
                        notifyValueChanged(true);
                    };
                }

                _isInitialized = true;

                expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Collapsed;
            }
        }

        #region ITaskVerticalTaskContainerItem

        /// <summary>
        /// WantShow
        /// </summary>
        public bool WantShow
        {
            // False when there is no Information, no article, or the article is a symlink.
            get { return Information?.Article != null && !Information.Article.IsSymlink; }
        }

        #endregion

        #region IDynamicDialogPartOwner

        // ReSharper disable once ExceptionNotDocumentedOptional
        // ReSharper disable once PossibleNullReferenceException
        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
        {
            get { return GetDynamicDialogPartConfigurationInformation(); }
        }

        Control IDynamicDialogPartOwnerForm.OwnerControl
        {
            get { return this; }
        }

        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
        {
            get { return true; }
        }

        string IDynamicDialogPartOwnerForm.HeadlineText
        {
            get { return string.Empty; }
        }

        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
        {
            get { return this; }
        }

        Control IDynamicDialogPartOwner.OwningControl
        {
            get { return this; }
        }

        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get
            {
                // With the designer positions (label and text box both at x 14), this returns 0.
                int result = articleCssClassTextBox.Left - articleCssClassLabel.Left;
                return result;
            }
            set
            {
                // Zero or less hides both labels and moves each text box to its label's Left,
                // widening it by the offset measured on the CSS class pair; with designer
                // positions that offset is 0, so only the labels disappear.
                if (value <= 0)
                {
                    articleCssClassLabel.Visible = false;

                    int delta = articleCssClassTextBox.Left - articleCssClassLabel.Left; ;
                    articleCssClassTextBox.Left = articleCssClassLabel.Left;
                    articleCssClassTextBox.Width += delta;
                    articleInlineCssLabel.Visible = false;
                    articleInlineCssTextBox.Left = articleInlineCssLabel.Left;
                    articleInlineCssTextBox.Width += delta;
                }
                else
                {
                    // ReSharper disable once PossibleNullReferenceException
                    int delta = value - articleCssClassLabel.Width - articleCssClassTextBox.Margin.Left -
                                articleCssClassTextBox.Margin.Right - 8;
                    // Delta is value minus label width, both margins and 8. For example, value
                    // 100, label width 57 and margins of 3 each give 29. Both boxes then move
                    // right by 29 and shrink by 29, so their right edges stay put; a negative
                    // delta moves them left and widens them.
                    articleCssClassTextBox.Left = articleCssClassTextBox.Left + delta;
                    articleCssClassTextBox.Width = articleCssClassTextBox.Width - delta;
                    articleInlineCssTextBox.Left = articleInlineCssTextBox.Left + delta;
                    articleInlineCssTextBox.Width = articleInlineCssTextBox.Width - delta;
                }
            }
        }

        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get { return false; }
        }

        /// <summary>
        /// Only Article is null-checked here; Information itself is dereferenced directly.
        /// </summary>
        WebProject IDynamicDialogPartOwner.WebProject
        {
            // ReSharper disable once ExceptionNotDocumentedOptional
            get { return Information.Article?.WebProject; }
        }

        WebPage IDynamicDialogPartOwner.Page
        {
            // ReSharper disable once ExceptionNotDocumentedOptional
            get { return Information.Article?.Page; }
        }

        WebArticle IDynamicDialogPartOwner.ArticleToEdit
        {
            get { return null; }
        }

        bool IDynamicDialogPartOwner.NoLabels
        {
            get { return false; }
        }

        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
        {
            get { return 0; }
        }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
        {
            get { return null; }
        }

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
        {
            get { return true; }
        }

        void IDynamicDialogPartOwner.NotifyControlValueChanged(RuntimeBusinessLogic.Layouts.Styles.Definitions.
            FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue,
            bool isLive)
        {
            notifyValueChanged(isLive);
        }

        /// <summary>
        /// Returns early when there is no layout control, when it has not yet been initialized and
        /// filled once, or when there is no article. Otherwise it writes the controls to the
        /// article and notifies. Because FillControlsToItem already sends a Normal notification,
        /// each change produces two notifications.
        /// </summary>
        private void notifyValueChanged(bool isLive)
        {
            if (MainLayoutControl == null) return;
            if (!MainLayoutControl.WasInitializedAndOnceFilled) return;
            // ReSharper disable once ExceptionNotDocumentedOptional
            // ReSharper disable once PossibleNullReferenceException
            if (Information.Article == null) return;

            FillControlsToItem();

            MainLayoutControl.NotifyUiChangedByUser(isLive ? NotifyMode.Live : NotifyMode.Normal);
        }

        /// <summary>
        /// Unlike notifyValueChanged, this does not check MainLayoutControl or its fill state; it
        /// only requires an article.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
            // ReSharper disable once ExceptionNotDocumentedOptional
            // ReSharper disable once PossibleNullReferenceException
            if (Information.Article != null)
            {
                FillControlsToItem();
                MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Live);
            }
        }

        #endregion

        /// <summary>
        /// DoInitialize
        /// </summary>
        protected override void DoInitialize()
        {
            base.DoInitialize();

            // Runs after the base initialization, so Information is available when the text boxes
            // are filled.
            FillItemToControls();
        }

        /// <summary>
        /// ShowCssControls
        /// </summary>
        // ReSharper disable once ExceptionNotDocumented
        // ReSharper disable once ExceptionNotDocumentedOptional
        public override bool ShowCssControls
        {
            // ReSharper disable once ExceptionNotDocumentedOptional
            get
            {
                // ReSharper disable once ExceptionNotDocumentedOptional
                _wantCss = _wantCss ??
                           // ReSharper disable once ExceptionNotDocumentedOptional
                           // ReSharper disable once PossibleNullReferenceException
                           ConvertHelper.ToBoolean(MainHost.Instance.WebProject.AttributeManager.GetCachedGlobalAttribute(
                               "inlineLayoutEditing.showCssControls.article", "", true, true), false);
                // The attribute is read only on the first access; later reads return the cached
                // value for this instance even if the attribute changes.
                return _wantCss.Value;
            }
        }

        /// <summary>
        /// FillItemToControls
        /// </summary>
        public override void FillItemToControls()
        {
            // The base fill runs before the article-specific values are copied.
            base.FillItemToControls();

            // ReSharper disable once PossibleNullReferenceException
            idLabel.Visible = ShowIDs;

            // ReSharper disable once ExceptionNotDocumentedOptional
            // ReSharper disable once PossibleNullReferenceException
            if (Information.Article != null)
            {
                // Setting Text can raise EditValueChanged, which leads into notifyValueChanged
                // when ShowCssControls wired those handlers.
                articleCssClassTextBox.Text = Information.Article.CssClass;
                articleInlineCssTextBox.Text = Information.Article.InlineCss;

                // For example, an article with ID 42 shows "ID 42", replacing the designer
                // placeholder text.
                idLabel.Text = $"ID {Information.Article.ID}";
            }
            else
            {
                // Without an article the text boxes keep their previous text; only the ID label is
                // cleared.
                idLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// FillControlsToItem
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // ReSharper disable once ExceptionNotDocumentedOptional
            // ReSharper disable once PossibleNullReferenceException
            if (Information.Article != null)
            {
                // The flag is cleared before Reload, so one request causes one reload. Reload runs
                // before the assignments below, so the trimmed values are written onto the
                // reloaded article.
                if (Information.NeedReloadArticle)
                {
                    Information.NeedReloadArticle = false;
                    Information.Article.Reload();
                }

                // Surrounding whitespace is dropped; for example, "  box  " is stored as "box".
                Information.Article.CssClass = articleCssClassTextBox.Text.Trim();
                Information.Article.InlineCss = articleInlineCssTextBox.Text.Trim();

                // Pressing Enter and then leaving the field runs this twice: once from KeyDown and
                // once from Validated.
                MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Normal);
            }
        }

        private void articleCssClassTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits; every other key passes through untouched.
            if (e.KeyCode != Keys.Return) return;
            FillControlsToItem();
        }

        private void articleInlineCssTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            FillControlsToItem();
        }

        /// <summary>
        /// EnforceLayout
        /// </summary>
        public void EnforceLayout()
        {
        }

        /// <summary>
        /// Validated fires when focus leaves the box, so leaving the field commits its text.
        /// </summary>
        private void articleCssClassTextBox_Validated(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        private void articleInlineCssTextBox_Validated(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        /// <summary>
        /// For externally driven changes, the button is updated without raising StateChanged, which
        /// keeps ExpandCollapse from being re-entered through the button handler.
        /// </summary>
        protected override void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
        {
            base.DoHandleExpandCollapsedChanged(expanded, fromExternal);

            // ReSharper disable once ExceptionNotDocumentedOptional
            // ReSharper disable once PossibleNullReferenceException
            if (fromExternal)
                expandCollapseButtonControl
                    .SetStateWithoutEventTriggers(expanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);
        }

        public override void ExpandCollapse(bool expanded, bool fromExternal)
        {
            // Guards against re-entry, for example from handlers reached via
            // NotifyExpandCollapseChanged.
            if (IsInsideExpandCollapse) return;

            IsInsideExpandCollapse = true;
            // With the designer values, h is 135 when expanded and 19 when collapsed.
            int h = expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;

            // ReSharper disable once PossibleNullReferenceException
            MinimumSize = new Size(1, h);
            // ReSharper disable once PossibleNullReferenceException
            MaximumSize = new Size(4096, h);
            // Min and max are both pinned to h, so layout cannot change the height; the width may
            // range from 1 to 4096. Next, each child with a created handle is enabled if the panel
            // is expanded, or, when collapsed, only if its Top is above 19. That keeps the title,
            // the button and the ID label enabled, and disables the labels at y 32 and 88 and the
            // boxes at 48 and 104.
            Height = h;

            // ReSharper disable once PossibleNullReferenceException
            Controls
                .Cast<Control>()
                .Where(c => c.IsHandleCreated)
                .ForEach(c => c.Enabled = expanded || (c.Top < articleLabel.Bottom));

            // Called after the resize, so listeners see the final height.
            NotifyExpandCollapseChanged(expanded, fromExternal);

            IsInsideExpandCollapse = false;
        }

        private void expandCollapseButtonControl_StateChanged(object sender, EventArgs e)
        {
            // Ignores the state changes made during InitializeComponent and in design mode.
            if (!_isInitialized) return;

            // ReSharper disable once ExceptionNotDocumentedOptional
            // ReSharper disable once PossibleNullReferenceException
            bool expanded = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded;
            // Passes false for fromExternal, marking this as a change made through this control's
            // own button.
            ExpandCollapse(expanded, false);
        }

        private void articleLabel_Click(object sender, EventArgs e)
        {
            // Clicking the title goes through the button, so its StateChanged handler drives the
            // actual resize.
            expandCollapseButtonControl.ToggleExpandCollapseState();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Console.WriteLine();
        }
    } // MainLeftLayoutSectionEditArticleUserControl
} // NorvoFen.Main.Main.LeftLayoutSection.EditArticle
