/*
 * Edit dialog for a shop basket widget article. It copies the article's item template name and the
 * fields of a surface editor between the article and the dialog's controls, and it folds a lower
 * section (separator line, surface editor, advanced settings) in and out by animating the form
 * height. Setting Article connects the surface editor and resizes the form to the height
 * configured for the article's style. InitiallyCollapse must run before Expand or Collapse,
 * because it records the gap they use. The form also acts as owner and live name/value storage for
 * the hosted dynamic dialog part, and answers key lookups from the surface editor.
 */
#region using 

using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

#endregion


namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.Basket
{
    /// <summary>
    /// <b>ShopBasketWidgetEditForm</b> - Edit form for the shopping basket overview widget
    /// </summary>
    public class ShopBasketWidgetEditForm : ShopArticleEditFormBase, 
                                           IAdvancedArticleSettingsHolder, IDynamicDialogPartOwner, 
                                           IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage
    {
        #region Properties

        /// <summary>
        /// Gets a value indicating whether the changing of the dialog size by code is possible.
        /// </summary>
        protected override bool CanChangeDialogSizeByCode => false;

        /// <summary>
        /// Gets a value indicating whether window information can be saved and restored.
        /// </summary>
        protected internal override bool CanSaveRestoreWindowInformation => false;

        /// <inheritdoc/>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WebArticle Article
        {
            // The getter is protected, so code outside the class hierarchy can assign the article
            // but cannot read it back through this property.
            protected get
            {
                return base.Article;
            }
            set
            {
                // In design mode the setter returns before storing anything, so the designer never
                // connects or resizes against real data.
                if (DesignModeHelper.IsDesignMode) return;
                base.Article = value;
                // Connect is skipped once HasEverConnected reports true, so assigning another
                // article later does not connect the surface editor a second time.
                if (!globalTempControl.HasEverConnected)
                {
                    globalTempControl.Connect(this, Article);
                }

                // The global fields height configured for the article's style sets the size of the
                // surface editor.
                var config = ConfigurationSettingsController.Read(value.GetStyle());
                if (config.GlobalFieldsAreaHeight != globalTempControl.Height)
                {
                    // Example: configured height 120 and control height 62 give delta 58. The
                    // control grows to 120 and the form grows by 58, so the controls around it
                    // keep their space. A smaller configured height gives a negative delta and
                    // shrinks both by the same amount.
                    var delta = config.GlobalFieldsAreaHeight - globalTempControl.Height;
                    globalTempControl.Height += delta;
                    Height = Height + delta;
                }
            }
        }

        #endregion
        #region IDynamicDialogPartOwner Members

        /// <summary>
        /// Each read returns a new, default-constructed configuration object.
        /// </summary>
        DynamicDialogPartConfigurationInformation 
            IDynamicDialogPartOwner.AdditionalConfigurationInformation => 
            new DynamicDialogPartConfigurationInformation();

        #endregion
        #region IAdvancedArticleSettingsHolder Members

        /// <summary>
        /// These explicit members give the inline settings controller the article, the options
        /// toggle button, the form, the area info and the edits inside
        /// advancedArticleSettingsControl. They can only be reached through the interface.
        /// </summary>
        RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle 
            IAdvancedArticleSettingsHolder.Article => Article;

        ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton
             IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        RuntimeBusinessLogic.Layouts.Templates.Files.PageTemplateAreaInfo 
            IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

        ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit 
            IAdvancedArticleSettingsHolder.RssCheckEdit => advancedArticleSettingsControl.RssCheckEdit;

        ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit 
            IAdvancedArticleSettingsHolder.MoreLinkEdit => advancedArticleSettingsControl.MoreLinkEdit;

        /// <summary>
        /// Measures the gap between the item template panel and the separator before anything
        /// moves. With the designer layout, the panel bottom is 19 + 73 = 92 and the separator top
        /// is 109, so the gap is 17.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            _distance = separatorLine.Top - localTempControl.Bottom;
            if (!hasRssCheckEdit)
            {
                // Hides the RSS checkbox only when the caller says there is none.
                advancedArticleSettingsControl.HideRssCheckEdit();
            }

            separatorLine.Visible = false;
            globalTempControl.Visible = false;
            advancedArticleSettingsControl.Visible = false;

            // Removes the part of the content panel from the separator down. With the designer
            // sizes that is 235 - 109 = 126 pixels. Top-anchored controls stay where they are, and
            // bottom-anchored ones move up with the form's bottom edge.
            Height = Height - (contentPanel.Height - separatorLine.Top);

            // Restacks the hidden controls with the measured gap under the item template panel.
            // Expand computes its target height from their positions, so this order matters.
            separatorLine.Top = localTempControl.Bottom + _distance;
            globalTempControl.Top = separatorLine.Bottom + _distance;
            advancedArticleSettingsControl.Top = globalTempControl.Bottom + _distance;
        }

        /// <summary>
        /// Expand and Collapse share _isDuringExpandOrCollapse. A call made while an animation is
        /// still running returns without doing anything.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Expand()
        {
            if (_isDuringExpandOrCollapse) return;
            _isDuringExpandOrCollapse = true;

            // Pins every section control to the top, so growing the form uncovers the lower area
            // instead of dragging the bottom-anchored controls down with it.
            disableAnchors();

            // The controls become visible before the animation starts, so they appear as the form
            // grows.
            separatorLine.Visible = true;
            globalTempControl.Visible = true;
            advancedArticleSettingsControl.Visible = true;

            // The completion callback restores the anchors, shows the toggle as checked and clears
            // the guard. The target height adds the gap plus the distance from the separator top
            // to the bottom of the settings control. Example: gap 17, separator top 109 and
            // settings bottom 226 give a growth of 17 + 117 = 134.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((sender, args) =>
            {
                enableAnchors();
                buttonOptions.Checked = true;
                _isDuringExpandOrCollapse = false;
            }), this, "Height",
                Height + _distance
                + (advancedArticleSettingsControl.Bottom - separatorLine.Top)).run();
        }

        /// <summary>
        /// Mirrors Expand. The controls stay visible while the form shrinks and are hidden only
        /// when the transition finishes.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Collapse()
        {
            if (_isDuringExpandOrCollapse) return;
            _isDuringExpandOrCollapse = true;

            disableAnchors();

            // Subtracts the same amount that Expand adds, so an Expand followed by a Collapse
            // returns to the starting height as long as the controls have not moved in between.
            TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((sender, args) =>
            {
                enableAnchors();
                // The separator line, globalTempControl and the advanced settings control are
                // hidden here.
                separatorLine.Visible = false;
                globalTempControl.Visible = false;
                advancedArticleSettingsControl.Visible = false;
                buttonOptions.Checked = false;
                _isDuringExpandOrCollapse = false;
            }), this, "Height",
                Height - _distance - (advancedArticleSettingsControl.Bottom - separatorLine.Top)).run();
        }

        /// <summary>
        /// Writes the surface editor's template state and the selected item template name into
        /// Article before the advanced dialog edits that same article.
        /// </summary>
        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            globalTempControl.GetItemTemplateNew(false);
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
            using (var form = new ArticleEditFormAdvanced())
            {
                form.Initialize(Article);
                // On OK the surface editor, the UI and the template selector are refreshed from
                // the article. On Cancel nothing is reloaded, and the values already written to
                // Article stay there.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    globalTempControl.SetItemTemplateNew(true);
                    PerformUpdateUI();
                    itemTemplateControl.ControlValue = Article.ItemTemplateName;
                    return DialogResult.OK;
                }
                return DialogResult.Cancel;
            }
        }

        #endregion
        #region Class Members

        /// <summary>
        /// Controller for the inline advanced article settings.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;

        /// <summary>
        /// Temporarily the old anchors for <see cref="localTempControl"/>.
        /// </summary>
        private AnchorStyles _localTempControlAnchor;

        /// <summary>
        /// Temporarily the old anchors for <see cref="advancedArticleSettingsControl"/>.
        /// </summary>
        private AnchorStyles _advancedArticleSettingsControlAnchor;

        /// <summary>
        /// Temporarily the old anchors for <see cref="globalTempControl"/>.
        /// </summary>
        private AnchorStyles _globalTempControlAnchor;

        /// <summary>
        /// Temporarily the old anchors for <see cref="separatorLine"/>.
        /// </summary>
        private AnchorStyles _separatorLineAnchor;

        /// <summary>
        /// Is indicator of expanding or collapsing running
        /// </summary>
        private bool _isDuringExpandOrCollapse = false;

        /// <summary>
        /// Spaces between the controls.
        /// </summary>
        private int _distance;

        /// <summary>
        /// Do the active disabling of all anchor definitions.
        /// </summary>
        private void disableAnchors()
        {
            // remember the old anchors for controls
            _localTempControlAnchor = localTempControl.Anchor;
            // The saved anchors are valid only until enableAnchors runs. A second disableAnchors
            // call before that would overwrite them with the pinned values, and the guard flag in
            // Expand and Collapse prevents such a call.
            _advancedArticleSettingsControlAnchor = advancedArticleSettingsControl.Anchor;
            _globalTempControlAnchor = globalTempControl.Anchor;
            _separatorLineAnchor = separatorLine.Anchor;

            // disable the anchors
            localTempControl.Anchor =
                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Top, Left and Right anchoring keeps each control at its top offset while the
            // animated height changes. Width still follows the form.
            advancedArticleSettingsControl.Anchor =
                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            globalTempControl.Anchor =
                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            separatorLine.Anchor =
                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Do the enabling of all anchor definitions (from the var-storages).
        /// </summary>
        private void enableAnchors()
        {
            // Restores the anchors saved by disableAnchors. Calling it before disableAnchors has
            // ever run would assign the default AnchorStyles values.
            localTempControl.Anchor = _localTempControlAnchor;
            advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
            globalTempControl.Anchor = _globalTempControlAnchor;
            separatorLine.Anchor = _separatorLineAnchor;
        }

        /// <summary>
        /// Do the fill of the dialog with all data from the item, to dialog's controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            // The base class fills the shared article data first. Then the template name and the
            // surface editor fields follow.
            base.FillItemToControls();

            itemTemplateControl.ControlValue = Article.ItemTemplateName;

            coreFillItemToControls();
        }

        /// <summary>
        /// Do the core fill of the dialog with all data from the item, to dialog's controls.
        /// </summary>
        private void coreFillItemToControls()
        {
            // FillControlsToItem runs the same exchange in the opposite direction with the same
            // flag arguments, so the two directions stay symmetric.
            globalTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this);
        }

        /// <summary>
        /// Do the fill of the item with all data from the dialog, to item's properities.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The cast requires ControlValue to be null or a string. Any other type throws
            // InvalidCastException.
            Article.ItemTemplateName = (string)itemTemplateControl.ControlValue;

            globalTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this);
        }

        /// <summary>
        /// Do the initial fill of all controls lists.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // A null style gives a null caption through the null-conditional operator, replacing
            // the designer caption "Warenkorb".
            Text = Article.GetStyle()?.UINameIntelligent;

            // Article must already be set here, because it is dereferenced just above and passed
            // to the template selector.
            itemTemplateControl.Initialize(Article);
        }

        /// <summary>
        /// Handles the click on the OK button.
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            // Only delegates to the base handler. It stays attached because InitializeComponent
            // wires buttonOK.Click to it.
            base.buttonOK_Click(sender, e);
        }

        private void ShopBasketWidgetEditForm_Load(object sender, EventArgs e)
        {
            // Hands this form to the controller as its IAdvancedArticleSettingsHolder, so the
            // controller can drive InitiallyCollapse, Expand, Collapse and ShowMoreDialog.
            _advancedArticleSettingsController.Connect(this);
            
            // Do an initial UI update after form creation, i.e. after loading
            // all data from item to controls
            PerformUpdateUI();
        }

        /// <summary>
        /// Constructor of the shop basket widget edit form
        /// </summary>
        public ShopBasketWidgetEditForm()
        {
            // Outside design mode the surface editor's background is made transparent and the
            // controller is created. In design mode the controller stays null.
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                globalTempControl.BackColor = System.Drawing.Color.Transparent;
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        #endregion
        #region Members of IDynamicDialogPartOwner Interface

        /// <summary>
        /// Gets whether it is allowed to change the height of the specified host
        /// control of the dynamic dialog part during live update. If the returned
        /// value is <b>true</b>, the control shall be expandable in height, such
        /// that the height of the dialog can be adjusted live during the changing
        /// of field values.
        /// </summary>
        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => true;

        /// <summary>
        /// Gets the owning control, i.e. in this case the form itself.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        Control IDynamicDialogPartOwner.OwningControl => this;

        /// <summary>
        /// Gets the host application that owns this dynamic dialog part.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;

        /// <summary>
        /// Is called when the preview needs to be updated. Nothing to do here.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
        }

        /// <summary>
        /// The headline text is null, no extra height delta is added, and the hosted part is not
        /// asked to take focus.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string IDynamicDialogPartOwnerForm.HeadlineText => null;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd => 0;

        /// <summary>
        /// Gets or sets the width of the widest label in the dynamic dialog part that
        /// is hosted within the control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            // Always reads 0, and assigned values are discarded.
            get { return 0; }
            set {}
        }

        /// <summary>
        /// Notifies the hosting control that the value of the specified image edit control,
        /// which is a part of the control hierarchy of a dynamic dialog, has changed.
        /// </summary>
        /// <param name="fieldDefinition">The field definition defining the image edit.</param>
        /// <param name="control">The control of the image edit.</param>
        /// <param name="newControlValue">The new value of the image edit's control.</param>
        /// <param name="isLive">Specifies whether the change notification is going on during
        /// a live update phase, or at the end of the update phase.</param>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(
            WebStyleFieldDefinitionBase fieldDefinition,
            object control,
            object newControlValue, bool isLive)
        {
            // Each notification creates a new controller. The change is reported in an article
            // context identified by the edited article's ID, together with the field definition
            // and the new value.
            ControlValueLiveChangingController controller = new ControlValueLiveChangingController();
            controller.HandleControlValueChanged(
                new LiveChangingContext
                {
                    ContextID = Article.ID,
                    ContextType = LiveChangingContextType.Article
                }, fieldDefinition, newControlValue);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool IDynamicDialogPartOwner.WantSetFocus => false;

        /// <summary>
        /// Gets the owning article for the dynamic dialog part. For standalone
        /// dialog parts, this might be null.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        WebArticle IDynamicDialogPartOwner.ArticleToEdit => Article;

        /// <summary>
        /// Gets whether the dynamic dialog should avoid aything regarding to labels.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool IDynamicDialogPartOwner.NoLabels => false;

        /// <summary>
        /// Gets the owning web project of the dialog part.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        RuntimeBusinessLogic.Webbing.Projects.WebProject IDynamicDialogPartOwner.WebProject => Article.WebProject;

        /// <summary>
        /// Gets the page which sort of contains the article the dialog part
        /// is used for (if any).
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        WebPage IDynamicDialogPartOwner.Page
        {
            get
            {
                // Reads through the interface's ArticleToEdit, so a null article gives a null page
                // instead of an exception.
                var article = ((IDynamicDialogPartOwner) this).ArticleToEdit;
                return article == null ? null : article.Page;
            }
        }

        /// <summary>
        /// Gets the live storage for live conextual data modifications.
        /// </summary>
        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;

        /// <summary>
        /// Gets the owning control, i.e. in this case the form itself.
        /// </summary>
        Control IDynamicDialogPartOwnerForm.OwnerControl => this;

        /// <summary>
        /// Gets whether this form can adjust its height or at least the height
        /// of its owning control. Be aware, that the height might be dictated
        /// by an external agency.
        /// </summary>
        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
        {
            get
            {
                // A style that forces a fixed dialog height disables height adjustment. A missing
                // style allows it.
                WebArticleStyle style = Style;
                if (null != style)
                {
                    // has the style a mandatory dialog height defined?
                    if (style.UseDialogHeight)
                        return false;
                }
                return true;
            }
        }
        #endregion

        /// <summary>
        /// The value comes from the surface editor's control data for the key. The method returns
        /// whatever ReadControlData places in its out parameter.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            globalTempControl.ReadControlData(key, out var resultValue, false, false,
                new AdditionalExchangeOptions());
            return resultValue;
        }

        /// <summary>
        /// This storage has no parent and no children, so lookups end at this form.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls. localTempControl holds the label and the item template
        /// selector, and globalTempControl is the surface editor below the separator line.
        /// </summary>
        private MyPanelControl contentPanel;
        private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonOK;
        private MyFormFooterCheckButton buttonOptions;
        private MySimpleButton buttonCancel;
        private Panel localTempControl;
        private ItemTemplateSelectUserControlWithImage itemTemplateControl;
        private MyLabelControl myLabelControl3;
        private FormTopHorizontalLine formTopHorizontalLine;
        private SymlinkInfoControl symlinkInfoControl1;
        private LineUserControl separatorLine;
        private ArticleSurfaceEditorUserControl globalTempControl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ShopBasketWidgetEditForm));
            contentPanel = new MyPanelControl();
            globalTempControl = new ArticleSurfaceEditorUserControl();
            separatorLine = new LineUserControl();
            localTempControl = new Panel();
            itemTemplateControl = new ItemTemplateSelectUserControlWithImage();
            myLabelControl3 = new MyLabelControl();
            advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
            formBottomPanel1 = new FormBottomPanel();
            buttonOK = new MySimpleButton();
            buttonOptions = new MyFormFooterCheckButton();
            buttonCancel = new MySimpleButton();
            formTopHorizontalLine = new FormTopHorizontalLine();
            symlinkInfoControl1 = new SymlinkInfoControl();
            ((ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            localTempControl.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // contentPanel
            // 
            contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            contentPanel.Appearance.Options.UseBackColor = true;
            contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            contentPanel.Controls.Add(globalTempControl);
            contentPanel.Controls.Add(separatorLine);
            contentPanel.Controls.Add(localTempControl);
            contentPanel.Controls.Add(advancedArticleSettingsControl);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new System.Drawing.Point(0, 33);
            contentPanel.Name = "contentPanel";
            contentPanel.Padding = new Padding(16);
            contentPanel.Size = new System.Drawing.Size(492, 235);
            contentPanel.TabIndex = 0;
            // 
            // globalTempControl
            // 
            globalTempControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            globalTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            globalTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            globalTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            globalTempControl.Appearance.Options.UseBackColor = true;
            globalTempControl.Appearance.Options.UseFont = true;
            globalTempControl.Appearance.Options.UseForeColor = true;
            globalTempControl.AutoScrollPositionX = 0;
            globalTempControl.AutoScrollPositionY = 0;
            globalTempControl.Location = new System.Drawing.Point(19, 126);
            globalTempControl.Margin = new Padding(0);
            globalTempControl.Name = "globalTempControl";
            globalTempControl.Size = new System.Drawing.Size(454, 62);
            globalTempControl.TabIndex = 2;
            // 
            // separatorLine
            // 
            separatorLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            separatorLine.Location = new System.Drawing.Point(-46, 109);
            separatorLine.Margin = new Padding(0);
            separatorLine.Name = "separatorLine";
            separatorLine.Size = new System.Drawing.Size(584, 1);
            separatorLine.TabIndex = 1;
            // 
            // localTempControl
            // 
            localTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            localTempControl.Controls.Add(itemTemplateControl);
            localTempControl.Controls.Add(myLabelControl3);
            localTempControl.Location = new System.Drawing.Point(19, 19);
            localTempControl.Name = "localTempControl";
            localTempControl.Size = new System.Drawing.Size(454, 73);
            localTempControl.TabIndex = 0;
            // 
            // itemTemplateControl
            // 
            itemTemplateControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            itemTemplateControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            itemTemplateControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemTemplateControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            itemTemplateControl.Appearance.Options.UseBackColor = true;
            itemTemplateControl.Appearance.Options.UseFont = true;
            itemTemplateControl.Appearance.Options.UseForeColor = true;
            itemTemplateControl.AutoScrollPositionX = 0;
            itemTemplateControl.AutoScrollPositionY = 0;
            itemTemplateControl.ControlValue = null;
            itemTemplateControl.IsModified = false;
            itemTemplateControl.Location = new System.Drawing.Point(0, 21);
            itemTemplateControl.Name = "itemTemplateControl";
            itemTemplateControl.Size = new System.Drawing.Size(454, 50);
            itemTemplateControl.TabIndex = 1;
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            myLabelControl3.Appearance.Options.UseFont = true;
            myLabelControl3.Appearance.Options.UseForeColor = true;
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new System.Drawing.Point(0, 0);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new System.Drawing.Size(73, 19);
            myLabelControl3.TabIndex = 0;
            myLabelControl3.Text = "Darstellung:";
            // 
            // advancedArticleSettingsControl
            // 
            advancedArticleSettingsControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            advancedArticleSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            advancedArticleSettingsControl.AutoScrollPositionX = 0;
            advancedArticleSettingsControl.AutoScrollPositionY = 0;
            advancedArticleSettingsControl.Location = new System.Drawing.Point(16, 199);
            advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            advancedArticleSettingsControl.Size = new System.Drawing.Size(460, 20);
            advancedArticleSettingsControl.TabIndex = 3;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 268);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(492, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOK.Location = new System.Drawing.Point(279, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonOptions
            // 
            buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonOptions.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonOptions.ImageOptions.SvgImage");
            buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOptions.Location = new System.Drawing.Point(15, 9);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonOptions.Size = new System.Drawing.Size(26, 26);
            buttonOptions.TabIndex = 2;
            buttonOptions.TabStop = false;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCancel.Location = new System.Drawing.Point(378, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(492, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // symlinkInfoControl1
            // 
            symlinkInfoControl1.BackColor = System.Drawing.Color.White;
            symlinkInfoControl1.Cursor = Cursors.Default;
            symlinkInfoControl1.Dock = DockStyle.Top;
            symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
            symlinkInfoControl1.Name = "symlinkInfoControl1";
            symlinkInfoControl1.Size = new System.Drawing.Size(492, 32);
            symlinkInfoControl1.TabIndex = 2;
            symlinkInfoControl1.TabStop = false;
            // 
            // ShopBasketWidgetEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(492, 312);
            Controls.Add(contentPanel);
            Controls.Add(symlinkInfoControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShopBasketWidgetEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Warenkorb";
            Load += ShopBasketWidgetEditForm_Load;
            ((ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            localTempControl.ResumeLayout(false);
            localTempControl.PerformLayout();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
