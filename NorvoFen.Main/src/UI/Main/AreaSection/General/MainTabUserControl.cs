/*
 * Coordinates a tab control that holds a browser-based preview page and a combined area lists
 * page, and changes which pages show as the page tree selection changes. SetPageTreeSelectionInfo
 * stores the selection and saves the current tab index under a key built from the visible page
 * count. It then sets page visibility and titles, restores the index saved for the new count, and
 * hands the selection to the preview and the area lists. calculateSelectionInfo caches a
 * MainTabSelectionInformation worked out from page visibility and the selected page, and tab
 * changes recompute it. As a command routing target, the control handles no command itself and
 * passes routing on to the selected page's first child.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Dataset;
using NorvoFen.Main.UI.BuildPublish.Common;
using NorvoFen.Main.UI.BuildPublish.PublishHistory;
using NorvoFen.Main.UI.Main.AreaSection.Combined;
using NorvoFen.Main.UI.Main.AreaSection.Preview;
using NorvoFen.Main.UI.Main.AreaSection.Service;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.Properties;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Main.AreaSection.General
{
    /// <summary>UserControl For The Combined Area List(s) And Overview Or Preview Of Selected Web Page
    /// </summary>
    public partial class MainTabUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget, IBuildPublishBackgroundEventSink
    {
        /// <summary>
        /// Null until SetPageTreeSelectionInfo runs; IsPreviewVisible and CheckDoUpdatePreview
        /// dereference it without a check, so they need that call first.
        /// </summary>
        ExtendedPageTreeSelectionInformation _pageTreeSelectionInfo;
        /// <summary>
        /// Filled by calculateSelectionInfo; the SelectionInfo getter recomputes it only while it
        /// is null.
        /// </summary>
        MainTabSelectionInformation _cacheForSelectionInfo;
        /// <summary>
        /// Cached result of the base FindForm, kept once it is non-null.
        /// </summary>
        Form _form;

        public MainTabUserControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                webBrowserTabPage.Text = string.Empty;

                // Pads the designer title with three spaces on each side, matching how
                // webBrowserTabTitle pads the preview title.
                areasTabPage.Text = SpaceTitle(areasTabPage.Text);

                // Registers for command routing; tabControl_ControlRemoved unregisters targets
                // found inside removed child controls.
                UICommandRoutingEngine.Current.AddTarget(this);

                pictureBox3.Image = AreaSectionResources.info_nonhover;
            }
        }

        public bool IsPreviewVisible
        {
            // True only for a page selection while the preview control itself is visible; folder
            // and root selections never count.
            get { return _pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page && areaWebBrowser.Visible; }
        }

        public void CheckDoUpdatePreview(string anchorName)
        {
            if (_pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page)
            {
                areaWebBrowser.CheckDoUpdatePreview(anchorName);
            }
        }

        public PreviewInlineEditingUserControl PreviewControl
        {
            get { return areaWebBrowser; }
        }

        /// <summary>
        ///     Clear Reference For Outside Access
        /// </summary>
        public void Clear()
        {
            if (areaWebBrowser != null)
            {
                areaWebBrowser.Clear();
            }

            if (CombinedAreaLists != null)
            {
                CombinedAreaLists.Clear();
            }
        }

        public void SetSelectedPageItemID(int pageItemID)
        {
            SelectPageItemByID(pageItemID, false);
        }

        public void SelectPageItemByID(int pageItemID, bool showLocusEffect)
        {
            // Both checks run before any state changes, so a failed call leaves the selected tab
            // and the lists as they were.
            if (_pageTreeSelectionInfo == null)
            {
                throw new Exception("Page tree selection info must be non-NULL but currently is NULL.");
            }

            if (_pageTreeSelectionInfo.SelectionMode != TreeSelectionMode.Page)
            {
                throw new Exception(String.Format("Page tree selection mode must be 'Page' when setting the selected page item ID, but currently is '{0}'.", _pageTreeSelectionInfo.SelectionMode));
            }

            // Recomputed before the areas page is selected below, so the cache reflects the
            // visibility state at the time of the call.
            calculateSelectionInfo();

            tabControl.SelectedTabPage = areasTabPage;

            CombinedAreaLists.SelectPageItemByID(pageItemID, showLocusEffect);

            // The switch button only shows when there is more than one page to switch to; with a
            // single page it is hidden.
            switchPanelControl.Visible = tabControl.TabPages.Count > 1;
        }

        /// <summary>
        /// Follows the ActiveControl chain down through nested containers and returns the innermost
        /// control. For a form whose active control is a panel container holding a focused text
        /// box, the text box is returned; a non-container input is returned unchanged, and a null
        /// ActiveControl ends the walk with null.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            var container = control as ContainerControl;

            while (container != null)
            {
                control = container.ActiveControl;

                container = control as ContainerControl;
            }

            return control;
        }

        public void SetPageTreeSelectionInfo(ExtendedPageTreeSelectionInformation value)
        {
            // Captured before any page visibility changes so focus can be put back at the end,
            // after hiding or selecting pages may have moved it.
            var activeControl = FindFocusedControl(MainHost.Current.ApplicationContext.MainForm);

            _pageTreeSelectionInfo = value;

            // Saves under the key for the page set still showing before the switch below changes
            // visibility; for example, both pages visible gives the key
            // "AreaTabControl~2~.SelectedTabIndex".
            saveSelectedTabIndex();

            calculateSelectionInfo();

            int defaultIndex;
            // None and ExternalLink leave page visibility and the preview title as they were and
            // only set the default index.
            switch (value.SelectionMode)
            {
                case TreeSelectionMode.None:
                    defaultIndex = 0;
                    break;

                case TreeSelectionMode.ExternalLink:
                    defaultIndex = 0;
                    break;

                case TreeSelectionMode.Page:
                    combinedAreaPageItemListVisible = true;
                    webBrowserVisible = true;
                    webBrowserTabTitle = Resources.Str_MainTabUserControl_Preview;
                    defaultIndex = 0;
                    break;

                case TreeSelectionMode.ProjectFolder:
                    combinedAreaPageItemListVisible = true;
                    webBrowserVisible = true;
                    webBrowserTabTitle = Resources.Str_MainTabUserControl_ProjectFolder;
                    defaultIndex = 0;
                    break;

                case TreeSelectionMode.Root:
                    combinedAreaPageItemListVisible = false;
                    webBrowserVisible = true;
                    webBrowserTabTitle = Resources.Str_MainTabUserControl_WebProject;
                    defaultIndex = 0;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Reads the index saved for the page count after the switch, with the default index as
            // fallback; the key format must match saveSelectedTabIndex.
            var selectedTabIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(
                string.Format("AreaTabControl~{0}~.SelectedTabIndex", visibleTabCount),
                defaultIndex));

            tabControl.SelectedTabPageIndex = selectedTabIndex;

            // A saved index can point past the current pages; for example, a saved 1 with only one
            // page falls back to 0.
            if (tabControl.SelectedTabPageIndex >= tabControl.TabPages.Count)
            {
                tabControl.SelectedTabPageIndex = 0;
            }

            // If the restored page is hidden, the first visible page is selected instead; if none
            // is visible, the selection stays as it is.
            if (!tabControl.TabPages[tabControl.SelectedTabPageIndex].PageVisible)
            {
                foreach (XtraTabPage page in tabControl.TabPages)
                {
                    if (page.PageVisible)
                    {
                        tabControl.SelectedTabPage = page;

                        break;
                    }
                }
            }

            webBrowser.SetSelectionInfo(value);

            var visibleIndex = combinedAreaListsControl.SetSelectionInfo(value);

            // Overrides the visibility set in the switch: the areas page is hidden only when
            // SetSelectionInfo returns 0. For example, -1 or 2 keeps it visible even for Root,
            // while 0 hides it.
            combinedAreaPageItemListVisible = visibleIndex < 0 || visibleIndex > 0;

            if (activeControl != null)
            {
                activeControl.Select();
                activeControl.Focus();
            }

            // Runs last so the button position uses the final page selection and the preview's
            // current scroll state.
            repositionSwitchButton();
        }

        public Form FindForm()
        {
            // While the base lookup still returns null, each call asks again; after the first
            // non-null form the cached one is returned.
            if (_form == null)
            {
                _form = base.FindForm();
            }

            return _form;
        }

        public MainTabSelectionInformation SelectionInfo
        {
            get
            {
                if (_cacheForSelectionInfo == null)
                {
                    calculateSelectionInfo();
                }

                return _cacheForSelectionInfo;
            }
        }

        private string webBrowserTabTitle
        {
            set { webBrowserTabPage.Text = SpaceTitle(value); }
        }

        /// <summary>
        /// Returns null or empty input unchanged; otherwise "Preview" becomes "   Preview   ".
        /// </summary>
        static string SpaceTitle(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return "   " + value + "   ";
        }

        public CombinedAreaListsUserControl CombinedAreaLists
        {
            get { return combinedAreaListsControl; }
        }

        public bool AreaPageItemListVisible
        {
            // Depends only on which page is selected, not on the areas page's PageVisible state.
            get { return tabControl.SelectedTabPage == areasTabPage; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AreaPageItemListUserControl AreaPageItemList
        {
            get
            {
                // Returns null in design mode so the designer never reaches into the combined
                // lists.
                if (DesignMode)
                {
                    return null;
                }

                return CombinedAreaLists.AreaPageItemList;
            }
        }

        private bool webBrowserVisible
        {
            get { return webBrowserTabPage.PageVisible; }
            set
            {
                // NOTE: Suspend layout of the tab control's children here, to keep the combined area lists from "flickering"
                webBrowserTabPage.Parent.SuspendLayout();

                webBrowserTabPage.PageVisible = value;

                webBrowserTabPage.Parent.ResumeLayout(false);
            }
        }

        private PreviewInlineEditingUserControl areaWebBrowser
        {
            get { return webBrowser; }
        }

        private bool combinedAreaPageItemListVisible
        {
            get { return areasTabPage.PageVisible; }
            set { areasTabPage.PageVisible = value; }
        }

        private void saveSelectedTabIndex()
        {
            // Stored per visible page count, so each page layout remembers its own selected tab.
            PersistanceHelper.SaveValue(
                string.Format("AreaTabControl~{0}~.SelectedTabIndex", visibleTabCount),
                tabControl.SelectedTabPageIndex);
        }

        private void calculateSelectionInfo()
        {
            if (_pageTreeSelectionInfo == null)
            {
                _cacheForSelectionInfo = null;

                return;
            }

            // The preview branch applies when the browser page is visible and the areas page is
            // not selected; in that case the mode depends only on the tree selection mode.
            if (webBrowserVisible && !AreaPageItemListVisible)
            {
                switch (_pageTreeSelectionInfo.SelectionMode)
                {
                    case TreeSelectionMode.Root:
                        _cacheForSelectionInfo = new MainTabSelectionInformation(
                            MainTabSelectionInformation.SelectionMode.HtmlRoot);
                        return;

                    case TreeSelectionMode.ProjectFolder:
                        _cacheForSelectionInfo = new MainTabSelectionInformation(
                            MainTabSelectionInformation.SelectionMode.HtmlProjectFolder);
                        return;

                    case TreeSelectionMode.Page:
                        _cacheForSelectionInfo = new MainTabSelectionInformation(
                            MainTabSelectionInformation.SelectionMode.HtmlPagePreview);
                        return;

                    case TreeSelectionMode.None:
                        _cacheForSelectionInfo = new MainTabSelectionInformation(
                            MainTabSelectionInformation.SelectionMode.None);
                        return;

                    case TreeSelectionMode.ExternalLink:
                        _cacheForSelectionInfo = new MainTabSelectionInformation(
                            MainTabSelectionInformation.SelectionMode.None);
                        return;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else if (combinedAreaPageItemListVisible)
            {
                // With the areas page visible, the combined lists compute the selection info
                // themselves.
                _cacheForSelectionInfo = CombinedAreaLists.CalculateSelectionInfo();
            }
            else
            {
                // Reached when the browser page is hidden, or the areas page is selected but
                // hidden, and the areas page is not visible.
                throw new Exception("Unexpected visible state of the main tab control.");
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips all work in design mode, while the host is exiting, or when the controller
            // declines this update.
            if (!DesignMode && !MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                if (MainHost.Current != null && MainHost.Current.ApplicationContext.MainForm != null)
                {
                    ((MainForm)MainHost.Current.ApplicationContext.MainForm).DoUpdateUI(information);
                }
            }
        }

        /// <summary>
        /// Forms part of the key under which the selected tab index is saved and restored.
        /// </summary>
        private int visibleTabCount
        {
            get
            {
                var count = 0;

                foreach (XtraTabPage page in tabControl.TabPages)
                {
                    if (page.PageVisible)
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// Never handles a command and leaves isEnabled untouched; it suggests the selected page's
        /// first child as the next target, or null when that child is not a routing target.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled,
                                                                               UICommand command,
                                                                               UICommandArgs args)
        {
            var result = new UICommandResultInformation
                             {
                                 CommandResult = UICommandResult.ContinueRouting
                             };

            if (tabControl.SelectedTabPage != null && tabControl.SelectedTabPage.Controls.Count > 0)
            {
                result.ContinueTargetSuggestion = tabControl.SelectedTabPage.Controls[0] as IUICommandRoutingTarget;
            }

            return result;
        }

        /// <summary>
        /// Works like CheckCommandEnabled: routing always continues, toward the selected page's
        /// first child when it is a routing target.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            var result = new UICommandResultInformation
                             {
                                 CommandResult = UICommandResult.ContinueRouting
                             };

            if (tabControl.SelectedTabPage != null && tabControl.SelectedTabPage.Controls.Count > 0)
            {
                result.ContinueTargetSuggestion = tabControl.SelectedTabPage.Controls[0] as IUICommandRoutingTarget;
            }

            return result;
        }

        Control IUICommandRoutingTarget.ObservableControl
        {
            get { return this; }
        }

        #endregion

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (!DesignMode && MainHost.Current != null)
            {
                // The cache is recomputed before the routing engine is notified, so enable checks
                // see the new page.
                calculateSelectionInfo();

                // ReSharper disable AccessToStaticMemberViaDerivedType
                UICommandRoutingEngine.Current.NotifyStateDirty();
                // ReSharper restore AccessToStaticMemberViaDerivedType

                saveSelectedTabIndex();

                if (_pageTreeSelectionInfo != null && _pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page)
                {
                    var args = new UICommandArgs();

                    // For page selections, the ShowPageInPreview command receives the current page
                    // under the "page" key so the preview shows it again after the switch.
                    args.Values["page"] = _pageTreeSelectionInfo.Page;

                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, args);
                }

                if (e.Page != null)
                {
                    e.Page.Select();

                    if (e.Page.Controls.Count > 0)
                    {
                        e.Page.Controls[0].Select();
                        e.Page.Controls[0].Focus();
                    }
                }

                // ReSharper disable AccessToStaticMemberViaDerivedType
                UICommandRoutingEngine.Current.NotifyStateDirty();
                // ReSharper restore AccessToStaticMemberViaDerivedType
            }
        }

        private void tabControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Walks the whole removed subtree, not just the removed control, and unregisters every
            // routing target found.
            FormHelper.IterateControls(e.Control, c =>
                {
                    if (c is IUICommandRoutingTarget)
                    {
                        UICommandRoutingEngine.Current.RemoveTarget(c as IUICommandRoutingTarget);
                    }
                });
        }

        private void tabControl_Enter(object sender, EventArgs e)
        {
            try
            {
                if (tabControl != null
                    && tabControl.SelectedTabPage != null
                    && tabControl.SelectedTabPage.Controls.Count > 0)
                {
                    var control = tabControl.SelectedTabPage.Controls[0];

                    // Focus is handed only to an enabled, visible first child; otherwise the tab
                    // control keeps it.
                    if (control != null && control.Enabled && control.Visible)
                    {
                        control.Select();
                        control.Focus();

                        ActiveControl = control;
                    }
                }
            }
            catch (ArgumentException argumentException)
            {
                // An ArgumentException while moving focus is logged as a warning and swallowed, so
                // entering the tab control never throws it.
                LogCentral.Current.LogWarn("Silently catching argument exception when setting active tab control.", argumentException);
            }
        }

        public void ActivatePreviewTabPage()
        {
            // Selects whichever page sits at index 0, whatever its visibility.
            tabControl.SelectedTabPageIndex = 0;
        }

        void IBuildPublishBackgroundEventSink.OnStartedBackgroundProcessing()
        {
            // Sets visibility through the main form's SyncBeginInvoke rather than directly on the
            // calling thread.
            MainHost.Current.ApplicationContext.MainForm.SyncBeginInvoke((MethodInvoker)delegate
            {
                progressControl.Visible = true;
            });
        }

        void IBuildPublishBackgroundEventSink.OnFinishedBackgroundProcessing()
        {
            MainHost.Current.ApplicationContext.MainForm.SyncBeginInvoke((MethodInvoker)delegate
            {
                progressControl.Visible = false;
            });
        }

        private void pictureBox3_MouseEnter(object sender, EventArgs e)
        {
            pictureBox3.Image = AreaSectionResources.info_hover;
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            pictureBox3.Image = AreaSectionResources.info_nonhover;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Steps to the next index and wraps past the last; with two pages, index 1 becomes 2
            // and wraps to 0. Hidden pages are not skipped.
            var index = tabControl.SelectedTabPageIndex + 1;
            if (index >= tabControl.TabPages.Count)
            {
                index = 0;
            }
            tabControl.SelectedTabPageIndex = index;
            repositionSwitchButton();
        }

        private void webBrowser_SizeChanged(object sender, EventArgs e)
        {
            repositionSwitchButton();
        }

        private void repositionSwitchButton()
        {
            var hasScrollBar = hasWebBrowserHorizontalScrollbar;

            switchPanelControl.Left = 10;
            // Keeps a 10 pixel margin from the bottom, raised by the system scrollbar height when
            // the preview scrolls horizontally. For Height 400 and a 30 pixel panel, Top is 360,
            // or 343 with a 17 pixel scrollbar.
            switchPanelControl.Top = Height - switchPanelControl.Height - 10 - (hasScrollBar ? System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight : 0);
        }

        private bool hasWebBrowserHorizontalScrollbar
        {
            get
            {
                // Checked only while index 0 is selected and the browser document, body and window
                // all exist; otherwise no scrollbar is assumed.
                if (tabControl.SelectedTabPageIndex == 0 && webBrowser.WebBrowser.Document != null && webBrowser.WebBrowser.Document.Body != null && webBrowser.WebBrowser.Document.Window != null)
                {

                    int widthScrollRect = webBrowser.WebBrowser.Document.Body.ScrollRectangle.Width;
                    int widthWindow = webBrowser.WebBrowser.Document.Window.Size.Width;

                    // A scroll width wider than the window means horizontal scrolling; for
                    // example, 1200 against 1000 gives true.
                    return (widthScrollRect > widthWindow);
                }
                return false;
            }
        }

        public void ToggleTabs()
        {
            // Reuses the switch button's click handler, which ignores its sender and event
            // arguments.
            pictureBox3_Click(null, null);
        }
    }
}
