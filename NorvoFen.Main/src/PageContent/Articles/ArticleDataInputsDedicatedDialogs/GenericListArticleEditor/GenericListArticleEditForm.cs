/*
 * Edits one list article in a dialog. The thumbnail strip at the top picks an entry, the upper
 * editor surface shows that entry's fields, and the lower surface shows the fields shared by all
 * entries. Setting Article connects both surfaces and applies stored area heights and layout-mode
 * adjustments. It can also start a one-second timer that keeps the selected thumbnail current.
 * Loading builds one item per stored index. Saving flushes the selected entry, clears every
 * per-index value and writes the items back in strip order. A flag shared by auto-save, restore
 * and the advanced dialog is passed, negated, into every data exchange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Transitions;
using EltaTor.Common;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.SelectionNew;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper;
using NorvoFen.Main.PageContent.Articles.Common;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using DialogResult = System.Windows.Forms.DialogResult;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor
{
    /// <summary>
    /// Editor dialog for a list article. Each entry's own fields are edited in localTempControl and
    /// stored per index in the article, while the fields shared by all entries are edited in
    /// globalTempControl. The thumbnail strip in itemsSelectControl holds one
    /// GenericListHeaderItemInfo per entry.
    /// </summary>
    public class GenericListArticleEditForm : ArticleEditFormBase, IDynamicDialogPartOwner,
        IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Created in the constructor and connected to this form in the Load handler. Through the
        /// explicit IAdvancedArticleSettingsHolder members it reaches the Options button, the
        /// settings check boxes and the expand and collapse methods.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        /// <summary>
        /// Anchors saved by disableAnchors and written back by enableAnchors, together with the
        /// three fields below. Their values only mean something between a pair of those calls.
        /// </summary>
        private AnchorStyles _advancedArticleSettingsControlAnchor;
        /// <summary>
        /// Measured in the Article setter for Flat layout or in InitiallyCollapse for Classic or no
        /// style. It is then used to restack the hidden section and to size the Expand and Collapse
        /// animations.
        /// </summary>
        private int _distance;
        /// <summary>
        /// While true, every exchange and template call in this form receives false for the
        /// argument that is otherwise true. Save and restore set it and put back its previous
        /// value.
        /// </summary>
        private bool _isDuringAutoSaveOrRestore;
        private AnchorStyles _localTempControlAnchor;
        private AnchorStyles _globalTempControlAnchor;
        private AnchorStyles _separatorLineAnchor;
        /// <summary>
        /// Created on the first Article assignment and shared by every per-entry exchange. It stays
        /// null until then, so the selection, add and timer handlers that call SetIndex rely on
        /// Article being set first.
        /// </summary>
        private ChildAreaHost _childAreaHost;
        private bool _isDuringExpandOrCollapse;

        public GenericListArticleEditForm()
        {
            InitializeComponent();

            // The designer stops here, so the settings controller stays null and the runtime-only
            // appearance changes are skipped.
            if (DesignModeHelper.IsDesignMode) return;

            localTempControl.BackColor = System.Drawing.Color.Transparent;
            globalTempControl.BackColor = System.Drawing.Color.Transparent;

            _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
        }

        /// <summary>
        /// The getter is protected and the setter public, so callers hand the article in but only
        /// this form and subclasses read it back. All layout work that depends on the article's
        /// style happens in the setter.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle Article
        {
            protected get => base.Article;
            set
            {
                // The base setter runs first so that Style, which reads through Article, already
                // reflects the new article when the layout code below checks it.
                base.Article = value;

                // Each editor surface is connected only once, even when Article is assigned more
                // than once. The entry surface goes through _childAreaHost, which redirects its
                // reads and writes to the selected entry.
                if (!globalTempControl.HasEverConnected) globalTempControl.Connect(this, Article, null);
                if (!localTempControl.HasEverConnected)
                {
                    _childAreaHost = new ChildAreaHost(this, value, localTempControl);
                    localTempControl.Connect(_childAreaHost, _childAreaHost, null);
                }

                localTempControl.MinHeightOfHostControlSet += (a, b) =>
                {
                };
                // Stored area heights are applied before the layout-mode and RSS adjustments. A
                // positive delta grows the shared-field area upward and takes the same height from
                // the entry area. For example, a stored height of 140 against the designer's 108
                // gives a delta of 32. That moves the separator from 337 to 305 and the shared
                // area's Top from 353 to 321, and shrinks the entry area from 304 to 272.
                var prevSettings = BusinessLogic.ConfigurationSettingsController.Read(value.GetStyle());
                if (prevSettings.GlobalFieldsAreaHeight != globalTempControl.Height)
                {
                    var delta = prevSettings.GlobalFieldsAreaHeight - globalTempControl.Height;
                    separatorLine.Top -= delta;
                    globalTempControl.Top -= delta;
                    globalTempControl.Height += delta;
                    localTempControl.Height -= delta;
                }

                // Classic layout and a missing style get their gap measurement and RSS adjustment
                // in InitiallyCollapse instead of here.
                if (Style?.DialogLayoutMode == DialogLayoutMode.Flat)
                {
                    // This is the vertical gap between the entry area and the separator, reused as
                    // the spacing for every later relayout. With the designer layout it is 337 -
                    // (16 + 304) = 17.
                    _distance = separatorLine.Top - localTempControl.Bottom;
                    // dist2 is the span from the separator's top to the settings control's bottom
                    // before anything is hidden. With the designer layout it is 493 - 337 = 156.
                    var dist2 = advancedArticleSettingsControl.Bottom - separatorLine.Top;
                    // Hiding the RSS check box shrinks the settings control. deltaDelta is the
                    // height freed by that. Everything below the entry area shifts down by it, and
                    // the entry area grows by the same amount, so the bottom edge stays put.
                    var wantRssCheckEdit =
                        MainHost.Instance.Project.SettingsGeneral.RssGenerationOption != NorvoFen.RuntimeBusinessLogic.Rendering.Rss.ProjectRssGenerationOption.No;
                    if (!wantRssCheckEdit)
                    {
                        advancedArticleSettingsControl.HideRssCheckEdit();
                        // actual is the same span measured again after hiding. For instance, if it
                        // drops from 156 to 136, deltaDelta is 20, and the entry area grows by 20
                        // while the three lower controls move down by 20.
                        int actual = advancedArticleSettingsControl.Bottom - separatorLine.Top;
                        int deltaDelta = dist2 - actual;
                        localTempControl.Height += deltaDelta;
                        separatorLine.Top += deltaDelta;
                        globalTempControl.Top += deltaDelta;
                        advancedArticleSettingsControl.Top += deltaDelta;
                    }
                }

                // This runs after the Flat-mode RSS adjustment, so it compares against the entry
                // area's final height. The difference goes onto the form instead, and the entry
                // area, anchored top and bottom, takes it up. For example, a stored 400 against a
                // current 304 makes the form 96 pixels taller.
                if (prevSettings.LocalFieldsAreaHeight != localTempControl.Height)
                {
                    var delta = prevSettings.LocalFieldsAreaHeight - localTempControl.Height;
                    Height += delta;
                }

                // The field name is kept for the timer tick, which checks it again before doing
                // any work.
                _headerElementContentFieldName = prevSettings.HeaderElementContentFieldName;
                // The thumbnail refresh timer runs only when the style names a content field for
                // the entry thumbnail. Starting it is guarded so that setting Article again never
                // restarts a running timer.
                if (!string.IsNullOrEmpty(_headerElementContentFieldName) && !headerUpdateTimer.Enabled)
                    headerUpdateTimer.Start();
            }
        }

        /// <summary>
        /// Null when no article is set or the article has no style. Every layout check therefore
        /// tests for null or uses a null-conditional.
        /// </summary>
        protected override RuntimeBusinessLogic.Layouts.Styles.Articles.WebArticleStyle Style =>
            Article?.ArticleStyle;

        /// <summary>
        /// These explicit members give the settings controller the article, the form, the area info
        /// and the controls inside advancedArticleSettingsControl without exposing them on the
        /// form's public surface.
        /// </summary>
        RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle
            IAdvancedArticleSettingsHolder.Article => Article;

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => advancedArticleSettingsControl.InheritCheckEdit;

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => advancedArticleSettingsControl.RssCheckEdit;

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => advancedArticleSettingsControl.MoreLinkEdit;

        /// <summary>
        /// This collapses the shared-field and settings section at startup without animation.
        /// Measuring and repositioning apply only to the Classic layout or a missing style. Flat
        /// mode only hides the controls.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            if (Style == null || Style.DialogLayoutMode == DialogLayoutMode.Classic)
            {
                _distance = separatorLine.Top - localTempControl.Bottom;

                var dist2 = advancedArticleSettingsControl.Bottom - separatorLine.Top;

                if (!hasRssCheckEdit)
                {
                    advancedArticleSettingsControl.HideRssCheckEdit();
                    int actual = advancedArticleSettingsControl.Bottom - separatorLine.Top;
                    int deltaDelta = dist2 - actual;
                    localTempControl.Height += deltaDelta;
                    separatorLine.Top += deltaDelta;
                    globalTempControl.Top += deltaDelta;
                    advancedArticleSettingsControl.Top += deltaDelta;
                }
            }

            separatorLine.Visible = false;
            globalTempControl.Visible = false;
            advancedArticleSettingsControl.Visible = false;
            if (Style == null || Style.DialogLayoutMode == DialogLayoutMode.Classic)
            {
                // The entry area absorbs the section's height plus one gap. The hidden controls
                // are then restacked below it with the same gap, so Expand can reveal them simply
                // by making the form taller.
                localTempControl.Height += _distance + advancedArticleSettingsControl.Bottom - separatorLine.Top;
                // With the designer layout and the RSS box kept, _distance is 17, so the entry
                // area grows by 17 + 156 to 477 and ends at 493. The separator, shared area and
                // settings control then land at 510, 528 and 653.
                separatorLine.Top = localTempControl.Bottom + _distance;
                globalTempControl.Top = separatorLine.Bottom + _distance;
                advancedArticleSettingsControl.Top = globalTempControl.Bottom + _distance;
            }
        }

        /// <summary>
        /// Expand and Collapse share one busy flag, so a click during a running animation is
        /// ignored. The flag is cleared only in the transition's completion callback.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Expand()
        {
            if (_isDuringExpandOrCollapse) return;
            _isDuringExpandOrCollapse = true;
            // While the form height animates, every section is anchored to the top only, so the
            // controls keep their positions and the growing form reveals them. The saved anchors
            // come back when the animation ends.
            disableAnchors();
            // The controls are made visible before the animation so they appear as the form grows.
            // Collapse hides them only after the form has shrunk.
            separatorLine.Visible = true;
            globalTempControl.Visible = true;
            advancedArticleSettingsControl.Visible = true;
            // The form grows by one gap plus the span from the separator to the settings control's
            // bottom. After InitiallyCollapse with the designer values this is 17 + 673 - 510 =
            // 180 pixels.
            var tr = TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                _isDuringExpandOrCollapse = false;
            }), this, "Height",
                Height + _distance + advancedArticleSettingsControl.Bottom - separatorLine.Top);
            tr.run();
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
            if (_isDuringExpandOrCollapse) return;
            _isDuringExpandOrCollapse = true;
            disableAnchors();
            var tr = TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition((a, b) =>
            {
                enableAnchors();
                separatorLine.Visible = false;
                globalTempControl.Visible = false;
                advancedArticleSettingsControl.Visible = false;
                _isDuringExpandOrCollapse = false;
            }), this, "Height",
                Height - _distance - advancedArticleSettingsControl.Bottom + separatorLine.Top);
            tr.run();
        }

        /// <summary>
        /// In Flat layout, zooming and resizing run with top-only anchors, so scaling does not
        /// stretch the sections. The style is read again afterwards in case the base call changed
        /// it.
        /// </summary>
        protected override void ApplyZoomAndResizeStuff()
        {
            var style = Style;
            if (style != null && style.DialogLayoutMode == DialogLayoutMode.Flat) disableAnchors();
            base.ApplyZoomAndResizeStuff();
            style = Style;
            if (style != null && style.DialogLayoutMode == DialogLayoutMode.Flat) enableAnchors();
        }

        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // The shared-field template is read into the article before the advanced dialog sees
            // it. It is written back only after OK, and any restore requested there runs last so
            // that it wins.
            globalTempControl.GetItemTemplateNew(!_isDuringAutoSaveOrRestore);
            // The using block disposes the advanced dialog on both outcomes. Its restore info
            // comes from a fresh auto-save controller for the same article.
            using (var f = new ArticleEditFormAdvanced())
            {
                f.Initialize(Article, string.Empty,
                    new WebArticleAutoSaveController(Article).GetRestoreInfo());
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    globalTempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
                    PerformUpdateUI();
                    if (f.WantRestore)
                        doRestore();
                    return DialogResult.OK;
                }

                // On Cancel the shared-field controls are neither written back nor refreshed.
                return DialogResult.Cancel;
            }
        }

        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl => false;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        Control IDynamicDialogPartOwner.OwningControl => this;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm => this;

        /// <summary>
        /// Preview requests from the dynamic parts are accepted and ignored.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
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
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get => 0;
            set { }
        }

        /// <summary>
        /// Every change is reported against this article's ID, whatever control raised it, and
        /// isLive and the control object are not passed on. The reset in FormClosing targets the
        /// same context.
        /// </summary>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition,
            object control,
            object newControlValue, bool isLive)
        {
            new ControlValueLiveChangingController().HandleControlValueChanged(
                new LiveChangingContext
                {
                    ContextID = Article.ID,
                    ContextType = LiveChangingContextType.Article
                },
                fieldDefinition, newControlValue, null);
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
                // Going through ArticleToEdit makes Page null instead of throwing when no article
                // is set.
                var article = ((IDynamicDialogPartOwner) this).ArticleToEdit;
                return article?.Page;
            }
        }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;

        Control IDynamicDialogPartOwnerForm.OwnerControl => this;

        /// <summary>
        /// Parts may adjust their height unless the style asks for a fixed dialog height. A missing
        /// style counts as not fixed.
        /// </summary>
        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight => !(Style?.UseDialogHeight ?? false);

        /// <summary>
        /// Values are read from the shared-field controls only, never from the per-entry controls.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            // The exchange options are a fresh default object. When the read leaves strResult
            // null, the caller's fallBack is returned.
            globalTempControl.ReadControlData(key, out var strResult, false, false, new AdditionalExchangeOptions());
            return strResult ?? fallBack;
        }

        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null; //NOTE: Top-level storage

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

        /// <summary>
        /// Each access returns a new default configuration object.
        /// </summary>
        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
            => new DynamicDialogPartConfigurationInformation();

        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            // An existing article keeps its stored count, which FillItemToControls reads back.
            if (IsNew)
            {
                // A new article starts with exactly one entry.
                Article.Values["header-count"] = 1;
            }

            return base.DoShowDialog(owner);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Updates are dropped in the designer, while the application is exiting, or when the
            // update controller filters out this request.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Without a style the window title is set to an empty string.
            var style = Article.ArticleStyle;
            Text = style?.UINameIntelligent ?? string.Empty;

            // A missing or unreadable count is treated as one entry.
            int headerCount = ConvertHelper.ToInt32(Article.Values.GetValue("header-count"), 1);

            var items = new List<GenericListHeaderItemInfo>();
            for (var n = 0; n < headerCount; n++)
            {
                // Each entry's values are read from the article at index n. A stored count of 3
                // gives items for indexes 0, 1 and 2, each with a thumbnail created with force
                // set.
                var localValues = LocalValuesGenerator.FillFromArticleToLocal(Article, n);
                var item = new GenericListHeaderItemInfo
                {
                    ThumbnailImage = HeaderImageGenerator.CreateImage(Article, n, localValues, true),
                    LocalValues = localValues
                };
                items.Add(item);
            }

            // Items are added in index order, so strip position n matches article index n until
            // the user drags them.
            itemsSelectControl.AddItems(items.Cast<BaseHeaderItemInfo>()
                .ToArray());
            // Selecting the first entry raises the selection events, which load it into the entry
            // controls before the shared fields are filled.
            itemsSelectControl.SelectItemAt(0);
            coreFillItemToControls();
        }

        private void coreFillItemToControls()
        {
            // Only the shared surface is filled here. The entry surface is filled through the
            // selection events, so doRestore, which also calls this, refills the shared fields but
            // not the selected entry.
            globalTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false,
                !_isDuringAutoSaveOrRestore, this);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The selected entry's controls are flushed into its item first. Otherwise the last
            // edits would not be among the items collected below.
            putControlsToItem(itemsSelectControl.GetSelectedHeaderItemIndex(),
                itemsSelectControl.GetSelectedHeaderItem(), true, false);
            // The shared fields are written straight into the article. The entry fields reach it
            // only through the items' LocalValues in the loop below.
            globalTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false,
                !_isDuringAutoSaveOrRestore,
                this);

            Article.Values["header-count"] = itemsSelectControl.ItemCount;

            // Old per-index values are cleared before the current items are written. Without this,
            // shrinking the list from 3 entries to 2 would leave the third entry's values in the
            // article.
            LocalValuesGenerator.ClearInArticle(Article);
            // GetItems returns the strip order, so after a drag reorder each entry is written
            // under its new index.
            var items = itemsSelectControl.GetItems();
            Article.Values["header-count"] = items.Length;
            for (var n = 0; n < items.Length; n++)
            {
                var item = (GenericListHeaderItemInfo) items[n];
                LocalValuesGenerator.FillFromLocalToArticle(Article, item.LocalValues, n);
            }

            // Adjust only for view:

            var excerpt =
                ArticleEditorTypeDetailsAttribute.Get(ArticleEditorType.GenericList).FormatStringFieldName;
            // This excerpt text is used only for display. It covers three cases: no entries, one
            // entry, or a formatted count.
            if (items.Length > 0)
                Article.Values[excerpt] = items.Length == 1
                    ? Resources.SR_OneHeaderElement
                    : string.Format(Resources.SR_MultipleHeaderElements, items.Length);
            else Article.Values[excerpt] = Resources.SR_NoHeaderItemsExcerpt;
        }

        protected override void DoValidate()
        {
            base.DoValidate();
        }

        private void itemsSelectControl_ItemSelecting(object sender, SelectedHeaderItemChangingEventArgs e)
        {
            // The entry being left is saved before the selection switches. This is why the
            // Changing event is used here rather than the Changed event.
            putControlsToItem(e.PreviouslyIndex, e.PreviouslySelectedItem, true, false);
        }

        /// <summary>
        /// The three redraw calls make the strip repaint at once with the thumbnail rebuilt by
        /// putItemToControl.
        /// </summary>
        private void itemsSelectControl_ItemSelected(object sender, SelectedHeaderItemChangedEventArgs e)
        {
            putItemToControl(e.Index, e.SelectedItem);
            itemsSelectControl.Invalidate();
            itemsSelectControl.Refresh();
            itemsSelectControl.Update();
        }

        /// <summary>
        /// A null item is ignored. Otherwise the control data is first exchanged through the host
        /// into the entry's value store, then the surface's own FillControlsToItem runs. The timer
        /// passes false and true to avoid validation and skip Chromium-based controls during its
        /// background flush.
        /// </summary>
        private void putControlsToItem(int index, BaseHeaderItemInfo item, bool allowValidate,
            bool skipChromiumControls)
        {
            if (item != null)
            {
                var localValues = ((GenericListHeaderItemInfo) item);
                // The host must be pointed at the entry's index and value store before the
                // exchange, so the data goes to this entry and not the previous one.
                _childAreaHost.SetIndex(index, localValues.LocalValues);
                localTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false,
                    allowValidate && (!_isDuringAutoSaveOrRestore),
                    _childAreaHost, new AdditionalExchangeOptions
                    {
                        SkipChromiumControls = skipChromiumControls
                    });
                localTempControl.FillControlsToItem();
            }
        }

        /// <summary>
        /// This is the reverse of putControlsToItem. After loading, it always rebuilds the entry's
        /// thumbnail with force set, so selecting an entry refreshes its image.
        /// </summary>
        private void putItemToControl(int index, BaseHeaderItemInfo item)
        {
            if (item != null)
            {
                var localValues = ((GenericListHeaderItemInfo) item);
                _childAreaHost.SetIndex(index, localValues.LocalValues);
                localTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false,
                    (!_isDuringAutoSaveOrRestore),
                    _childAreaHost);
                localTempControl.FillItemToControls();

                updateHeaderImage(index, item, true);
            }
        }

        private void updateHeaderImage(int index, BaseHeaderItemInfo item, bool force)
        {
            if (item == null) return;

            var genericItem = (GenericListHeaderItemInfo) item;
            // The old thumbnail is disposed before it is replaced. Clearing _prevModified lets the
            // timer regenerate again on its next tick.
            item.ThumbnailImage.SafeDispose();
            // The image depends on the article, the entry's position and its LocalValues. force is
            // passed to the generator unchanged.
            item.ThumbnailImage = HeaderImageGenerator.CreateImage(Article, index, genericItem.LocalValues, force);
            _prevModified = false;
        }

        private void itemsSelectControl_WantAddNewItem(object sender, EventArgs e)
        {
            // The selected entry is saved first, so its pending edits are in its item before the
            // strip changes.
            putControlsToItem(itemsSelectControl.GetSelectedHeaderItemIndex(),
                itemsSelectControl.GetSelectedHeaderItem(), true, false);
            // The new entry's index equals the current count, so it is appended at the end. Its
            // values are taken from the article at that index.
            var newIndex = itemsSelectControl.ItemCount;
            // With three entries in the strip, the new item gets index 3.
            var localValues = LocalValuesGenerator.FillFromArticleToLocal(Article, newIndex);
            var newItem = new GenericListHeaderItemInfo
            {
                ThumbnailImage = HeaderImageGenerator.CreateImage(Article, newIndex, localValues, true),
                LocalValues = localValues
            };
            itemsSelectControl.AddItem(newItem);
        }

        private void itemsSelectControl_DropOccurred(object sender, EventArgs e)
        {
            // After a drag reorder, every thumbnail is rebuilt, because the image depends on the
            // entry's position.
            for (var n = 0; n < itemsSelectControl.ItemCount; n++)
            {
                var item = (GenericListHeaderItemInfo) itemsSelectControl.GetHeaderItemAt(n);
                item.ThumbnailImage.SafeDispose();
                item.ThumbnailImage = HeaderImageGenerator.CreateImage(Article, n, item.LocalValues, true);
            }

            itemsSelectControl.Invalidate();
            itemsSelectControl.Refresh();
            itemsSelectControl.Update();
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            buttonOK_Click(sender, e);
        }

        private void deleteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The right-clicked entry's event args reach this handler through the menu link's
            // Data, which is set when the popup opens.
            var args = (RightClickOnItemEventArgs) e.Link.Data;
            // Removing the item from the strip is enough. Its values leave the article on the next
            // FillControlsToItem, which clears every index and rewrites only the remaining items.
            itemsSelectControl.RemoveItemAt(args.Index);
        }

        private void headerItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // The menu never opens when only one entry is left, so the list cannot be emptied
            // through it.
            e.Cancel = itemsSelectControl.ItemCount <= 1;
        }

        /// <summary>
        /// The controller gets its connection at load time. The dialog is then centred on its
        /// parent and a UI update is requested.
        /// </summary>
        private void GenericListArticleEditForm_Load(object sender, EventArgs e)
        {
            _advancedArticleSettingsController.Connect(this);
            CenterToParent();
            PerformUpdateUI();
        }

        private void GenericListArticleEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK auto-saves a non-empty article. The flag set here makes the
            // data exchanges skip validation while saving, and it is restored in finally even if
            // the save throws. Live previews are reset afterwards.
            if (DialogResult != DialogResult.OK)
            {
                var pr = _isDuringAutoSaveOrRestore;
                _isDuringAutoSaveOrRestore = true;
                try
                {
                    if (!Article.IsEmpty) new WebArticleAutoSaveController(Article).Save();
                }
                finally
                {
                    _isDuringAutoSaveOrRestore = pr;
                }

                new ControlValueLiveChangingController().HandleWantReset(new LiveChangingContext
                {
                    ContextID = Article.ID,
                    ContextType = LiveChangingContextType.Article
                });
            }
        }

        private void itemsSelectControl_RightClickOnItem(object sender, RightClickOnItemEventArgs e)
        {
            // This matches the BeforePopup rule that the last entry cannot be deleted.
            if (itemsSelectControl.ItemCount > 1)
            {
                // The menu holds one link, the delete button, and the args stored on it are what
                // deleteButton_ItemClick reads back.
                headerItemPopupMenu.ItemLinks[0].Data = e;
                headerItemPopupMenu.ShowPopup(e.ScreenPos);
            }
        }

        /// <summary>
        /// Restores the auto-saved state and refills the shared fields with validation suppressed.
        /// Focus then moves to OK. The previous flag value is restored, so nested save and restore
        /// calls keep their outer state.
        /// </summary>
        private void doRestore()
        {
            var pr = _isDuringAutoSaveOrRestore;
            _isDuringAutoSaveOrRestore = true;
            try
            {
                // An empty article is not restored, but the shared fields are still refilled and
                // focus still moves to OK.
                if (!Article.IsEmpty) new WebArticleAutoSaveController(Article).Restore();
                coreFillItemToControls();
                buttonOK.Select();
                buttonOK.Focus();
            }
            finally
            {
                _isDuringAutoSaveOrRestore = pr;
            }
        }

        /// <summary>
        /// Saves the current anchors so enableAnchors can restore them exactly. The two calls must
        /// always be paired.
        /// </summary>
        private void disableAnchors()
        {
            _localTempControlAnchor = localTempControl.Anchor;
            _globalTempControlAnchor = globalTempControl.Anchor;
            _separatorLineAnchor = separatorLine.Anchor;
            _advancedArticleSettingsControlAnchor = advancedArticleSettingsControl.Anchor;
            // Keeping Left and Right lets widths follow the form while vertical positions stay
            // fixed as its height changes.
            localTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            globalTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            separatorLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            advancedArticleSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void enableAnchors()
        {
            localTempControl.Anchor = _localTempControlAnchor;
            globalTempControl.Anchor = _globalTempControlAnchor;
            separatorLine.Anchor = _separatorLineAnchor;
            advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
        }


        /// <summary>
        /// Guards the rebuild in headerUpdateTimer_Tick. updateHeaderImage clears it on every call,
        /// including the ones made by selection changes.
        /// </summary>
        private bool _prevModified;
        /// <summary>
        /// Set from the stored settings in the Article setter. A null or empty value keeps the
        /// timer from being started there and turns each tick into a no-op.
        /// </summary>
        private string _headerElementContentFieldName;

        /// <summary>
        /// The timer is stopped during the tick and restarted at the end, so a slow thumbnail
        /// rebuild never overlaps with the next tick.
        /// </summary>
        private void headerUpdateTimer_Tick(object sender, EventArgs e)
        {
            headerUpdateTimer.Stop();

            if (!string.IsNullOrEmpty(_headerElementContentFieldName))
            {
                // updateHeaderImage clears _prevModified within the same tick, so every tick that
                // finds the entry modified rebuilds its thumbnail. The flush skips validation and
                // Chromium-based controls.
                if (((NorvoFen.RuntimeGui.MiscControls.IModifyAware)localTempControl).IsModified && !_prevModified)
                {
                    _prevModified = true;
                    var index = itemsSelectControl.GetSelectedHeaderItemIndex();
                    var item = itemsSelectControl.GetSelectedHeaderItem();
                    putControlsToItem(index, item, false, true);
                    updateHeaderImage(index, item, true);
                    // The strip is told that the selected item's image changed, so it redraws that
                    // thumbnail.
                    itemsSelectControl.NotifyHeaderItemThumbImageChanged(itemsSelectControl.GetSelectedHeaderItem());
                }
            }

            // The timer is restarted whether or not work was done, so polling continues once per
            // 1000 ms interval.
            headerUpdateTimer.Start();
        }

        private void separatorLine_LocationChanged(object sender, EventArgs e)
        {
            // Each move of the separator is logged with its new Top. This records the effect of
            // the setter, collapse and zoom layout code.
            LogCentral.Current.Info($@"GenericListArticleEditForm.separatorLine.Top = {separatorLine.Top}.");
        }

        /// <summary>
        /// Designer-created controls. Their positions and anchors from InitializeComponent are the
        /// baseline the layout arithmetic starts from.
        /// </summary>
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl contentPanel;
        private MyFormFooterCheckButton buttonOptions;
        private ItemsSelectControl itemsSelectControl;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem deleteButton;
        private MyPopupMenu headerItemPopupMenu;
        private MyToolTipController toolTipController1;
        private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private ArticleSurfaceEditorUserControl globalTempControl;
        private ArticleSurfaceEditorUserControl localTempControl;
        private System.Windows.Forms.Timer headerUpdateTimer;
        private LineUserControl separatorLine;
        private FormTopHorizontalLine formTopHorizontalLine;
        private SymlinkInfoControl symlinkInfoControl1;
        private IContainer components = null;

        /// <summary>
        /// Only the components container is disposed here. It owns the bar manager, popup menu,
        /// tooltip controller and timer, which were created with it, while child controls are
        /// disposed by the base form.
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
        /// Builds the designer layout. The content panel fills the space between the thumbnail
        /// strip and the bottom button panel and holds, from top to bottom, the entry area,
        /// separator, shared area and settings control. Only the entry area is anchored to both top
        /// and bottom. This also wires the strip, menu, timer, OK button and form events handled
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericListArticleEditForm));
            this.contentPanel = new MyPanelControl();
            this.separatorLine = new LineUserControl();
            this.globalTempControl = new ArticleSurfaceEditorUserControl();
            this.localTempControl = new ArticleSurfaceEditorUserControl();
            this.advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
            this.itemsSelectControl = new ItemsSelectControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonOptions = new MyFormFooterCheckButton();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.barManager = new MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.headerItemPopupMenu = new MyPopupMenu(this.components);
            this.toolTipController1 = new MyToolTipController(this.components);
            this.headerUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            this.symlinkInfoControl1 = new SymlinkInfoControl();
            ((System.ComponentModel.ISupportInitialize) (this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.headerItemPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.separatorLine);
            this.contentPanel.Controls.Add(this.globalTempControl);
            this.contentPanel.Controls.Add(this.localTempControl);
            this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 143);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
            this.contentPanel.Size = new System.Drawing.Size(692, 509);
            this.contentPanel.TabIndex = 1;
            // 
            // separatorLine
            // 
            this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                                                                               | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLine.Location = new System.Drawing.Point(0, 337);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(692, 1);
            this.separatorLine.TabIndex = 1;
            this.separatorLine.LocationChanged += new System.EventHandler(this.separatorLine_LocationChanged);
            // 
            // globalTempControl
            // 
            this.globalTempControl.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)));
            this.globalTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.globalTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.globalTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.globalTempControl.Appearance.Options.UseBackColor = true;
            this.globalTempControl.Appearance.Options.UseFont = true;
            this.globalTempControl.Appearance.Options.UseForeColor = true;
            this.globalTempControl.AutoScrollPositionX = 0;
            this.globalTempControl.AutoScrollPositionY = 0;
            this.globalTempControl.Location = new System.Drawing.Point(16, 353);
            this.globalTempControl.Margin = new System.Windows.Forms.Padding(0);
            this.globalTempControl.Name = "globalTempControl";
            this.globalTempControl.Size = new System.Drawing.Size(660, 108);
            this.globalTempControl.TabIndex = 2;
            // 
            // localTempControl
            // 
            this.localTempControl.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                   | System.Windows.Forms.AnchorStyles.Left)
                                                                                  | System.Windows.Forms.AnchorStyles.Right)));
            this.localTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.localTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.localTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.localTempControl.Appearance.Options.UseBackColor = true;
            this.localTempControl.Appearance.Options.UseFont = true;
            this.localTempControl.Appearance.Options.UseForeColor = true;
            this.localTempControl.AutoScrollPositionX = 0;
            this.localTempControl.AutoScrollPositionY = 0;
            this.localTempControl.Location = new System.Drawing.Point(16, 16);
            this.localTempControl.Margin = new System.Windows.Forms.Padding(0);
            this.localTempControl.Name = "localTempControl";
            this.localTempControl.Size = new System.Drawing.Size(660, 304);
            this.localTempControl.TabIndex = 0;
            // 
            // advancedArticleSettingsControl
            // 
            this.advancedArticleSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                                                                                                | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedArticleSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            this.advancedArticleSettingsControl.AutoScrollPositionX = 0;
            this.advancedArticleSettingsControl.AutoScrollPositionY = 0;
            this.advancedArticleSettingsControl.Location = new System.Drawing.Point(16, 473);
            this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            this.advancedArticleSettingsControl.Size = new System.Drawing.Size(660, 20);
            this.advancedArticleSettingsControl.TabIndex = 3;
            // 
            // itemsSelectControl
            // 
            this.itemsSelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (233)))), ((int) (((byte) (233)))), ((int) (((byte) (233)))));
            this.itemsSelectControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.itemsSelectControl.Appearance.Options.UseBackColor = true;
            this.itemsSelectControl.Appearance.Options.UseFont = true;
            this.itemsSelectControl.AutoScrollPositionX = 0;
            this.itemsSelectControl.AutoScrollPositionY = 0;
            this.itemsSelectControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemsSelectControl.EmptyText = null;
            this.itemsSelectControl.Location = new System.Drawing.Point(0, 33);
            this.itemsSelectControl.Name = "itemsSelectControl";
            this.itemsSelectControl.Size = new System.Drawing.Size(692, 110);
            this.itemsSelectControl.TabIndex = 0;
            this.itemsSelectControl.PlusClick += new System.EventHandler(this.itemsSelectControl_WantAddNewItem);
            this.itemsSelectControl.RightClickOnItem += new System.EventHandler<RightClickOnItemEventArgs>(this.itemsSelectControl_RightClickOnItem);
            this.itemsSelectControl.SelectedHeaderItemChanging += new System.EventHandler<SelectedHeaderItemChangingEventArgs>(this.itemsSelectControl_ItemSelecting);
            this.itemsSelectControl.SelectedHeaderItemChanged += new System.EventHandler<SelectedHeaderItemChangedEventArgs>(this.itemsSelectControl_ItemSelected);
            this.itemsSelectControl.DropOccurred += new System.EventHandler(this.itemsSelectControl_DropOccurred);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 652);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(692, 44);
            this.formBottomPanel1.TabIndex = 2;
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage) (resources.GetObject("buttonOptions.ImageOptions.SvgImage")));
            this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.Location = new System.Drawing.Point(15, 9);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOptions.Size = new System.Drawing.Size(26, 26);
            this.buttonOptions.TabIndex = 3;
            this.buttonOptions.TabStop = false;
            this.buttonOptions.ToolTip = "Weitere Einstellungen";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (185)))), ((int) (((byte) (185)))), ((int) (((byte) (185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(578, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (185)))), ((int) (((byte) (185)))), ((int) (((byte) (185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(479, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
            {
                this.deleteButton
            });
            this.barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(692, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 696);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(692, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 696);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(692, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 696);
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = "Löschen";
            this.deleteButton.Id = 0;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButton_ItemClick);
            // 
            // headerItemPopupMenu
            // 
            this.headerItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(this.deleteButton)
            });
            this.headerItemPopupMenu.Manager = this.barManager;
            this.headerItemPopupMenu.Name = "headerItemPopupMenu";
            this.headerItemPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.headerItemPopupMenu_BeforePopup);
            // 
            // headerUpdateTimer
            // 
            this.headerUpdateTimer.Interval = 1000;
            this.headerUpdateTimer.Tick += new System.EventHandler(this.headerUpdateTimer_Tick);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(692, 1);
            this.formTopHorizontalLine.TabIndex = 7;
            // 
            // symlinkInfoControl1
            // 
            this.symlinkInfoControl1.BackColor = System.Drawing.Color.White;
            this.symlinkInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
            this.symlinkInfoControl1.Name = "symlinkInfoControl";
            this.symlinkInfoControl1.Size = new System.Drawing.Size(692, 32);
            this.symlinkInfoControl1.TabIndex = 12;
            this.symlinkInfoControl1.TabStop = false;
            this.symlinkInfoControl1.Text = "";
            // 
            // GenericListArticleEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(692, 696);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.itemsSelectControl);
            this.Controls.Add(this.symlinkInfoControl1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenericListArticleEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Header";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenericListArticleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.GenericListArticleEditForm_Load);
            ((System.ComponentModel.ISupportInitialize) (this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.headerItemPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
