/*
 * Edits a shop-category widget article by loading its category id, detail-page link and item
 * template into controls and writing them back on save; OK stays disabled until a detail page is
 * chosen. Setting Article wires a ghost-indicator controller to the form and buttons, and Load
 * connects an inline advanced-settings controller that drives the holder methods below. Those
 * methods collapse or expand the advanced settings panel under the input panel by animating the
 * form height by the panel's height plus the gap above it, which InitiallyCollapse measures into
 * _distance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Transitions;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.Skinning.CustomButton.Footer;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.Category
{
	public class ShopCategoryWidgetEditForm
		: ShopArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        private readonly GhostIndicatorController _ghostIndicatorController;
        /// <summary>
        /// Gap in pixels between tempControl's bottom and the advanced settings control's top,
        /// measured once in InitiallyCollapse and reused by Expand and Collapse to compute the
        /// target heights.
        /// </summary>
        private int _distance;
        /// <summary>
        /// Anchors saved by disableAnchors and restored by enableAnchors when an expand or collapse
        /// animation finishes.
        /// </summary>
        private AnchorStyles _advancedArticleSettingsControlAnchor;
        private AnchorStyles _tempControlAnchor;
		private System.ComponentModel.IContainer components;
        private MyPanelControl contentPanel;
        private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonOK;
        private MyFormFooterSimpleButton buttonQuickPreviewRenderer;
        private MyFormFooterCheckButton buttonOptions;
        private MySimpleButton buttonCancel;
        private Panel tempControl;
        private ItemTemplateSelectUserControlWithImage itemTemplateControl;
        private MyLabelControl myLabelControl3;
        private MyLabelControl myLabelControl1;
        private ShopCategorySelectControl categorySelectControl;
        private MyLabelControl myLabelControl2;
        private UrlEnterUserControl detailsPageControl;

        public ShopCategoryWidgetEditForm()
        {
            InitializeComponent();

            // The controllers are created only at runtime, so in the designer they stay null; the
            // Article setter is guarded by the same DesignMode check.
            if (!DesignMode)
            {
                _ghostIndicatorController = new GhostIndicatorController();
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignMode == false && MainHost.Instance.IsExiting == false && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // OK is enabled only when the detail-page value is non-null and its string form is
                // non-empty.
                buttonOK.Enabled = !string.IsNullOrEmpty(detailsPageControl.ControlValue?.ToString());
            }
        }

        protected override bool CanChangeDialogSizeByCode => false;

        protected internal override bool CanSaveRestoreWindowInformation => false;

        #region ArticleEditform BaseImplementation

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WebArticle Article
        {
            protected get => base.Article;
            set
            {
                if (!DesignMode)
                {
                    base.Article = value;

                    // calculateMinContentHeight is passed as a delegate; it always reports 0.
                    _ghostIndicatorController.Connect(calculateMinContentHeight, Article, this, contentPanel,
                        buttonOK, buttonCancel, buttonOptions);
                    // Unghosting is forwarded to the advanced settings control; EditOriginal
                    // cancels this dialog and opens the original instead.
                    _ghostIndicatorController.Unghost += (a, b) => advancedArticleSettingsControl.NotifyUnghost();
                    _ghostIndicatorController.EditOriginal += (a, b) => CancelAndEditOriginal();

                    _ghostIndicatorController.CheckAdd();
                }
            }
        }

        private int calculateMinContentHeight()
        {
            return 0;
        }

        /// <summary>
        /// Null when either Article or its Page is null.
        /// </summary>
        private WebProjectFolder ProjectFolder => Article?.Page?.ProjectFolder;

        #endregion ArticleEditform BaseImplementation

        #region IAdvancedArticleSettingsHolder Implementation

        WebArticle IAdvancedArticleSettingsHolder.Article => Article;

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => advancedArticleSettingsControl.RssCheckEdit;

        SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => advancedArticleSettingsControl.MoreLinkEdit;

        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // With the designer layout the control's Top is 228 and tempControl's Bottom is 19 +
            // 196 = 215, so _distance is 13.
            _distance = advancedArticleSettingsControl.Top - tempControl.Bottom;
            var initialDistance = advancedArticleSettingsControl.Height;
            // Without an RSS option the control shrinks, and the form loses that difference in
            // height.
            if (hasRssCheckEdit == false)
            {
                advancedArticleSettingsControl.HideRssCheckEdit();
                var adjustedDistance = advancedArticleSettingsControl.Height;
                var adjustment = initialDistance - adjustedDistance; 
                Height = Height - adjustment;
                // tempControl is anchored top and bottom, so shrinking the form shrinks it too;
                // adding the same amount back keeps its original height.
                tempControl.Height += adjustment;
            }
            advancedArticleSettingsControl.Visible = false;
            // With the designer sizes this removes 13 + 51 = 64 pixels, the hidden control's
            // height plus the gap.
            Height = Height - (_distance + advancedArticleSettingsControl.Height);
            tempControl.Height += _distance + advancedArticleSettingsControl.Height;
            // The bottom-anchored control moved with the form, so it is placed back one gap below
            // tempControl, ready to be revealed by Expand.
            advancedArticleSettingsControl.Top = tempControl.Bottom + _distance;
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
            // Top-only anchors keep tempControl's size fixed while the height animates, so growing
            // the form uncovers the advanced control at its position below tempControl.
            disableAnchors();

            advancedArticleSettingsControl.Visible = true;
            // The form grows by the gap plus the control's height; the completion callback
            // restores the saved anchors and checks the options button.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                buttonOptions.Checked = true;
            })
                , this, nameof(Height), Height + _distance + advancedArticleSettingsControl.Height)
                .run();
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
            disableAnchors();

            // The control is hidden only in the completion callback, so it stays visible while the
            // form shrinks over it.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a,  b) =>
            {
                enableAnchors();
                advancedArticleSettingsControl.Visible = false;
                buttonOptions.Checked = false;
            })
                , this, nameof(Height), Height - _distance - advancedArticleSettingsControl.Height)
                .run();
        }

        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // The current template choice is written to the article first so the advanced dialog
            // works on it, and it is read back after OK because the dialog may change it.
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
            using (var dialog = new ArticleEditFormAdvanced())
            {
                dialog.Initialize(Article);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI();

                    _ghostIndicatorController.CheckAdd(true);
                    itemTemplateControl.ControlValue = Article.ItemTemplateName;
                    return DialogResult.OK;
                }

                // Cancel leaves the article's template name set from the control but skips the UI
                // refresh and ghost check.
                return DialogResult.Cancel;
            }
        }

        private void disableAnchors()
        {
            // Must run before the anchors are overwritten; enableAnchors restores exactly these
            // values.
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

        #endregion IAdvancedArticleSettingsHolder Implementation

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            itemTemplateControl.ControlValue = Article.ItemTemplateName;
            // The stored "category" value is converted to an int before it preselects a category.
            categorySelectControl.Initialize(ConvertHelper.ToInt32(Article.Values.GetValue("category")));
            // The "as" cast leaves the control empty when the stored value is not a string.
            detailsPageControl.ControlValue = Article.Values.GetValue("detailPage") as string;

            // Quick preview is shown only for existing, non-ghost articles and when the quick
            // preview renderer is enabled.
            buttonQuickPreviewRenderer.Visible =
                IsNew == false
                && _ghostIndicatorController.IsActive == false
                && Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration.
                    QuickPreviewPageRenderer.IsEnabled;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
            Article.Values["category"] = categorySelectControl.GetSelectedCategoryId();
            Article.Values["detailPage"] = detailsPageControl.ControlValue;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The window title comes from the article's style, replacing the designer text.
            base.Text = Article.GetStyle().UINameIntelligent;

            itemTemplateControl.Initialize(Article);

            // The link picker accepts only pages and articles plus a link target; assets and
            // external URLs are disabled.
            detailsPageControl.Initialize(new UrlEnterInformation()
            {
                CanSelectFileAssets = false,
                CanEnterExternalUrl = false,
                CanSelectImageAssets = false,
                CanSelectLinkAssets = false,
                HasNoLinkButton = false,
                CanEnterLinkTarget = true,
                CanSelectArticles = true,
                CanSelectPages = true
            });
		}

		private void buttonQuickPreviewRenderer_Click(object sender, EventArgs e)
		{
			DoPreview();
		}

        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        private void ShopCategoryWidgetEditForm_Load(object sender, EventArgs e)
        {
            // The controller is connected on Load, after the designer layout exists, because it
            // calls back into the holder members that measure and resize controls.
            _advancedArticleSettingsController.Connect(this);
            PerformUpdateUI();
        }

        /// <summary>
        /// Each change of the detail page re-runs DoUpdateUI, which recomputes whether OK is
        /// enabled.
        /// </summary>
        private void detailsPageControl_ValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tempControl holds the basic inputs and fills the content area; the advanced control sits
        /// under it at y 228, anchored to the bottom, until InitiallyCollapse hides it.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ShopCategoryWidgetEditForm));
            this.contentPanel = new MyPanelControl();
            this.tempControl = new Panel();
            this.detailsPageControl = new UrlEnterUserControl();
            this.categorySelectControl = new ShopCategorySelectControl();
            this.myLabelControl2 = new MyLabelControl();
            this.myLabelControl1 = new MyLabelControl();
            this.itemTemplateControl = new ItemTemplateSelectUserControlWithImage();
            this.myLabelControl3 = new MyLabelControl();
            this.advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonOK = new MySimpleButton();
            this.buttonQuickPreviewRenderer = new MyFormFooterSimpleButton();
            this.buttonOptions = new MyFormFooterCheckButton();
            this.buttonCancel = new MySimpleButton();
            ((ISupportInitialize)this.contentPanel).BeginInit();
            this.contentPanel.SuspendLayout();
            this.tempControl.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.tempControl);
            this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new Padding(16);
            this.contentPanel.Size = new Size(521, 295);
            this.contentPanel.TabIndex = 0;
            // 
            // tempControl
            // 
            this.tempControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tempControl.Controls.Add(this.detailsPageControl);
            this.tempControl.Controls.Add(this.categorySelectControl);
            this.tempControl.Controls.Add(this.myLabelControl2);
            this.tempControl.Controls.Add(this.myLabelControl1);
            this.tempControl.Controls.Add(this.itemTemplateControl);
            this.tempControl.Controls.Add(this.myLabelControl3);
            this.tempControl.Location = new Point(19, 19);
            this.tempControl.Name = "tempControl";
            this.tempControl.Size = new Size(483, 196);
            this.tempControl.TabIndex = 1;
            // 
            // detailsPageControl
            // 
            this.detailsPageControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.detailsPageControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.detailsPageControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.detailsPageControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.detailsPageControl.Appearance.Options.UseBackColor = true;
            this.detailsPageControl.Appearance.Options.UseFont = true;
            this.detailsPageControl.Appearance.Options.UseForeColor = true;
            this.detailsPageControl.CueText = "Klick zum URL auswählen";
            this.detailsPageControl.IsModified = true;
            this.detailsPageControl.Location = new Point(0, 82);
            this.detailsPageControl.Margin = new Padding(0);
            this.detailsPageControl.Name = "detailsPageControl";
            this.detailsPageControl.Size = new Size(483, 30);
            this.detailsPageControl.TabIndex = 3;
            this.detailsPageControl.ValueChanged += new EventHandler(this.detailsPageControl_ValueChanged);
            // 
            // categorySelectControl
            // 
            this.categorySelectControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.categorySelectControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.categorySelectControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.categorySelectControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.categorySelectControl.Appearance.Options.UseBackColor = true;
            this.categorySelectControl.Appearance.Options.UseFont = true;
            this.categorySelectControl.Appearance.Options.UseForeColor = true;
            this.categorySelectControl.IsModified = false;
            this.categorySelectControl.Location = new Point(0, 22);
            this.categorySelectControl.Name = "categorySelectControl";
            this.categorySelectControl.Size = new Size(483, 30);
            this.categorySelectControl.TabIndex = 1;
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new Point(0, 0);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new Size(156, 19);
            this.myLabelControl2.TabIndex = 0;
            this.myLabelControl2.Text = "Diese Kategorie anzeigen:";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new Point(0, 62);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new Size(111, 19);
            this.myLabelControl1.TabIndex = 2;
            this.myLabelControl1.Text = "Artikel-Detailseite:";
            // 
            // itemTemplateControl
            // 
            this.itemTemplateControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itemTemplateControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.itemTemplateControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.itemTemplateControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.itemTemplateControl.Appearance.Options.UseBackColor = true;
            this.itemTemplateControl.Appearance.Options.UseFont = true;
            this.itemTemplateControl.Appearance.Options.UseForeColor = true;
            this.itemTemplateControl.ControlValue = null;
            this.itemTemplateControl.IsModified = false;
            this.itemTemplateControl.Location = new Point(0, 145);
            this.itemTemplateControl.Name = "itemTemplateControl";
            this.itemTemplateControl.Size = new Size(483, 50);
            this.itemTemplateControl.TabIndex = 5;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new Point(0, 124);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new Size(73, 19);
            this.myLabelControl3.TabIndex = 4;
            this.myLabelControl3.Text = "Darstellung:";
            // 
            // advancedArticleSettingsControl
            // 
            this.advancedArticleSettingsControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.advancedArticleSettingsControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.advancedArticleSettingsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.advancedArticleSettingsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            this.advancedArticleSettingsControl.Location = new Point(19, 228);
            this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            this.advancedArticleSettingsControl.Size = new Size(483, 51);
            this.advancedArticleSettingsControl.TabIndex = 2;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonQuickPreviewRenderer);
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 295);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(521, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(316, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonQuickPreviewRenderer
            // 
            this.buttonQuickPreviewRenderer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonQuickPreviewRenderer.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonQuickPreviewRenderer.Appearance.Options.UseFont = true;
            this.buttonQuickPreviewRenderer.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonQuickPreviewRenderer.ImageOptions.Image = (Image)resources.GetObject("buttonQuickPreviewRenderer.ImageOptions.Image");
            this.buttonQuickPreviewRenderer.ImageOptions.Location = ImageLocation.MiddleCenter;
            this.buttonQuickPreviewRenderer.InternalCaptionOffset = new Point(0, 0);
            this.buttonQuickPreviewRenderer.InternalImageOffset = new Point(0, 0);
            this.buttonQuickPreviewRenderer.Location = new Point(45, 8);
            this.buttonQuickPreviewRenderer.Name = "buttonQuickPreviewRenderer";
            this.buttonQuickPreviewRenderer.Size = new Size(28, 28);
            this.buttonQuickPreviewRenderer.TabIndex = 3;
            this.buttonQuickPreviewRenderer.ToolTip = "Vorschau (F5)";
            this.buttonQuickPreviewRenderer.Click += new EventHandler(this.buttonQuickPreviewRenderer_Click);
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOptions.ImageOptions.Image = (Image)resources.GetObject("buttonOptions.ImageOptions.Image");
            this.buttonOptions.ImageOptions.Location = ImageLocation.MiddleCenter;
            this.buttonOptions.InternalCaptionOffset = new Point(0, 0);
            this.buttonOptions.InternalImageOffset = new Point(0, 0);
            this.buttonOptions.Location = new Point(12, 8);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new Size(28, 28);
            this.buttonOptions.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(414, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // ShopCategoryWidgetEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(521, 339);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopCategoryWidgetEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kategorie";
            this.Load += new EventHandler(this.ShopCategoryWidgetEditForm_Load);
            ((ISupportInitialize)this.contentPanel).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.tempControl.ResumeLayout(false);
            this.tempControl.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
