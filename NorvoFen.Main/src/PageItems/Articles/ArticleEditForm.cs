/*
 * Runs the dialog that edits an article page item: a headline editor for the item's name and a
 * surface editor for the item's other fields, plus a collapsible strip of advanced settings.
 * Setting Article wires the ghost indicator and connects the surface editor. Load then connects
 * the inline advanced-settings controller, which calls back through IAdvancedArticleSettingsHolder
 * to collapse, expand or open the advanced dialog. Data moves between controls and item through
 * FillItemToControls and FillControlsToItem, and any close other than OK writes the controls into
 * the item and autosaves it. The _isDuringAutoSaveOrRestore flag is shared across these paths: it
 * turns off name validation and is passed negated to every template and data-exchange call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using Transitions;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageItems.Common.Main;
using NorvoFen.Main.PageItems.Helper;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.Main.PageItems.PageItemDataInputs.Link;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.PageItems.Common.DataExchange;
using NorvoFen.Main.PageItems.Articles.Inheritance;
using NorvoFen.RuntimeBase.App;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.PageItems.Articles
{
    /// <summary>
    /// Also serves as dynamic-dialog owner and live name-value storage for the surface editor, so
    /// the editor can query layout, project, page and current field values from this form.
    /// </summary>
    public class ArticleEditForm : PageItemArticleEditFormBase, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Created only outside the designer; connected to this form in Load.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        private readonly GhostIndicatorController _ghostIndicatorController;
        private AnchorStyles _advancedArticleSettingsControlAnchor;

        /// <summary>
        /// Vertical gap between the surface editor's bottom and the advanced settings' top,
        /// measured once in InitiallyCollapse and reused as part of every expand and collapse
        /// height change.
        /// </summary>
        private int _distance;
        /// <summary>
        /// True while autosave or restore runs; always restored to its previous value in a finally
        /// block.
        /// </summary>
        private bool _isDuringAutoSaveOrRestore;
        /// <summary>
        /// Anchors saved by disableAnchors so enableAnchors can put them back after a height
        /// transition.
        /// </summary>
        private AnchorStyles _tempControlAnchor;

        private IContainer components;
        private MyPanelControl contentPanel;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyLabelControl nameLabel;
        private FormBottomPanel formBottomPanel1;
        private PageItemSurfaceEditorUserControl tempControl;
        private SingleHeadlineUserControl nameTextBox;
        private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private MyFormFooterCheckButton buttonOptions;

        public ArticleEditForm()
        {
            InitializeComponent();

            // Both controllers stay null in the designer, so members that use them only work at
            // runtime.
            if (!DesignMode)
            {
                tempControl.BackColor = Color.Transparent;

                _ghostIndicatorController = new GhostIndicatorController();
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override WebArticle Article
        {
            get { return base.Article; }
            // Each assignment subscribes the Unghost, EditOriginal, MinHeightOfHostControlSet and
            // Shown handlers again; only the surface editor's Connect is guarded, by
            // HasEverConnected.
            set
            {
                base.Article = value;

                _ghostIndicatorController.Connect(calculateMinContentHeight, Article, this, contentPanel, buttonOK,
                                                 buttonCancel, new Control[] { buttonOptions });

                _ghostIndicatorController.Unghost += delegate
                    {
                        // Pushes the item template into the surface editor; the argument is false
                        // while autosave or restore runs.
                        tempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
                        advancedArticleSettingsControl.NotifyUnghost();
                    };
                _ghostIndicatorController.EditOriginal += delegate
                    {
                        CancelAndEditOriginal();
                    };

                if (!tempControl.HasEverConnected)
                {
                    tempControl.Connect(this, Article, null);
                }

                // CheckAdd(false) runs at most once, whichever comes first: the surface editor
                // reporting its minimum height or the form being shown, because HasEverAdded
                // guards both handlers.
                tempControl.MinHeightOfHostControlSet += delegate
                    {
                        if (!_ghostIndicatorController.HasEverAdded)
                        {
                            _ghostIndicatorController.CheckAdd(false);
                        }
                    };

                Shown += delegate
                    {
                        if (!_ghostIndicatorController.HasEverAdded)
                        {
                            _ghostIndicatorController.CheckAdd(false);
                        }
                    };
            }
        }

        /// <summary>
        /// Callback for the ghost indicator: the minimum content height is the surface editor's
        /// current height.
        /// </summary>
        private int calculateMinContentHeight()
        {
            return tempControl.Height;
        }

        protected override WebStyleBase Style
        {
            // Null when no article is set; CanAdjustFormHeight treats null as "no style
            // restriction".
            get { return Article == null ? null : Article.ElementStyle; }
        }

        #region Implementation of IAdvancedArticleSettingsHolder

        WebArticle IAdvancedArticleSettingsHolder.Article
        {
            get { return Article; }
        }

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
        {
            get { return buttonOptions; }
        }

        PageItemArticleEditFormBase IAdvancedArticleSettingsHolder.Form
        {
            get { return this; }
        }

        WebPageAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
        {
            get { return AreaInfo; }
        }

        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.
            InheritCheckEdit
        {
            get { return advancedArticleSettingsControl.InheritCheckEdit; }
        }

        SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.
            RssCheckEdit
        {
            get { return advancedArticleSettingsControl.RssCheckEdit; }
        }

        SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.
            MoreLinkEdit
        {
            get { return advancedArticleSettingsControl.MoreLinkEdit; }
        }

        /// <summary>
        /// With the designer layout, advanced top 405 minus editor bottom 53+339=392 gives
        /// _distance 13. If hiding the RSS box shrinks the strip from 51 to, say, 31, the 20 pixels
        /// go to the editor and the strip moves down by 20. The strip is then hidden, and the
        /// editor grows by 13 plus the strip height to fill its space; without the RSS step that is
        /// 339+13+51=403. The strip is parked 13 below the editor's new bottom, so the form height
        /// never changes here.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            _distance = advancedArticleSettingsControl.Top - tempControl.Bottom;

            var asch = advancedArticleSettingsControl.Height;
            if (!hasRssCheckEdit)
            {
                advancedArticleSettingsControl.HideRssCheckEdit();

                int asch2 = advancedArticleSettingsControl.Height;
                int delta = asch - asch2;
                tempControl.Height += delta;
                advancedArticleSettingsControl.Top += delta;
            }

            advancedArticleSettingsControl.Visible = false;

            tempControl.Height += _distance + advancedArticleSettingsControl.Height;
            advancedArticleSettingsControl.Top = tempControl.Bottom + _distance;
        }

        /// <summary>
        /// The editor is anchored to the bottom and the strip to the bottom, so anchors are
        /// switched to Top|Left|Right first; otherwise growing the form would stretch the editor
        /// instead of revealing the strip. The form grows by _distance plus the strip height, e.g.
        /// 13+51=64, and the anchors and checked state are restored when the transition ends.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Expand()
        {
            disableAnchors();

            advancedArticleSettingsControl.Visible = true;

            TransitionHelper.Add(
                TransitionHelper.CreateExpandCollapseTransition(delegate
                    {
                        enableAnchors();

                        buttonOptions.Checked = true;
                    }),
                this,
                "Height",
                Height + _distance + advancedArticleSettingsControl.Height).run();
        }

        /// <summary>
        /// Reverse of Expand: the strip stays visible while the form shrinks and is hidden, and the
        /// button unchecked, only in the completion callback.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Collapse()
        {
            disableAnchors();

            TransitionHelper.Add(
                TransitionHelper.CreateExpandCollapseTransition(delegate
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
        /// Pulls the current template out of the surface editor first, so the advanced dialog sees
        /// unsaved edits. Only on OK is the template pushed back, the UI refreshed and the ghost
        /// check forced. A restore, if the dialog asked for one, runs last so it overwrites those
        /// changes.
        /// </summary>
        void IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            tempControl.GetItemTemplateNew(!_isDuringAutoSaveOrRestore);

            using (var dlg = new ArticleEditFormAdvanced())
            {
                dlg.Initialize(Article, nameTextBox.Text.Trim(), AreaInfo,
                               new WebArticleAutoSaveController(Article).CanRestore());

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    tempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
                    PerformUpdateUI(null);

                    _ghostIndicatorController.CheckAdd(true);

                    if (dlg.WantRestore)
                    {
                        doRestore();
                    }
                }
            }
        }

        #endregion

        #region IDynamicDialogPartOwner Members

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        Control IDynamicDialogPartOwner.OwningControl
        {
            get { return this; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwnerForm
        {
            get { return this; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
        {
            get { return 0; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            // Distance from label left to text box left; the designer layout gives 63-16=47.
            get { return nameTextBox.Left - nameLabel.Left; }
            set
            {
                // A non-positive width hides the label and lets the text box take its column: with
                // the designer layout the text box moves to 16 and widens from 405 to 452.
                if (value <= 0)
                {
                    nameLabel.Visible = false;
                    int delta = nameTextBox.Left - nameLabel.Left;
                    nameTextBox.Left = nameLabel.Left;
                    nameTextBox.Width += delta;
                    return;
                }

                // Shifts the text box relative to its current position, so each call adds to the
                // last. Example: value 60, label width 39, margins of 3 each give 15, moving the
                // box right by 15 and narrowing it by 15; a negative result moves it left and
                // widens it.
                int delta2 = value - nameLabel.Width - nameTextBox.Margin.Left - nameTextBox.Margin.Right;

                nameTextBox.Left += delta2;
                nameTextBox.Width -= delta2;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get { return false; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        WebPageItem IDynamicDialogPartOwner.PageItemToEdit
        {
            get { return PageItem; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        bool IDynamicDialogPartOwner.NoLabels
        {
            get { return false; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        WebProject IDynamicDialogPartOwner.WebProject
        {
            get { return PageItem.WebProject; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        WebPage IDynamicDialogPartOwner.Page
        {
            get
            {
                // Goes through the interface member so Page follows whatever PageItemToEdit
                // returns, including null.
                WebPageItem wpi = ((IDynamicDialogPartOwner) this).PageItemToEdit;
                if (wpi == null)
                {
                    return null;
                }

                return wpi.Page;
            }
        }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
        {
            get { return this; }
        }

        #endregion

        #region IDynamicDialogPartOwnerForm Members

        Form IDynamicDialogPartOwnerForm.OwnerForm
        {
            get { return this; }
        }

        bool IDynamicDialogPartOwnerForm.CanAdjustFormHeight
        {
            get
            {
                var style = Style;

                // Height may be adjusted unless the article's style demands the dialog height; no
                // style means it may.
                return style == null || !style.UseDialogHeight;
            }
        }

        #endregion

        string IDynamicDialogPartOwnerForm.HeadlineText
        {
            get { return nameTextBox.Text.Trim(); }
        }

        #region Implementation of ISimpleLiveNameValueStorage

        /// <summary>
        /// Reads from the surface editor's controls, not from the item, so callers see unsaved
        /// edits; null or empty control data yields the fallback.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            string ret;
            tempControl.ReadControlData(key, out ret, false, false);
            return string.IsNullOrEmpty(ret) ? fallBack : ret;
        }

        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
        {
            get { return null; }
        }

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
        {
            get { return null; }
        }

        #endregion

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips UI updates in the designer, while the application is exiting, and whenever
            // UuiController rejects the information.
            if (!DesignMode &&
                !MainHost.Current.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // The caption is replaced by the style's UI name only when the style has no
            // alternative dialog caption; otherwise the base class's caption stays.
            WebStyleBase style = Article.ElementStyle;
            if (string.IsNullOrEmpty(style.AlternativeDialogCaption))
            {
                Text = style.UINameIntelligent;
            }

            coreFillItemToControls();
        }

        /// <summary>
        /// HideHeadlineControl wins over HideMainLabel. With the designer layout, hiding the
        /// headline moves the editor up from 53 to 16 and grows it by 37. Hiding only the label
        /// widens the text box as in WidestLabelWidth.
        /// </summary>
        private void checkDoHideHeadlineAndCo()
        {
            if (Article.ElementStyle.HideHeadlineControl)
            {
                int delta = tempControl.Top - nameTextBox.Top;

                nameLabel.Visible = false;
                nameTextBox.Visible = false;

                tempControl.Top = nameTextBox.Top;
                tempControl.Height += delta;
            } else if (Article.ElementStyle.HideMainLabel)
            {
                int delta = nameTextBox.Left - nameLabel.Left;

                nameLabel.Visible = false;
                nameTextBox.Left = nameLabel.Left;
                nameTextBox.Width += delta;
            }
        }

        /// <summary>
        /// Shared by FillItemToControls and doRestore; it fills only the name and the surface
        /// editor, without the base class fill or the caption.
        /// </summary>
        private void coreFillItemToControls()
        {
            nameTextBox.SetInformation(PageItem.Name, PageItem.NameAlign, PageItem.NameLevel);

            tempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false,
                                             !_isDuringAutoSaveOrRestore, this);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            string name, level, align;

            // GetInformation outputs name, align, level in that order, matching the assignments
            // below.
            nameTextBox.GetInformation(out name, out align, out level);

            PageItem.Name = name;
            PageItem.NameAlign = align;
            PageItem.NameLevel = level;

            tempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false,
                                             !_isDuringAutoSaveOrRestore, this);
        }

        protected override void DoValidate()
        {
            base.DoValidate();

            // Skipped during autosave or restore, so a dialog closed with an empty required name
            // is still saved.
            if (!_isDuringAutoSaveOrRestore)
            {
                WebArticle article = Article;

                if (article.ElementStyle.NameRequired &&
                    nameTextBox.Text.Trim().Length <= 0)
                {
                    throw new ValidationException(Resources.ArticleEditForm_DoValidate_Please_enter_a_name_);
                }
            }
        }

        /// <summary>
        /// Runs after the Article setter, because the controller reads Article through this form.
        /// </summary>
        private void ArticleEditForm_Load(object sender, EventArgs e)
        {
            _advancedArticleSettingsController.Connect(this);

            PerformUpdateUI(null);
            checkDoHideHeadlineAndCo();

            // Focus and caret-at-end only when the headline was not hidden by
            // checkDoHideHeadlineAndCo.
            if (nameTextBox.Visible)
            {
                nameTextBox.Focus();
                nameTextBox.Select(nameTextBox.Text.Length, 0);
            }
        }

        private void ArticleEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK (Cancel, Escape, close box) writes the controls into the
            // item and autosaves it. The flag skips name validation and is reset in finally even
            // if saving throws.
            if (DialogResult != DialogResult.OK)
            {
                bool oldIsDuringAutoSaveOrRestore = _isDuringAutoSaveOrRestore;
                _isDuringAutoSaveOrRestore = true;
                try
                {
                    FillControlsToItem();

                    new WebArticleAutoSaveController(Article).Save();
                }
                finally
                {
                    _isDuringAutoSaveOrRestore = oldIsDuringAutoSaveOrRestore;
                }
            }
        }

        /// <summary>
        /// Only forwards to the base handler.
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        private void ArticleEditForm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Logs each move of the form with the method names on the current call stack; GetFrames
        /// may return null, so an empty array stands in.
        /// </summary>
        private void ArticleEditForm_LocationChanged(object sender, EventArgs e)
        {
            Trace.TraceInformation(">>>----------------------------------------");

            Trace.TraceInformation("Location changed. Left is now {0}, top is now {1}. Stack trace:", Left, Top);

            var stackFrames = new StackTrace().GetFrames() ?? new StackFrame[]{};

            foreach (StackFrame stackFrame in stackFrames)
            {
                Trace.TraceInformation("    {0}", stackFrame.GetMethod().Name);
            }

            Trace.TraceInformation("----------------------------------------<<<");
        }

        /// <summary>
        /// Restores the autosaved state into the article, then refills only the name and the
        /// surface editor and moves focus to OK; the flag is held for the whole step and reset in
        /// finally.
        /// </summary>
        private void doRestore()
        {
            bool oldIsDuringAutoSaveOrRestore = _isDuringAutoSaveOrRestore;
            _isDuringAutoSaveOrRestore = true;
            try
            {
                new WebArticleAutoSaveController(Article).Restore();

                coreFillItemToControls();
                buttonOK.Select();
                buttonOK.Focus();
            }
            finally
            {
                _isDuringAutoSaveOrRestore = oldIsDuringAutoSaveOrRestore;
            }
        }

        #region Anchors

        /// <summary>
        /// Must be paired with enableAnchors; a second call before enableAnchors would overwrite
        /// the saved anchors with the temporary ones.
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

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitiallyCollapse, WidestLabelWidth and checkDoHideHeadlineAndCo compute from the
        /// positions and sizes set here, so moving these controls changes the values they derive.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleEditForm));
            this.contentPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.advancedArticleSettingsControl = new NorvoFen.Main.PageItems.Articles.AdvancedArticleSettingsUserControl();
            this.nameTextBox = new NorvoFen.Main.PageItems.PageItemDataInputs.SingleHeadlineUserControl();
            this.nameLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.tempControl = new NorvoFen.Main.PageItems.Common.Main.PageItemSurfaceEditorUserControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonOptions = new SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
            this.contentPanel.Controls.Add(this.nameTextBox);
            this.contentPanel.Controls.Add(this.nameLabel);
            this.contentPanel.Controls.Add(this.tempControl);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
            this.contentPanel.Size = new System.Drawing.Size(484, 472);
            this.contentPanel.TabIndex = 0;
            // 
            // advancedArticleSettingsControl
            // 
            this.advancedArticleSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedArticleSettingsControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            this.advancedArticleSettingsControl.Location = new System.Drawing.Point(16, 405);
            this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            this.advancedArticleSettingsControl.Size = new System.Drawing.Size(452, 51);
            this.advancedArticleSettingsControl.TabIndex = 9;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.nameTextBox.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.nameTextBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTextBox.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.nameTextBox.Appearance.Options.UseBackColor = true;
            this.nameTextBox.Appearance.Options.UseFont = true;
            this.nameTextBox.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Location = new System.Drawing.Point(63, 16);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Padding = new System.Windows.Forms.Padding(1);
            this.nameTextBox.Size = new System.Drawing.Size(405, 30);
            this.nameTextBox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.nameLabel.IsGrayed = false;
            this.nameLabel.Location = new System.Drawing.Point(16, 21);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(39, 19);
            this.nameLabel.TabIndex = 8;
            this.nameLabel.Text = "Name:";
            // 
            // tempControl
            // 
            this.tempControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tempControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.tempControl.Appearance.Options.UseBackColor = true;
            this.tempControl.Appearance.Options.UseFont = true;
            this.tempControl.Appearance.Options.UseForeColor = true;
            this.tempControl.Location = new System.Drawing.Point(16, 53);
            this.tempControl.Margin = new System.Windows.Forms.Padding(0);
            this.tempControl.Name = "tempControl";
            this.tempControl.Size = new System.Drawing.Size(452, 339);
            this.tempControl.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(377, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 28);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(279, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 472);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(484, 44);
            this.formBottomPanel1.TabIndex = 13;
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
            this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonOptions.Location = new System.Drawing.Point(12, 8);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(28, 28);
            this.buttonOptions.TabIndex = 6;
            this.buttonOptions.ToolTip = "Weitere Einstellungen";
            // 
            // ArticleEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 516);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArticleEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Artikel bearbeiten";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ArticleEditForm_Load);
            this.LocationChanged += new System.EventHandler(this.ArticleEditForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.ArticleEditForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
