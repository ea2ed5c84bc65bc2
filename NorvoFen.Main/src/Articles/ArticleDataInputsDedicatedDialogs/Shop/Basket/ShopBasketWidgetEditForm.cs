/*
 * Provides the edit dialog for a shop basket widget article, where the user picks the item
 * template and can open an inline panel of advanced article settings. Assigning Article connects
 * the ghost indicator controller to the form's panel and buttons, and the Load handler connects
 * the inline advanced-settings controller to the form. The explicit IAdvancedArticleSettingsHolder
 * members give holders of that interface the options button, the settings editors, and the
 * initial-collapse, expand, collapse and more-dialog operations. FillItemToControls and
 * FillControlsToItem copy ItemTemplateName between the article and itemTemplateControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.Skinning.CustomButton.FooterCheck;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.Basket
{
    public class ShopBasketWidgetEditForm : ShopArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Created only outside design mode, so in the designer this field and the ghost controller
        /// stay null.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        private readonly GhostIndicatorController _ghostIndicatorController;

        /// <summary>
        /// Vertical gap between tempControl's bottom and the settings control's top, measured once
        /// in InitiallyCollapse. Expand and Collapse reuse it for their height change. With the
        /// designer layout it is 106 - (19 + 73) = 14.
        /// </summary>
        private int _distance;
        /// <summary>
        /// Holds the anchor saved by disableAnchors until enableAnchors puts it back; the field
        /// below does the same for tempControl.
        /// </summary>
        private AnchorStyles _advancedArticleSettingsControlAnchor;
        private AnchorStyles _tempControlAnchor;

        private IContainer components;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl contentPanel;
        private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonQuickPreviewRenderer;
        private MyFormFooterCheckButton buttonOptions;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private Panel tempControl;
        private ItemTemplateSelectUserControlWithImage itemTemplateControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;

        // ------------------------------------------------
        // constructors
        // ------------------------------------------------

        public ShopBasketWidgetEditForm()
        {
            // Runs first so every control exists before the controllers are built or Article is
            // assigned.
            InitializeComponent();

            if (!DesignMode)
            {
                _ghostIndicatorController = new GhostIndicatorController();
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        // ------------------------------------------------
        // public properties
        // ------------------------------------------------

        protected override bool CanChangeDialogSizeByCode
        {
            // Returns false so base-class code does not resize the dialog; in this class the
            // height changes only in InitiallyCollapse, Expand and Collapse.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false, so window size and position are not saved or restored for this dialog.
        /// </summary>
        protected internal override bool CanSaveRestoreWindowInformation
        {
            get
            {
                return false;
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
                // In design mode the assigned value is dropped and base.Article is left unchanged.
                if (!DesignMode)
                {
                    // Stored before Connect, so the Article getter passed to Connect already
                    // returns the new value.
                    base.Article = value;

                    // --- ghost stuff ---

                    _ghostIndicatorController.Connect(
                        calculateMinContentHeight,
                        Article,
                        this,
                        contentPanel,
                        buttonOK,
                        buttonCancel,
                        buttonOptions);

                    // These handlers are attached again on every assignment of Article.
                    _ghostIndicatorController.Unghost += (a, b) =>
                    {
                        advancedArticleSettingsControl.NotifyUnghost();
                    };

                    _ghostIndicatorController.EditOriginal += (a, b) =>
                    {
                        CancelAndEditOriginal();
                    };

                    // Called with false here and with true once the advanced dialog in
                    // ShowMoreDialog returns OK.
                    _ghostIndicatorController.CheckAdd(false);

                    // --- ghost stuff ---
                }
            }
        }

        // ------------------------------------------------
        // private methods
        // ------------------------------------------------

        private int calculateMinContentHeight()
        {
            // Callback handed to the ghost controller; it always reports a minimum content height
            // of 0.
            return 0;
        }

        // --

        private WebProjectFolder ProjectFolder
        {
            get
            {
                // Null when there is no article or the article has no page.
                return Article?.Page?.ProjectFolder;
            }
        }

        // --

        /// <summary>
        /// WebArticle IAdvancedArticleSettingsHolder.Article
        /// </summary>
        WebArticle IAdvancedArticleSettingsHolder.Article
        {
            get
            {
                return Article;
            }
        }

        /// <summary>
        /// MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
        /// </summary>
        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
        {
            get
            {
                return buttonOptions;
            }
        }

        /// <summary>
        /// ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
        /// </summary>
        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
        /// </summary>
        NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files.PageTemplateAreaInfo
            IAdvancedArticleSettingsHolder.AreaInfo
        {
            get
            {
                return AreaInfo;
            }
        }

        /// <summary>
        /// MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
        /// </summary>
        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit 
            IAdvancedArticleSettingsHolder.InheritCheckEdit
        {
            get
            {
                return advancedArticleSettingsControl.InheritCheckEdit;
            }
        }

        /// <summary>
        /// MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
        /// </summary>
        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit
            IAdvancedArticleSettingsHolder.RssCheckEdit
        {
            get
            {
                return advancedArticleSettingsControl.RssCheckEdit; 
            }
        }

        /// <summary>
        /// MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
        /// </summary>
        SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit
            IAdvancedArticleSettingsHolder.MoreLinkEdit
        {
            get
            {
                return advancedArticleSettingsControl.MoreLinkEdit;
            }
        }

        /// <summary>
        /// IAdvancedArticleSettingsHolder.InitiallyCollapse
        /// </summary>
        /// <param name="hasRssCheckEdit">yes or no</param>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // Example with the designer layout: _distance = 14 and originalAemoreHeight = 51, so
            // the form loses 65 pixels. If the RSS editor is hidden, the height it frees goes to
            // tempControl and the settings control moves down by the same amount. The last two
            // lines size tempControl and place the hidden control one _distance below it, so
            // Expand grows the form by exactly _distance plus that control's height.
            _distance =
                advancedArticleSettingsControl.Top-tempControl.Bottom;
            var originalAemoreHeight = advancedArticleSettingsControl.Height;

            if (hasRssCheckEdit==false)
            {
                advancedArticleSettingsControl.HideRssCheckEdit();
                var normalAemoreHeight = advancedArticleSettingsControl.Height;

                var waste = originalAemoreHeight-normalAemoreHeight;
                tempControl.Height += waste;
                advancedArticleSettingsControl.Top += waste;
            }

            this.Height = Height - (_distance+originalAemoreHeight);
            advancedArticleSettingsControl.Visible = false;

            tempControl.Height += _distance+advancedArticleSettingsControl.Height;
            advancedArticleSettingsControl.Top = tempControl.Bottom+_distance;
        }

        /// <summary>
        /// IAdvancedArticleSettingsHolder.Expand
        /// </summary>
        void IAdvancedArticleSettingsHolder.Expand()
        {
            // Top-based anchors keep tempControl from stretching and hold the settings control in
            // place while the animated height change runs. The completion callback restores the
            // saved anchors and checks the options button.
            disableAnchors();
            advancedArticleSettingsControl.Visible = true;
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition(
                (a,b)=>
                {
                    enableAnchors();
                    buttonOptions.Checked = true;
                }),
                    this,
                    "Height",
                    Height + _distance + advancedArticleSettingsControl.Height).run();
        }

        /// <summary>
        /// IAdvancedArticleSettingsHolder.Collapse
        /// </summary>
        void IAdvancedArticleSettingsHolder.Collapse()
        {
            // The control is hidden only in the completion callback, so it stays visible while the
            // form shrinks. The target height is the reverse of Expand's, e.g. Height - 14 - 51.
            disableAnchors();
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition(
                (a,b)=>
                {
                    enableAnchors();
                    advancedArticleSettingsControl.Visible = false;
                    buttonOptions.Checked = false;
                }),
                    this,
                    "Height",
                    Height - _distance - advancedArticleSettingsControl.Height).run();
        }

        /// <summary>
        /// IAdvancedArticleSettingsHolder.ShowMoreDialog
        /// </summary>
        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // redirect the article first
            Article.ItemTemplateName =
                (string)itemTemplateControl.ControlValue;

            // The using block disposes the advanced dialog whether it returns OK or Cancel. The
            // selector value is copied into Article just before this, so the dialog starts from
            // the template the user picked even if it is not saved yet.
            using (var form = new ArticleEditFormAdvanced())
            {
                form.Initialize(Article, null, null);
                if (form.ShowDialog(this)==DialogResult.OK)
                {
                    PerformUpdateUI(null);
                    _ghostIndicatorController.CheckAdd(true);

                    // Reloads the selector from the article so it matches Article after the
                    // advanced dialog has run.
                    itemTemplateControl.ControlValue = Article.ItemTemplateName;

                    return DialogResult.OK;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }
        }

        // --

        private void disableAnchors()
        {
            // The saved anchors are overwritten on each call, so every disableAnchors must be
            // followed by enableAnchors before it is called again. Otherwise the temporary
            // Top|Left|Right anchors would be saved and later restored.
            _tempControlAnchor =
                tempControl.Anchor;
            _advancedArticleSettingsControlAnchor =
                advancedArticleSettingsControl.Anchor;

            // disable anchors
            tempControl.Anchor = AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
            advancedArticleSettingsControl.Anchor = AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
        }

        private void enableAnchors()
        {
            // enable anchors
            tempControl.Anchor = _tempControlAnchor;
            advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            itemTemplateControl.ControlValue =
                Article.ItemTemplateName;

            // The preview button is shown only for an article that is not new, only while the
            // ghost indicator is inactive, and only when quick preview rendering is enabled.
            buttonQuickPreviewRenderer.Visible =
                (IsNew==false &&
                    _ghostIndicatorController.IsActive==false &&
                    QuickPreviewPageRenderer.IsEnabled);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The cast turns a null selection into a null template name. Any non-string value
            // throws InvalidCastException.
            Article.ItemTemplateName =
                (string)itemTemplateControl.ControlValue;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The designer caption is replaced by the UI name of the article's style.
            Text = Article.GetStyle().UINameIntelligent;

            // The selector is initialized here against the current Article, before
            // FillItemToControls writes its value.
            itemTemplateControl.Initialize(Article);
        }

        private void buttonQuickPreviewRenderer_Click(object sender, EventArgs e)
        {
            DoPreview();
        }

        /// <summary>
        /// Only delegates to the base handler. The OK button also carries DialogResult.OK, which is
        /// what closes the dialog.
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        private void ShopBasketWidgetEditForm_Load(object sender, EventArgs e)
        {
            // The form passes itself as the IAdvancedArticleSettingsHolder. This happens at Load,
            // after the constructor has created the controller.
            _advancedArticleSettingsController.Connect(this);
            PerformUpdateUI(null);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form disposes its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In the designer layout, tempControl is anchored on all four sides and the settings
        /// control only to the bottom. A change in form height therefore stretches tempControl and
        /// moves the settings control, which is why Expand and Collapse switch to top anchors while
        /// they animate. AcceptButton and CancelButton tie Enter and Escape to the OK and Cancel
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ShopBasketWidgetEditForm));
            this.contentPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.tempControl = new Panel();
            this.itemTemplateControl = new ItemTemplateSelectUserControlWithImage();
            this.myLabelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonQuickPreviewRenderer = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonOptions = new MyFormFooterCheckButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            ((ISupportInitialize)(this.contentPanel)).BeginInit();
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
            this.contentPanel.Size = new Size(492, 173);
            this.contentPanel.TabIndex = 0;
            // 
            // tempControl
            // 
            this.tempControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tempControl.Controls.Add(this.itemTemplateControl);
            this.tempControl.Controls.Add(this.myLabelControl3);
            this.tempControl.Location = new Point(19, 19);
            this.tempControl.Name = "tempControl";
            this.tempControl.Size = new Size(454, 73);
            this.tempControl.TabIndex = 1;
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
            this.itemTemplateControl.Location = new Point(0, 21);
            this.itemTemplateControl.Name = "itemTemplateControl";
            this.itemTemplateControl.Size = new Size(454, 30);
            this.itemTemplateControl.TabIndex = 1;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new Point(0, 0);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new Size(73, 19);
            this.myLabelControl3.TabIndex = 0;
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
            this.advancedArticleSettingsControl.Location = new Point(16, 106);
            this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            this.advancedArticleSettingsControl.Size = new Size(460, 51);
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
            this.formBottomPanel1.Location = new Point(0, 173);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(492, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(287, 8);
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
            this.buttonQuickPreviewRenderer.Image = ((Image)(resources.GetObject("buttonQuickPreviewRenderer.Image")));
            this.buttonQuickPreviewRenderer.ImageLocation = ImageLocation.MiddleCenter;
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
            this.buttonOptions.Image = ((Image)(resources.GetObject("buttonOptions.Image")));
            this.buttonOptions.ImageLocation = ImageLocation.MiddleCenter;
            this.buttonOptions.InternalCaptionOffset = new Point(0, 0);
            this.buttonOptions.InternalImageOffset = new Point(0, 0);
            this.buttonOptions.Location = new Point(12, 8);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new Size(28, 28);
            this.buttonOptions.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(385, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // ShopBasketWidgetEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(492, 217);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopBasketWidgetEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warenkorb";
            this.Load += new EventHandler(this.ShopBasketWidgetEditForm_Load);
            ((ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.tempControl.ResumeLayout(false);
            this.tempControl.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
