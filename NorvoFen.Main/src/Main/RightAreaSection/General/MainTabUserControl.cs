/*
 * Shows a tab control with a preview page and an areas page, plus a progress panel laid over them
 * while build or publish work runs in the background. A page-tree selection arrives through
 * SetPageTreeSelectionInfo, which saves the current tab index, sets which pages are visible,
 * restores a saved index keyed by the number of visible tabs, hands the selection to both child
 * controls and puts focus back where it was. Command routing never acts here and only points the
 * engine on to the control on the selected page. Start and finish calls for background runs are
 * counted, so the panel hides only when the last run ends, and short-delay runs wait on a timer
 * before the panel appears.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.Common;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Main.RightAreaSection.General
{
    public partial class MainTabUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget, IBuildPublishProgressImplementation
    {
        /// <summary>
        /// Latest selection passed to SetPageTreeSelectionInfo; the preview members and the
        /// tab-change handler read it to decide whether the preview applies.
        /// </summary>
        private ExtendedPageTreeSelectionInformation _pageTreeSelectionInfo;
        private readonly ManualResetEventSlim _progressFormIsBackgroundProcessingFinished = new ManualResetEventSlim(false);
        /// <summary>
        /// Number of background runs started and not yet finished; it rises in
        /// OnStartedBackgroundProcessing, falls in OnFinishedBackgroundProcessing and is reset to
        /// zero if it drops below.
        /// </summary>
        private int _visibleCount;
        /// <summary>
        /// Set only while tabControl_Enter runs, so a nested Enter returns at once.
        /// </summary>
        private bool _isInsideTabControlEnter;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread; its interval is the library's
        /// default show delay in whole milliseconds.
        /// </summary>
        private readonly System.Windows.Forms.Timer _progressDelayTimer = new System.Windows.Forms.Timer
        {
            Interval = (int)BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay.TotalMilliseconds
        };

        public MainTabUserControl()
        {
            InitializeComponent();

            // Stopping first makes the panel appear once per start instead of on every interval.
            _progressDelayTimer.Tick += (_, _) =>
            {
                _progressDelayTimer.Stop();
                progressControl.Visible = true;
            };

            // At run time the preview caption is cleared until a page or project-folder selection
            // sets it, and the areas caption gets padded; registering lets the routing engine ask
            // this control about commands.
            if (!DesignModeHelper.IsDesignMode)
            {
                webBrowserTabPage.Text = string.Empty;
                areasTabPage.Text = spaceTitle(areasTabPage.Text);

                UICommandRoutingEngine.Current.AddTarget(this);
            }
        }

        void IBuildPublishProgressImplementation.RegisterCancelClickHandler(Action cancelClicked)
        {
            // Each call adds one more Click handler; a null callback makes the click do nothing.
            cancelLink.Click += (_, _) =>
            {
                cancelClicked?.Invoke();
            };
        }

        void IBuildPublishProgressImplementation.SetProgressLabelText(string text)
        {
            progressLabel.Text = text;
        }

        void IBuildPublishProgressImplementation.SetCancelButtonVisible(bool visible)
        {
            // Visibility and enabled state are always changed together.
            cancelLink.Visible = visible;
            cancelLink.Enabled = visible;
        }

        /// <summary>
        /// True only for a page selection while the browser control itself is visible.
        /// </summary>
        public bool IsPreviewVisible => _pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page
                                        && webBrowser.Visible;

        public PreviewInlineEditingCefUserControl PreviewControl => webBrowser;

        public bool AreaPageItemListVisible => tabControl.SelectedTabPage == areasTabPage;


        /// <summary>
        /// Hidden from the designer and from serialization; in design mode it returns null rather
        /// than reaching into the child control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AreaArticleListUserControl AreaArticleList => DesignMode ? null : combinedAreaListsControl.AreaArticleList;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsVisible => !DesignMode && combinedAreaListsControl.IsVisible;

        private string webBrowserTabTitle
        {
            set => webBrowserTabPage.Text = spaceTitle(value);
        }

        private bool webBrowserVisible
        {
            set
            {
                // Layout of the tab control is suspended around the change and resumed without
                // forcing an immediate layout pass.
                webBrowserTabPage.Parent.SuspendLayout();
                webBrowserTabPage.PageVisible = value;
                webBrowserTabPage.Parent.ResumeLayout(false);
            }
        }

        private bool combinedAreaPageItemListVisible
        {
            set => areasTabPage.PageVisible = value;
        }

        public CombinedAreaListsUserControl CombinedAreaListsControl => combinedAreaListsControl;

        /// <summary>
        /// Counts pages whose PageVisible is set; the count is part of the persistence key, so each
        /// number of visible tabs remembers its own selected index.
        /// </summary>
        private int visibleTabCount => tabControl.TabPages.Count(tabItem => tabItem.PageVisible);

        void IBuildPublishProgressImplementation.OnStartedBackgroundProcessing(string reason, UIDelay delay)
        {
            // The counter changes on the calling thread before the blocking invoke moves the panel
            // work onto the main form's thread.
            _visibleCount++;
            MainHost.Instance.ApplicationContext.MainForm.SyncOrAsyncInvoke(AsyncMode.Blocking, () =>
            {
                // A short-delay run shows the overlay only once it has taken the show delay.
                if (delay == UIDelay.Short)
                {
                    _progressDelayTimer.Start();
                }
                else
                {
                    progressControl.Visible = true;
                }
            });
        }

        void IBuildPublishProgressImplementation.OnFinishedBackgroundProcessing(string reason)
        {
            // Example: two runs start, so the count is 2; the first finish leaves 1 and the panel
            // stays up, the second leaves 0 and hides it. Stopping the timer also cancels a
            // pending delayed show when a short run ends before its delay.
            _visibleCount--;
            if (_visibleCount <= 0)
            {
                _visibleCount = 0;
                MainHost.Instance.ApplicationContext.MainForm.SyncOrAsyncInvoke(AsyncMode.Blocking, () =>
                {
                    _progressDelayTimer.Stop();
                    progressControl.Visible = false;
                });
            }
        }


        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Does nothing in design mode, while the application exits, or when UuiController
            // declines this update; otherwise it updates itself and then forwards the same
            // information to the main form.
            if (!DesignModeHelper.IsDesignMode
                && !MainHost.Instance.IsExiting
                && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                if (MainHost.Instance != null
                    && MainHost.Instance.ApplicationContext.MainForm != null)
                {
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).DoUpdateUI(information);
                }
            }
        }

        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            // Never handles a command itself: routing always continues, with the selected page's
            // first control suggested as the next target, or null when that control is not a
            // routing target.
            UICommandResultInformation result = new UICommandResultInformation { CommandResult = UICommandResult.ContinueRouting };
            if (tabControl.SelectedTabPage?.Controls?.Count > 0)
            {
                result.ContinueTargetSuggestion = tabControl.SelectedTabPage.Controls[0] as IUICommandRoutingTarget;
            }

            return result;
        }

        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            // Same pass-through as CheckCommandEnabled, so enabling and executing follow the same
            // target.
            UICommandResultInformation result = new UICommandResultInformation { CommandResult = UICommandResult.ContinueRouting };
            if (tabControl.SelectedTabPage?.Controls?.Count > 0)
            {
                result.ContinueTargetSuggestion = tabControl.SelectedTabPage.Controls[0] as IUICommandRoutingTarget;
            }

            return result;
        }

        Control IUICommandRoutingTarget.ObservableControl => this;

        public void CheckDoUpdatePreview(string anchorName, bool needPhp)
        {
            // Preview refreshes are forwarded only while a page is selected.
            if (_pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page)
            {
                webBrowser.CheckDoUpdatePreview(anchorName, needPhp);
            }
        }

        public void Clear()
        {
            webBrowser?.Clear();
            combinedAreaListsControl?.Clear();
        }

        /// <summary>
        /// Follows ActiveControl down through nested containers and returns the first control that
        /// is not a container; a non-container argument is returned unchanged, and a container with
        /// no active control yields null.
        /// </summary>
        private static Control FindFocusedControl(Control control)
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
            // Focus is captured before any page changes, because switching pages moves it, and is
            // restored at the end.
            Control focusedControl = FindFocusedControl(MainHost.Instance.ApplicationContext.MainForm);

            _pageTreeSelectionInfo = value;

            // Saved under the key for the current visible count, before this selection changes
            // visibility.
            saveSelectedTabIndex();

            int defaultIndex;
            // Every known mode uses index 0 as the default; None and ExternalLink leave page
            // visibility as it was, and an unknown mode throws.
            switch (value.SelectionMode)
            {
                case TreeSelectionMode.None:
                    {
                        defaultIndex = 0;
                    }
                    break;

                case TreeSelectionMode.ExternalLink:
                    {
                        defaultIndex = 0;
                    }
                    break;

                case TreeSelectionMode.Page:
                    {
                        combinedAreaPageItemListVisible = true;

                        webBrowserVisible = true;
                        webBrowserTabTitle = "Vorschau";

                        defaultIndex = 0;
                    }
                    break;

                case TreeSelectionMode.ProjectFolder:
                    {
                        combinedAreaPageItemListVisible = true;
                        webBrowserVisible = true;
                        webBrowserTabTitle = "Projektordner";

                        defaultIndex = 0;
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Example: with two visible pages the key is "AreaTabControl~2~.SelectedTabIndex"; if
            // nothing was stored, the default 0 is used.
            tabControl.SelectedTabPageIndex =
                ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(
                    $"AreaTabControl~{visibleTabCount}~.SelectedTabIndex", defaultIndex));

            // A stored index past the last page falls back to the first page.
            if (tabControl.SelectedTabPageIndex >= tabControl.TabPages.Count)
            {
                tabControl.SelectedTabPageIndex = 0;
            }

            // If the chosen page is hidden, the first visible page is selected; with none visible
            // the selection stays.
            if (!tabControl.TabPages[tabControl.SelectedTabPageIndex].PageVisible)
            {
                foreach (XtraTabPage tabItem in tabControl.TabPages)
                {
                    if (tabItem.PageVisible)
                    {
                        tabControl.SelectedTabPage = tabItem;
                        break;
                    }
                }
            }

            webBrowser.SetSelectionInfo(value);
            int newSelectedIndex = combinedAreaListsControl.SetSelectionInfo(value);
            // The pattern matches only 0, so the areas page is hidden when the list control
            // returns 0 and shown for any other value, such as -1 or 2.
            combinedAreaPageItemListVisible = newSelectedIndex is not (>= 0 and <= 0);

            if (focusedControl != null)
            {
                focusedControl.Select();
                focusedControl.Focus();
            }
        }

        private static string spaceTitle(string value)
        {
            // Pads with three spaces on each side; null or empty is returned as is.
            return string.IsNullOrEmpty(value) ? value : "   " + value + "   ";
        }

        private void saveSelectedTabIndex()
        {
            PersistanceHelper.SaveValue(
                $"AreaTabControl~{visibleTabCount}~.SelectedTabIndex",
                tabControl.SelectedTabPageIndex);
        }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // State is marked dirty before and after the switch. A page selection re-runs
            // ShowPageInPreview, then the new page's first control gets focus and is told of the
            // switch; the direct cast requires that control to implement IElementInMainWindowTab.
            if (!DesignModeHelper.IsDesignMode && MainHost.Instance != null)
            {
                UICommandRoutingEngine.Current.NotifyStateDirty();

                saveSelectedTabIndex();

                if (_pageTreeSelectionInfo is { SelectionMode: TreeSelectionMode.Page })
                {
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", _pageTreeSelectionInfo.Page));
                }

                if (e.Page != null)
                {
                    e.Page.Select();
                    if (e.Page.Controls.Count > 0)
                    {
                        Control control = e.Page.Controls[0];
                        control.Select();
                        control.Focus();

                        IElementInMainWindowTab element = (IElementInMainWindowTab)control;
                        element.NotifyAfterTabSwitchedToMe();
                    }
                }
                UICommandRoutingEngine.Current.NotifyStateDirty();
            };
        }

        private void tabControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Every routing target among the controls visited under the removed one is taken out
            // of the engine, so commands are no longer routed to it.
            ControlExtensions.IterateControls(e.Control, c =>
            {
                var target = c as IUICommandRoutingTarget;
                if (target != null)
                {
                    UICommandRoutingEngine.Current.RemoveTarget(target);
                }
            });
        }

        private void tabControl_Enter(object sender, EventArgs e)
        {
            // Mono raises Enter of the tab control again while the page's control is selected
            // below; that nested call must not select it once more.
            if (_isInsideTabControlEnter)
            {
                return;
            }

            _isInsideTabControlEnter = true;
            try
            {
                // An ArgumentException while moving focus is logged as a warning, not rethrown;
                // the finally block always clears the guard.
                if (tabControl?.SelectedTabPage != null && tabControl.SelectedTabPage.Controls.Count > 0)
                {
                    Control control = tabControl.SelectedTabPage.Controls[0];
                    if (control != null && control.Enabled && control.Visible)
                    {
                        control.Select();
                        control.Focus();
                        ActiveControl = control;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                LogCentral.Current.Warn(ex, "Silently catching argument exception when setting active tab control.");
            }
            finally
            {
                _isInsideTabControlEnter = false;
            }
        }

        public void ActivatePreviewTabPage()
        {
            // Index 0 is the preview page, the first page added to the tab control.
            tabControl.SelectedTabPageIndex = 0;
        }

        /// <summary>
        /// Returns new index
        /// </summary>
        public int SwitchBetweenInlineEditingAndListColumnView()
        {
            // Steps to the next index and wraps to 0, counting hidden pages too; with two pages, 0
            // becomes 1 and 1 becomes 0.
            int newIndex = tabControl.SelectedTabPageIndex + 1;
            if (newIndex >= tabControl.TabPages.Count)
                newIndex = 0;
            tabControl.SelectedTabPageIndex = newIndex;
            return newIndex;
        }
    }
}
