/*
 * Dialog for editing an ordinary article: a headline control, a surface editor for the style's
 * fields, and an advanced settings panel that can be expanded or collapsed. Setting Article wires
 * the ghost indicator controller and connects the surface editor. FillItemToControls and
 * FillControlsToItem move data between the article and the controls. Closing without OK autosaves
 * a non-empty article and resets live changes. Preview stores the article and runs a local-preview
 * build of the current page. _isDuringAutoSaveOrRestore passes through data exchange, template
 * calls and validation so they behave differently during autosave and restore.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.Common;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Core.Inheritance;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Editing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;


namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Normal
{
  public class ArticleEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder, ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
  {
    /// <summary>
    /// Created only outside design mode and connected in Load; it calls back through the
    /// IAdvancedArticleSettingsHolder members.
    /// </summary>
    private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
    /// <summary>
    /// Created only outside design mode; the Article setter connects it to the dialog's panel and
    /// buttons.
    /// </summary>
    private readonly GhostIndicatorController _ghostIndicatorController;
    /// <summary>
    /// Anchors saved by disableAnchors and put back by enableAnchors around each height transition.
    /// </summary>
    private AnchorStyles _advancedArticleSettingsControlAnchor;
    /// <summary>
    /// Vertical gap between the surface editor and the advanced panel, measured in
    /// InitiallyCollapse and reused for every expand and collapse.
    /// </summary>
    private int _distance;
    /// <summary>
    /// True while autosaving on close or restoring; the negated value goes to data exchange and
    /// template calls, and headline validation is skipped.
    /// </summary>
    private bool _isDuringAutoSaveOrRestore;
    private AnchorStyles _tempControlAnchor;
    private IContainer components;
    private MyPanelControl contentPanel;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonOK;
    private MyLabelControl nameLabel;
    private FormBottomPanel formBottomPanel1;
    /// <summary>
    /// Surface editor that hosts the style-driven fields; its height is the ghost controller's
    /// minimum content height.
    /// </summary>
    private ArticleSurfaceEditorUserControl tempControl;
    private SingleHeadlineUserControlNew nameTextBox;
    private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
    private MyFormFooterCheckButton buttonOptions;
    private MyFormFooterSimpleButton buttonQuickPreview;

    public ArticleEditForm()
    {
      InitializeComponent();
      if (!DesignMode)
      {
        tempControl.BackColor = Color.Transparent;
        _ghostIndicatorController = new GhostIndicatorController();
        _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
      }
    }


    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override WebArticle Article
    {
      protected get { return base.Article; }
      // Connects the ghost controller, connects the surface editor only if it never was, and lets
      // the ghost check run at the first minimum-height set or at Shown, whichever comes first;
      // after HasEverAdded both handlers do nothing. Each assignment adds these handlers again.
      set
      {
        base.Article = value;
        _ghostIndicatorController.Connect(calculateMinContentHeight, Article, this, contentPanel, buttonOK,
          buttonCancel, new Control[] { buttonOptions });
        _ghostIndicatorController.Unghost += (a, b) =>
        {
          // Whenever the ghost state ends, the surface editor's template is re-applied, with true
          // passed except during autosave or restore.
          tempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
          advancedArticleSettingsControl.NotifyUnghost();
        };
        _ghostIndicatorController.EditOriginal += (a, b) => { CancelAndEditOriginal(); };

        if (!tempControl.HasEverConnected)
        {
          tempControl.Connect(this, Article, null);
        }

        tempControl.MinHeightOfHostControlSet += (a, b) =>
        {
          if (!_ghostIndicatorController.HasEverAdded)
          {
            _ghostIndicatorController.CheckAdd(false);
          }
        };

        Shown += (a, b) =>
        {
          if (!_ghostIndicatorController.HasEverAdded)
          {
            _ghostIndicatorController.CheckAdd(false);
          }
        };
      }
    }

    private int calculateMinContentHeight()
    {
      return tempControl.Height;
    }

    protected override WebArticleStyle Style
    {
      // Null while no article is set.
      get { return Article?.ArticleStyle; }
    }


    WebArticle IAdvancedArticleSettingsHolder.Article
    {
      get { return Article; }
    }

    MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
    {
      get { return buttonOptions; }
    }

    ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
    {
      get { return this; }
    }

    PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
    {
      get { return AreaInfo; }
    }

    NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.
      InheritCheckEdit
    {
      get { return advancedArticleSettingsControl.InheritCheckEdit; }
    }

    NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.
      RssCheckEdit
    {
      get { return advancedArticleSettingsControl.RssCheckEdit; }
    }

    NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.
      MoreLinkEdit
    {
      get { return advancedArticleSettingsControl.MoreLinkEdit; }
    }


    /// <summary>
    /// Measures the gap, and without an RSS option hides it, giving the freed height to the surface
    /// editor and moving the panel down. The panel is then hidden and the editor grows by gap plus
    /// panel height. With the designer sizes, the gap is 405 − 392 = 13, the editor grows by 64 to
    /// 403, and the panel top becomes 456 + 13 = 469.
    /// </summary>
    void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
    {
      _distance = advancedArticleSettingsControl.Top - tempControl.Bottom;
      var heightOfAdvancedArticleSettingsControl = advancedArticleSettingsControl.Height;
      if (!hasRssCheckEdit)
      {
        advancedArticleSettingsControl.HideRssCheckEdit();
        var heightOfAdvancedArticleSettingsControlAfterHiding = advancedArticleSettingsControl.Height;
        var deltaHeight = heightOfAdvancedArticleSettingsControl - heightOfAdvancedArticleSettingsControlAfterHiding;
        tempControl.Height += deltaHeight;
        advancedArticleSettingsControl.Top += deltaHeight;
      }

      advancedArticleSettingsControl.Visible = false;
      tempControl.Height += _distance + advancedArticleSettingsControl.Height;
      advancedArticleSettingsControl.Top = tempControl.Bottom + _distance;
    }

    /// <summary>
    /// Top anchors keep the editor's height and the panel's place while the form grows by gap plus
    /// panel height (13 + 51 = 64 with designer sizes). Original anchors return and the button is
    /// checked only when the transition ends.
    /// </summary>
    void IAdvancedArticleSettingsHolder.Expand()
    {
      disableAnchors();
      advancedArticleSettingsControl.Visible = true;
      TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition(delegate { enableAnchors(); buttonOptions.Checked = true; }), this, "Height",
        Height + _distance + advancedArticleSettingsControl.Height).run();
    }

    /// <summary>
    /// The reverse of Expand: the form shrinks by the same amount, and the panel hides and the
    /// button unchecks only once the transition ends.
    /// </summary>
    void IAdvancedArticleSettingsHolder.Collapse()
    {
      disableAnchors();
      TransitionHelper.Add(TransitionHelper.CreateExpandCollapseTransition(delegate
      {
        enableAnchors();
        advancedArticleSettingsControl.Visible = false;
        buttonOptions.Checked = false;
      }), this, "Height",
        Height - _distance - advancedArticleSettingsControl.Height).run();
    }

    /// <summary>
    /// The surface editor's template is read into the article before the advanced dialog opens with
    /// the trimmed headline and autosave restore info. On OK it is applied back, the UI and ghost
    /// state are refreshed, and the autosave is restored if asked; any other result returns Cancel.
    /// </summary>
    DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
    {
      tempControl.GetItemTemplateNew(!_isDuringAutoSaveOrRestore);
      using (var form = new ArticleEditFormAdvanced())
      {
        form.Initialize(Article, nameTextBox.Text.Trim(),
          new WebArticleAutoSaveController(Article).GetRestoreInfo());
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          tempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
          PerformUpdateUI(null);
          _ghostIndicatorController.CheckAdd(true);
          if (form.WantRestore)
          {
            doRestore();
          }
          return DialogResult.OK;
        }
        return DialogResult.Cancel;
      }
    }


    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    Control IDynamicDialogPartOwner.OwningControl
    {
      get { return this; }
    }

    bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
    {
      get { return true; }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
    {
      get { return this; }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
    {
      get { return 0; }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    int IDynamicDialogPartOwner.WidestLabelWidth
    {
      // Width of the label column, from the label's left edge to the text box's left edge: 63 − 16
      // = 47 with designer sizes.
      get { return nameTextBox.Left - nameLabel.Left; }
      set
      {
        // A positive width moves the text box right by d and narrows it by d, so its right edge
        // stays. With value 80, label width 39 and margins of 3 and 3, d = 80 − 39 − 6 − 2 = 33.
        // Zero or less hides the label and widens the text box into its space.
        if (value > 0)
        {
          var d = value - nameLabel.Width - nameTextBox.Margin.Left - nameTextBox.Margin.Right;
          d -= 2;
          nameTextBox.Left += d;
          nameTextBox.Width -= d;
        }
        else
        {
          nameLabel.Visible = false;
          var x = nameTextBox.Left - nameLabel.Left;
          nameTextBox.Left = nameLabel.Left;
          nameTextBox.Width += x;
        }
      }
    }

    void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition,
      object control, object newControlValue, bool isLive)
    {
      // Each field change is passed on as a live change in the context of this article's ID.
      new ControlValueLiveChangingController().HandleControlValueChanged(new LiveChangingContext
      {
        ContextID = Article.ID,
        ContextType = LiveChangingContextType.Article,
      }, fieldDefinition, newControlValue, null);
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    bool IDynamicDialogPartOwner.WantSetFocus
    {
      get { return false; }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    WebArticle IDynamicDialogPartOwner.ArticleToEdit
    {
      get { return Article; }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    bool IDynamicDialogPartOwner.NoLabels
    {
      get { return false; }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    WebProject IDynamicDialogPartOwner.WebProject
    {
      get { return Article.WebProject; }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    WebPage IDynamicDialogPartOwner.Page
    {
      get
      {
        var webArticle = ((IDynamicDialogPartOwner) this).ArticleToEdit;
        return webArticle?.Page;
      }
    }

    ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
    {
      get { return this; }
    }

    Control IDynamicDialogPartOwnerForm.OwnerControl
    {
      get { return this; }
    }

    bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
    {
      get
      {
        // A dynamic part may change the control height unless the style fixes the dialog height;
        // with no style it may.
        var was = Style;
        return was == null || !was.UseDialogHeight;
      }
    }


    string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
    {
      string value;
      // Reads the current control value for the key from the surface editor; a null result gives
      // the fallback.
      tempControl.ReadControlData(key, out value, false, false, new AdditionalExchangeOptions());
      return value ?? fallBack;
    }

    /// <summary>
    /// This storage is a root: it has no parent and no children.
    /// </summary>
    ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
    {
      get { return null; }
    }

    ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
    {
      get { return null; }
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Nothing runs in the designer or while the application is exiting, and UuiController may
      // decline a given request.
      if (!DesignMode)
      {
        if (AppHost.MainHost.Instance.IsExiting)
        {
          return;
        }
        if (UuiController.ShouldProcess(information))
        {
          base.DoUpdateUI(information);
        }
      }
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      var wes = Article.ArticleStyle;
      // The window title comes from the style's UI name. The preview button is shown only for
      // existing articles that are not in the ghost state.
      Text = wes.UINameIntelligent;
      coreFillItemToControls();
      buttonQuickPreview.Visible = !IsNew && !_ghostIndicatorController.IsActive;
    }


    /// <summary>
    /// If the style hides the headline control, label and text box hide and the editor moves up and
    /// grows by the gap (53 − 16 = 37). If only the label is hidden, the text box extends left by
    /// 47. Otherwise nothing changes.
    /// </summary>
    private void checkDoHideHeadlineAndCo()
    {
      var wes = Article.ArticleStyle;
      if (!wes.ShowHeadlineControl)
      {
        var deltaHeight = tempControl.Top - nameTextBox.Top;
        nameLabel.Visible = false;
        nameTextBox.Visible = false;
        tempControl.Top = nameTextBox.Top;
        tempControl.Height += deltaHeight;
      }
      else if (!wes.ShowHeadlineLabel)
      {
        var d = nameTextBox.Left - nameLabel.Left;
        nameLabel.Visible = false;
        nameTextBox.Left = nameLabel.Left;
        nameTextBox.Width += d;
      }
    }

    /// <summary>
    /// Shared by FillItemToControls and doRestore, so a restore reloads the headline and every
    /// surface field.
    /// </summary>
    private void coreFillItemToControls()
    {
      nameTextBox.SetInformation(Article.HeadlineInformation);
      tempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, !_isDuringAutoSaveOrRestore,
        this);
    }

    protected override void FillControlsToItem()
    {
      // The headline is taken before the surface editor writes its fields into the article.
      base.FillControlsToItem();
      Article.HeadlineInformation = nameTextBox.GetInformation();
      tempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, !_isDuringAutoSaveOrRestore,
        this);
    }

    protected override void DoValidate()
    {
      base.DoValidate();
      // The required-headline check runs only outside autosave and restore.
      if (!_isDuringAutoSaveOrRestore)
      {
        var article = Article;
        var style = article.ArticleStyle;
        if (style.HeadlineRequired && nameTextBox.Text.Trim().Length <= 0)
        {
          throw new ValidationException(Resources.NameMissing, null);
        }
      }
    }


    private void ArticleEditForm_Load(object sender, EventArgs e)
    {
      // The advanced settings controller is connected first, then the UI is refreshed and headline
      // visibility adjusted. The headline gets focus with the caret at the end only if it is still
      // visible.
      _advancedArticleSettingsController.Connect(this);
      PerformUpdateUI(null);
      checkDoHideHeadlineAndCo();
      if (nameTextBox.Visible)
      {
        nameTextBox.Focus();
        nameTextBox.Select(nameTextBox.Text.Length, 0);
      }
    }

    private void ArticleEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // On any close but OK, the controls are written into the article with the flag set, and the
      // article is autosaved unless empty. The flag's earlier value returns even on an exception,
      // and live changes for this article are then reset.
      if (DialogResult != DialogResult.OK)
      {
        var wasDuringAutoSaveOrRestore = _isDuringAutoSaveOrRestore;
        _isDuringAutoSaveOrRestore = true;
        try
        {
          FillControlsToItem();
          if (!Article.IsEmpty)
          {
            new WebArticleAutoSaveController(Article).Save();
          }
        }
        finally
        {
          _isDuringAutoSaveOrRestore = wasDuringAutoSaveOrRestore;
        }
        new ControlValueLiveChangingController().HandleWantReset(new LiveChangingContext
        {
          ContextID = Article.ID,
          ContextType = LiveChangingContextType.Article,
        });
      }
    }

    protected override void buttonOK_Click(object sender, EventArgs e)
    {
      base.buttonOK_Click(sender, e);
    }

    private void ArticleEditForm_SizeChanged(object sender, EventArgs e) { }

    /// <summary>
    /// Diagnostic trace of each move: the new position and the method name of every frame on the
    /// current call stack.
    /// </summary>
    private void ArticleEditForm_LocationChanged(object sender, EventArgs e)
    {
      Trace.TraceInformation(">>>----------------------------------------");
      Trace.TraceInformation("Location changed. Left is now {0}, top is now {1}. Stack trace:", Left, Top);
      var stackTrace = new StackTrace();
      var stackFrames = stackTrace.GetFrames();
      if (stackFrames != null)
        foreach (var stackFrame in stackFrames)
        {
          Trace.TraceInformation("    {0}", stackFrame.GetMethod().Name);
        }
      Trace.TraceInformation("----------------------------------------<<<");
    }

    /// <summary>
    /// The autosave is restored into the article unless it is empty, then the controls are reloaded
    /// and focus moves to OK. The flag's earlier value is saved and restored, so a nested call
    /// keeps the outer setting.
    /// </summary>
    private void doRestore()
    {
      var wasDuringAutoSaveOrRestore = _isDuringAutoSaveOrRestore;
      _isDuringAutoSaveOrRestore = true;
      try
      {
        if (!Article.IsEmpty)
        {
          new WebArticleAutoSaveController(Article).Restore();
        }
        coreFillItemToControls();
        buttonOK.Select();
        buttonOK.Focus();
      }
      finally
      {
        _isDuringAutoSaveOrRestore = wasDuringAutoSaveOrRestore;
      }
    }

    /// <summary>
    /// Must be paired with enableAnchors; a second call before it would overwrite the saved anchors
    /// with these temporary ones.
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


    string IDynamicDialogPartOwnerForm.HeadlineText
    {
      get { return nameTextBox.Text.Trim(); }
    }

    void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
    {
      NotifyNeedUpdatePreview();
    }


    DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
    {
      get { return new DynamicDialogPartConfigurationInformation(); }
    }

    // The preview builds the current page from the project: the dialog's values are stored in
    // the article, whose state from before ArticleEditFormBase.CancelEditing puts back on any close but OK.
    private void NotifyNeedUpdatePreview()
    {
      // The article's earlier state is serialized only while it is in Default editing mode, before
      // the dialog values are stored.
      if (Article.EditingMode == EditingMode.Default)
      {
        EditingModeHelper.SerializePreviousSelf(Article);
      }
      FillControlsToItem();
      Article.Store();
      // The build command receives the stored article and the LocalPreview output flavor.
      UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
        new UICommandArgs().SetValue("article", Article).SetValue("outputFlavor", OutputFlavor.LocalPreview));
    }

    private void DoPreview()
    {
      NotifyNeedUpdatePreview();
    }

    // F5 (and Ctrl+F6) previews as the button does, where the button shows.
    protected override bool ProcessDialogKey(Keys keyData)
    {
      // The key always goes on to the base handling as well, whether or not a preview ran.
      if (buttonQuickPreview.Visible && (keyData == Keys.F5 || keyData == (Keys.F6 | Keys.Control)))
      {
        DoPreview();
      }
      return base.ProcessDialogKey(keyData);
    }

    private void nameTextBox_ContentChanged(object sender, EventArgs e) { }

    private void buttonQuickPreview_Click(object sender, EventArgs e)
    {
      DoPreview();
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
    /// Designer layout. Editor at (16,53) sized 452×339 and panel at (16,405) with height 51 give
    /// the 13-pixel gap that InitiallyCollapse measures; headline at x 63 and label at x 16 give
    /// the 47-pixel label column.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(ArticleEditForm));
      contentPanel = new MyPanelControl();
      advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
      nameTextBox = new SingleHeadlineUserControlNew();
      nameLabel = new MyLabelControl();
      tempControl = new ArticleSurfaceEditorUserControl();
      buttonCancel = new MySimpleButton();
      buttonOK = new MySimpleButton();
      formBottomPanel1 = new FormBottomPanel();
      buttonOptions = new MyFormFooterCheckButton();
      buttonQuickPreview = new MyFormFooterSimpleButton();
      ((ISupportInitialize) contentPanel).BeginInit();
      contentPanel.SuspendLayout();
      formBottomPanel1.SuspendLayout();
      SuspendLayout();
      // 
      // contentPanel
      // 
      contentPanel.Appearance.BackColor = Color.Transparent;
      contentPanel.Appearance.Options.UseBackColor = true;
      contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      contentPanel.Controls.Add(advancedArticleSettingsControl);
      contentPanel.Controls.Add(nameTextBox);
      contentPanel.Controls.Add(nameLabel);
      contentPanel.Controls.Add(tempControl);
      contentPanel.Dock = DockStyle.Fill;
      contentPanel.Location = new Point(0, 0);
      contentPanel.Name = "contentPanel";
      contentPanel.Padding = new Padding(16);
      contentPanel.Size = new Size(484, 472);
      contentPanel.TabIndex = 0;
      // 
      // advancedArticleSettingsControl
      // 
      advancedArticleSettingsControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      advancedArticleSettingsControl.Appearance.BackColor = Color.Transparent;
      advancedArticleSettingsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      advancedArticleSettingsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
      advancedArticleSettingsControl.Appearance.Options.UseFont = true;
      advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
      advancedArticleSettingsControl.Location = new Point(16, 405);
      advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
      advancedArticleSettingsControl.Size = new Size(452, 51);
      advancedArticleSettingsControl.TabIndex = 9;
      // 
      // nameTextBox
      // 
      nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      nameTextBox.Appearance.BackColor = Color.FromArgb(206, 206, 206);
      nameTextBox.Appearance.BackColor2 = Color.FromArgb(206, 206, 206);
      nameTextBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      nameTextBox.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      nameTextBox.Appearance.Options.UseBackColor = true;
      nameTextBox.Appearance.Options.UseFont = true;
      nameTextBox.Appearance.Options.UseForeColor = true;
      nameTextBox.CueText = "Überschrift";
      nameTextBox.Location = new Point(63, 16);
      nameTextBox.Name = "nameTextBox";
      nameTextBox.Size = new Size(405, 30);
      nameTextBox.TabIndex = 1;
      nameTextBox.ContentChanged += nameTextBox_ContentChanged;
      // 
      // nameLabel
      // 
      nameLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      nameLabel.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      nameLabel.IsGrayed = false;
      nameLabel.Location = new Point(16, 21);
      nameLabel.Name = "nameLabel";
      nameLabel.Size = new Size(39, 19);
      nameLabel.TabIndex = 8;
      nameLabel.Text = "Name:";
      // 
      // tempControl
      // 
      tempControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tempControl.Appearance.BackColor = Color.Transparent;
      tempControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      tempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      tempControl.Appearance.Options.UseBackColor = true;
      tempControl.Appearance.Options.UseFont = true;
      tempControl.Appearance.Options.UseForeColor = true;
      tempControl.Location = new Point(16, 53);
      tempControl.Margin = new Padding(0);
      tempControl.Name = "tempControl";
      tempControl.Size = new Size(452, 339);
      tempControl.TabIndex = 2;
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
      buttonCancel.Location = new Point(377, 8);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new Size(93, 28);
      buttonCancel.TabIndex = 5;
      buttonCancel.Text = "Abbrechen";
      buttonCancel.WantDrawFocusRectangle = true;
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
      buttonOK.Location = new Point(279, 8);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new Size(93, 28);
      buttonOK.TabIndex = 4;
      buttonOK.Text = "OK";
      buttonOK.WantDrawFocusRectangle = true;
      buttonOK.Click += buttonOK_Click;
      // 
      // formBottomPanel1
      // 
      formBottomPanel1.Controls.Add(buttonQuickPreview);
      formBottomPanel1.Controls.Add(buttonOptions);
      formBottomPanel1.Controls.Add(buttonCancel);
      formBottomPanel1.Controls.Add(buttonOK);
      formBottomPanel1.Dock = DockStyle.Bottom;
      formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formBottomPanel1.Location = new Point(0, 472);
      formBottomPanel1.Name = "formBottomPanel1";
      formBottomPanel1.Size = new Size(484, 44);
      formBottomPanel1.TabIndex = 13;
      // 
      // buttonOptions
      // 
      buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      buttonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      buttonOptions.Appearance.Options.UseFont = true;
      buttonOptions.Image = (Image) resources.GetObject("buttonOptions.Image");
      buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      buttonOptions.InternalCaptionOffset = new Point(0, 0);
      buttonOptions.InternalImageOffset = new Point(0, 0);
      buttonOptions.Location = new Point(12, 8);
      buttonOptions.Name = "buttonOptions";
      buttonOptions.Size = new Size(28, 28);
      buttonOptions.TabIndex = 6;
      buttonOptions.ToolTip = "Weitere Einstellungen";
      // 
      // buttonQuickPreview
      // 
      buttonQuickPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      buttonQuickPreview.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      buttonQuickPreview.Appearance.Options.UseFont = true;
      buttonQuickPreview.Image = (Image) resources.GetObject("buttonQuickPreview.Image");
      buttonQuickPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      buttonQuickPreview.InternalCaptionOffset = new Point(0, 0);
      buttonQuickPreview.InternalImageOffset = new Point(0, 0);
      buttonQuickPreview.Location = new Point(45, 8);
      buttonQuickPreview.Name = "buttonQuickPreview";
      buttonQuickPreview.Size = new Size(28, 28);
      buttonQuickPreview.TabIndex = 7;
      buttonQuickPreview.ToolTip = "Vorschau (F5)";
      buttonQuickPreview.Click += buttonQuickPreview_Click;
      // 
      // ArticleEditForm
      // 
      AcceptButton = buttonOK;
      Appearance.BackColor = Color.FromArgb(247, 247, 247);
      Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = buttonCancel;
      ClientSize = new Size(484, 516);
      Controls.Add(contentPanel);
      Controls.Add(formBottomPanel1);
      Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ArticleEditForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Artikel bearbeiten";
      FormClosing += ArticleEditForm_FormClosing;
      Load += ArticleEditForm_Load;
      LocationChanged += ArticleEditForm_LocationChanged;
      SizeChanged += ArticleEditForm_SizeChanged;
      ((ISupportInitialize) contentPanel).EndInit();
      contentPanel.ResumeLayout(false);
      contentPanel.PerformLayout();
      formBottomPanel1.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
