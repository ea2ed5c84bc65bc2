/*
 * Edit dialog for an article made of a list of header items. The strip at the top shows one
 * thumbnail per item. localTempControl edits the local values of the selected item through
 * _childAreaHost. globalTempControl edits fields that apply to the whole article, and a
 * collapsible advanced-settings area sits below it. Items are loaded from the article's
 * "header-count" entry and its per-index values. Switching selection first writes the controls
 * back into the previous item, then loads the new one. Saving clears all item values in the
 * article and stores them again by their current order. Article must be set before the dialog is
 * shown, because the setter connects the editors and sizes the layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Transitions;
using EltaTor.Common;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper;
using NorvoFen.Main.Articles.Common.DataExchange;
using NorvoFen.Main.Articles.Common.LiveChanging;
using NorvoFen.Main.Articles.Common.Main;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Base;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.SelectionNew;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Derived;
using NorvoFen.RuntimeBusinessLogic.Webbing.Surface;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabel;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor
{
  public class GenericListArticleEditForm : ArticleEditFormBase, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage, IAdvancedArticleSettingsHolder
  {
    private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
    private AnchorStyles _advancedArticleSettingsControlAnchor;
    /// <summary>
    /// Vertical gap between neighbouring controls in the content panel, measured from the designer
    /// layout. Collapse, expand and initial layout use it to place controls.
    /// </summary>
    private int _distance;
    /// <summary>
    /// While true, validation is turned off for data exchange; it is set around auto-save and
    /// restore.
    /// </summary>
    private bool _isDuringAutoSaveOrRestore;
    private AnchorStyles _localTempControlAnchor;

    private readonly GhostIndicatorController _ghostIndicatorController;
    private ChildAreaHost _childAreaHost;
    /// <summary>
    /// Blocks a second expand or collapse while an animation is still running.
    /// </summary>
    private bool _isDuringExpandOrCollapse;
    /// <summary>
    /// Suppresses the timer's thumbnail refresh; updateHeaderImage resets it to false.
    /// </summary>
    private bool _prevModified;
    /// <summary>
    /// Name of the configured field that feeds the header thumbnail; when it is empty the update
    /// timer is not started.
    /// </summary>
    private string _headerElementContentFieldName;
    private AnchorStyles _globalTempControlAnchor;
    private AnchorStyles _separatorLineAnchor;
    private IContainer components;
    private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
    private SolsaRel.Skinning.CustomPanel.MyPanelControl contentPanel;
    private SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
    private ItemsSelectControl itemsSelectControl;
    private MyBarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem deleteButton;
    private MyPopupMenu headerItemPopupMenu;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
    private ArticleSurfaceEditorUserControl globalTempControl;
    private ArticleSurfaceEditorUserControl localTempControl;
    private System.Windows.Forms.Timer headerUpdateTimer;
    private SolsaRel.General.LineUserControl separatorLine;
    private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonQuickPreview;

    /// <summary>
    /// In design mode the method returns before the controllers are created, so they stay null in
    /// the designer.
    /// </summary>
    public GenericListArticleEditForm()
    {
      this.InitializeComponent();
      if (this.DesignMode)
        return;

      this.localTempControl.BackColor = Color.Transparent;
      this.globalTempControl.BackColor = Color.Transparent;

      _ghostIndicatorController = new GhostIndicatorController();
      _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override WebArticle Article
    {
      protected get { return base.Article; }
      set
      {
        // Every assignment adds the event handlers below again. The editors are connected only the
        // first time, through the HasEverConnected checks.
        base.Article = value;

        _ghostIndicatorController.Connect(calculateMinContentHeight, Article, this, contentPanel, buttonOK, buttonCancel, new Control[] { buttonOptions, itemsSelectControl });
        // When the ghost state is lifted, the global template is pushed into the global editor.
        // Validation is skipped only during auto-save or restore.
        _ghostIndicatorController.Unghost += delegate
        {
          this.globalTempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
          this.advancedArticleSettingsControl.NotifyUnghost();
        };

        _ghostIndicatorController.EditOriginal += delegate
        {
          this.CancelAndEditOriginal();
        };


        if (!this.globalTempControl.HasEverConnected)
        {
          this.globalTempControl.Connect(this, Article, null);
          _ghostIndicatorController.CheckAdd();
        }

        if (!this.localTempControl.HasEverConnected)
        {
          // The child host is created once and bound to the article passed at that time. Later
          // selection changes only move its index.
          _childAreaHost = new ChildAreaHost(this, value, localTempControl);
          this.localTempControl.Connect(_childAreaHost, _childAreaHost);
          _ghostIndicatorController.CheckAdd();
        }

        // Adding the ghost indicator is retried after the local editor sets its minimum height and
        // after the form is shown, until one attempt has added it.
        localTempControl.MinHeightOfHostControlSet += delegate
        {
          if (!_ghostIndicatorController.HasEverAdded)
            _ghostIndicatorController.CheckAdd();
        };

        this.Shown += delegate
        {
          if (!_ghostIndicatorController.HasEverAdded)
            _ghostIndicatorController.CheckAdd();
        };

        var configurationSettings = ConfigurationSettingsController.Read(value.GetStyle());
        // Resizes the global area to the configured height and takes the space from the local
        // area, so the bottom edge of the global area stays put. For example, a configured 150
        // against the current 108 gives difference 42. The separator and the global top move up
        // 42, the global area grows by 42 and the local area shrinks by 42.
        if (configurationSettings.GlobalFieldsAreaHeight != this.globalTempControl.Height)
        {
          var difference = configurationSettings.GlobalFieldsAreaHeight - this.globalTempControl.Height;

          this.separatorLine.Top -= difference;

          this.globalTempControl.Top -= difference;
          this.globalTempControl.Height += difference;

          this.localTempControl.Height -= difference;
        }

        // In fixed layout with RSS generation off, the RSS option is hidden. The height this frees
        // in the advanced area goes to the local area, and the controls below it shift down by the
        // same amount.
        if (Style != null && Style.DialogLayoutMode == DialogLayoutMode.Fixed)
        {
          this._distance = this.separatorLine.Top - this.localTempControl.Bottom;

          var prevHeightForCollapse = this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;

          var rssOptionEnabled = MainHost.Instance.WebProject.SettingsGeneral.RssGenerationOption != 0;
          if (!rssOptionEnabled)
          {
            this.advancedArticleSettingsControl.HideRssCheckEdit();

            var newHeightForCollapse = this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;
            var heighChange = prevHeightForCollapse - newHeightForCollapse;


            this.localTempControl.Height += heighChange;
            this.separatorLine.Top += heighChange;
            this.globalTempControl.Top += heighChange;
            this.advancedArticleSettingsControl.Top += heighChange;
          }
        }

        // The form height changes by the gap between the configured and current local height.
        // Because the local area is anchored top and bottom, it stretches with the form; for
        // example, 350 configured against 299 grows the form by 51.
        if (configurationSettings.LocalFieldsAreaHeight != this.localTempControl.Height)
        {
          var difference = configurationSettings.LocalFieldsAreaHeight - this.localTempControl.Height;

          this.Height = this.Height + difference;
        }

        _headerElementContentFieldName = configurationSettings.HeaderElementContentFieldName;
        if (!string.IsNullOrEmpty(_headerElementContentFieldName) && !headerUpdateTimer.Enabled)
        {
          headerUpdateTimer.Start();
        }
      }
    }

    /// <summary>
    /// Passed to the ghost controller as a delegate, so it returns the local area's height at the
    /// time it is called.
    /// </summary>
    private int calculateMinContentHeight()
    {
      return localTempControl.Height;
    }

    protected override WebArticleStyle Style
    {
      get
      {
        // Null when no article is set.
        return (WebArticleStyle) Article?.ArticleStyle;
      }
    }

    /// <summary>
    /// These members hand the form's own article, area and controls to the advanced-settings
    /// controller connected in the Load handler.
    /// </summary>
    WebArticle IAdvancedArticleSettingsHolder.Article
    {
      get { return this.Article; }
    }

    MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
    {
      get { return this.buttonOptions; }
    }

    ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
    {
      get { return this; }
    }

    PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
    {
      get { return this.AreaInfo; }
    }

    MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
    {
      get { return this.advancedArticleSettingsControl.InheritCheckEdit; }
    }

    MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
    {
      get { return this.advancedArticleSettingsControl.RssCheckEdit; }
    }

    MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
    {
      get { return this.advancedArticleSettingsControl.MoreLinkEdit; }
    }

    /// <summary>
    /// In growing layout, or when there is no style, the local area grows by _distance plus the
    /// span from the separator to the bottom of the advanced area. The hidden controls are then
    /// placed below it, each _distance apart, ready for Expand. With the designer layout, local
    /// bottom 315 and separator top 331 give distance 16, and advanced bottom 518 grows the local
    /// area by 16+518-331=203. In fixed layout the controls are only hidden.
    /// </summary>
    void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
    {
      if (Style == null || Style.DialogLayoutMode == DialogLayoutMode.Growing)
      {
        this._distance = this.separatorLine.Top - this.localTempControl.Bottom;

        var prevHeightForCollapse = this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;
        if (!hasRssCheckEdit)
        {
          this.advancedArticleSettingsControl.HideRssCheckEdit();

          var newHeightForCollapse = this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;
          var heighChange = prevHeightForCollapse - newHeightForCollapse;

          this.localTempControl.Height += heighChange;
          this.separatorLine.Top += heighChange;
          this.globalTempControl.Top += heighChange;
          this.advancedArticleSettingsControl.Top += heighChange;
        }
      }

      this.separatorLine.Visible = false;
      this.globalTempControl.Visible = false;
      this.advancedArticleSettingsControl.Visible = false;

      if (Style == null || Style.DialogLayoutMode == DialogLayoutMode.Growing)
      {
        this.localTempControl.Height +=
          this._distance + this.advancedArticleSettingsControl.Bottom - this.separatorLine.Top;
        this.separatorLine.Top = this.localTempControl.Bottom + this._distance;
        this.globalTempControl.Top = this.separatorLine.Bottom + this._distance;
        this.advancedArticleSettingsControl.Top = this.globalTempControl.Bottom + this._distance;
      }
    }

    /// <summary>
    /// Anchors are switched to top-based so the controls keep their positions while the form height
    /// is animated. The height grows by the same span that InitiallyCollapse took from the hidden
    /// area. The completion callback restores the anchors and clears the guard.
    /// </summary>
    void IAdvancedArticleSettingsHolder.Expand()
    {
      if (_isDuringExpandOrCollapse) return;
      _isDuringExpandOrCollapse = true;

      this.disableAnchors();

      this.separatorLine.Visible = true;
      this.globalTempControl.Visible = true;
      this.advancedArticleSettingsControl.Visible = true;

      TransitionHelper.Add(
        TransitionHelper.CreateExpandCollapseTransition((sa, ea) =>
        {
          this.enableAnchors();
          _isDuringExpandOrCollapse = false;
        }),
        this, "Height", this.Height + this._distance + advancedArticleSettingsControl.Bottom - this.separatorLine.Top)
        .run();
    }

    /// <summary>
    /// Mirrors Expand, but the controls are hidden only after the shrink animation has finished.
    /// </summary>
    void IAdvancedArticleSettingsHolder.Collapse()
    {
      if (_isDuringExpandOrCollapse) return;
      _isDuringExpandOrCollapse = true;

      this.disableAnchors();

      TransitionHelper.Add(
        TransitionHelper.CreateExpandCollapseTransition((sa, ea) =>
        {
          this.enableAnchors();

          this.separatorLine.Visible = false;
          this.globalTempControl.Visible = false;
          this.advancedArticleSettingsControl.Visible = false;

          _isDuringExpandOrCollapse = false;
        }),
        this, "Height", this.Height - this._distance - advancedArticleSettingsControl.Bottom + this.separatorLine.Top)
        .run();
    }

    /// <summary>
    /// In fixed layout the anchors stay top-based while the base class zooms and resizes, then are
    /// put back.
    /// </summary>
    protected override void ApplyZoomAndResizeStuff()
    {
      if (Style != null && Style.DialogLayoutMode == DialogLayoutMode.Fixed)
        this.disableAnchors();

      base.ApplyZoomAndResizeStuff();

      if (Style != null && Style.DialogLayoutMode == DialogLayoutMode.Fixed)
        this.enableAnchors();
    }

    /// <summary>
    /// The global editor's template is read into the article before the advanced dialog opens and
    /// written back after OK. The dialog gets the auto-save restore info and can ask for a restore,
    /// which runs after the UI refresh.
    /// </summary>
    DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
    {
      this.globalTempControl.GetItemTemplateNew(!_isDuringAutoSaveOrRestore);

      using (var form = new ArticleEditFormAdvanced())
      {
        form.Initialize(Article, string.Empty,
          new WebArticleAutoSaveController(Article).GetRestoreInfo());
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          this.globalTempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);

          base.PerformUpdateUI();
          _ghostIndicatorController.CheckAdd(true);

          if (form.WantRestore)
            doRestore();

          return DialogResult.OK;
        }
        else
          return DialogResult.Cancel;
      }
    }

    /// <summary>
    /// Constant answers for the dynamic dialog parts: the host control's height is never changed,
    /// no extra height is added, there are no labels, and focus is not taken.
    /// </summary>
    bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
    {
      get { return false; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Control IDynamicDialogPartOwner.OwningControl
    {
      get { return this; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwnerForm
    {
      get { return this; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string IDynamicDialogPartOwnerForm.HeadlineText
    {
      get { return null; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
    {
      get { return 0; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int IDynamicDialogPartOwner.WidestLabelWidth
    {
      get { return 0; }
      set { }
    }

    /// <summary>
    /// Forwards each field edit to a new live-changing controller, keyed by the article's ID.
    /// </summary>
    void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue)
    {
      var controller = new ControlValueLiveChangingController();
      controller.HandleControlValueChanged(
        new LiveChangingContext
        {
          ContextID = this.Article.ID,
          ContextType = LiveChangingContextType.Article
        }, fieldDefinition, control, newControlValue);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IDynamicDialogPartOwner.WantSetFocus
    {
      get { return false; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    WebArticle IDynamicDialogPartOwner.ArticleToEdit
    {
      get { return this.Article; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IDynamicDialogPartOwner.NoLabels
    {
      get { return false; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    WebProject IDynamicDialogPartOwner.WebProject
    {
      get { return this.Article.WebProject; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    WebPage IDynamicDialogPartOwner.Page
    {
      get
      {
        // Goes through ArticleToEdit and returns null when there is no article.
        var article = ((IDynamicDialogPartOwner) this).ArticleToEdit;
        return article?.Page;
      }
    }

    ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
    {
      get { return this; }
    }

    System.Windows.Forms.Form IDynamicDialogPartOwnerForm.OwnerForm
    {
      get { return this; }
    }

    /// <summary>
    /// The form height may be adjusted unless the style asks for its own dialog height.
    /// </summary>
    bool IDynamicDialogPartOwnerForm.CanAdjustFormHeight
    {
      get
      {
        var style = Style;
        return style == null || !style.UseDialogHeight;
      }
    }

    void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
    {
      NotifyNeedUpdatePreview();
    }

    /// <summary>
    /// Values are read from the global editor; a null value falls back to the given default.
    /// </summary>
    string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
    {
      string value;
      this.globalTempControl.ReadControlData(key, out value);

      return value ?? fallBack;
    }

    ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
    {
      get { return null; }
    }

    ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
    {
      get { return null; }
    }

    public override DialogResult DoShowDialog(IWin32Window owner)
    {
      // A new article starts with one header item, so FillItemToControls creates exactly one
      // entry.
      if (IsNew)
        Article.Values["header-count"] = 1;
      return base.DoShowDialog(owner);
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (DesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;

      base.DoUpdateUI(information);
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();

      var currentStyle = (WebArticleStyle) Article.ArticleStyle;
      this.Text = currentStyle.UINameIntelligent;

      // A missing "header-count" counts as 1. Each index gets its local values and a freshly
      // rendered thumbnail.
      int count = ConvertHelper.ToInt32(Article.Values.GetValue("header-count"), 1);
      List<GenericListHeaderItemInfo> items = new List<GenericListHeaderItemInfo>();
      for (int i = 0; i < count; i++)
      {
        var tuple = LocalValuesGenerator.FillFromArticleToLocal(Article, i);
        var localValues = tuple;
        var itemInfo = new GenericListHeaderItemInfo()
        {
          ThumbnailImage = HeaderImageGenerator.CreateImage(Article, i, localValues, force: true),
          LocalValues = localValues
        };
        items.Add(itemInfo);
      }
      itemsSelectControl.AddItems(items.Cast<BaseHeaderItemInfo>().ToArray());

      // Selects the first item so its values appear in the local editor.
      itemsSelectControl.SelectItemAt(0);

      coreFillItemToControls();

      // The quick preview is offered only for an existing article, with no ghost indicator active
      // and the quick renderer enabled.
      buttonQuickPreview.Visible = !IsNew && !_ghostIndicatorController.IsActive && QuickPreviewPageRenderer.IsEnabled;
    }

    private void coreFillItemToControls()
    {
      globalTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, isForInit: false, allowValidate: !_isDuringAutoSaveOrRestore,
        functionalityContext: this);
    }

    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();

      // The selected item is written back first, so edits still in the local editor reach its
      // LocalValues before everything is stored.
      this.putControlsToItem(itemsSelectControl.GetSelectedHeaderItemIndex(),
        itemsSelectControl.GetSelectedHeaderItem(), allowValidate: true);

      this.globalTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, isForInit: false, allowValidate: !_isDuringAutoSaveOrRestore,
        functionalityContext: this);

      Article.Values["header-count"] = itemsSelectControl.ItemCount;

      // Old per-index values are cleared and each item is stored again at its current position, so
      // reordering and removal carry through. The final "header-count" is the item array's length.
      LocalValuesGenerator.ClearInArticle(Article);

      var items = itemsSelectControl.GetItems();
      Article.Values["header-count"] = items.Length;
      for (int i = 0; i < items.Length; i++)
      {
        var item = (GenericListHeaderItemInfo) items[i];
        LocalValuesGenerator.FillFromLocalToArticle(Article, item.LocalValues, i);
      }

      // The summary text goes into the editor type's format-string field and depends on the count:
      // one item, several with the count, or none.
      var styleName = ArticleEditorTypeDetailsAttribute.Get(ArticleEditorType.GenericList).FormatStringFieldName;
      if (items.Length > 0)
      {
        Article.Values[styleName] = items.Length == 1 ? Properties.Resources.SR_OneHeaderElement : string.Format(Properties.Resources.SR_MultipleHeaderElements, items.Length);
      }
      else
      {
        Article.Values[styleName] = Properties.Resources.SR_NoHeaderItemsExcerpt;
      }
    }

    protected override void DoValidate()
    {
      base.DoValidate();
    }

    /// <summary>
    /// Before the selection moves, the previous item's controls are saved with validation.
    /// </summary>
    private void itemsSelectControl_ItemSelecting(object sender, SelectedHeaderItemChangingEventArgs e)
    {
      putControlsToItem(e.PreviouslyIndex, e.PreviouslySelectedItem, true);
    }

    private void itemsSelectControl_ItemSelected(object sender, SelectedHeaderItemChangedEventArgs e)
    {
      putItemToControl(e.Index, e.SelectedItem);

      itemsSelectControl.Invalidate();
      itemsSelectControl.Refresh();
      itemsSelectControl.Update();
    }

    /// <summary>
    /// SetIndex points the child host at the item's values before the exchange. A null item does
    /// nothing. Validation runs only when asked for and not during auto-save or restore.
    /// </summary>
    private void putControlsToItem(int index, BaseHeaderItemInfo item, bool allowValidate = false)
    {
      if (item != null)
      {
        var itemInfo = (GenericListHeaderItemInfo) item;
        _childAreaHost.SetIndex(index, itemInfo.LocalValues);
        localTempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, isForInit: false, allowValidate: allowValidate && !_isDuringAutoSaveOrRestore,
          functionalityContext: _childAreaHost);
        localTempControl.FillControlsToItem();
      }
    }

    private void putItemToControl(int index, BaseHeaderItemInfo item)
    {
      if (item != null)
      {
        var itemInfo = (GenericListHeaderItemInfo) item;
        _childAreaHost.SetIndex(index, itemInfo.LocalValues);
        localTempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, isForInit: false, allowValidate: !_isDuringAutoSaveOrRestore,
          functionalityContext: _childAreaHost);
        localTempControl.FillItemToControls();
        updateHeaderImage(index, item, force: true);
      }
    }

    /// <summary>
    /// The old thumbnail is disposed before it is replaced, so each item holds a single image.
    /// </summary>
    private void updateHeaderImage(int index, BaseHeaderItemInfo item, bool force)
    {
      if (item == null)
        return;

      var itemInfo = (GenericListHeaderItemInfo) item;

      item.ThumbnailImage.SafeDispose();
      item.ThumbnailImage = HeaderImageGenerator.CreateImage(Article, index, itemInfo.LocalValues, force);

      _prevModified = false;
    }

    /// <summary>
    /// The current item is saved first. The new item takes the next index, equal to the current
    /// count, for its values and thumbnail.
    /// </summary>
    private void itemsSelectControl_WantAddNewItem(object sender, EventArgs e)
    {
      this.putControlsToItem(itemsSelectControl.GetSelectedHeaderItemIndex(), itemsSelectControl.GetSelectedHeaderItem(), allowValidate: true);

      var index = itemsSelectControl.ItemCount;

      var tuple = LocalValuesGenerator.FillFromArticleToLocal(Article, index);
      var localValues = tuple;

      var itemInfo = new GenericListHeaderItemInfo()
      {
        ThumbnailImage = HeaderImageGenerator.CreateImage(Article, index, localValues, force: true),
        LocalValues = localValues
      };

      itemsSelectControl.AddItem(itemInfo);
    }

    /// <summary>
    /// Thumbnails are rendered per index, so after a drag-and-drop reorder every item is
    /// re-rendered at its new position.
    /// </summary>
    private void itemsSelectControl_DropOccurred(object sender, EventArgs e)
    {
      for (int i = 0; i < itemsSelectControl.ItemCount; i++)
      {
        var itemInfo = (GenericListHeaderItemInfo) itemsSelectControl.GetHeaderItemAt(i);
        itemInfo.ThumbnailImage.SafeDispose();
        itemInfo.ThumbnailImage = HeaderImageGenerator.CreateImage(Article, i, itemInfo.LocalValues, true);
      }

      itemsSelectControl.Invalidate();
      itemsSelectControl.Refresh();
      itemsSelectControl.Update();
    }

    private void CmdOK_Click(object sender, EventArgs e)
    {
      base.buttonOK_Click(sender, e);
    }

    private void deleteButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The right-click handler stores its event args on the menu link, and they name the item to
      // remove.
      var eventArgs = (RightClickOnItemEventArgs) e.Link.Data;

      itemsSelectControl.RemoveItemAt(eventArgs.Index);
    }

    private void headerItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
    {
      // no removing the header when there's only one left
      e.Cancel = itemsSelectControl.ItemCount <= 1;
    }

    private void GenericListArticleEditForm_Load(object sender, EventArgs e)
    {
      this._advancedArticleSettingsController.Connect(this);

      CenterToParent();
      base.PerformUpdateUI();
    }

    /// <summary>
    /// When the dialog closes without OK, a non-empty article is auto-saved with validation turned
    /// off; the earlier flag is restored in finally. Live changes for the article are then reset.
    /// </summary>
    private void GenericListArticleEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult != DialogResult.OK)
      {
        var prevDuring = _isDuringAutoSaveOrRestore;
        _isDuringAutoSaveOrRestore = true;
        try
        {
          if (!Article.IsEmpty)
          {
            new WebArticleAutoSaveController(Article).Save();
          }
        }
        finally
        {
          _isDuringAutoSaveOrRestore = prevDuring;
        }

        var liveChangingController = new ControlValueLiveChangingController();
        liveChangingController.HandleWantReset(new LiveChangingContext { ContextID = Article.ID, ContextType = LiveChangingContextType.Article });
      }
    }

    private void itemsSelectControl_RightClickOnItem(object sender, RightClickOnItemEventArgs e)
    {
      // no removing the header when there's only one left
      if (itemsSelectControl.ItemCount > 1)
      {
        this.headerItemPopupMenu.ItemLinks[0].Data = e;
        this.headerItemPopupMenu.ShowPopup(e.ScreenPos);
      }
    }

    /// <summary>
    /// Restores auto-saved data with validation off, reloads the global editor and moves focus to
    /// OK.
    /// </summary>
    private void doRestore()
    {
      var prevDuring = _isDuringAutoSaveOrRestore;
      _isDuringAutoSaveOrRestore = true;
      try
      {
        if (!Article.IsEmpty)
        {
          new WebArticleAutoSaveController(Article).Restore();
        }

        coreFillItemToControls();

        this.buttonOK.Select();
        this.buttonOK.Focus();
      }
      finally
      {
        _isDuringAutoSaveOrRestore = prevDuring;
      }
    }

    /// <summary>
    /// Saves the current anchors into the fields that enableAnchors reads back, so the two calls
    /// must come in pairs.
    /// </summary>
    private void disableAnchors()
    {
      this._localTempControlAnchor = this.localTempControl.Anchor;
      this._globalTempControlAnchor = this.globalTempControl.Anchor;
      this._separatorLineAnchor = this.separatorLine.Anchor;
      this._advancedArticleSettingsControlAnchor = this.advancedArticleSettingsControl.Anchor;

      this.localTempControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      this.globalTempControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      this.separatorLine.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      this.advancedArticleSettingsControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
    }

    private void enableAnchors()
    {
      this.localTempControl.Anchor = this._localTempControlAnchor;
      this.globalTempControl.Anchor = this._globalTempControlAnchor;
      this.separatorLine.Anchor = this._separatorLineAnchor;
      this.advancedArticleSettingsControl.Anchor = this._advancedArticleSettingsControlAnchor;
    }

    /// <summary>
    /// The timer fires every 1000 ms. It is stopped while working, so a slow thumbnail render
    /// cannot stack ticks, and then started again. A refresh happens only when a header content
    /// field is configured and the local editor is modified; the item is saved without validation.
    /// </summary>
    private void headerUpdateTimer_Tick(object sender, EventArgs e)
    {
      headerUpdateTimer.Stop();

      if (!string.IsNullOrEmpty(_headerElementContentFieldName) && this.localTempControl.IsModified && !_prevModified)
      {
        _prevModified = true;

        var index = itemsSelectControl.GetSelectedHeaderItemIndex();
        var item = itemsSelectControl.GetSelectedHeaderItem();
        putControlsToItem(index, item);
        updateHeaderImage(index, item, true);
        itemsSelectControl.NotifyHeaderItemThumbImageChanged(itemsSelectControl.GetSelectedHeaderItem());
      }

      headerUpdateTimer.Start();
    }

    private void buttonQuickPreview_Click(object sender, EventArgs e)
    {
      DoPreview();
    }

    private void separatorLine_LocationChanged(object sender, EventArgs e)
    {
      LogCentral.Current.Info($"GenericListArticleEditForm.separatorLine.Top = {separatorLine.Top}.");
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
    /// Designer layout: the local area spans y 16 to 315 and the separator sits at y 331, which
    /// gives the 16-pixel _distance. The global area spans y 347 to 455, and the advanced area
    /// spans y 467 to 518.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericListArticleEditForm));
      this.contentPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.separatorLine = new SolsaRel.General.LineUserControl();
      this.globalTempControl = new ArticleSurfaceEditorUserControl();
      this.localTempControl = new ArticleSurfaceEditorUserControl();
      this.advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
      this.itemsSelectControl = new ItemsSelectControl();
      this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
      this.buttonQuickPreview = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
      this.buttonOptions = new SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
      this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.barManager = new MyBarManager(this.components);
      this.barDockControlTop = new BarDockControl();
      this.barDockControlBottom = new BarDockControl();
      this.barDockControlLeft = new BarDockControl();
      this.barDockControlRight = new BarDockControl();
      this.deleteButton = new BarButtonItem();
      this.headerItemPopupMenu = new MyPopupMenu(this.components);
      this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
      this.headerUpdateTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize) (this.contentPanel)).BeginInit();
      this.contentPanel.SuspendLayout();
      this.formBottomPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (this.headerItemPopupMenu)).BeginInit();
      this.SuspendLayout();
      // 
      // contentPanel
      // 
      this.contentPanel.Appearance.BackColor = Color.Transparent;
      this.contentPanel.Appearance.Options.UseBackColor = true;
      this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.contentPanel.Controls.Add(this.separatorLine);
      this.contentPanel.Controls.Add(this.globalTempControl);
      this.contentPanel.Controls.Add(this.localTempControl);
      this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
      this.contentPanel.Dock = DockStyle.Fill;
      this.contentPanel.Location = new Point(0, 118);
      this.contentPanel.Name = "contentPanel";
      this.contentPanel.Padding = new Padding(16);
      this.contentPanel.Size = new Size(692, 534);
      this.contentPanel.TabIndex = 1;
      // 
      // separatorLine
      // 
      this.separatorLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.separatorLine.Location = new Point(0, 331);
      this.separatorLine.Margin = new Padding(0);
      this.separatorLine.Name = "separatorLine";
      this.separatorLine.Size = new Size(692, 1);
      this.separatorLine.TabIndex = 1;
      this.separatorLine.LocationChanged += new EventHandler(this.separatorLine_LocationChanged);
      // 
      // globalTempControl
      // 
      this.globalTempControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.globalTempControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
      this.globalTempControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.globalTempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.globalTempControl.Appearance.Options.UseBackColor = true;
      this.globalTempControl.Appearance.Options.UseFont = true;
      this.globalTempControl.Appearance.Options.UseForeColor = true;
      this.globalTempControl.Location = new Point(16, 347);
      this.globalTempControl.Margin = new Padding(0);
      this.globalTempControl.Name = "globalTempControl";
      this.globalTempControl.Size = new Size(660, 108);
      this.globalTempControl.TabIndex = 2;
      // 
      // localTempControl
      // 
      this.localTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.localTempControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
      this.localTempControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.localTempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.localTempControl.Appearance.Options.UseBackColor = true;
      this.localTempControl.Appearance.Options.UseFont = true;
      this.localTempControl.Appearance.Options.UseForeColor = true;
      this.localTempControl.Location = new Point(16, 16);
      this.localTempControl.Margin = new Padding(0);
      this.localTempControl.Name = "localTempControl";
      this.localTempControl.Size = new Size(660, 299);
      this.localTempControl.TabIndex = 0;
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
      this.advancedArticleSettingsControl.Location = new Point(16, 467);
      this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
      this.advancedArticleSettingsControl.Size = new Size(660, 51);
      this.advancedArticleSettingsControl.TabIndex = 3;
      // 
      // itemsSelectControl
      // 
      this.itemsSelectControl.Appearance.BackColor = Color.FromArgb(233, 233, 233);
      this.itemsSelectControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.itemsSelectControl.Appearance.Options.UseBackColor = true;
      this.itemsSelectControl.Appearance.Options.UseFont = true;
      this.itemsSelectControl.AutoScrollPositionX = 0;
      this.itemsSelectControl.AutoScrollPositionY = 0;
      this.itemsSelectControl.Dock = DockStyle.Top;
      this.itemsSelectControl.Location = new Point(0, 0);
      this.itemsSelectControl.Name = "itemsSelectControl";
      this.itemsSelectControl.Size = new Size(692, 118);
      this.itemsSelectControl.TabIndex = 0;
      this.itemsSelectControl.PlusClick += new EventHandler(this.itemsSelectControl_WantAddNewItem);
      this.itemsSelectControl.RightClickOnItem += new EventHandler<RightClickOnItemEventArgs>(this.itemsSelectControl_RightClickOnItem);
      this.itemsSelectControl.SelectedHeaderItemChanging += new EventHandler<SelectedHeaderItemChangingEventArgs>(this.itemsSelectControl_ItemSelecting);
      this.itemsSelectControl.SelectedHeaderItemChanged += new EventHandler<SelectedHeaderItemChangedEventArgs>(this.itemsSelectControl_ItemSelected);
      this.itemsSelectControl.DropOccurred += new EventHandler(this.itemsSelectControl_DropOccurred);
      // 
      // formBottomPanel1
      // 
      this.formBottomPanel1.Controls.Add(this.buttonQuickPreview);
      this.formBottomPanel1.Controls.Add(this.buttonOptions);
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      this.formBottomPanel1.Dock = DockStyle.Bottom;
      this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.formBottomPanel1.Location = new Point(0, 652);
      this.formBottomPanel1.Name = "formBottomPanel1";
      this.formBottomPanel1.Size = new Size(692, 44);
      this.formBottomPanel1.TabIndex = 2;
      // 
      // buttonQuickPreview
      // 
      this.buttonQuickPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.buttonQuickPreview.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.buttonQuickPreview.Appearance.Options.UseFont = true;
      this.buttonQuickPreview.Image = ((Image) (resources.GetObject("buttonQuickPreview.Image")));
      this.buttonQuickPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.buttonQuickPreview.InternalCaptionOffset = new Point(0, 0);
      this.buttonQuickPreview.InternalImageOffset = new Point(0, 0);
      this.buttonQuickPreview.Location = new Point(45, 8);
      this.buttonQuickPreview.Name = "buttonQuickPreview";
      this.buttonQuickPreview.Size = new Size(28, 28);
      this.buttonQuickPreview.TabIndex = 8;
      this.buttonQuickPreview.ToolTip = "Vorschau (F5)";
      this.buttonQuickPreview.Click += new EventHandler(this.buttonQuickPreview_Click);
      // 
      // buttonOptions
      // 
      this.buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.buttonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.buttonOptions.Appearance.Options.UseFont = true;
      this.buttonOptions.Image = ((Image) (resources.GetObject("buttonOptions.Image")));
      this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.buttonOptions.InternalCaptionOffset = new Point(0, 0);
      this.buttonOptions.InternalImageOffset = new Point(0, 0);
      this.buttonOptions.Location = new Point(12, 8);
      this.buttonOptions.Name = "buttonOptions";
      this.buttonOptions.Size = new Size(28, 28);
      this.buttonOptions.TabIndex = 3;
      this.buttonOptions.ToolTip = "Weitere Einstellungen";
      // 
      // buttonCancel
      // 
      this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.ImeMode = ImeMode.NoControl;
      this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
      this.buttonCancel.InternalImageOffset = new Point(0, 0);
      this.buttonCancel.Location = new Point(585, 8);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new Size(93, 28);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Abbrechen";
      this.buttonCancel.WantDrawFocusRectangle = false;
      // 
      // buttonOK
      // 
      this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = DialogResult.OK;
      this.buttonOK.ImeMode = ImeMode.NoControl;
      this.buttonOK.InternalCaptionOffset = new Point(0, 0);
      this.buttonOK.InternalImageOffset = new Point(0, 0);
      this.buttonOK.Location = new Point(487, 8);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new Size(93, 28);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.WantDrawFocusRectangle = false;
      this.buttonOK.Click += new EventHandler(this.CmdOK_Click);
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new BarItem[] { this.deleteButton });
      this.barManager.MaxItemId = 5;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = DockStyle.Top;
      this.barDockControlTop.Location = new Point(0, 0);
      this.barDockControlTop.Manager = this.barManager;
      this.barDockControlTop.Size = new Size(692, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = DockStyle.Bottom;
      this.barDockControlBottom.Location = new Point(0, 696);
      this.barDockControlBottom.Manager = this.barManager;
      this.barDockControlBottom.Size = new Size(692, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = DockStyle.Left;
      this.barDockControlLeft.Location = new Point(0, 0);
      this.barDockControlLeft.Manager = this.barManager;
      this.barDockControlLeft.Size = new Size(0, 696);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = DockStyle.Right;
      this.barDockControlRight.Location = new Point(692, 0);
      this.barDockControlRight.Manager = this.barManager;
      this.barDockControlRight.Size = new Size(0, 696);
      // 
      // deleteButton
      // 
      this.deleteButton.Caption = "Löschen";
      this.deleteButton.Id = 0;
      this.deleteButton.Name = "deleteButton";
      this.deleteButton.ItemClick += new ItemClickEventHandler(this.deleteButton_ItemClick);
      // 
      // headerItemPopupMenu
      // 
      this.headerItemPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.deleteButton) });
      this.headerItemPopupMenu.Manager = this.barManager;
      this.headerItemPopupMenu.Name = "headerItemPopupMenu";
      this.headerItemPopupMenu.BeforePopup += new CancelEventHandler(this.headerItemPopupMenu_BeforePopup);
      // 
      // headerUpdateTimer
      // 
      this.headerUpdateTimer.Interval = 1000;
      this.headerUpdateTimer.Tick += new EventHandler(this.headerUpdateTimer_Tick);
      // 
      // GenericListArticleEditForm
      // 
      this.AcceptButton = this.buttonOK;
      this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
      this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new Size(692, 696);
      this.Controls.Add(this.contentPanel);
      this.Controls.Add(this.formBottomPanel1);
      this.Controls.Add(this.itemsSelectControl);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GenericListArticleEditForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Header";
      this.FormClosing += new FormClosingEventHandler(this.GenericListArticleEditForm_FormClosing);
      this.Load += new EventHandler(this.GenericListArticleEditForm_Load);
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
