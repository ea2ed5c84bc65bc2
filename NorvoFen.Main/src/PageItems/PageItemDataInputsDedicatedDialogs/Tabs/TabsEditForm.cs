/*
 * Edits a tab article. The tab strip is filled from the article's numbered "tab-title-N" and
 * "tab-content-N" values, with N starting at 1. Only the selected tab is shown in the name and
 * HTML editors. On every selection change the editors are written back into the tab that was
 * selected before, and then the new tab is loaded. On save, every tab key is cleared and the tabs
 * are rewritten in strip order. The options panel starts hidden and is shown or hidden by an
 * animated height change; the editors are pinned to the top while the animation runs.
 */
namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.Tabs
{
    #region using...

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Html.Advanced;
    using NorvoFen.Main.PageItems.Articles;
    using NorvoFen.Main.PageItems.Articles.Inheritance;
    using NorvoFen.Main.PageItems.Helper;
    using NorvoFen.Main.PageItems.PageItemDataInputs.Link;
    using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.Tabs.SelectionNew;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
    using Transitions;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
    using SolsaRel.General.UIUpdating;
    using SolsaRel.Specialized.TabArticle.TopSelection.Configuration;
    using SolsaRel.Specialized.TabArticle.TopSelection.Frontend;
    using SolsaRel.Skinning;
    using SolsaRel.Skinning.CustomBar;
    using SolsaRel.Skinning.CustomButton.FooterCheck;
    using SolsaRel.Skinning.CustomButton.Normal;
    using SolsaRel.Skinning.CustomCheckEdit;
    using SolsaRel.Skinning.CustomForm;
    using SolsaRel.Skinning.CustomHyperLinkEdit;
    using SolsaRel.Skinning.CustomPanel;
    using SolsaRel.Skinning.CustomTextEdit.Normal;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using EltaTor.Common;
    using EltaTor.WinForms.Common;

    #endregion

    /// <summary>
    /// Implements IAdvancedArticleSettingsHolder so the inline advanced settings controller,
    /// connected in the Load handler, can reach the article, the options toggle button, the inherit
    /// check box and the "more" link of the options control.
    /// </summary>
    public class TabsEditForm :
        PageItemArticleEditFormBase,
        IAdvancedArticleSettingsHolder
    {
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;

        /// <summary>
        /// Height taken away or added back when the options panel is hidden or shown. With the
        /// designer layout it is optionsPanel bottom (493 + 28 = 521) minus descriptionTextBox
        /// bottom (53 + 424 = 477), which is 44 pixels.
        /// </summary>
        private readonly int _expandCollapseHeight;
        private readonly GhostIndicatorController _ghostIndicatorController;

        /// <summary>
        /// These three fields hold the anchors saved by disableAnchors, and enableAnchors restores
        /// them. Calling disableAnchors twice without enableAnchors in between would overwrite the
        /// saved values with the pinned ones.
        /// </summary>
        private AnchorStyles _descriptionTextBoxAnchor;

        /// <summary>
        /// The form height with the options panel hidden, taken once in the constructor. The
        /// collapse animation targets this value, and the expand animation targets it plus
        /// _expandCollapseHeight.
        /// </summary>
        private readonly int _initialCollapsedHeight;
        private AnchorStyles _nameTextBoxAnchor;
        private AnchorStyles _optionsPanelAnchor;
        private Size _size;
        /// <summary>
        /// True while itemsSelectControl_ItemSelected loads a tab into the editors. It stops
        /// nameTextBox_EditValueChanged from pushing that loaded text back into the tab strip.
        /// </summary>
        private bool _ignoreNameTextBoxChanged;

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

        public TabsEditForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                this.itemsSelectControl.BackColor = SkinHelper.NewWebsiteWizardHeaderBackgroundColor;
                // Measured before any height change, while both controls still sit at their
                // designer positions.
                _expandCollapseHeight = this.optionsPanel.Bottom - this.descriptionTextBox.Bottom;

                // The editors are pinned to the top while the form shrinks, so their size and
                // position stay the same. The options panel is then hidden and the saved anchors
                // are put back.
                this.disableAnchors();
                Height -= _expandCollapseHeight;
                _initialCollapsedHeight = Height;
                this.optionsPanel.Visible = false;
                this.enableAnchors();

                // Both controllers are created only outside design mode. The Article setter and
                // the Load handler use them.
                _ghostIndicatorController = new GhostIndicatorController();
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        #region Properties...

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override WebArticle Article
        {
            get { return base.Article; }

            set
            {
                base.Article = value;

                // Tags the options panel before the Connect call below receives it in its control
                // list.
                optionsPanel.Tag = GhostIndicatorController.DoNotRestoreVisibility;

                this._ghostIndicatorController.Connect(
                    () => -1,
                    Article,
                    this,
                    contentPanel,
                    buttonOK,
                    buttonCancel,
                    new Control[]
                        {
                            buttonOptions,
                            itemsSelectControl,
                            nameTextBox,
                            descriptionTextBox,
                            optionsPanel,
                        });

                // Unghosting tells the options control through NotifyUnghost. Choosing to edit the
                // original cancels this dialog and calls CancelAndEditOriginal.
                _ghostIndicatorController.Unghost += (param0, param1) => this.optionsControl.NotifyUnghost();
                _ghostIndicatorController.EditOriginal += (param0, param1) => CancelAndEditOriginal();
                _ghostIndicatorController.CheckAdd(false);
            }
        }

        protected override WebStyleBase Style
        {
            // Returns null when no article is set. Otherwise it returns the article's element
            // style.
            get { return Article == null ? null : Article.ElementStyle; }
        }

        #endregion

        /// <summary>
        /// This property and the next two return false, leaving the form height to the constructor
        /// and the options transitions.
        /// </summary>
        protected internal override bool CanChangeDialogSizeByCode
        {
            get { return false; }
        }

        protected override bool WantZoom
        {
            get { return false; }
        }

        protected internal override bool CanSaveRestoreWindowInformation
        {
            get { return false; }
        }

        #region IAdvancedArticleSettingsHolder Members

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

        MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
        {
            get { return optionsControl.InheritCheckEdit; }
        }

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
        {
            // This dialog has no RSS option, so the holder exposes no RSS check box.
            get { return null; }
        }

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
        {
            get { return optionsControl.MoreLinkEdit; }
        }

        /// <summary>
        /// This method and the next two do nothing; showing and hiding the options panel happens in
        /// buttonOptions_Click instead.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
        }

        void IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // Opens the advanced article settings dialog as a modal child. Only when it closes
            // with OK is the UI refreshed and the ghost indicator re-checked with CheckAdd(true).
            using (var dlg = new ArticleEditFormAdvanced())
            {
                dlg.Initialize(Article, null, AreaInfo, false);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.PerformUpdateUI(null);
                    _ghostIndicatorController.CheckAdd(true);
                }
            }
        }

        #endregion

        #region Overrides...

        protected override void ApplyZoomAndResizeStuff()
        {
        }

        /// <summary>
        /// A new article is given a tab count of 1. When the tabs are read from Values, it
        /// therefore starts with one tab.
        /// </summary>
        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            if (IsNew)
            {
                Article.Values["tab-count"] = 1;
            }

            return base.DoShowDialog(owner);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Updates are skipped in the designer and while the host application is exiting. They
            // are also skipped when UuiController declines the update information.
            if (!DesignMode &&
                !MainHost.Current.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The options control is initialized with the article before any values are filled
            // into it.
            optionsControl.Initialize(Article);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            #region Options

            // Reads the article's "display" value and passes the style's default for "display" as
            // the fallback.
            this.optionsControl.Display = ConvertHelper.ToString(Article.Values.GetValue("display"), Article.GetStyle(WebStyleLookupKind.NoRoot).GetDefault("display"));
            this.optionsControl.FillItemToControls();

            #endregion

            #region Header items...

            // Keys are 1-based. A count of 2 reads tab-title-1, tab-content-1, tab-title-2 and
            // tab-content-2; a count of 0 adds no items.
            var headerItemCount = ConvertHelper.ToInt32(Article.Values.GetValue("tab-count"));
            var headerItems = new List<TabItemInfo>();
            for (var i = 1; i <= headerItemCount; i++)
            {
                var headerItem = new TabItemInfo
                                    {
                                        Title = ConvertHelper.ToString(Article.Values.GetValue(string.Format("tab-title-{0}", i))),
                                        Description = ConvertHelper.ToString(Article.Values.GetValue(string.Format("tab-content-{0}", i))),
                                    };
                headerItems.Add(headerItem);
            }

            this.itemsSelectControl.AddItems(headerItems.Cast<BaseTabItemInfo>().ToArray());

            #endregion
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            #region Header items...

            // The editors hold only the selected tab's text, so they are committed into that tab
            // before the tabs are read back. Other tabs were already committed when the selection
            // moved away from them.
            putControlsToItem(itemsSelectControl.GetSelectedHeaderItem());

            #endregion

            #region Options

            optionsControl.FillControlsToItem();
            // The display value is stored after optionsControl.FillControlsToItem has run.
            Article.Values["display"] = this.optionsControl.Display;

            #endregion

            #region ...

            // delete all tab stuff from Values (if it exists)
            var keys = Article.Values.Keys.Cast<string>().ToArray();
            // The keys are copied to an array first, so the loop can assign into Values while
            // going over them.
            foreach (var key in keys)
            {
                if (string.IsNullOrEmpty(key))
                {
                    continue;
                }

                // The prefixes are "tab-title-" and "tab-content-", compared without regard to
                // case. Every numbered key is set to null, including any beyond the new count. For
                // example, going from 3 tabs to 2 leaves no stale tab-title-3 behind.
                var tabValueKeys = new[]
                                   {
                                       "tab-title-{0}".Replace("{0}", string.Empty)
                                       , "tab-content-{0}".Replace("{0}", string.Empty)
                                   };
                if (tabValueKeys.Any(s => key.StartsWith(s, StringComparison.InvariantCultureIgnoreCase)))
                {
                    Article.Values[key] = null;
                }
            }

            // save new headers
            var headers = this.itemsSelectControl.GetItems();
            // Writes the tabs in strip order using 1-based keys. For example, i = 0 writes
            // tab-title-1 and tab-content-1.
            Article.Values["tab-count"] = headers.Length;
            for (var i = 0; i < headers.Length; i++)
            {
                var zeroBasedItemIndex = i + 1;
                // Every item this form adds to the strip is a TabItemInfo.
                var headerItem = (TabItemInfo)headers[i];
                Article.Values[string.Format("tab-title-{0}", zeroBasedItemIndex)] = headerItem.Title;
                Article.Values[string.Format("tab-content-{0}", zeroBasedItemIndex)] = headerItem.Description;
            }

            // fill "formatString" so search will find the headers
            var formatString = PageItemMetaInfoDetailsAttribute.Get(PageItemMetaInfo.Tabs).FormatStringFieldName;
            // The stored text is chosen as follows. With no tabs, the no-header excerpt is used.
            // Otherwise the first tab's TitleOrDescription is used when it is not empty. If it is
            // empty, one tab gives the single-element text, and, for example, 3 tabs give
            // SR_MultipleHeaderElements formatted with 3.
            if (headers.Length > 0)
            {
                var firstHeaderItem = (TabItemInfo)headers[0];
                var formatStringFormatData = firstHeaderItem.TitleOrDescription;
                if (string.IsNullOrEmpty(formatStringFormatData))
                {
                    if (headers.Length == 1)
                    {
                        Article.Values[formatString] = Resources.SR_OneHeaderElement;
                    }
                    else
                    {
                        Article.Values[formatString] = string.Format(Resources.SR_MultipleHeaderElements, headers.Length);
                    }
                }
                else
                {
                    Article.Values[formatString] = formatStringFormatData;
                }
            }
            else
            {
                Article.Values[formatString] = Resources.SR_NoHeaderItemsExcerpt;
            }

            #endregion
        }

        #endregion

        #region "show more"

        /// <summary>
        /// The direction depends on whether the options panel is currently visible. The completion
        /// work runs through FormHelper.SyncInvoke on this form, and only then are the anchors
        /// restored and the button's checked state updated.
        /// </summary>
        private void buttonOptions_Click(
            object sender,
            EventArgs e)
        {
            if (optionsPanel.Visible)
            {
                disableAnchors();

                // Collapse
                var transition = TransitionHelper.CreateDefaultTransition();
                // Collapse animates Height back to _initialCollapsedHeight. The panel is hidden
                // only after the animation completes, so it stays visible while the form shrinks.
                transition.add(this, "Height", this._initialCollapsedHeight);
                transition.TransitionCompletedEvent += (param0, param1) =>
                    FormHelper.SyncInvoke(
                        this,
                        new MethodInvoker(() =>
                        {
                            this.enableAnchors();
                            optionsPanel.Visible = false;
                            buttonOptions.Checked = false;
                        }));

                transition.run();
            }
            else
            {
                // Expand
                disableAnchors();
                // The panel is made visible before the form grows, so the growing area uncovers
                // it.
                optionsPanel.Visible = true;

                var transition = TransitionHelper.CreateDefaultTransition();
                transition.add(this, "Height", this._initialCollapsedHeight + this._expandCollapseHeight);
                transition.TransitionCompletedEvent += (param0, param1) =>
                    FormHelper.SyncInvoke(
                        this,
                        new MethodInvoker(() =>
                        {
                            this.enableAnchors();
                            buttonOptions.Checked = true;
                        }));

                transition.run();
            }
        }

        private void disableAnchors()
        {
            _nameTextBoxAnchor = nameTextBox.Anchor;
            _descriptionTextBoxAnchor = descriptionTextBox.Anchor;
            _optionsPanelAnchor = optionsPanel.Anchor;

            // Top, left and right anchors stop a height change from stretching descriptionTextBox
            // or moving the bottom-anchored optionsPanel.
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void enableAnchors()
        {
            nameTextBox.Anchor = _nameTextBoxAnchor;
            descriptionTextBox.Anchor = _descriptionTextBoxAnchor;
            optionsPanel.Anchor = _optionsPanelAnchor;
        }

        #endregion

        #region Events

        #region Header

        private void itemsSelectControl_ItemSelected(
            object sender,
            SelectedTabItemChangedEventArgs e)
        {
            // The editors still show the tab that was selected before, so their contents are saved
            // into it before the new tab is loaded.
            putControlsToItem(e.PreviouslySelectedItem);

            // ...and get the new currently selected
            if (e.SelectedItem != null)
            {
                var headerItem = (TabItemInfo)e.SelectedItem;
                _ignoreNameTextBoxChanged = true;
                nameTextBox.Text = headerItem.Title;
                // A null description is shown as an empty string.
                descriptionTextBox.ControlValue = headerItem.Description ?? string.Empty;
                _ignoreNameTextBoxChanged = false;
            }

            Focus();
            Select();
            nameTextBox.Select();
            nameTextBox.Focus();
            // Places the caret after the last character. For example, the title "Intro" gives
            // Select(5, 0).
            if (nameTextBox.Text.Length > 0)
            {
                nameTextBox.Select(
                    nameTextBox.Text.Length,
                    0);
            }
        }

        private void putControlsToItem(BaseTabItemInfo item)
        {
            // Null means no tab was selected, so there is nothing to commit.
            if (item == null)
            {
                return;
            }

            var headerItem = (TabItemInfo)item;
            // Titles are stored trimmed, the same way nameTextBox_EditValueChanged stores them.
            headerItem.Title = nameTextBox.Text.Trim();
            headerItem.Description = (string)descriptionTextBox.ControlValue;
        }

        private void itemsSelectControl_WantAddNewItem(
            object sender,
            EventArgs e)
        {
            // The plus button in the tab strip adds a new, empty tab.
            itemsSelectControl.AddItem(new TabItemInfo());
        }

        #endregion

        #region Footer

        private void CmdOK_Click(
            object sender,
            EventArgs e)
        {
            // Forwards the OK click to the base class handler.
            base.buttonOK_Click(sender, e);
        }

        #endregion

        #region Delete item

        private void deleteButton_ItemClick(
            object sender,
            ItemClickEventArgs e)
        {
            // The link's Data was set to the right-click event arguments in
            // itemsSelectControl_RightClickOnItem, so the index is the tab that was right-clicked.
            var eventArgs = (RightClickOnItemEventArgs)e.Link.Data;
            itemsSelectControl.RemoveItemAt(eventArgs.Index);
        }

        #endregion

        #region Right click popup stuff

        private void headerItemPopupMenu_BeforePopup(
            object sender,
            CancelEventArgs e)
        {
            // The popup is cancelled when one tab or none remains, so the last tab cannot be
            // deleted.
            e.Cancel = itemsSelectControl.ItemCount <= 1;
        }

        #endregion

        private void TabsEditForm_Load(
            object sender,
            EventArgs e)
        {
            // The advanced settings controller is connected here, after the form exists, using
            // this form as its holder.
            this._advancedArticleSettingsController.Connect(this);

            CenterToParent();
            this.PerformUpdateUI(null);
        }

        private void TabsEditForm_SizeChanged(object sender, EventArgs e)
        {
            // Traces the new height and the method names of the current call stack on every size
            // change, including each step of the options animation.
            Trace.TraceInformation("Size changed. Height is now {0}px. Stack trace:", this.Height);
            var st = new StackTrace();
            var frames = st.GetFrames();
            if (frames != null)
            {
                foreach (var frame in frames)
                {
                    Trace.TraceInformation("    {0}", frame.GetMethod().Name);
                }
            }
        }

        private void itemsSelectControl_RightClickOnItem(
            object sender,
            RightClickOnItemEventArgs e)
        {
            if (itemsSelectControl.ItemCount > 1)
            {
                // The delete entry is the popup's only link, added in InitializeComponent. It
                // carries the clicked tab's event arguments to deleteButton_ItemClick.
                headerItemPopupMenu.ItemLinks[0].Data = e;
                headerItemPopupMenu.ShowPopup(e.ScreenPos);
            }
        }

        private void nameTextBox_EditValueChanged(
            object sender,
            EventArgs e)
        {
            // Changes made while a tab is being loaded are ignored. Typed changes update the
            // selected tab's title in the strip right away.
            if (_ignoreNameTextBoxChanged)
            {
                return;
            }

            var selectedHeaderItem = itemsSelectControl.GetSelectedHeaderItem();
            selectedHeaderItem.Title = nameTextBox.Text.Trim();
            itemsSelectControl.UpdateHeaderItem(selectedHeaderItem);
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the bar manager, the popup
            // menu and the tooltip controller.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The tab strip is docked at the top, the content panel fills
        /// the middle, and the footer holds the options toggle, OK and Cancel. OK and Cancel are
        /// also the form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(TabsEditForm));
            this.barManager = new MyBarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.deleteButton = new BarButtonItem();
            this.buttonEditImage = new BarButtonItem();
            this.buttonImportImage = new BarButtonItem();
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonOptions = new MyFormFooterCheckButton();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.optionsControl = new MoreInformationControl();
            this.itemsSelectControl = new ItemsSelectControl();
            this.contentPanel = new MyPanelControl();
            this.descriptionTextBox = new AdvancedAdvancedHtmlEditorUserControl();
            this.nameTextBox = new MyTextEdit();
            this.optionsPanel = new MyPanelControl();
            this.headerItemPopupMenu = new MyPopupMenu(this.components);
            this.toolTipController1 = new ToolTipController(this.components);
            ((ISupportInitialize)(this.barManager)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((ISupportInitialize)(this.nameTextBox)).BeginInit();
            ((ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.optionsPanel)).BeginInit();
            this.optionsPanel.SuspendLayout();
            ((ISupportInitialize)(this.headerItemPopupMenu)).BeginInit();
            this.SuspendLayout();
            //
            // barManager
            //
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[]
                                           {
                                               this.deleteButton,
                                               this.buttonEditImage,
                                               this.buttonImportImage
                                           });
            this.barManager.MaxItemId = 4;
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(692, 0);
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 661);
            this.barDockControlBottom.Size = new Size(692, 0);
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 661);
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(692, 0);
            this.barDockControlRight.Size = new Size(0, 661);
            //
            // deleteButton
            //
            this.deleteButton.Caption = "Löschen";
            this.deleteButton.Id = 0;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ItemClick += new ItemClickEventHandler(this.deleteButton_ItemClick);
            //
            // buttonEditImage
            //
            this.buttonEditImage.Caption = "Bearbeiten";
            this.buttonEditImage.Id = 1;
            this.buttonEditImage.Name = "buttonEditImage";
            //
            // buttonImportImage
            //
            this.buttonImportImage.Caption = "Bild auswählen";
            this.buttonImportImage.Id = 2;
            this.buttonImportImage.Name = "buttonImportImage";
            //
            // formBottomPanel1
            //
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 617);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(692, 44);
            this.formBottomPanel1.TabIndex = 4;
            //
            // buttonOptions
            //
            this.buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.Image = ((Image)(resources.GetObject("buttonOptions.Image")));
            this.buttonOptions.ImageLocation = ImageLocation.MiddleLeft;
            this.buttonOptions.InternalCaptionOffset = new Point(0, 0);
            this.buttonOptions.InternalImageOffset = new Point(0, 0);
            this.buttonOptions.Location = new Point(12, 8);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new Size(28, 28);
            this.buttonOptions.TabIndex = 3;
            this.buttonOptions.ToolTip = "Weitere Einstellungen";
            this.buttonOptions.Click += new EventHandler(this.buttonOptions_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.AllowGlyphSkinning = DefaultBoolean.True;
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
            this.buttonOK.AllowGlyphSkinning = DefaultBoolean.True;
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
            // optionsControl
            //
            this.optionsControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.optionsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.optionsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.optionsControl.Appearance.Options.UseBackColor = true;
            this.optionsControl.Appearance.Options.UseFont = true;
            this.optionsControl.Appearance.Options.UseForeColor = true;
            this.optionsControl.Dock = DockStyle.Fill;
            this.optionsControl.Location = new Point(0, 0);
            this.optionsControl.Name = "optionsControl";
            this.optionsControl.Size = new Size(660, 28);
            this.optionsControl.TabIndex = 9;
            //
            // itemsSelectControl
            //
            this.itemsSelectControl.Appearance.BackColor = Color.FromArgb(233, 233, 233);
            this.itemsSelectControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.itemsSelectControl.Appearance.Options.UseBackColor = true;
            this.itemsSelectControl.Appearance.Options.UseFont = true;
            this.itemsSelectControl.AutoScrollPositionX = 0;
            this.itemsSelectControl.Dock = DockStyle.Top;
            this.itemsSelectControl.EmptyText = "…";
            this.itemsSelectControl.Location = new Point(0, 0);
            this.itemsSelectControl.Name = "itemsSelectControl";
            this.itemsSelectControl.Size = new Size(692, 75);
            this.itemsSelectControl.TabIndex = 10;
            this.itemsSelectControl.PlusClick += new EventHandler(this.itemsSelectControl_WantAddNewItem);
            this.itemsSelectControl.RightClickOnItem += new EventHandler<RightClickOnItemEventArgs>(this.itemsSelectControl_RightClickOnItem);
            this.itemsSelectControl.SelectedHeaderItemChanged += new EventHandler<SelectedTabItemChangedEventArgs>(this.itemsSelectControl_ItemSelected);
            //
            // contentPanel
            //
            this.contentPanel.Appearance.BackColor = Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.descriptionTextBox);
            this.contentPanel.Controls.Add(this.nameTextBox);
            this.contentPanel.Controls.Add(this.optionsPanel);
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(0, 75);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new Padding(16);
            this.contentPanel.Size = new Size(692, 542);
            this.contentPanel.TabIndex = 11;
            //
            // descriptionTextBox
            //
            this.descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionTextBox.Appearance.BackColor = Color.FromArgb(186, 186, 186);
            this.descriptionTextBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.descriptionTextBox.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.descriptionTextBox.Appearance.Options.UseBackColor = true;
            this.descriptionTextBox.Appearance.Options.UseFont = true;
            this.descriptionTextBox.Appearance.Options.UseForeColor = true;
            this.descriptionTextBox.Location = new Point(16, 53);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new Size(660, 424);
            this.descriptionTextBox.TabIndex = 1;
            //
            // nameTextBox
            //
            this.nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nameTextBox.CueText = "Tab-Name";
            this.nameTextBox.Location = new Point(16, 16);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new Size(660, 30);
            this.nameTextBox.TabIndex = 0;
            this.nameTextBox.EditValueChanged += new EventHandler(this.nameTextBox_EditValueChanged);
            //
            // optionsPanel
            //
            this.optionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.optionsPanel.BorderStyle = BorderStyles.NoBorder;
            this.optionsPanel.Controls.Add(this.optionsControl);
            this.optionsPanel.Location = new Point(16, 493);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new Size(660, 28);
            this.optionsPanel.TabIndex = 2;
            //
            // headerItemPopupMenu
            //
            this.headerItemPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
                                                               {
                                                                   new LinkPersistInfo(this.deleteButton)
                                                               });
            this.headerItemPopupMenu.Manager = this.barManager;
            this.headerItemPopupMenu.Name = "headerItemPopupMenu";
            this.headerItemPopupMenu.BeforePopup += new CancelEventHandler(this.headerItemPopupMenu_BeforePopup);
            //
            // TabsEditForm
            //
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(692, 661);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.itemsSelectControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabsEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tabs";
            this.Load += new EventHandler(this.TabsEditForm_Load);
            this.SizeChanged += new EventHandler(this.TabsEditForm_SizeChanged);
            ((ISupportInitialize)(this.barManager)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.nameTextBox)).EndInit();
            ((ISupportInitialize)(this.optionsPanel)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.headerItemPopupMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
