/*
 * A WinForms dialog that edits a "tabs" article: an ordered list of tabs, each with a plain-text
 * title and an HTML body, stored in the article's Values under "tab-count", "tab-title-N" and
 * "tab-content-N" with N starting at 1. FillItemToControls reads those keys into the header strip
 * (itemsSelectControl), and FillControlsToItem writes the strip's items back, clears stale keys
 * and sets a one-line excerpt. Only the selected tab is shown in nameTextBox and
 * descriptionTextBox, and edits are copied into its item when the selection changes or the dialog
 * saves. A collapsible options panel at the bottom is shown or hidden by animating the form
 * height. A ghost-indicator controller and an advanced-settings controller are attached once the
 * article is known and once the form loads.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Transitions;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs.SelectionNew;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Html.Advanced;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.Footer;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.Specialized.TabArticle.TopSelection.Configuration;
using SolsaRel.Specialized.TabArticle.TopSelection.Frontend;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs;

/// <summary>
/// Implements IAdvancedArticleSettingsHolder so the shared advanced-settings controller can reach
/// this form's inherit checkbox, "more" link and options button, while the form keeps its own
/// expand and collapse logic.
/// </summary>
public class TabsEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder
{
    /// <summary>
    /// Connected to this form in TabsEditForm_Load; it is created only outside design mode, like
    /// the ghost controller.
    /// </summary>
    private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
    /// <summary>
    /// Created in the constructor and connected in the Article setter, so Article must be assigned
    /// before FillItemToControls reads its IsActive flag.
    /// </summary>
    private readonly GhostIndicatorController _ghostIndicatorController;
    /// <summary>
    /// This field and the two other anchor fields hold the designer anchors while disableAnchors
    /// has switched them to top-only for a height animation; enableAnchors puts them back.
    /// </summary>
    private AnchorStyles _descriptionTextBoxAnchor;

    /// <summary>
    /// Set while itemsSelectControl_ItemSelected loads a tab's title, so
    /// nameTextBox_EditValueChanged does not treat that load as a user edit.
    /// </summary>
    private bool _ignoreNameTextBoxChanged;
    private AnchorStyles _nameTextBoxAnchor;
    private AnchorStyles _optionsPanelAnchor;
    /// <summary>
    /// Height the options panel adds when expanded, measured from the designer layout in the
    /// constructor.
    /// </summary>
    private readonly int _expandCollapseHeight;
    /// <summary>
    /// Form height with the options panel hidden; the collapse animation returns to it and the
    /// expand animation adds _expandCollapseHeight to it.
    /// </summary>
    private readonly int _initialCollapsedHeight;

    private IContainer components;
    private MyBarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem deleteButton;
    private BarButtonItem buttonEditImage;
    private BarButtonItem buttonImportImage;
    private FormBottomPanel formBottomPanel1;
    private MyFormFooterCheckButton buttonOptions;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonOK;
    private ItemsSelectControl itemsSelectControl;
    private MoreInformationControl optionsControl;
    private MyPanelControl contentPanel;
    private AdvancedAdvancedHtmlEditorUserControl descriptionTextBox;
    private MyTextEdit nameTextBox;
    private MyPanelControl optionsPanel;
    private MyPopupMenu headerItemPopupMenu;
    private ToolTipController toolTipController1;
    private MyFormFooterSimpleButton buttonQuickPreviewRenderer;

    public TabsEditForm ()
    {
        InitializeComponent ();
        if (!DesignMode)
        {

            // With the designer values, optionsPanel.Bottom is 493 + 28 = 521 and
            // descriptionTextBox.Bottom is 53 + 424 = 477, so the panel and its gap add 44 pixels.
            _expandCollapseHeight = optionsPanel.Bottom - descriptionTextBox.Bottom;

            // Top-only anchors stop the description editor from shrinking while the form gets
            // shorter, so the cut falls on the options panel; restoring the anchors afterwards
            // makes the new, shorter distances the ones they keep.
            disableAnchors ();
            Height -= _expandCollapseHeight;
            _initialCollapsedHeight = Height;
            optionsPanel.Visible = false;
            enableAnchors ();

            _ghostIndicatorController = new GhostIndicatorController ();
            _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController ();
        }
    }

    /// <summary>
    /// The attributes hide the property from the designer so it is never serialized into
    /// InitializeComponent.
    /// </summary>
    [Browsable (false)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    public override WebArticle Article
    {
        protected get
        {
            return base.Article;
        }
        set
        {
            base.Article = value;

            // Marks the options panel with the controller's DoNotRestoreVisibility value before
            // Connect sees it, because the panel's visibility is driven by buttonOptions_Click
            // rather than by the controller.
            optionsPanel.Tag = GhostIndicatorController.DoNotRestoreVisibility;

            // The listed controls are handed to the ghost controller together with the content
            // panel and the OK and Cancel buttons.
            _ghostIndicatorController.Connect (() => -1, Article, this, contentPanel, buttonOK, buttonCancel, new Control[]
            {
                buttonOptions, itemsSelectControl, nameTextBox, descriptionTextBox, optionsPanel
            });
            // Unghosting is passed on to the options control, and "edit original" cancels this
            // dialog through CancelAndEditOriginal.
            _ghostIndicatorController.Unghost += (a, b) => { optionsControl.NotifyUnghost (); };
            _ghostIndicatorController.EditOriginal += (a, b) => { CancelAndEditOriginal (); };
            _ghostIndicatorController.CheckAdd (false);
        }
    }

    /// <summary>
    /// A null Article gives a null style, since the null-conditional access yields null before the
    /// cast.
    /// </summary>
    protected override WebArticleStyle Style => (WebArticleStyle) Article?.ArticleStyle;

    /// <summary>
    /// This override and the next keep the base class from resizing the form or restoring a saved
    /// window size, which would break the heights measured in the constructor.
    /// </summary>
    protected override bool CanChangeDialogSizeByCode => false;

    protected internal override bool CanSaveRestoreWindowInformation => false;

    WebArticle IAdvancedArticleSettingsHolder.Article => Article;

    MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

    ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

    PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

    MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => optionsControl.InheritCheckEdit;

    /// <summary>
    /// This form has no RSS option, so the holder gets null here.
    /// </summary>
    MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => null;

    MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => optionsControl.MoreLinkEdit;

    /// <summary>
    /// The three members that follow do nothing; the options panel's height is handled by the
    /// constructor and buttonOptions_Click instead.
    /// </summary>
    void IAdvancedArticleSettingsHolder.InitiallyCollapse (bool hasRssCheckEdit)
    {
    }

    void IAdvancedArticleSettingsHolder.Expand ()
    {
    }

    void IAdvancedArticleSettingsHolder.Collapse ()
    {
    }

    /// <summary>
    /// Opens the advanced settings form modally on the same article; only an OK result refreshes
    /// the UI and re-runs the ghost check with true, and every other result is reported as Cancel.
    /// </summary>
    DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog ()
    {
        using var form = new ArticleEditFormAdvanced ();
        form.Initialize (Article, null, null);
        if (form.ShowDialog (this) == DialogResult.OK)
        {
            PerformUpdateUI (null);

            _ghostIndicatorController.CheckAdd (true);
            return DialogResult.OK;
        }

        return DialogResult.Cancel;
    }

    /// <summary>
    /// Left empty so the base class applies no zoom or resize to this fixed-size dialog.
    /// </summary>
    protected override void ApplyZoomAndResizeStuff ()
    {
    }

    public override DialogResult DoShowDialog (IWin32Window owner)
    {
        // A new article starts with one tab, so FillItemToControls builds a single empty tab
        // instead of an empty strip.
        if (IsNew)
        {
            Article.Values["tab-count"] = 1;
        }

        return base.DoShowDialog (owner);
    }

    public override void DoUpdateUI (UpdateUIInformation information)
    {
        // UI updates are skipped in the designer, while the application is exiting, and when
        // UuiController.ShouldProcess rejects the update information.
        if (!DesignMode && !MainHost.Instance.IsExiting)
        {
            if (UuiController.ShouldProcess (information))
            {
                base.DoUpdateUI (information);
            }
        }
    }

    protected override void InitiallyFillLists ()
    {
        base.InitiallyFillLists ();
        // The options control gets the article here, before FillItemToControls asks it to show its
        // values.
        optionsControl.Initialize (Article);
    }

    protected override void FillItemToControls ()
    {
        base.FillItemToControls ();

        // Uses the article's own "display" value, or the style's default for "display" when the
        // article has none.
        optionsControl.Display = ConvertHelper.ToString (
            Article.Values.GetValue ("display"),
            Article.GetStyle ().GetDefault ("display"));
        optionsControl.FillItemToControls ();

        // Keys are 1-based: a tab-count of 3 reads tab-title-1 to tab-title-3 and tab-content-1 to
        // tab-content-3. A count of 0 or less builds no items.
        int count = ConvertHelper.ToInt32 (
            Article.Values.GetValue ("tab-count"));
        var itemList = new System.Collections.Generic.List<TabItemInfo> ();
        for (int i = 1; i <= count; i++)
        {
            var item = new TabItemInfo ()
            {
                Title = ConvertHelper.ToString (
                    Article.Values.GetValue (string.Format ("tab-title-{0}", i))),
                Description = ConvertHelper.ToString (
                    Article.Values.GetValue (string.Format ("tab-content-{0}", i)))
            };
            itemList.Add (item);
        }

        itemsSelectControl
            .AddItems (itemList.Cast<BaseTabItemInfo> ().ToArray ());

        // The quick preview button is shown only for an article that already exists, is not shown
        // as a ghost and when the quick preview renderer is enabled.
        buttonQuickPreviewRenderer.Visible =
            !IsNew &&
            !_ghostIndicatorController.IsActive &&
            QuickPreviewPageRenderer.IsEnabled;
    }

    protected override void FillControlsToItem ()
    {
        base.FillControlsToItem ();
        // The editors hold the selected tab's edits until the selection changes, so they are
        // copied into that item first, or the latest edits would not be saved.
        putControlsToItem (itemsSelectControl.GetSelectedHeaderItem ());
        optionsControl.FillControlsToItem ();

        Article.Values["display"] = optionsControl.Display;

        // Replacing "{0}" with an empty string turns the key formats into the prefixes
        // "tab-title-" and "tab-content-".
        string[] igitkeys =
        {
            "tab-title-{0}".Replace ("{0}", string.Empty), "tab-content-{0}".Replace ("{0}", string.Empty)
        };
        // Keys are copied to an array because the loop writes into the same collection. Every tab
        // key is set to null first, so that going from 3 tabs to 2 leaves no value behind under
        // tab-title-3 or tab-content-3.
        foreach (string key in Article.Values.Keys.ToArray ())
        {
            if (!string.IsNullOrEmpty (key) && igitkeys.Any (s => (key.StartsWithNoCase (s))))
            {
                Article.Values[key] = null;
            }
        }

        BaseTabItemInfo[] theItems = itemsSelectControl.GetItems ();
        // The items are written in strip order, so the item at index 0 becomes tab 1.
        Article.Values["tab-count"] = theItems.Length;
        for (int i = 0; i < theItems.Length; i++)
        {
            int i2 = i + 1;
            var item = (TabItemInfo) theItems[i];
            Article.Values[string.Format ("tab-title-{0}", i2)] = item.Title;
            Article.Values[string.Format ("tab-content-{0}", i2)] = item.Description;
        }

        // The excerpt is stored under the field name that the Tabs editor type declares for its
        // format string.
        string formatStringFieldName = ArticleEditorTypeDetailsAttribute
            .Get (ArticleEditorType.Tabs).FormatStringFieldName;

        // The excerpt is the first tab's TitleOrDescription; when that is empty, one tab gives the
        // single-element text and, for example, three tabs give the multiple-elements text
        // formatted with 3. With no tabs at all, the no-items text is used.
        if (theItems.Length > 0)
        {
            var item = (TabItemInfo) theItems[0];
            string text = item.TitleOrDescription;
            if (string.IsNullOrEmpty (text))
            {
                if (theItems.Length == 1)
                {
                    Article.Values[formatStringFieldName] =
                        Resources.SR_OneHeaderElement;
                }
                else
                {
                    Article.Values[formatStringFieldName] =
                        string.Format (Resources.SR_MultipleHeaderElements, theItems.Length);
                }
            }
            else
            {
                Article.Values[formatStringFieldName] = text;
            }
        }
        else
        {
            Article.Values[formatStringFieldName] = Resources.SR_NoHeaderItemsExcerpt;
        }
    }

    /// <summary>
    /// Clicking toggles the options panel: the form height is animated, and the check state and
    /// anchors are set only when the transition completes.
    /// </summary>
    private void buttonOptions_Click (object sender, EventArgs e)
    {
        if (optionsPanel.Visible)
        {
            // Anchors stay top-only for the whole animation so each height step cuts or reveals
            // only the bottom of the content.
            disableAnchors ();

            Transition t = TransitionHelper.CreateDefaultTransition ();
            t.add (this, "Height", _initialCollapsedHeight);
            // The completion handler goes through FormHelper.SyncOrAsyncInvoke in synchronous mode
            // before it touches controls.
            t.TransitionCompletedEvent += (a, b) =>
            {
                FormHelper.SyncOrAsyncInvoke (this, AsyncMode.Synchronous, new Action (() =>
                {
                    enableAnchors ();
                    // The panel is hidden only after the form has finished shrinking, so it stays
                    // visible while it is being cut off.
                    optionsPanel.Visible = false;
                    buttonOptions.Checked = false;
                }));
            };
            t.run ();
        }
        else
        {
            disableAnchors ();

            // When expanding, the panel is made visible before the animation so it is revealed as
            // the form grows.
            optionsPanel.Visible = true;
            Transition t = TransitionHelper.CreateDefaultTransition ();
            // The target is the collapsed height plus the measured 44 pixels, which is the
            // designer height before the constructor shrank it.
            t.add (this, "Height", _initialCollapsedHeight + _expandCollapseHeight);
            t.TransitionCompletedEvent += (a, b) =>
            {
                FormHelper.SyncOrAsyncInvoke (this, AsyncMode.Synchronous, new Action (() =>
                {
                    enableAnchors ();
                    buttonOptions.Checked = true;
                }));
            };
            t.run ();
        }
    }

    /// <summary>
    /// Saves the current anchors before overwriting them; it must be paired with enableAnchors, and
    /// a second call before enableAnchors would save the top-only anchors.
    /// </summary>
    private void disableAnchors ()
    {
        _nameTextBoxAnchor = nameTextBox.Anchor;
        _descriptionTextBoxAnchor = descriptionTextBox.Anchor;
        _optionsPanelAnchor = optionsPanel.Anchor;

        nameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        descriptionTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        optionsPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
    }

    private void enableAnchors ()
    {
        nameTextBox.Anchor = _nameTextBoxAnchor;
        descriptionTextBox.Anchor = _descriptionTextBoxAnchor;
        optionsPanel.Anchor = _optionsPanelAnchor;
    }

    private void itemsSelectControl_ItemSelected (
        object sender,
        SelectedTabItemChangedEventArgs e)
    {
        // The editors still show the previous tab, so their contents go into that item before they
        // are reloaded.
        putControlsToItem (e.PreviouslySelectedItem);

        if (e.SelectedItem != null)
        {
            var item = (TabItemInfo) e.SelectedItem;
            // The flag is set around the load so that setting the text does not write a trimmed
            // title back into the header strip.
            _ignoreNameTextBoxChanged = true;
            nameTextBox.Text = item.Title;
            // A null body is shown as an empty string.
            descriptionTextBox.ControlValue = item.Description ?? string.Empty;
            // The spell-checking language of the page's project folder is set on the HTML editor
            // each time a tab is loaded.
            string language = Article.Page.ProjectFolder.Language2ForSpellChecking;
            descriptionTextBox.WebBrowser.Language2 = language;
            _ignoreNameTextBoxChanged = false;
        }

        // Focus moves to the form and then to the title box, and the caret goes to the end of any
        // existing title so typing appends to it.
        Focus ();
        Select ();
        nameTextBox.Select ();
        nameTextBox.Focus ();
        if (nameTextBox.Text.Length > 0)
        {
            nameTextBox.Select (nameTextBox.Text.Length, 0);
        }
    }

    private void putControlsToItem (BaseTabItemInfo item)
    {
        if (item != null)
        {
            var item2 = (TabItemInfo) item;
            // The title is stored trimmed, and the body is stored as the HTML editor's current
            // value.
            item2.Title = nameTextBox.Text.Trim ();
            item2.Description = (string) descriptionTextBox.ControlValue;
        }
    }

    private void itemsSelectControl_WantAddNewItem (object sender, EventArgs e)
    {
        // A new tab starts empty and is added to the strip, which is expected to raise the
        // selection event that loads it.
        itemsSelectControl.AddItem (new TabItemInfo ());
    }

    private void CmdOK_Click (object sender, EventArgs e)
    {
        // Routes to the base class's OK handling.
        buttonOK_Click (sender, e);
    }

    private void deleteButton_ItemClick (object sender, ItemClickEventArgs e)
    {
        // The event arguments of the right-click that opened the menu were stored in the link's
        // Data by itemsSelectControl_RightClickOnItem, so the index is the tab that was clicked.
        var eventArgs = (RightClickOnItemEventArgs) e.Link.Data;
        itemsSelectControl.RemoveItemAt (eventArgs.Index);
    }

    private void headerItemPopupMenu_BeforePopup (object sender, CancelEventArgs e)
    {
        // The menu is cancelled when one tab or none is left, so deleting through it never removes
        // the last tab.
        e.Cancel = itemsSelectControl.ItemCount <= 1;
    }

    private void TabsEditForm_Load (object sender, EventArgs e)
    {
        // The advanced-settings controller is connected at load, when the form and its controls
        // exist, and the UI is then refreshed once.
        _advancedArticleSettingsController.Connect (this);
        CenterToParent ();
        PerformUpdateUI (null);
    }

    private void TabsEditForm_SizeChanged (object sender, System.EventArgs e)
    {
        // Logs the new height and the method name of every frame in the current stack, which shows
        // which call changed the form's size.
        Trace.TraceInformation ("Size changed. Height is now {0}px. Stack trace:", Height);
        var st = new StackTrace ();
        StackFrame[] frames = st.GetFrames ();
        if (frames != null)
        {
            foreach (StackFrame frame in frames)
            {
                Trace.TraceInformation ("    {0}", frame.GetMethod ().Name);
            }
        }
    }

    private void itemsSelectControl_RightClickOnItem (
        object sender,
        RightClickOnItemEventArgs e)
    {
        // The menu is only opened when there are at least two tabs; the clicked item's arguments
        // are kept on the single delete link for deleteButton_ItemClick.
        if (itemsSelectControl.ItemCount > 1)
        {
            headerItemPopupMenu.ItemLinks[0].Data = e;
            headerItemPopupMenu.ShowPopup (e.ScreenPos);
        }
    }

    private void nameTextBox_EditValueChanged (object sender, EventArgs e)
    {
        // Each typed change updates the selected header at once, so the strip shows the trimmed
        // title while the user types.
        if (!_ignoreNameTextBoxChanged)
        {
            BaseTabItemInfo info = itemsSelectControl.GetSelectedHeaderItem ();
            info.Title = nameTextBox.Text.Trim ();
            itemsSelectControl.UpdateHeaderItem (info);
        }
    }

    private void buttonQuickPreview_Click (object sender, EventArgs e)
    {
        DoPreview ();
    }

    protected override void Dispose (bool disposing)
    {
        // Disposes the designer's component container, which owns the bar manager, popup menu and
        // tooltip controller.
        if (disposing && components != null)
        {
            components.Dispose ();
        }

        base.Dispose (disposing);
    }

    /// <summary>
    /// Designer-generated layout; the sizes here define the 44-pixel options area that the
    /// constructor measures and removes.
    /// </summary>
    private void InitializeComponent ()
    {
        components = new Container ();
        var resources = new ComponentResourceManager (typeof (TabsEditForm));
        barManager = new MyBarManager (components);
        barDockControlTop = new BarDockControl ();
        barDockControlBottom = new BarDockControl ();
        barDockControlLeft = new BarDockControl ();
        barDockControlRight = new BarDockControl ();
        deleteButton = new BarButtonItem ();
        buttonEditImage = new BarButtonItem ();
        buttonImportImage = new BarButtonItem ();
        formBottomPanel1 = new FormBottomPanel ();
        buttonOptions = new MyFormFooterCheckButton ();
        buttonCancel = new MySimpleButton ();
        buttonOK = new MySimpleButton ();
        optionsControl = new MoreInformationControl ();
        itemsSelectControl = new ItemsSelectControl ();
        contentPanel = new MyPanelControl ();
        descriptionTextBox = new AdvancedAdvancedHtmlEditorUserControl ();
        nameTextBox = new MyTextEdit ();
        optionsPanel = new MyPanelControl ();
        headerItemPopupMenu = new MyPopupMenu (components);
        toolTipController1 = new ToolTipController (components);
        buttonQuickPreviewRenderer = new MyFormFooterSimpleButton ();
        ((ISupportInitialize) barManager).BeginInit ();
        formBottomPanel1.SuspendLayout ();
        ((ISupportInitialize) contentPanel).BeginInit ();
        contentPanel.SuspendLayout ();
        ((ISupportInitialize) nameTextBox).BeginInit ();
        ((ISupportInitialize) nameTextBox.Properties).BeginInit ();
        ((ISupportInitialize) optionsPanel).BeginInit ();
        optionsPanel.SuspendLayout ();
        ((ISupportInitialize) headerItemPopupMenu).BeginInit ();
        SuspendLayout ();
        // 
        // barManager
        // 
        barManager.DockControls.Add (barDockControlTop);
        barManager.DockControls.Add (barDockControlBottom);
        barManager.DockControls.Add (barDockControlLeft);
        barManager.DockControls.Add (barDockControlRight);
        barManager.Form = this;
        barManager.Items.AddRange (new BarItem[]
        {
            deleteButton, buttonEditImage, buttonImportImage
        });
        // MaxItemId is one above the highest bar item Id assigned below, which is 2.
        barManager.MaxItemId = 4;
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new System.Drawing.Point (0, 0);
        barDockControlTop.Size = new System.Drawing.Size (692, 0);
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new System.Drawing.Point (0, 661);
        barDockControlBottom.Size = new System.Drawing.Size (692, 0);
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new System.Drawing.Point (0, 0);
        barDockControlLeft.Size = new System.Drawing.Size (0, 661);
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new System.Drawing.Point (692, 0);
        barDockControlRight.Size = new System.Drawing.Size (0, 661);
        // 
        // deleteButton
        // 
        deleteButton.Caption = "Löschen";
        deleteButton.Id = 0;
        deleteButton.Name = "deleteButton";
        deleteButton.ItemClick += deleteButton_ItemClick;
        // 
        // buttonEditImage
        // 
        buttonEditImage.Caption = "Bearbeiten";
        buttonEditImage.Id = 1;
        buttonEditImage.Name = "buttonEditImage";
        // 
        // buttonImportImage
        // 
        buttonImportImage.Caption = "Bild auswählen";
        buttonImportImage.Id = 2;
        buttonImportImage.Name = "buttonImportImage";
        // 
        // formBottomPanel1
        // 
        formBottomPanel1.Controls.Add (buttonQuickPreviewRenderer);
        formBottomPanel1.Controls.Add (buttonOptions);
        formBottomPanel1.Controls.Add (buttonCancel);
        formBottomPanel1.Controls.Add (buttonOK);
        // The bottom panel is 44 pixels tall at y = 617, which fills the client area's last 44 of
        // 661 pixels.
        formBottomPanel1.Dock = DockStyle.Bottom;
        formBottomPanel1.Font = new System.Drawing.Font ("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        formBottomPanel1.Location = new System.Drawing.Point (0, 617);
        formBottomPanel1.Name = "formBottomPanel1";
        formBottomPanel1.Size = new System.Drawing.Size (692, 44);
        formBottomPanel1.TabIndex = 4;
        // 
        // buttonOptions
        // 
        buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        buttonOptions.Appearance.Font = new System.Drawing.Font ("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        buttonOptions.Appearance.Options.UseFont = true;
        buttonOptions.Image = (System.Drawing.Image) resources.GetObject ("buttonOptions.Image");
        buttonOptions.ImageLocation = ImageLocation.MiddleCenter;
        buttonOptions.InternalCaptionOffset = new System.Drawing.Point (0, 0);
        buttonOptions.InternalImageOffset = new System.Drawing.Point (0, 0);
        buttonOptions.Location = new System.Drawing.Point (12, 8);
        buttonOptions.Name = "buttonOptions";
        buttonOptions.Size = new System.Drawing.Size (28, 28);
        buttonOptions.TabIndex = 3;
        buttonOptions.ToolTip = "Weitere Einstellungen";
        buttonOptions.Click += buttonOptions_Click;
        // 
        // buttonCancel
        // 
        buttonCancel.AllowGlyphSkinning = DefaultBoolean.True;
        buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonCancel.Appearance.Font = new System.Drawing.Font ("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        buttonCancel.Appearance.Options.UseFont = true;
        buttonCancel.DialogResult = DialogResult.Cancel;
        buttonCancel.ImeMode = ImeMode.NoControl;
        buttonCancel.InternalCaptionOffset = new System.Drawing.Point (0, 0);
        buttonCancel.InternalImageOffset = new System.Drawing.Point (0, 0);
        buttonCancel.Location = new System.Drawing.Point (585, 8);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size (93, 28);
        buttonCancel.TabIndex = 1;
        buttonCancel.Text = "Abbrechen";
        buttonCancel.WantDrawFocusRectangle = false;
        // 
        // buttonOK
        // 
        buttonOK.AllowGlyphSkinning = DefaultBoolean.True;
        buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonOK.Appearance.Font = new System.Drawing.Font ("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        buttonOK.Appearance.Options.UseFont = true;
        // The OK button both sets DialogResult.OK and runs CmdOK_Click.
        buttonOK.DialogResult = DialogResult.OK;
        buttonOK.ImeMode = ImeMode.NoControl;
        buttonOK.InternalCaptionOffset = new System.Drawing.Point (0, 0);
        buttonOK.InternalImageOffset = new System.Drawing.Point (0, 0);
        buttonOK.Location = new System.Drawing.Point (487, 8);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size (93, 28);
        buttonOK.TabIndex = 0;
        buttonOK.Text = "OK";
        buttonOK.WantDrawFocusRectangle = false;
        buttonOK.Click += CmdOK_Click;
        // 
        // optionsControl
        // 
        optionsControl.Appearance.BackColor = System.Drawing.Color.FromArgb (247, 247, 247);
        optionsControl.Appearance.Font = new System.Drawing.Font ("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        optionsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
        optionsControl.Appearance.Options.UseBackColor = true;
        optionsControl.Appearance.Options.UseFont = true;
        optionsControl.Appearance.Options.UseForeColor = true;
        // The options control fills the 28-pixel options panel that holds it.
        optionsControl.Dock = DockStyle.Fill;
        optionsControl.Location = new System.Drawing.Point (0, 0);
        optionsControl.Name = "optionsControl";
        optionsControl.Size = new System.Drawing.Size (660, 28);
        optionsControl.TabIndex = 9;
        // 
        // itemsSelectControl
        // 
        itemsSelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb (233, 233, 233);
        itemsSelectControl.Appearance.Font = new System.Drawing.Font ("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        itemsSelectControl.Appearance.Options.UseBackColor = true;
        itemsSelectControl.Appearance.Options.UseFont = true;
        itemsSelectControl.AutoScrollPositionX = 0;
        itemsSelectControl.AutoScrollPositionY = 0;
        itemsSelectControl.Dock = DockStyle.Top;
        itemsSelectControl.EmptyText = "…";
        itemsSelectControl.Location = new System.Drawing.Point (0, 0);
        itemsSelectControl.Name = "itemsSelectControl";
        itemsSelectControl.Size = new System.Drawing.Size (692, 75);
        itemsSelectControl.TabIndex = 10;
        itemsSelectControl.PlusClick += itemsSelectControl_WantAddNewItem;
        itemsSelectControl.RightClickOnItem += itemsSelectControl_RightClickOnItem;
        // Selection changes drive itemsSelectControl_ItemSelected, which commits the previous tab
        // and loads the new one.
        itemsSelectControl.SelectedHeaderItemChanged += itemsSelectControl_ItemSelected;
        // 
        // contentPanel
        // 
        contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
        contentPanel.Appearance.Options.UseBackColor = true;
        contentPanel.BorderStyle = BorderStyles.NoBorder;
        contentPanel.Controls.Add (descriptionTextBox);
        contentPanel.Controls.Add (nameTextBox);
        contentPanel.Controls.Add (optionsPanel);
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.Location = new System.Drawing.Point (0, 75);
        contentPanel.Name = "contentPanel";
        // The 16-pixel padding matches the left and top offsets of the title box and the
        // description editor inside the panel.
        contentPanel.Padding = new Padding (16);
        // Height 542 is the client height 661 minus the 75-pixel header strip and the 44-pixel
        // bottom panel.
        contentPanel.Size = new System.Drawing.Size (692, 542);
        contentPanel.TabIndex = 11;
        // 
        // descriptionTextBox
        // 
        descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        descriptionTextBox.Appearance.BackColor = System.Drawing.Color.FromArgb (186, 186, 186);
        descriptionTextBox.Appearance.Font = new System.Drawing.Font ("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        descriptionTextBox.Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
        descriptionTextBox.Appearance.Options.UseBackColor = true;
        descriptionTextBox.Appearance.Options.UseFont = true;
        descriptionTextBox.Appearance.Options.UseForeColor = true;
        descriptionTextBox.Location = new System.Drawing.Point (16, 53);
        descriptionTextBox.Name = "descriptionTextBox";
        descriptionTextBox.Size = new System.Drawing.Size (660, 424);
        descriptionTextBox.TabIndex = 1;
        // 
        // nameTextBox
        // 
        nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        nameTextBox.CueText = "Tab-Name";
        nameTextBox.Location = new System.Drawing.Point (16, 16);
        nameTextBox.Name = "nameTextBox";
        nameTextBox.Properties.Appearance.Font = new System.Drawing.Font ("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
        nameTextBox.Properties.Appearance.Options.UseFont = true;
        nameTextBox.Properties.Appearance.Options.UseForeColor = true;
        nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb (189, 191, 193);
        nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        nameTextBox.Properties.AutoHeight = false;
        nameTextBox.Properties.NullValuePrompt = null;
        nameTextBox.Size = new System.Drawing.Size (660, 30);
        nameTextBox.TabIndex = 0;
        nameTextBox.EditValueChanged += nameTextBox_EditValueChanged;
        // 
        // optionsPanel
        // 
        optionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        optionsPanel.BorderStyle = BorderStyles.NoBorder;
        optionsPanel.Controls.Add (optionsControl);
        optionsPanel.Location = new System.Drawing.Point (16, 493);
        optionsPanel.Name = "optionsPanel";
        optionsPanel.Size = new System.Drawing.Size (660, 28);
        optionsPanel.TabIndex = 2;
        // 
        // headerItemPopupMenu
        // 
        headerItemPopupMenu.LinksPersistInfo.AddRange (new LinkPersistInfo[]
        {
            new LinkPersistInfo (deleteButton)
        });
        headerItemPopupMenu.Manager = barManager;
        headerItemPopupMenu.Name = "headerItemPopupMenu";
        headerItemPopupMenu.BeforePopup += headerItemPopupMenu_BeforePopup;
        // 
        // buttonQuickPreviewRenderer
        // 
        buttonQuickPreviewRenderer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        buttonQuickPreviewRenderer.Appearance.Font = new System.Drawing.Font ("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        buttonQuickPreviewRenderer.Appearance.Options.UseFont = true;
        buttonQuickPreviewRenderer.Image = (System.Drawing.Image) resources.GetObject ("buttonQuickPreviewRenderer.Image");
        buttonQuickPreviewRenderer.ImageLocation = ImageLocation.MiddleCenter;
        buttonQuickPreviewRenderer.InternalCaptionOffset = new System.Drawing.Point (0, 0);
        buttonQuickPreviewRenderer.InternalImageOffset = new System.Drawing.Point (0, 0);
        buttonQuickPreviewRenderer.Location = new System.Drawing.Point (45, 8);
        buttonQuickPreviewRenderer.Name = "buttonQuickPreviewRenderer";
        buttonQuickPreviewRenderer.Size = new System.Drawing.Size (28, 28);
        buttonQuickPreviewRenderer.TabIndex = 8;
        buttonQuickPreviewRenderer.ToolTip = "Vorschau (F5)";
        buttonQuickPreviewRenderer.Click += buttonQuickPreview_Click;
        // 
        // TabsEditForm
        // 
        AcceptButton = buttonOK;
        Appearance.BackColor = System.Drawing.Color.FromArgb (247, 247, 247);
        Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        // No automatic scaling, so the pixel heights used by the expand and collapse logic stay as
        // designed.
        AutoScaleMode = AutoScaleMode.None;
        CancelButton = buttonCancel;
        ClientSize = new System.Drawing.Size (692, 661);
        // Docked controls are laid out in reverse order of adding, so the bottom panel and the
        // header strip take their space first and contentPanel, added first, fills what remains.
        Controls.Add (contentPanel);
        Controls.Add (itemsSelectControl);
        Controls.Add (formBottomPanel1);
        Controls.Add (barDockControlLeft);
        Controls.Add (barDockControlRight);
        Controls.Add (barDockControlBottom);
        Controls.Add (barDockControlTop);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "TabsEditForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Tabs";
        Load += TabsEditForm_Load;
        // The size handler is attached here, so it also logs the constructor's shrink and every
        // animation step.
        SizeChanged += TabsEditForm_SizeChanged;
        ((ISupportInitialize) barManager).EndInit ();
        formBottomPanel1.ResumeLayout (false);
        ((ISupportInitialize) contentPanel).EndInit ();
        contentPanel.ResumeLayout (false);
        ((ISupportInitialize) nameTextBox.Properties).EndInit ();
        ((ISupportInitialize) nameTextBox).EndInit ();
        ((ISupportInitialize) optionsPanel).EndInit ();
        optionsPanel.ResumeLayout (false);
        ((ISupportInitialize) headerItemPopupMenu).EndInit ();
        ResumeLayout (false);
        PerformLayout ();
    }
}
