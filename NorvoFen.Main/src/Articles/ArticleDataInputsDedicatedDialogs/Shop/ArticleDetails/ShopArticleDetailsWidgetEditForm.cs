/*
 * Runs a Windows Forms dialog that edits which item template a shop article uses, and serves as
 * the holder for an inline advanced-settings panel. Setting Article connects the ghost indicator
 * controller and wires its unghost and edit-original events. The Load handler then connects the
 * advanced-settings controller to this form through the IAdvancedArticleSettingsHolder members.
 * The overridden fill hooks copy ItemTemplateName between Article and itemTemplateControl. The
 * advanced panel is hidden at first by shrinking the form, and later expanded or collapsed by
 * animating Height while both content controls are anchored to the top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NorvoFen.Main.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.Skinning.CustomButton.Footer;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.ArticleDetails
{
    public class ShopArticleDetailsWidgetEditForm : ShopArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Both controllers stay null in design mode, because the constructor creates them only
        /// when DesignMode is false.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController = null;
        private readonly GhostIndicatorController _ghostIndicatorController = null;
        /// <summary>
        /// This is the vertical gap between the bottom of tempControl and the top of the advanced
        /// panel, measured once in InitiallyCollapse. Expand and Collapse reuse it. With the
        /// designer layout it is 157 - (19 + 121) = 17.
        /// </summary>
        private int _distance = 0;
        /// <summary>
        /// These hold the anchors saved by disableAnchors, which enableAnchors puts back when a
        /// height transition completes.
        /// </summary>
        private AnchorStyles _advancedArticleSettingsControlAnchor = default(AnchorStyles);
        private AnchorStyles _tempControlAnchor = default(AnchorStyles);

        private IContainer components = null;
        private MyPanelControl contentPanel;
        private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private FormBottomPanel formBottomPanel1;
        private MyFormFooterSimpleButton buttonQuickPreviewRenderer;
        private MyFormFooterCheckButton buttonOptions;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private Panel tempControl;
        private MyLabelControl myLabelControl3;
        private ItemTemplateSelectUserControlWithImage itemTemplateControl;
        private MyLabelControl myLabelControl1;

        public ShopArticleDetailsWidgetEditForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            if (!DesignMode)
            {
                _ghostIndicatorController = new GhostIndicatorController();
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        protected override bool CanChangeDialogSizeByCode => false;

        protected internal override bool CanSaveRestoreWindowInformation => false;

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
                if (!DesignMode)
                {
                    base.Article = value;

                    // Connect runs after base.Article is assigned, so the controller receives the
                    // new article, with CalculateMinContentHeight passed as a callback.
                    _ghostIndicatorController.Connect(CalculateMinContentHeight, Article, this, contentPanel, buttonOK, buttonCancel, new Control[] { buttonOptions });
                    _ghostIndicatorController.Unghost += (a, b) => advancedArticleSettingsControl.NotifyUnghost();
                    _ghostIndicatorController.EditOriginal += (a, b) => CancelAndEditOriginal();
                    _ghostIndicatorController.CheckAdd(false);
                }
            }
        }

        /// <summary>
        /// This returns 0, so the form gives the ghost indicator no minimum content height.
        /// </summary>
        private int CalculateMinContentHeight()
        {
            return 0;
        }

        private WebProjectFolder ProjectFolder => Article?.Page?.ProjectFolder;

        WebArticle IAdvancedArticleSettingsHolder.Article => Article;

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

        MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => advancedArticleSettingsControl.RssCheckEdit;

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => advancedArticleSettingsControl.MoreLinkEdit;

        /// <summary>
        /// The form loses _distance plus the panel height, and tempControl gains the same amount.
        /// With the designer sizes and the RSS box kept, that is 17 + 51 = 68 pixels.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // The gap must be measured before any size or visibility change, because the later
            // steps shift these controls.
            _distance = advancedArticleSettingsControl.Top - tempControl.Bottom;
            var oldHeight = advancedArticleSettingsControl.Height;
            if (!hasRssCheckEdit)
            {
                // Hiding the RSS box shrinks the panel, so the form first gives up that height
                // difference. The later subtraction then uses the smaller panel height.
                advancedArticleSettingsControl.HideRssCheckEdit();

                var newHeight = advancedArticleSettingsControl.Height;
                var delta = oldHeight - newHeight;
                Height = Height - delta;
                tempControl.Height += delta;
            }
            advancedArticleSettingsControl.Visible = false;
            Height = Height - (_distance + advancedArticleSettingsControl.Height);
            tempControl.Height += _distance + advancedArticleSettingsControl.Height;
            // The hidden panel is placed _distance below the enlarged tempControl, so Expand can
            // reveal it by growing Height alone.
            advancedArticleSettingsControl.Top = tempControl.Bottom + _distance;
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
            // Pinning both controls to the top keeps the animated height change from stretching
            // tempControl or moving the bottom-anchored panel. The original anchors return in the
            // completion callback.
            disableAnchors();
            advancedArticleSettingsControl.Visible = true;
            // The target adds back exactly the amount InitiallyCollapse removed, as long as the
            // panel height has not changed since then.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                buttonOptions.Checked = true;
            })
            , this, nameof(Height), Height + _distance + advancedArticleSettingsControl.Height).run();
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
            disableAnchors();
            // The panel stays visible while the form shrinks, and is hidden only when the
            // transition completes.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                advancedArticleSettingsControl.Visible = false;
                buttonOptions.Checked = false;
            })
            , this, nameof(Height), Height - _distance - advancedArticleSettingsControl.Height).run();
        }

        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // The current selection is written into Article before the advanced dialog opens, so
            // that dialog works on the value as shown.
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;

            using (var form = new ArticleEditFormAdvanced())
            {
                form.Initialize(Article, null, null);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI(null);
                    _ghostIndicatorController.CheckAdd(true);
                    // After OK, the control is reloaded from Article so that it shows the
                    // article's value after the dialog.
                    itemTemplateControl.ControlValue = Article.ItemTemplateName;
                    return DialogResult.OK;
                }
                return DialogResult.Cancel;
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The window caption comes from the article style and replaces the designer Text.
            Text = Article.GetStyle().UINameIntelligent;
            itemTemplateControl.Initialize(Article);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            itemTemplateControl.ControlValue = Article.ItemTemplateName;

            // The preview button appears only for an existing article, only when the ghost
            // indicator is not active, and only when quick preview is enabled.
            buttonQuickPreviewRenderer.Visible = !IsNew && !_ghostIndicatorController.IsActive && QuickPreviewPageRenderer.IsEnabled;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // A null ControlValue stays null after the cast, while a non-string value would throw
            // InvalidCastException.
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
        }

        private void disableAnchors()
        {
            // Each call must be paired with enableAnchors, because a second call first would
            // overwrite the saved anchors with the top-only ones.
            _tempControlAnchor = tempControl.Anchor;
            _advancedArticleSettingsControlAnchor = advancedArticleSettingsControl.Anchor;
            tempControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            advancedArticleSettingsControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        }

        private void enableAnchors()
        {
            tempControl.Anchor = _tempControlAnchor;
            advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
        }

        private void buttonQuickPreviewRenderer_Click(object sender, EventArgs e)
        {
            DoPreview();
        }

        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        private void ShopArticleDetailsWidgetEditForm_Load(object sender, EventArgs e)
        {
            // This runs on Load, after InitializeComponent and after Article is assigned, so the
            // controller sees the finished form and its article.
            _advancedArticleSettingsController.Connect(this);
            PerformUpdateUI(null);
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
        /// Builds the designer layout. contentPanel fills the form with 16 pixels of padding above
        /// a 44-pixel bottom panel, so the client size is 224 + 44 = 268 high. tempControl is
        /// anchored on all sides and the advanced panel at the bottom, which InitiallyCollapse and
        /// disableAnchors rely on.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ShopArticleDetailsWidgetEditForm));
            contentPanel = new MyPanelControl();
            tempControl = new Panel();
            itemTemplateControl = new ItemTemplateSelectUserControlWithImage();
            myLabelControl1 = new MyLabelControl();
            myLabelControl3 = new MyLabelControl();
            advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
            formBottomPanel1 = new FormBottomPanel();
            buttonOK = new MySimpleButton();
            buttonQuickPreviewRenderer = new MyFormFooterSimpleButton();
            buttonOptions = new MyFormFooterCheckButton();
            buttonCancel = new MySimpleButton();
            ((ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            tempControl.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // contentPanel
            // 
            contentPanel.Appearance.BackColor = Color.Transparent;
            contentPanel.Appearance.Options.UseBackColor = true;
            contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            contentPanel.Controls.Add(tempControl);
            contentPanel.Controls.Add(advancedArticleSettingsControl);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(0, 0);
            contentPanel.Name = "contentPanel";
            contentPanel.Padding = new Padding(16);
            contentPanel.Size = new Size(498, 224);
            contentPanel.TabIndex = 0;
            // 
            // tempControl
            // 
            tempControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tempControl.Controls.Add(itemTemplateControl);
            tempControl.Controls.Add(myLabelControl1);
            tempControl.Controls.Add(myLabelControl3);
            tempControl.Location = new Point(19, 19);
            tempControl.Name = "tempControl";
            tempControl.Size = new Size(460, 121);
            tempControl.TabIndex = 1;
            // 
            // itemTemplateControl
            // 
            itemTemplateControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            itemTemplateControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            itemTemplateControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            itemTemplateControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            itemTemplateControl.Appearance.Options.UseBackColor = true;
            itemTemplateControl.Appearance.Options.UseFont = true;
            itemTemplateControl.Appearance.Options.UseForeColor = true;
            itemTemplateControl.ControlValue = null;
            itemTemplateControl.IsModified = false;
            itemTemplateControl.Location = new Point(0, 70);
            itemTemplateControl.Name = "itemTemplateControl";
            itemTemplateControl.Size = new Size(460, 30);
            itemTemplateControl.TabIndex = 2;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Appearance.Options.UseForeColor = true;
            myLabelControl1.Appearance.Options.UseTextOptions = true;
            myLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            myLabelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            myLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(0, 0);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(460, 40);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Konfigurieren Sie hier den Platzhalter, an dessen Stelle später Details der einzelnen Artikel angezeigt werden.";
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl3.Appearance.Options.UseFont = true;
            myLabelControl3.Appearance.Options.UseForeColor = true;
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new Point(0, 49);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new Size(73, 19);
            myLabelControl3.TabIndex = 1;
            myLabelControl3.Text = "Darstellung:";
            // 
            // advancedArticleSettingsControl
            // 
            advancedArticleSettingsControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            advancedArticleSettingsControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            advancedArticleSettingsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            advancedArticleSettingsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            advancedArticleSettingsControl.Location = new Point(19, 157);
            advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            advancedArticleSettingsControl.Size = new Size(460, 51);
            advancedArticleSettingsControl.TabIndex = 2;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonQuickPreviewRenderer);
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 224);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(498, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(293, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 28);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonQuickPreviewRenderer
            // 
            buttonQuickPreviewRenderer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonQuickPreviewRenderer.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonQuickPreviewRenderer.Appearance.Options.UseFont = true;
            buttonQuickPreviewRenderer.Image = (Image)resources.GetObject("buttonQuickPreviewRenderer.Image");
            buttonQuickPreviewRenderer.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonQuickPreviewRenderer.InternalCaptionOffset = new Point(0, 0);
            buttonQuickPreviewRenderer.InternalImageOffset = new Point(0, 0);
            buttonQuickPreviewRenderer.Location = new Point(45, 8);
            buttonQuickPreviewRenderer.Name = "buttonQuickPreviewRenderer";
            buttonQuickPreviewRenderer.Size = new Size(28, 28);
            buttonQuickPreviewRenderer.TabIndex = 3;
            buttonQuickPreviewRenderer.ToolTip = "Vorschau (F5)";
            buttonQuickPreviewRenderer.Click += new EventHandler(buttonQuickPreviewRenderer_Click);
            // 
            // buttonOptions
            // 
            buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.Image = (Image)resources.GetObject("buttonOptions.Image");
            buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonOptions.InternalCaptionOffset = new Point(0, 0);
            buttonOptions.InternalImageOffset = new Point(0, 0);
            buttonOptions.Location = new Point(12, 8);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.Size = new Size(28, 28);
            buttonOptions.TabIndex = 2;
            // 
            // buttonCancel
            // 
            buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(391, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 28);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // ShopArticleDetailsWidgetEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(498, 268);
            Controls.Add(contentPanel);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShopArticleDetailsWidgetEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Shop-Artikel";
            Load += new EventHandler(ShopArticleDetailsWidgetEditForm_Load);
            ((ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            tempControl.ResumeLayout(false);
            tempControl.PerformLayout();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
