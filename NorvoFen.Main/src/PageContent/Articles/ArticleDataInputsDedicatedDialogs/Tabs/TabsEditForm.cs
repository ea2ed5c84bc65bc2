/*
 * Edits a tab block article. The tabs are kept in the article's flat value dictionary and shown in
 * a header selector, and the selected tab's name and HTML content are edited in two text boxes.
 * FillItemToControls reads the keys into TabItemInfo objects. Each selection change copies the
 * text boxes into the outgoing item and loads the incoming one. FillControlsToItem saves the
 * current selection, clears the old keys, writes renumbered keys and sets a summary text. A strip
 * of further options under the editor is shown or hidden by animating the form's height, with the
 * control anchors saved and restored around each height change.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using DevExpress.Utils;
using Transitions;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

#endregion

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Tabs
{
    /// <summary>
    /// Acts as its own advanced-settings holder. The holder's collapse and expand members are
    /// empty, and showing or hiding the options strip is done by buttonOptions_Click instead.
    /// </summary>
    public class TabsEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        #region  --  Non-public fields (in original order). 

        /// <summary>
        /// Created only outside design mode and connected in the Load handler, so it stays null in
        /// the designer.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        /// <summary>
        /// The three saved anchors are written by disableAnchors and read back by enableAnchors;
        /// between those two calls the live anchors are temporary.
        /// </summary>
        private AnchorStyles _descriptionTextBoxAnchor;
        private AnchorStyles _nameTextBoxAnchor;
        private AnchorStyles _optionsPanelAnchor;
        /// <summary>
        /// Height of the options strip, measured once in the constructor from the designer layout;
        /// it stays 0 in design mode.
        /// </summary>
        private readonly int _expandCollapseHeight;
        private readonly int _initialCollapsedHeight;
        /// <summary>
        /// True only while itemsSelectControl_ItemSelected refills the text boxes.
        /// </summary>
        private bool _ignoreNameTextBoxChanged;
        /// <summary>
        /// Set when an options animation starts and cleared in its completion callback, so clicks
        /// during an animation are ignored.
        /// </summary>
        private bool _isAnimatingOptions;

        #endregion

        public TabsEditForm()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The collapsible strip spans from the bottom of the HTML editor to the bottom of
                // the options panel; in the designer layout that is (458 + 30) - (53 + 389) = 46
                // pixels, which is what the form shrinks by and grows back by.
                _expandCollapseHeight = optionsPanel.Bottom - descriptionTextBox.Bottom;
                // Anchors are switched to top-only while the height changes so the editor and the
                // options panel keep their place and size instead of stretching or sliding with
                // the bottom edge; they are restored right after.
                disableAnchors();
                // The form starts collapsed, 46 pixels shorter than its designer height, with the
                // options strip hidden below.
                Height = Height - _expandCollapseHeight;
                // Recorded once here and used as the collapse target, so repeated toggling always
                // returns to the same height rather than accumulating rounding from the animation.
                _initialCollapsedHeight = Height;
                optionsPanel.Visible = false;
                enableAnchors();

                // Connection to this form happens later, in TabsEditForm_Load.
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        #region  --  Non-public properties (in original order).

        /// <summary>
        /// The getter is narrowed to protected; other code reads the article through the explicit
        /// IAdvancedArticleSettingsHolder.Article member. The attributes keep the property out of
        /// the designer and its serialization.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WebArticle Article
        {
            protected get => base.Article;
            set => base.Article = value;
        }

        /// <summary>
        /// Null when no article is set yet.
        /// </summary>
        protected override WebArticleStyle Style => Article?.ArticleStyle;

        /// <summary>
        /// Height changes come from the constructor and the options animation, so the base class is
        /// told not to resize this dialog itself.
        /// </summary>
        protected override bool CanChangeDialogSizeByCode => false;

        #endregion

        #region IAdvancedArticleSettingsHolder Members

        /// <summary>
        /// Returning false opts out of stored window placement; the Load handler centres the form
        /// on its parent each time instead.
        /// </summary>
        protected internal override bool CanSaveRestoreWindowInformation => false;

        WebArticle IAdvancedArticleSettingsHolder.Article => Article;

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => buttonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files.PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;

        /// <summary>
        /// This dialog has no inherit or RSS check box, so the settings controller receives null
        /// for both.
        /// </summary>
        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => null;

        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => null;

        /// <summary>
        /// The link editor comes from the embedded options control rather than from a field of this
        /// form.
        /// </summary>
        NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => optionsControl.MoreLinkEdit;

        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
        }

        /// <summary>
        /// Opens the advanced settings modally on the same Article. OK refreshes this form's UI,
        /// and any other result is reported as Cancel. The child form is disposed when the using
        /// block ends.
        /// </summary>
        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            using (var form = new ArticleEditFormAdvanced())
            {
                form.Initialize(Article, null, null);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI(null);
                    return DialogResult.OK;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }
        }

        #endregion

        /// <summary>
        /// Left empty, so no zoom or resize adjustment is applied to this dialog.
        /// </summary>
        protected override void ApplyZoomAndResizeStuff()
        {
        }

        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            if (IsNew)
            {
                // A new block starts with one empty tab so the editor never opens with nothing to
                // edit.
                Article.Values["tab-count"] = 1;
            }
            // The base result is returned unchanged, so callers see OK or Cancel from the footer
            // buttons.
            return base.DoShowDialog(owner);
        }

        /// <summary>
        /// Skips UI updates in the designer and while the application is exiting. Otherwise the
        /// update controller decides whether this notification applies.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                }
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The options control gets the article after the base lists are filled and before
            // FillItemToControls reads values into it.
            optionsControl.Initialize(Article);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            optionsControl.FillItemToControls();

            // Tabs are stored flat in the article values as "tab-count" plus 1-based "tab-title-N"
            // and "tab-content-N" keys; a missing or non-numeric count gives no tabs.
            int tabCount = ConvertHelper.ToInt32(Article.Values.GetValue("tab-count"));
            List<TabItemInfo> items = new List<TabItemInfo>();
            // For example, a tab-count of 2 reads tab-title-1, tab-content-1, tab-title-2 and
            // tab-content-2 into two items in that order.
            for (int i = 1; i <= tabCount; i++)
            {
                var tabItemInfo = new TabItemInfo
                {
                    Title = ConvertHelper.ToString(Article.Values.GetValue($"tab-title-{i}")),
                    Description = ConvertHelper.ToString(Article.Values.GetValue($"tab-content-{i}"))
                };
                items.Add(tabItemInfo);
            }

            // The selector takes the base item type, so the list is cast to a BaseTabItemInfo
            // array.
            itemsSelectControl.AddItems(items.Cast<BaseTabItemInfo>().ToArray());
        }

        /// <summary>
        /// The selected tab is saved from the text boxes first, because edits there reach the item
        /// only on a selection change or through the live title update.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Put current items.
            putControlsToItem(itemsSelectControl.GetSelectedHeaderItem());

            optionsControl.FillControlsToItem();

            // Remove prev items.
            string[] prefixes =
            {
                "tab-title-{0}".Replace("{0}", string.Empty),
                "tab-content-{0}".Replace("{0}", string.Empty),
            };
            // The keys are copied first because values are assigned while iterating.
            string[] keys = Article.Values.Keys.ToArray();
            foreach (string key in keys)
            {
                // Any key that starts with tab-title- or tab-content-, ignoring case, is nulled,
                // including keys beyond the new count. tab-count matches neither prefix and is
                // overwritten below.
                if (!string.IsNullOrEmpty(key) && prefixes.Any(s => key.StartsWithNoCase(s)))
                {
                    Article.Values[key] = null;
                }
            }

            // Put new.
            var items = itemsSelectControl.GetItems();
            // Tabs are renumbered from 1 in their current order, so after deleting a tab the keys
            // stay contiguous with "tab-count".
            Article.Values["tab-count"] = items.Length;
            // For example, items [A, B] become tab-count 2, then tab-title-1 and tab-content-1
            // from A, and tab-title-2 and tab-content-2 from B.
            for (int i = 0; i < items.Length; i++)
            {
                int index = i + 1;
                // The cast holds because every item enters the selector as a TabItemInfo, either
                // from FillItemToControls or from the plus button.
                var item = (TabItemInfo)items[i];
                Article.Values[string.Format("tab-title-{0}", index)] = item.Title;
                Article.Values[string.Format("tab-content-{0}", index)] = item.Description;
            }

            // The summary is stored under the field name declared for the HeaderList editor type.
            var fieldName = ArticleEditorTypeDetailsAttribute.Get(ArticleEditorType.HeaderList).FormatStringFieldName;

            // The summary text is the first tab's title or content; when that is empty it falls
            // back to a one-element or count-based text, e.g. "3" for three tabs, and to a
            // no-items text when there are none.
            if (items.Length > 0)
            {
                var firstItem = (TabItemInfo)items[0];
                var descriptionOrTitle = firstItem.TitleOrDescription;
                if (string.IsNullOrEmpty(descriptionOrTitle))
                {
                    if (items.Length == 1)
                    {
                        Article.Values[fieldName] = Resources.SR_OneHeaderElement;
                    }
                    else
                    {
                        Article.Values[fieldName] = string.Format(Resources.SR_MultipleHeaderElements, items.Length);
                    }
                }
                else
                {
                    Article.Values[fieldName] = descriptionOrTitle;
                }
            }
            else
            {
                Article.Values[fieldName] = Resources.SR_NoHeaderItemsExcerpt;
            }
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // The panel's visibility serves as the expanded or collapsed state; when collapsing it
            // is hidden only after the animation ends, so it stays visible while the form shrinks
            // over it.
            if (_isAnimatingOptions)
            {
                return;
            }
            _isAnimatingOptions = true;

            if (optionsPanel.Visible)
            {
                disableAnchors();

                Transition t = TransitionHelper.CreateDefaultTransition();
                // Collapsing animates back to the height recorded in the constructor.
                t.add(this, "Height", _initialCollapsedHeight);
                t.TransitionCompletedEvent += delegate(object a, Transition.Args b)
                {
                    // The completion event may be raised off the UI thread, so the control updates
                    // are marshalled back to the form.
                    FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Auto, delegate
                    {
                        enableAnchors();
                        optionsPanel.Visible = false;
                        // The toggle button's checked state is set only when the animation
                        // finishes, together with the panel visibility.
                        buttonOptions.Checked = false;
                        _isAnimatingOptions = false;
                    });
                };
                t.run();
            }
            else
            {
                disableAnchors();
                // When expanding, the panel is shown before the animation so it is revealed as the
                // form grows.
                optionsPanel.Visible = true;

                Transition t = TransitionHelper.CreateDefaultTransition();
                // Expanding animates to the collapsed height plus the strip height, the form's
                // designer height.
                t.add(this, "Height", _initialCollapsedHeight + _expandCollapseHeight);
                t.TransitionCompletedEvent += delegate(object a, Transition.Args b)
                {
                    FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Auto, delegate
                    {
                        enableAnchors();
                        buttonOptions.Checked = true;
                        _isAnimatingOptions = false;
                    });
                };
                t.run();
            }
        }

        #region -

        private void disableAnchors()
        {
            // The current anchors are stored so enableAnchors can restore them; calling this twice
            // before enableAnchors would overwrite them with the temporary top-only values.
            _nameTextBoxAnchor = nameTextBox.Anchor;
            _descriptionTextBoxAnchor = descriptionTextBox.Anchor;
            _optionsPanelAnchor = optionsPanel.Anchor;

            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Must follow a disableAnchors call; called on its own, it would apply whatever anchors
        /// were last saved.
        /// </summary>
        private void enableAnchors()
        {
            nameTextBox.Anchor = _nameTextBoxAnchor;
            descriptionTextBox.Anchor = _descriptionTextBoxAnchor;
            optionsPanel.Anchor = _optionsPanelAnchor;
        }

        private void itemsSelectControl_ItemSelected(object sender, SelectedTabItemChangedEventArgs e)
        {
            // The outgoing tab is saved from the text boxes before they are overwritten with the
            // new tab's values.
            putControlsToItem(e.PreviouslySelectedItem);
            if (e.SelectedItem != null)
            {
                var item = (TabItemInfo)e.SelectedItem;
                // Suppresses nameTextBox_EditValueChanged while the boxes are refilled, which
                // would otherwise write the loaded title back through the selected item.
                _ignoreNameTextBoxChanged = true;
                nameTextBox.Text = (item.Title ?? string.Empty);
                descriptionTextBox.Text = (item.Description ?? string.Empty);

                // The HTML editor is given the project folder's Language2 value, or an empty
                // string when the page or its folder is null.
                string language2 = Article.Page?.ProjectFolder?.Language2 ?? string.Empty;
                descriptionTextBox.Language2 = language2;
                _ignoreNameTextBoxChanged = false;
            }

            // The form takes focus first, then the name box, so the caret lands in the name box
            // after the selector click.
            Focus();
            Select();
            nameTextBox.Select();
            nameTextBox.Focus();
            // Places the caret after the existing name so typing appends instead of replacing the
            // selected text.
            if (nameTextBox.Text.Length > 0)
            {
                nameTextBox.Select(nameTextBox.Text.Length, 0);
            }
        }

        private void putControlsToItem(BaseTabItemInfo item)
        {
            // Null on the first selection, when there is no outgoing tab to save.
            if (item != null)
            {
                var myItem = (TabItemInfo)item;
                // The title is trimmed, while HTML content is stored as entered.
                myItem.Title = nameTextBox.Text.Trim();
                myItem.Description = descriptionTextBox.Text;
            }
        }

        private void itemsSelectControl_WantAddNewItem(object sender, EventArgs e)
        {
            // The plus button appends a blank tab. Its keys are written only when the dialog is
            // saved.
            itemsSelectControl.AddItem(new TabItemInfo());
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Runs the base OK handling. The button also carries DialogResult.OK for the modal
            // result.
            buttonOK_Click(sender, e);
        }

        private void deleteButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The clicked tab's event arguments are attached to the menu link when the popup
            // opens, which is how the delete command knows the index.
            var args = (RightClickOnItemEventArgs)e.Link.Data;
            // Removes the tab at the index captured when the menu was opened.
            itemsSelectControl.RemoveItemAt(args.Index);
        }

        private void headerItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // At least one tab must remain, so the menu is suppressed when only one tab exists;
            // the right-click handler checks the same rule.
            e.Cancel = itemsSelectControl.ItemCount <= 1;
        }

        private void TabsEditForm_Load(object sender, EventArgs e)
        {
            // The settings controller is connected here, after the constructor has laid out the
            // collapsed form and the controls exist.
            _advancedArticleSettingsController.Connect(this);

            CenterToParent();
            // A null argument requests a full UI refresh once the dialog is shown.
            PerformUpdateUI(null);
        }

        private void TabsEditForm_SizeChanged(object sender, EventArgs e)
        {
            // Logs each height change with its call stack, which traces what resizes the form
            // besides the expand and collapse animation.
            Trace.TraceInformation("Size changed. Height is now {0}px. Stack trace:", Height);
            var str = new StackTrace();
            var frames = str.GetFrames();
            if (frames != null)
            {
                foreach (StackFrame frame in frames)
                {
                    Trace.TraceInformation("    {0}", frame.GetMethod().Name);
                }
            }
        }

        private void itemsSelectControl_RightClickOnItem(object sender, RightClickOnItemEventArgs e)
        {
            // With a single tab no menu opens, so the last tab cannot be deleted. The event
            // arguments go on link 0, the only link, the delete button.
            if (itemsSelectControl.ItemCount > 1)
            {
                headerItemPopupMenu.ItemLinks[0].Data = e;
                headerItemPopupMenu.ShowPopup(e.ScreenPos);
            }
        }

        private void nameTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Typing updates the selected tab's header live; the handler assumes a tab is
            // selected.
            if (!_ignoreNameTextBoxChanged)
            {
                // The header text is updated in place, so the selector shows the trimmed title
                // while the user types.
                var item = itemsSelectControl.GetSelectedHeaderItem();
                item.Title = nameTextBox.Text.Trim();
                itemsSelectControl.UpdateHeaderItem(item);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem deleteButton;
        private DevExpress.XtraBars.BarButtonItem buttonEditImage;
        private DevExpress.XtraBars.BarButtonItem buttonImportImage;
        private FormBottomPanel formBottomPanel1;
        private MyFormFooterCheckButton buttonOptions;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private ItemsSelectControl itemsSelectControl;
        private MoreInformationControl optionsControl;
        private MyPanelControl contentPanel;
        private BrowserBasedHtmlEditor descriptionTextBox;
        private MyTextEdit nameTextBox;
        private MyPanelControl optionsPanel;
        private MyPopupMenu headerItemPopupMenu;
        private MyToolTipController toolTipController1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private SymlinkInfoControl symlinkInfoControl1;
        /// <summary>
        /// Holds the bar manager, popup menu and tooltip controller, and is disposed with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the component container before the base form releases its own controls.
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
        /// Designer layout. The order of Controls.Add sets the docking order: the 1-pixel top line,
        /// the symlink strip and the tab selector stack at y 0, 1 and 33 above the filling content
        /// panel, and the button panel docks at y 617 of 661. The editor is anchored on all sides
        /// and the options panel to the bottom, which the constructor's height measurement relies
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(TabsEditForm));
            barManager = new MyBarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            deleteButton = new DevExpress.XtraBars.BarButtonItem();
            buttonEditImage = new DevExpress.XtraBars.BarButtonItem();
            buttonImportImage = new DevExpress.XtraBars.BarButtonItem();
            formBottomPanel1 = new FormBottomPanel();
            buttonOptions = new MyFormFooterCheckButton();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            optionsControl = new MoreInformationControl();
            itemsSelectControl = new ItemsSelectControl();
            contentPanel = new MyPanelControl();
            descriptionTextBox = new BrowserBasedHtmlEditor();
            nameTextBox = new MyTextEdit();
            optionsPanel = new MyPanelControl();
            headerItemPopupMenu = new MyPopupMenu(components);
            toolTipController1 = new MyToolTipController(components);
            formTopHorizontalLine = new FormTopHorizontalLine();
            symlinkInfoControl1 = new SymlinkInfoControl();
            ((ISupportInitialize)barManager).BeginInit();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            ((ISupportInitialize)nameTextBox).BeginInit();
            ((ISupportInitialize)nameTextBox.Properties).BeginInit();
            ((ISupportInitialize)optionsPanel).BeginInit();
            optionsPanel.SuspendLayout();
            ((ISupportInitialize)headerItemPopupMenu).BeginInit();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { deleteButton, buttonEditImage, buttonImportImage });
            barManager.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(705, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 661);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(705, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 661);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(705, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 661);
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
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 617);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(705, 44);
            formBottomPanel1.TabIndex = 4;
            // 
            // buttonOptions
            // 
            buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOptions.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            buttonOptions.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonOptions.ImageOptions.SvgImage");
            buttonOptions.InternalCaptionOffset = new Point(0, 0);
            buttonOptions.InternalImageOffset = new Point(0, 0);
            buttonOptions.Location = new Point(15, 9);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.ShowFocusRectangle = DefaultBoolean.False;
            buttonOptions.Size = new Size(26, 26);
            buttonOptions.TabIndex = 3;
            buttonOptions.TabStop = false;
            buttonOptions.ToolTip = "Weitere Einstellungen";
            buttonOptions.Click += buttonOptions_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(591, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(492, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += CmdOK_Click;
            // 
            // optionsControl
            // 
            optionsControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            optionsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            optionsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            optionsControl.Appearance.Options.UseBackColor = true;
            optionsControl.Appearance.Options.UseFont = true;
            optionsControl.Appearance.Options.UseForeColor = true;
            optionsControl.AutoScrollPositionX = 0;
            optionsControl.AutoScrollPositionY = 0;
            optionsControl.Dock = DockStyle.Fill;
            optionsControl.Location = new Point(0, 0);
            optionsControl.Name = "optionsControl";
            optionsControl.Size = new Size(673, 30);
            optionsControl.TabIndex = 9;
            // 
            // itemsSelectControl
            // 
            itemsSelectControl.Appearance.BackColor = Color.FromArgb(233, 233, 233);
            itemsSelectControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            itemsSelectControl.Appearance.Options.UseBackColor = true;
            itemsSelectControl.Appearance.Options.UseFont = true;
            itemsSelectControl.AutoScrollPositionX = 0;
            itemsSelectControl.AutoScrollPositionY = 0;
            itemsSelectControl.Dock = DockStyle.Top;
            itemsSelectControl.EmptyText = "…";
            itemsSelectControl.Location = new Point(0, 33);
            itemsSelectControl.Name = "itemsSelectControl";
            itemsSelectControl.Size = new Size(705, 75);
            itemsSelectControl.TabIndex = 10;
            itemsSelectControl.PlusClick += itemsSelectControl_WantAddNewItem;
            itemsSelectControl.RightClickOnItem += itemsSelectControl_RightClickOnItem;
            itemsSelectControl.SelectedHeaderItemChanged += itemsSelectControl_ItemSelected;
            // 
            // contentPanel
            // 
            contentPanel.Appearance.BackColor = Color.Transparent;
            contentPanel.Appearance.Options.UseBackColor = true;
            contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            contentPanel.Controls.Add(descriptionTextBox);
            contentPanel.Controls.Add(nameTextBox);
            contentPanel.Controls.Add(optionsPanel);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(0, 108);
            contentPanel.Name = "contentPanel";
            contentPanel.Padding = new Padding(16);
            contentPanel.Size = new Size(705, 509);
            contentPanel.TabIndex = 11;
            // 
            // descriptionTextBox
            // 
            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.Location = new Point(16, 53);
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.Size = new Size(673, 389);
            descriptionTextBox.TabIndex = 1;
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.CueText = "Tab-Name";
            nameTextBox.Location = new Point(16, 16);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Size = new Size(673, 30);
            nameTextBox.TabIndex = 0;
            nameTextBox.EditValueChanged += nameTextBox_EditValueChanged;
            // 
            // optionsPanel
            // 
            optionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            optionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            optionsPanel.Controls.Add(optionsControl);
            optionsPanel.Location = new Point(16, 458);
            optionsPanel.Name = "optionsPanel";
            optionsPanel.Size = new Size(673, 30);
            optionsPanel.TabIndex = 2;
            // 
            // headerItemPopupMenu
            // 
            headerItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(deleteButton) });
            headerItemPopupMenu.Manager = barManager;
            headerItemPopupMenu.Name = "headerItemPopupMenu";
            headerItemPopupMenu.BeforePopup += headerItemPopupMenu_BeforePopup;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(705, 1);
            formTopHorizontalLine.TabIndex = 16;
            // 
            // symlinkInfoControl1
            // 
            symlinkInfoControl1.BackColor = Color.White;
            symlinkInfoControl1.Dock = DockStyle.Top;
            symlinkInfoControl1.Location = new Point(0, 1);
            symlinkInfoControl1.Name = "symlinkInfoControl";
            symlinkInfoControl1.Size = new Size(705, 32);
            symlinkInfoControl1.TabIndex = 21;
            symlinkInfoControl1.TabStop = false;
            symlinkInfoControl1.Text = "";
            // 
            // TabsEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(705, 661);
            Controls.Add(contentPanel);
            Controls.Add(itemsSelectControl);
            Controls.Add(symlinkInfoControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TabsEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tabs";
            Load += TabsEditForm_Load;
            SizeChanged += TabsEditForm_SizeChanged;
            ((ISupportInitialize)barManager).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            ((ISupportInitialize)nameTextBox.Properties).EndInit();
            ((ISupportInitialize)nameTextBox).EndInit();
            ((ISupportInitialize)optionsPanel).EndInit();
            optionsPanel.ResumeLayout(false);
            ((ISupportInitialize)headerItemPopupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
