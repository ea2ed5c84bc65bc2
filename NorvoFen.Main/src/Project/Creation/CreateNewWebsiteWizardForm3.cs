/*
 * Runs a modal wizard that opens an existing website, creates a new one from a project template,
 * or imports one from a web address. The first page pairs a tag tree with a panel showing
 * templates, recent projects or import settings. Back and Next step through four tab pages, and
 * DoUpdateUI recomputes button state and layout after page changes, selections and edits. Creation
 * and import run on processingBackgroundWorker. process builds its argument, progress goes into
 * fields that timer1 copies onto labels, and RunWorkerCompleted reads the single result field.
 * Initialize must be called before the form is shown, and FormClosing waits for both workers to
 * stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using JetBrains.Annotations;
using EltaTor.Common.Collections;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Main;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Project.Import;
using NorvoFen.Main.ProjectUpgrading;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.ProjectTemplate;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Rendering;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Configuration;
using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using NorvoFen.RuntimeTaskBarBuddy;

namespace NorvoFen.Main.Project.Creation
{
    /// <summary>
    /// The designer fixes the page order as first page, title page, processing page, error page.
    /// Back and Next step by index in several places, so inserting or reordering pages changes
    /// where those steps land.
    /// </summary>
    public class CreateNewWebsiteWizardForm3 : DevExpressXtraFormBase
    {
        /// <summary>
        /// Used only by getDefaultName to pick one of the default site names.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly Random _rnd = new Random();

        /// <summary>
        /// Back's designer caption, restored by DoUpdateUI at the start of every pass.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _initialBackText;

        /// <summary>
        /// Gap between Next's right edge and the client area's right edge, read from the designer
        /// layout. With designer values this is 800 − 765 = 35, and repositionButtons uses it as
        /// the right margin for the whole button group.
        /// </summary>
        private readonly int _initialButtonRightmostDelta;
        /// <summary>
        /// Next's right margin inside its parent bottom panel. The panel spans the full 800 px
        /// width, so the designer value is also 35.
        /// </summary>
        private readonly int _initialButtonNextRightDelta;
        /// <summary>
        /// Designer gap from Cancel's right edge to Back's left edge: Cancel ends at 472 + 93 = 565
        /// and Back starts at 571, giving 6.
        /// </summary>
        private readonly int _initalCancelDeltaToNextButton;
        /// <summary>
        /// Designer gap between Back and Next: Back ends at 571 + 93 = 664 and Next starts at 672,
        /// giving 8. repositionButtons puts this gap between every pair of neighbouring visible
        /// buttons.
        /// </summary>
        private readonly int _initialButtonBackDeltaToButtonNext;
        /// <summary>
        /// Next's designer width, 93 px. The wide variant used on the title page and for import
        /// doubles it.
        /// </summary>
        private readonly int _initialButtonNextWidth;

        /// <summary>
        /// Next's designer caption, restored by DoUpdateUI before each page branch sets its own
        /// text.
        /// </summary>
        [NotNull]
        private readonly string _initialNextText;

        /// <summary>
        /// Cancel's designer position, 472,8 within the bottom panel.
        /// </summary>
        private readonly Point _initialCancelLocation;
        /// <summary>
        /// Set once the user has confirmed a cancel and the worker accepted the request. It
        /// disables cancelButton in DoUpdateUI and makes RunWorkerCompleted close the form whatever
        /// the outcome of the run. Nothing in this form clears it again.
        /// </summary>
        private bool _closeOnCancel;
        /// <summary>
        /// Unwound worker error, stored by RunWorkerCompleted and shown in full by the Details
        /// button.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Written on the previous-version worker thread by
        /// checkPreviousVersionsBackgroundWorker_DoWork.
        /// </summary>
        private bool _hasPreviousNorvoFenVersion;
        /// <summary>
        /// Set by Initialize. It decides whether the wizard loads the result itself, whether it
        /// centres on the screen or on its parent, whether the tag tree starts on the first tag,
        /// and whether Escape maps to cancel.
        /// </summary>
        private bool _isStandalone;
        /// <summary>
        /// Set by Initialize. When true, Shown opens the browse dialog straight away.
        /// </summary>
        private bool _directlyOpen;
        /// <summary>
        /// Project loader passed to Initialize. It is called with this form, a path and an optional
        /// overlay holder. In performOpen its bool result decides whether the wizard closes.
        /// </summary>
        private HighLevelLoadMethod _loadProject;
        /// <summary>
        /// The formatted "x of y" stage text, written by ProgressChanged on the UI thread and read
        /// by timer1_Tick.
        /// </summary>
        private string _stageOf;
        /// <summary>
        /// Name of the current import stage. process clears it before each run, and while it is
        /// empty the heading label keeps its caption.
        /// </summary>
        private string _stageText;
        /// <summary>
        /// Line shown under the spinner, written by ProgressChanged and copied to progressLabel by
        /// timer1_Tick.
        /// </summary>
        private string _footerText;
        /// <summary>
        /// Start of the current run, set in process. timer1_Tick measures the elapsed time from it.
        /// </summary>
        private DateTime _startedTime;
        /// <summary>
        /// Set on the worker thread by a create run. It is read on the UI thread only after
        /// RunWorkerCompleted and through ProjectFileOrFolderPath.
        /// </summary>
        private WebProjectCreateResult _webProjectCreateResult;
        /// <summary>
        /// Set on the worker thread by an import run. FormClosing also reads it to find the
        /// download folder.
        /// </summary>
        private WebProjectImportResult _webProjectImportResult;
        private IntPtr _handle;
        private bool _wantOpen;
        private bool _detectedBefore;
        /// <summary>
        /// Created lazily, so read it only through getImportSelectControl.
        /// </summary>
        private ImportSelectUserControl _importSelectControl;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonNext;
        private MySimpleButton buttonBack;
        private MyHelperXtraTabControl tabControl;
        private MyHelperXtraTabPage firstTabPage;
        private MyHelperXtraTabPage titleAndLogoTabPage;
        private MyHelperXtraTabPage processingTabPage;
        private MyLargeTextEdit titleTextEdit;
        /// <summary>
        /// Reports progress and supports cancellation. Its DoWork, ProgressChanged and
        /// RunWorkerCompleted handlers are wired in InitializeComponent.
        /// </summary>
        private BackgroundWorker processingBackgroundWorker;
        private MyHelperXtraTabPage errorOccurredTabPage;
        private MyLargeLabelControl myLargeLabelControl4;
        private MySimpleButton mySimpleButton1;
        private MyMemoEdit errorTextMemoEdit;
        /// <summary>
        /// Supports cancellation but reports no progress. It is started from Load only on first
        /// start.
        /// </summary>
        private BackgroundWorker checkPreviousVersionsBackgroundWorker;
        /// <summary>
        /// Ticks every 500 ms. process starts it and RunWorkerCompleted stops it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so a click closes the modal form
        /// unless cancelButton_Click resets DialogResult.
        /// </summary>
        private MySimpleButton cancelButton;
        private MyLoadingLightBigPictureBox myLoadingBigPictureBox1;
        private MyLargeLabelControl myLargeLabelControl3;
        private MyLabelSmallControl progressLabel;
        /// <summary>
        /// Shows either project templates or recent-project entries, depending on the selected tag
        /// node. Callers cast GetSelectedLayout to ProjectTemplateInfo3 or MruProjectInfo3 to match
        /// what was loaded.
        /// </summary>
        private LayoutSelectionControl projectTemplateOrMruSelectControl;
        private TagSelectionControl tagSelectControl;
        private MyLargeLabelControl myLargeLabelControl1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MySimpleButton clearMruButton;
        /// <summary>
        /// Uses the default WinForms timer interval. It runs only while the recent-projects node is
        /// selected.
        /// </summary>
        private System.Windows.Forms.Timer keyTimer;
        /// <summary>
        /// Its first link carries the right-clicked recent-project entry in Data, for
        /// buttonShowFolderInExplorer_ItemClick.
        /// </summary>
        private MyPopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem buttonShowFolderInExplorer;
        private MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private MyLabelControl layoutChangeableInfoLabel;
        private MySimpleButton buttonCreateNewWebsiteNow;
        /// <summary>
        /// Container for the timers, popup menu and bar manager, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The button offsets are taken from the designer layout before any resizing, and
        /// repositionButtons depends on them. They stay at zero in design mode.
        /// </summary>
        public CreateNewWebsiteWizardForm3()
        {
            // The designer controls must exist before their captions and geometry are read below.
            InitializeComponent();
            _initialBackText = buttonBack.Text;
            _initialNextText = buttonNext.Text;
            if (!DesignModeHelper.IsDesignMode)
            {
                // Hidden until timer1_Tick has footer text, so the designer placeholder caption
                // never shows.
                progressLabel.Visible = false;
                // All offsets below come from the untouched designer layout. Reading them after
                // any zoom or resize would record scaled gaps.
                _initialButtonRightmostDelta = ClientSize.Width - buttonNext.Right;
                _initialCancelLocation = cancelButton.Location;
                _initalCancelDeltaToNextButton = buttonBack.Left - cancelButton.Right;
                _initialButtonNextWidth = buttonNext.Width;
                _initialButtonNextRightDelta = buttonNext.Parent.Width - buttonNext.Right;
                _initialButtonBackDeltaToButtonNext = buttonNext.Left - buttonBack.Right;
                // The default name is picked at random from fixed German phrases, and the user can
                // change it on the title page.
                titleTextEdit.Properties.MaxLength = 120;
                titleTextEdit.Text = getDefaultName();
                // KeyPreview makes the form receive key events before the focused child control.
                this.KeyPreview = true;
            }
        }

        /// <summary>
        /// Ctrl+O opens the browse dialog, but only on the first page.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only the exact Ctrl+O combination matches. Ctrl+Shift+O, for example, falls through
            // to the base handling.
            if (keyData == (Keys.O | Keys.Control))
            {
                if (tabControl.SelectedTabPage == firstTabPage)
                {
                    if (canLoad)
                    {
                        // The key counts as handled even if the user cancels the dialog, so it is
                        // not passed on to the focused control.
                        browseAndOpenProject();
                        return true;
                    }
                }
            }
            // Every other key, and Ctrl+O on later pages, gets the default dialog-key handling.
            return base.ProcessDialogKey(keyData);
        }

        private string getDefaultName()
        {
            // Seven candidates, all equally likely.
            var names = new string[] {
                "Meine Website",
                "Meine Homepage",
                "Neue Website",
                "Meine eigene Website",
                "Neue Homepage",
                "Meine neue Website",
                "Meine neue Homepage",
            };
            // The upper bound of Random.Next is exclusive, so index runs from 0 to 6 and always
            // hits an element.
            int index = _rnd.Next(0, names.Length);
            return names[index];
        }

        /// <summary>
        /// Created on first use and placed over the template list in the same parent, so the two
        /// are switched by their Visible flags.
        /// </summary>
        [NotNull]
        private ImportSelectUserControl getImportSelectControl()
        {
            // Built on first call. Every later call returns the same instance.
            if (_importSelectControl == null)
            {
                _importSelectControl = new ImportSelectUserControl();
                _importSelectControl.Visible = false;
                _importSelectControl.Dock = DockStyle.Fill;
                // Added to the template list's parent, so Dock Fill covers the same area on the
                // first page.
                projectTemplateOrMruSelectControl.Parent.Controls.Add(_importSelectControl);
                // Brought to the front so that it is drawn above the list whenever both are
                // visible.
                _importSelectControl.BringToFront();
                // Changes inside the import panel re-run DoUpdateUI, so Next's enabled state
                // follows IsValid as the user types.
                _importSelectControl.NeedUpdateUI += delegate { PerformUpdateUI(); };
            }
            return _importSelectControl;
        }

        /// <summary>
        /// Opts out of the base class's shared icon. The designer assigns this form its own icon.
        /// </summary>
        protected override bool UseSharedIcon
        {
            get { return false; }
        }

        /// <summary>
        /// Null when nothing was created, and also for a download-only import, which yields no
        /// project.
        /// </summary>
        [CanBeNull]
        public ZlpFileOrDirectoryInfo ProjectFileOrFolderPath
        {
            get
            {
                // A create result takes precedence over an import result.
                if (_webProjectCreateResult != null)
                    return _webProjectCreateResult.ProjectFileOrFolderPath;
                if (_webProjectImportResult != null && !_webProjectImportResult.DownloadOnlyNoImport)
                    return _webProjectImportResult.ProjectFileOrFolderPath;
                return null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool WasImportAndOnlyDownload
        {
            get
            {
                // The null-conditional comparison yields false when there is no import result, so
                // an import that has not run counts as not download-only.
                return WasImport && _webProjectImportResult?.DownloadOnlyNoImport == true;
            }
        }

        /// <summary>
        /// Set by the tag-tree handlers, true only for the import node. process and DoWork both
        /// branch on it and must agree, because DoWork casts its argument to the type process
        /// built.
        /// </summary>
        public bool WasImport { get; private set; }

        /// <summary>
        /// Must run before the form is shown, because Load reads _isStandalone, Shown reads
        /// _directlyOpen, and opening a project calls _loadProject.
        /// </summary>
        public void Initialize(
            [NotNull] HighLevelLoadMethod loadProject,
            bool isStandalone,
            bool directlyOpen)
        {
            _loadProject = loadProject;
            _isStandalone = isStandalone;
            _directlyOpen = directlyOpen;
        }

        /// <summary>
        /// From the error page, Back returns to where the job was started from: the first page for
        /// imports, otherwise the title page.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Cancel is hidden before DoUpdateUI lays the buttons out again.
            cancelButton.Visible = false;
            if (tabControl.SelectedTabPage == errorOccurredTabPage)
            {
                // Clears the footer left by the failed run.
                progressLabel.Text = string.Empty;
                tabControl.SelectedTabPage =
                    tagSelectControl.SelectedNodeType == TagNodeType.Import ?
                        firstTabPage :
                        titleAndLogoTabPage;
            }
            else
                tabControl.SelectedTabPageIndex = tabControl.SelectedTabPageIndex - 1;
            // Refreshes captions and enabled states for the page just shown.
            PerformUpdateUI();
        }

        /// <summary>
        /// From the title page Next starts creation. Import also starts the job directly from the
        /// first page and skips the title page. Every other case moves one page forward.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            cancelButton.Visible = false;
            if (tabControl.SelectedTabPage == titleAndLogoTabPage)
            {
                tabControl.SelectedTabPage = processingTabPage;
                process();
            } else if (tabControl.SelectedTabPage == firstTabPage)
            {
                // The value is nullable, and null (nothing selected) falls through to the index
                // step below.
                var nodeType = tagSelectControl.SelectedNodeType;
                switch (nodeType)
                {
                    case TagNodeType.ExistingWebsite:
                        {
                            // Next is only enabled when an item is selected, so the cast target is
                            // not null here. The list then holds MRU entries.
                            var mruLayout = (MruProjectInfo3) projectTemplateOrMruSelectControl.GetSelectedLayout();
                            // ProjectPath is the recorded path of the recent project.
                            var layout = mruLayout.ProjectPath;
                            // performOpen closes the wizard itself when loading succeeds, so this
                            // returns before the index step. Otherwise the wizard would move to
                            // the title page.
                            performOpen(layout);
                            return;
                        }
                    case TagNodeType.BrowseExistingWebsite:
                        break;
                    case TagNodeType.BrowseExistingWebsite2:
                        break;
                    case TagNodeType.NewWebsiteFromProjectTemplate:
                    case TagNodeType.NewWebsiteFromFilter:
                        {
                            // For both node types the list holds templates, and DoUpdateUI enables
                            // Next only with a selection, so this cast has a value to read.
                            var layout = (ProjectTemplateInfo3) projectTemplateOrMruSelectControl.GetSelectedLayout();
                            var projectTemplate = layout.ProjectTemplate;
                            // The license check comes before any download, so a template the
                            // license does not cover never reaches the title page. An unknown enum
                            // value throws.
                            switch (projectTemplate.Configuration.MinLic)
                            {
                                case RuntimeBusinessLogic.Layouts.Configuration.MinimumLayoutLicense.None:
                                    break;
                                case RuntimeBusinessLogic.Layouts.Configuration.MinimumLayoutLicense.Feature_Writer:
                                    if (!LicensingV16.LicenseManager.Instance.HasFeature(FeatureTypes.WriterCustomLayouts))
                                    {
                                        LicenseNotifyHelper.NotifyLicense(
                                            this,
                                            LicenseNotifyHelper.InfoMode.Design,
                                            projectTemplate.Configuration.MinLic);
                                        // Returning here leaves the wizard on the first page with
                                        // the selection intact.
                                        return;
                                    }
                                    break;
                                case RuntimeBusinessLogic.Layouts.Configuration.MinimumLayoutLicense.Feature_Designer:
                                    if (!LicensingV16.LicenseManager.Instance.HasFeature(FeatureTypes.Design))
                                    {
                                        LicenseNotifyHelper.NotifyLicense(
                                            this,
                                            LicenseNotifyHelper.InfoMode.Design,
                                            projectTemplate.Configuration.MinLic);
                                        // The designer-feature check mirrors the writer check
                                        // above, with the same notice and the same early return.
                                        return;
                                    }
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException(
                                        "minLic",
                                        projectTemplate.Configuration.MinLic,
                                        null);
                            }
                            // An incomplete template has to be downloaded during creation, so
                            // without a connection the user is stopped here instead of failing
                            // later on the processing page.
                            if (IncompleteProjectTemplateHelper.IsProjectTemplateIncomplete(projectTemplate))
                            {
                                if (!InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true))
                                {
                                    NotifyNeedInternet(this);
                                    return;
                                }
                            }
                            // A licensed template that is available breaks out to the index step
                            // and lands on the title page.
                            break;
                        }
                    case TagNodeType.Import:
                        // Import skips the title page, which only collects the name used for
                        // creation.
                        tabControl.SelectedTabPage = processingTabPage;
                        process();
                        // The index step below is skipped, so the refresh has to happen here.
                        PerformUpdateUI();
                        // Returning also keeps the index step from moving off the processing page.
                        return;
                    case null:
                        break;
                    default:
                        // Any other node type throws. DoUpdateUI has a matching switch that must
                        // be extended in step.
                        throw new ArgumentOutOfRangeException();
                }
            }
            // From the first page this reaches the title page, because the page order is fixed by
            // the designer.
            tabControl.SelectedTabPageIndex = tabControl.SelectedTabPageIndex + 1;
            PerformUpdateUI();
        }

        /// <summary>
        /// Called when an incomplete template is picked while the web-server check fails. It shows
        /// a modal OK box owned by the given window.
        /// </summary>
        private static void NotifyNeedInternet([NotNull] IWin32Window owner)
        {
            MainHost.Instance.MessageBoxShow(
                new MyMessageBoxInformation
                {
                    Owner = owner,
                    Text = "Sie können diese Projektvorlage nicht auswählen, weil sie downgeloadet werden muss, Ihr Computer jedoch zurzeit nicht mit dem Internet verbunden ist.",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OK,
                    DefaultButton = MessageBoxDefaultButton.Button1,
                    Icon = MessageBoxIcon.Exclamation,
                });
        }

        /// <summary>
        /// Must run on the UI thread with the processing page already selected. It reads the chosen
        /// layout, the title text and window handles, then starts the worker. RunWorkerAsync throws
        /// if the worker is still busy from an earlier run.
        /// </summary>
        private void process()
        {
            object argument;
            if (WasImport)
            {
                // GetInformation supplies the source address, target folder and options that
                // DoWork copies into the import request.
                var informations = getImportSelectControl().GetInformation();
                // Both paths register the finished project with the monitoring helper through
                // FinishAction, which the creation or import code calls with the resulting
                // project.
                informations.FinishAction = wp => TbbWebProjectHelper.EnsureProjectMonitored(wp.BaseFolderPath.FullName);
                argument = informations;
            }
            else
            {
                // The title page holds no selection of its own, so the first page's template
                // selection is still the one in effect.
                var layout = (ProjectTemplateInfo3) projectTemplateOrMruSelectControl.GetSelectedLayout();

                // The handle is taken now on the UI thread and captured by the
                // UpgradeWithLinkedDll callback, which later runs on the worker.
                var handle = MainHost.GetIntelligentActiveForm().Handle;

                var projectTemplate = layout.ProjectTemplate;
                // The name is trimmed, so surrounding spaces never reach the new project. The
                // callbacks set here travel with the argument to the creation code that DoWork
                // runs.
                var webProjectCreateInformation = new WebProjectCreateInformation2
                {
                    IsOnlineChecker = () => InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true),
                    GlobalFolderEnvironment = MainHost.Instance,
                    WebName = titleTextEdit.Text.Trim(),
                    ProjectTemplate = projectTemplate,
                    UpgradeWithLinkedDll = x => HighLevelUpgradeWithLinkedDllHelper.Upgrade(x, handle),
                    FinishAction = wp => TbbWebProjectHelper.EnsureProjectMonitored(wp.BaseFolderPath.FullName),
                    GetOnlineCommandUrl = RuntimeApp.AppHost.RuntimeAppBaseHost.GetOnlineCommandUrl
                };
                // For a create run the argument is WebProjectCreateInformation2. DoWork casts to
                // exactly that type.
                argument = webProjectCreateInformation;
            }
            // Both texts are cleared so that a retry from the error page does not show stage or
            // footer text from the previous run.
            _footerText = string.Empty;
            _stageText = string.Empty;
            // Taken before the forced tick below, so that tick sees an elapsed time near zero and
            // changes nothing.
            _startedTime = DateTime.Now;
            // One tick is forced at once so that the processing page text is refreshed right away
            // instead of 500 ms later, although that tick shows nothing until more than one second
            // has passed.
            timer1.Start();
            timer1_Tick(null, null);
            // The form handle is cached on the UI thread because the worker must not read Handle
            // itself. It is passed as the parent for upgrade dialogs.
            _handle = Handle;
            // The argument is either ImportWorkerInformation or WebProjectCreateInformation2,
            // matching WasImport.
            processingBackgroundWorker.RunWorkerAsync(argument);
        }

        private void tabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Runs before the switch as well as after it, so the buttons are refreshed twice per
            // page change.
            PerformUpdateUI();
        }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            PerformUpdateUI();
            // Moves keyboard focus to the main input of the page just shown.
            if (tabControl.SelectedTabPage == firstTabPage)
            {
                projectTemplateOrMruSelectControl.SelectAndFocus();
            }
            else if (tabControl.SelectedTabPage == titleAndLogoTabPage)
            {
                titleTextEdit.Focus();
            }
        }

        /// <summary>
        /// Called from Load once the form has been zoomed and centred.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The tag tree has to be filled before any node selection can drive the list beside
            // it.
            checkFillTags();
        }

        /// <summary>
        /// Returns true, so the open node is shown in the tag tree and Ctrl+O is accepted on the
        /// first page.
        /// </summary>
        private bool canLoad
        {
            get { return true; }
        }

        private void checkFillTags()
        {
            // Tags come from the folder storage and are translated before they are displayed.
            var tm = new TagsManager(MainHost.Instance.FolderStorageManager);
            var tags = TagsManager.TranslateTags(tm.GetTags());
            // Standalone starts on the first tag. Otherwise the open node is preselected.
            tagSelectControl.Initialize(new TagSelectionConfiguration
            {
                ShowOpenNode = canLoad,
                Tags = tags.DirectChildren.Nodes,
                InitialSelection =
                    !canLoad || _isStandalone ?
                        InitialSelectionType.FirstTag :
                        InitialSelectionType.OpenNode,
            });
        }

        /// <summary>
        /// Matches the tag itself or any child below it. Example: tag "Business" matches
        /// "business/shop" but not "BusinessX".
        /// </summary>
        private static bool equalsTag(string tag, string tagToMatch)
        {
            // An exact match ignores case.
            if (tagToMatch.EqualsNoCase(tag))
                return true;
            if (tagToMatch.StartsWithNoCase(tag + "/"))
                return true;
            return false;
        }

        /// <summary>
        /// With a tag, only templates that carry that tag or a child of it are listed. Without one,
        /// the name filter applies, and an empty filter lists all of them.
        /// </summary>
        private void fillProjectTemplates(
            [CanBeNull] string tag = null,
            [CanBeNull] string filter = null)
        {
            // Templates come from every project-template folder, in per-scope order.
            var all = new List<ProjectTemplate>(
                ProjectTemplateSelectionController.GetAllProjectTemplates(
                    MainHost.Instance.FolderScopeSearchHelper.GetFolders(
                        FolderKind.ProjectTemplates,
                        FolderSortOrder.PerScope),
                    false)
                       .Where(
                           v =>
                           {
                               // A tag takes precedence: once a tag is given, the filter text is
                               // ignored.
                               if (string.IsNullOrEmpty(tag))
                                   return string.IsNullOrEmpty(filter) || doesFilterMatch(v.Name, filter);
                               // Templates without tags are dropped, because the comparison with
                               // true turns a null Tags list into false.
                               return v.Configuration.Tags?.Any(t => equalsTag(tag, t.Tag)) == true;
                           }));
            // Ties on position fall back to the name, compared case-insensitively. The position is
            // the tag-specific one if the template has that tag, otherwise its own.
            all.Sort(
                (x, y) =>
                {
                    // The tag lookup ignores case. When a template lacks the tag, its own position
                    // is used instead.
                    var tagX = getTag(x.Configuration.Tags, tag);
                    var tagY = getTag(y.Configuration.Tags, tag);
                    // Example: template A sits at position 5 under the selected tag and at 1 on
                    // its own, so it sorts by 5. Template B lacks the tag and sorts by its own 3,
                    // so B comes before A.
                    var xPos = tagX?.OrderPosition ?? x.Configuration.OrderPosition;
                    var yPos = tagY?.OrderPosition ?? y.Configuration.OrderPosition;
                    if (xPos == yPos)
                    {
                        var px = x.NameForSorting;
                        var py = y.NameForSorting;
                        // Example: with equal positions, "alpha" sorts before "Beta", because case
                        // is ignored.
                        return px.CompareNoCase(py);
                    }
                    // Lower positions come first.
                    return xPos.CompareTo(yPos);
                });
            var layouts = new List<BaseLayoutInfo>();
            var already = new HashSet<string>();
            // Templates that share a folder name or a name with an earlier entry are skipped, so
            // the first one in sort order wins.
            foreach (var v in all)
            {
                // Folder names and names share one set, so a later template whose name equals an
                // earlier folder name is also skipped. Example: folder "shop" first, then a
                // template named "Shop", and the second one is dropped.
                var key = v.FolderName.ToLowerInvariant();
                var key2 = v.Name.ToLowerInvariant();
                if (!already.Contains(key) && !already.Contains(key2))
                {
                    already.Add(key);
                    already.Add(key2);
                    var item = new ProjectTemplateInfo3(v) {Text = v.Name};
                    layouts.Add(item);
                }
            }
            // The list receives the entries in sort order, with duplicates already removed.
            projectTemplateOrMruSelectControl.AddLayouts(layouts.ToArray());
        }

        /// <summary>
        /// Also matches spelled-out umlauts in either direction. Example: filter "Muenchen" finds
        /// "München", because both get rewritten to "MUENCHEN".
        /// </summary>
        private bool doesFilterMatch([NotNull] string name, [NotNull] string filter)
        {
            // Fast path for a plain case-insensitive substring hit.
            if (name.ContainsNoCase(filter))
                return true;
            // Four combinations are tried, with the original and rewritten name against the
            // original and rewritten filter, so a spelled-out form on either side still matches.
            var variants = new[]
            {
                name,
                umlautize(name)
            };
            var filters = new[] { filter, umlautize(filter) };
            return variants.Any(v => filters.Any(v.ContainsNoCase));
        }

        [CanBeNull]
        private static string umlautize([CanBeNull] string t)
        {
            if (string.IsNullOrEmpty(t))
                return t;
            // The comparisons that follow ignore case, so the casing of the inserted letter pairs
            // does not matter.
            return t.ReplaceNoCase("Ä", "AE")
                    .ReplaceNoCase("Ö", "OE")
                    .ReplaceNoCase("Ü", "UE")
                    .ReplaceNoCase("ß", "SS");
        }

        private void fillMruProjects()
        {
            // Paths are taken in the order the recent-projects controller returns them, and the
            // list keeps that order.
            var all = MainHost.Instance.MruController.GetFiles();
            // MRU entries whose path no longer exists are left out of the list.
            var layouts = all.Select(file => new MruProjectInfo3(new ZlpFileOrDirectoryInfo(file))).Where(file => file.ProjectPath.Exists).Cast<BaseLayoutInfo>().ToArray();
            projectTemplateOrMruSelectControl.AddLayouts(layouts);
        }

        private ProjectTemplateTag getTag(IEnumerable<ProjectTemplateTag> tags, string tag)
        {
            // Returns null when the template has no tags or none matches. The sort then falls back
            // to the template's own position.
            return tags?.FirstOrDefault(t => t.Tag.EqualsNoCase(tag));
        }

        /// <summary>
        /// Resets the buttons to their defaults on every pass and then applies the rules for the
        /// current page. Any page not handled below throws, so a new tab page needs a branch here.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            // Skipped while the application is shutting down.
            if (MainHost.Instance.IsExiting)
                return;
            // The shared controller decides whether this request leads to a pass at all.
            if (!UuiController.ShouldProcess(information))
                return;
            base.DoUpdateUI(information);
            // Layout is suspended so that the many button changes below cause a single layout
            // pass.
            SuspendLayout();
            var repositionButtonsBack = false;
            var repositionButtonsNext = false;
            buttonBack.Enabled = true;
            buttonBack.Text = _initialBackText;
            buttonNext.Enabled = true;
            buttonNext.Text = _initialNextText;
            var repositionButtonsNextButtonVisible = true;
            var cancelButtonVisible = true;
            layoutChangeableInfoLabel.Visible = false;
            // Enter maps to Next on every page.
            AcceptButton = buttonNext;
            // In standalone mode Escape is not mapped to cancel, so Escape does not dismiss the
            // wizard.
            if (!_isStandalone)
                CancelButton = cancelButton;
            if (tabControl.SelectedTabPage == firstTabPage)
            {
                switch (tagSelectControl.SelectedNodeType)
                {
                    case TagNodeType.ExistingWebsite:
                        // Open is enabled only while a recent-project entry is selected.
                        buttonNext.Enabled = projectTemplateOrMruSelectControl.GetSelectedLayout() != null;
                        buttonNext.Text = "Öffnen";
                        break;
                    case TagNodeType.BrowseExistingWebsite:
                        break;
                    case TagNodeType.BrowseExistingWebsite2:
                        break;
                    case TagNodeType.NewWebsiteFromProjectTemplate:
                        // This node also shows the hint that layout and design can be changed
                        // later.
                        buttonNext.Enabled = projectTemplateOrMruSelectControl.GetSelectedLayout() != null;
                        layoutChangeableInfoLabel.Visible = true;
                        break;
                    case TagNodeType.NewWebsiteFromFilter:
                        buttonNext.Enabled = projectTemplateOrMruSelectControl.GetSelectedLayout() != null;
                        break;
                    case TagNodeType.Import:
                        // The import caption is longer, so Next gets double width.
                        repositionButtonsNext = true;
                        // Next follows the import panel's own validation.
                        buttonNext.Enabled = getImportSelectControl().IsValid();
                        buttonNext.Text = "Website importieren";
                        break;
                    case null:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else if (tabControl.SelectedTabPage == titleAndLogoTabPage)
            {
                // The title page shows Back and a wide Next.
                repositionButtonsNext = true;
                repositionButtonsBack = true;
                // A name made only of whitespace counts as empty, matching the Trim done when the
                // name is passed to project creation.
                buttonNext.Enabled = !string.IsNullOrEmpty(titleTextEdit.Text.Trim());
                buttonNext.Text = "Website erstellen";
            }
            else if (tabControl.SelectedTabPage == processingTabPage)
            {
                // No Next button is shown while the job runs. The cancel button's visibility is
                // kept as it was, and it is only disabled after a cancel has been confirmed.
                repositionButtonsNextButtonVisible = false;
                if (_closeOnCancel)
                {
                    cancelButton.Enabled = false;
                }
            }
            else if (tabControl.SelectedTabPage == errorOccurredTabPage)
            {
                // The error page shows Back and a disabled Next at normal width.
                repositionButtonsBack = true;
                buttonNext.Enabled = false;
            }
            else
                throw new ZpMainException();
            // Cancel is passed as visible on every page, so it is placed left of the other visible
            // buttons.
            repositionButtons(
                cancelButtonVisible,
                repositionButtonsBack,
                repositionButtonsNextButtonVisible,
                repositionButtonsNext);
            // Paired with SuspendLayout above. An exception thrown before this point leaves layout
            // suspended.
            ResumeLayout();
        }

        /// <summary>
        /// Lays the visible buttons out from right to left, starting at the right margin recorded
        /// at construction. Example: with a client width of 800 and a margin of 35, Next at 93 px
        /// wide ends at 765 and starts at 672. Back then ends at 672 minus the recorded gap. The
        /// wide variant doubles Next to 186 px.
        /// </summary>
        private void repositionButtons(bool cancelButtonVisible, bool backButtonVisible, bool nextButtonVisible, bool wideNextButton)
        {
            var widths = wideNextButton ? _initialButtonNextWidth * 2 : _initialButtonNextWidth;
            var collected = new List<ReposInfo>();
            // Hidden buttons are left out of the list, so the visible ones close up without gaps.
            if (cancelButtonVisible)
                collected.Add(new ReposInfo() { Button = cancelButton, Width = cancelButton.Width });
            else
                cancelButton.Visible = false;
            if (backButtonVisible)
                collected.Add(new ReposInfo() { Button = buttonBack, Width = buttonBack.Width });
            else
                buttonBack.Visible = false;
            if (nextButtonVisible)
                collected.Add(new ReposInfo() { Button = buttonNext, Width = widths });
            else
                buttonNext.Visible = false;
            // The list is built left to right, so it is reversed to place the rightmost button
            // first.
            collected.Reverse();
            // zero holds the x coordinate where the next button's right edge goes.
            var zero = ClientSize.Width - _initialButtonRightmostDelta;
            foreach (var item in collected)
            {
                // Width is set before Left, because Left is derived from the new width.
                item.Button.Width = item.Width;
                item.Button.Left = zero - item.Width;
                item.Button.Visible = true;

                // Each step subtracts the same recorded gap, 8 px with designer values, before
                // placing the next button to the left.
                zero = item.Button.Left - _initialButtonBackDeltaToButtonNext;
            }
        }

        private void NewWebsiteWizardForm_Load(object sender, EventArgs e)
        {
            // The page background follows the current skin rather than the designer colour.
            tabControl.SetPagesBackColor(ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.ContentBackgroundColor);
            
            // The minimum width is widened so that the template list fits two columns. The +10
            // adds a small margin. After zooming, the current size becomes the minimum.
            var preferableMinWidth = calcIdealWidth();
            MinimumSize = new Size(preferableMinWidth, MinimumSize.Height);
            // Both branches zoom the same way. Only the centring differs: on the screen when
            // standalone, otherwise on the parent.
            if (_isStandalone)
            {
                var ri = new RestoreInformation
                {
                    RespectWindowRatio = false,
                    SuggestZoomPercentVertical = 70,
                    SuggestZoomPercentHorizontal = 100,
                    MaxZoomPixelHorizontal = preferableMinWidth,
                };
                this.ZoomForm(ri);
                CenterToScreen();
            }
            else
            {
                var ri = new RestoreInformation
                {
                    RespectWindowRatio = false,
                    SuggestZoomPercentVertical = 70,
                    SuggestZoomPercentHorizontal = 100,
                    MaxZoomPixelHorizontal = preferableMinWidth
                };
                this.ZoomForm(ri);
                CenterToParent();
            }
            MinimumSize = Size;
            // The previous-version check runs only on first start. Its worker also blocks closing
            // until it has finished.
            if (RuntimeApp.AppHost.SeoReleatedStatistics.Instance.IsFirstStart)
            {
                checkPreviousVersionsBackgroundWorker.RunWorkerAsync();
            }
            // The lists are filled only after zooming, centring and setting the minimum size.
            InitiallyFillLists();
            FillItemToControls();
            firstTabPage.Select();
            firstTabPage.Focus();
            projectTemplateOrMruSelectControl.SelectAndFocus();
            // A final refresh makes the buttons match the initial selection.
            PerformUpdateUI();
        }

        private int calcIdealWidth()
        {
            // Current width of the list, after the form has been laid out.
            var controlWidth = projectTemplateOrMruSelectControl.Width;
            var controlIdealWidth = LayoutSelectionControl.WidthToFitTwoLayouts;
            // Example: with the list 583 wide and a two-layout width of 620, delta is 37, and a
            // form 816 wide yields 816 + 37 + 10 = 863. If the list is already wider, delta is
            // negative and the result falls below the current width.
            var delta = controlIdealWidth - controlWidth;
            var currentWidth = Width;
            var newIdealWidth = currentWidth + delta;
            return newIdealWidth + 10;
        }

        /// <summary>
        /// Runs on a background thread. It must touch no controls, so it gets everything through
        /// e.Argument, the cached _handle and worker progress reports. Results go into fields that
        /// RunWorkerCompleted reads once the work has finished.
        /// </summary>
        private void processingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Worker threads do not inherit the UI culture, and without this call the progress and
            // error texts from the libraries could come out in the wrong language.
            MainHost.Instance.ApplyCulture();
            // Both results are cleared so that a retry after an error page cannot pick up the
            // result of an earlier run.
            _webProjectCreateResult = null;
            _webProjectImportResult = null;
            if (WasImport)
            {
                // The cast matches the argument process built for imports.
                var inf = (ImportWorkerInformation) e.Argument;
                // Shared layouts are checked and downloaded if needed before the template, with
                // cancellation tied to this worker.
                LayoutDownloadController.CheckDownloadSharedLayout( ((BackgroundWorker)sender).GetCancelable(), MainHost.Instance.NewWebProject(ReadOnlyMode.IgnoreReadOnly, false), null, null, false);
                // The boilerplate template is looked up in the same folders as the template list.
                var layout = ProjectTemplateSelectionController.GetImportBoilerplateProjectTemplate(
                    MainHost.Instance.FolderScopeSearchHelper.GetFolders(
                        FolderKind.ProjectTemplates,
                        FolderSortOrder.PerScope),
                    true);
                // With no boilerplate template the import cannot start. The exception text ends up
                // on the error page.
                if (layout == null)
                    throw new ZpMainException("Keine Import-Projektvorlage gefunden.");
                // The callback lets the template download stop once this worker has been asked to
                // cancel.
                ProjectTemplateDownloadController.CheckDownloadProjectTemplate(
                    ((BackgroundWorker)sender).GetCancelable(),
                    layout,
                    () => CancelHelper.CheckThrowCancel(processingBackgroundWorker),
                    null);
                // The import runs synchronously on this thread. Progress goes to ProgressChanged
                // through ReportProgress, and WantCancel is tied to this worker's cancellation.
                var websiteImportController = new WebsiteImportController();
                _webProjectImportResult =
                    websiteImportController.Import(
                        StoreInformation.All,
                        new WebProjectImportInformation
                        {
                            UpgradeWithLinkedDll = x => HighLevelUpgradeWithLinkedDllHelper.Upgrade(x, _handle),
                            ProjectTemplate = layout,
                            SourceUrl = inf.SourceUrl,
                            TempPath = inf.DownloadToFolderPath,
                            DownloadOnlyNoImport = inf.DownloadOnlyNoImport,
                            Cleanup = false,
                            RebuildAfterImport = inf.RebuildAfterImport,
                            UseProfiler = LogFileManager.ProfilerInfos,
                            LoggingInfos = LogFileManager.LoggingInfos,
                            IsOnlineChecker = () => InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true),
                            WantCancel = processingBackgroundWorker.GetCancelable(),
                            Progress = message => processingBackgroundWorker.ReportProgress(0, message),
                            LayoutDownloader = new LayoutDownloadController(),
                            WidgetDownloader = new WidgetDownloadController(),
                            BackupEnvironment = MainHost.Instance,
                            HtmlSpiderModuleDownloader =
                                () => DynamicModulesManager.CheckAndDownloadModule("htmlspider", null),
                            HtmlImportModuleDownloader =
                                () => DynamicModulesManager.CheckAndDownloadModule("htmlimporter", null),
                            UpgradeModuleDownloader =
                                () => DynamicModulesManager.CheckAndDownloadModule("upgrade", null),
                            ParentWindowHandle = _handle,
                            Context = MainHost.Instance.NewWebProjectContext(),
                            CmsTypeDetected = cmsType =>
                            {
                                // Fires on the worker thread and may fire more than once per
                                // import. _detectedBefore keeps the prompt to the first hit, and
                                // it is never reset, so a retry after an error does not prompt
                                // again.
                                if (!string.IsNullOrEmpty(cmsType) && cmsType.ContainsNoCase("NorvoFen") && !_detectedBefore)
                                {
                                    _detectedBefore = true;
                                    // The message box must run on the UI thread. Sync mode blocks
                                    // the worker until the user answers, so the import does not go
                                    // on behind the prompt.
                                    this.SyncOrAsyncInvoke(
                                        AsyncMode.Sync, 
                                        () =>
                                        {
                                            // Yes opens the existing project instead. No lets the
                                            // import continue as if nothing had been detected.
                                            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                                            {
                                                Owner = this,
                                                Text = string.Format("Die ausgewählte Website wurde offensichtlich mit NorvoFen erstellt.<br><br>Wenn Sie Ihre Website mit NorvoFen bearbeiten wollen, versuchen Sie das Projekt direkt zu öffnen.<br><br><href={0}>Hier finden Sie Informationen zur Projektübernahme</href>.", RuntimeApp.AppHost.RuntimeAppBaseHost.GetOnlineCommandUrl("projektuebernahme")),
                                                AllowHtmlText = MyMessageBoxInformation.AllowHtml.Yes,
                                                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                Buttons = MessageBoxButtons.YesNo,
                                                DefaultButton = MessageBoxDefaultButton.Button1,
                                                Icon = MessageBoxIcon.Exclamation,
                                            }.SetButtonText(DialogResult.Yes, "Vorhandenes Projekt öffnen").SetButtonText(DialogResult.No, "Import fortsetzen")) == DialogResult.Yes)
                                            {
                                                _wantOpen = true;
                                                // Throwing is the only way out of the import from
                                                // inside the callback. The message is only a marker,
                                                // and RunWorkerCompleted tests the exception type
                                                // plus _wantOpen, not this text.
                                                throw new OperationCanceledException("3472389472389");
                                            }
                                        });
                                }
                            },
                            FinishAction = inf.FinishAction,
                            GetOnlineCommandUrl = RuntimeApp.AppHost.RuntimeAppBaseHost.GetOnlineCommandUrl,
                        });
                // The new project is opened briefly with a CheckOpen handler that always succeeds,
                // so that after-import font handling and the notification get a loaded project. It
                // is fully closed again because the actual open happens later through _loadProject
                // or the caller.
                var wp = new WebProject(MainHost.Instance.NewWebProjectContext(), ReadOnlyMode.IgnoreReadOnly);
                wp.Events.CheckOpen.Add((_, f) => f.Success = true, true);
                // The project is loaded from the path the import reported.
                wp.QuickLoad(_webProjectImportResult.ProjectFileOrFolderPath);
                new WebFontsAfterLayoutEditorCloseHandler(wp).CheckHandleNewWebsiteCreatedOrImported();
                
                // The notification is sent while the project is still loaded, before it is closed
                // below.
                WebNotificationsController.Instance.AsyncNotifyEvent("projectImported", wp, null);
                WebProjectCloseAndOpenController.FullyCloseWebProject(wp, null);
            }
            else
            {
                // The cast matches the argument process built for creation.
                var inf = (WebProjectCreateInformation2)e.Argument;
                LayoutDownloadController.CheckDownloadSharedLayout(((BackgroundWorker)sender).GetCancelable(), MainHost.Instance.NewWebProject(ReadOnlyMode.IgnoreReadOnly, false), null, null, false);
                ProjectTemplateDownloadController.CheckDownloadProjectTemplate(
                    ((BackgroundWorker)sender).GetCancelable(),
                    inf.ProjectTemplate,
                    () => CancelHelper.CheckThrowCancel(processingBackgroundWorker),
                    null);
                // ProgressAction checks for cancellation on every call, so a cancel takes effect
                // at the next progress report. A null message serves only as a cancellation
                // checkpoint.
                var context = new WebProjectCreateContext
                {
                    Context = MainHost.Instance.NewWebProjectContext(),
                    ProgressAction = (msg) =>
                    {
                        CancelHelper.CheckThrowCancel(processingBackgroundWorker);
                        if (msg != null)
                        {
                            processingBackgroundWorker.ReportProgress(0, msg);
                        }
                    },
                    UpgradeModuleDownloader = () => DynamicModulesManager.CheckAndDownloadModule("upgrade", null),
                    LayoutDownloader = new LayoutDownloadController(),
                    WidgetDownloader = new WidgetDownloadController(),
                    BackupEnvironment = MainHost.Instance,
                    ParentWindowHandle = _handle,
                };
                // CreateProject reads the name, template and callbacks that process put into the
                // argument.
                _webProjectCreateResult = new WebProjectCreationController(context).CreateProject(inf);
                // Reuses the project context from creation, whereas the import branch creates a
                // fresh one.
                var wp = new WebProject(context.Context, ReadOnlyMode.IgnoreReadOnly);
                wp.Events.CheckOpen.Add((_, f) => f.Success = true, true);
                LogCentral.Current.Info("ABOUT TO QUICK LOAD PROJECT.");
                wp.QuickLoad(_webProjectCreateResult.ProjectFileOrFolderPath);
                new WebFontsAfterLayoutEditorCloseHandler(wp).CheckHandleNewWebsiteCreatedOrImported();
                
                LogCentral.Current.Info("ABOUT TO SEND EVENT 'PROJECTCREATED'.");
                WebNotificationsController.Instance.AsyncNotifyEvent("projectCreated", wp, null);
                WebProjectCloseAndOpenController.FullyCloseWebProject(wp, null);
            }
        }

        /// <summary>
        /// Two payload types arrive here. Create progress only updates the footer. Import progress
        /// can also switch the stage, which sets _stageText and the "x of y" text. Any other
        /// payload, including a plain string, is ignored. The timer, not this handler, pushes the
        /// values onto the labels.
        /// </summary>
        private void processingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Import progress is recognised first. Any other payload falls through to the create
            // check.
            var info = e.UserState as ImportNotifyInfo;
            if (info == null)
            {
                var createNotifyInfo = e.UserState as CreateNotifyInfo;
                if (createNotifyInfo != null)
                {
                    // Messages with no text are dropped, so an empty report does not clear a
                    // footer that is already shown.
                    if (string.IsNullOrEmpty(createNotifyInfo.ProgressText) &&
                        string.IsNullOrEmpty(createNotifyInfo.FooterText))
                        return;
                    // The footer is overwritten even when FooterText is empty, as long as
                    // ProgressText had content. Example: ProgressText set with an empty FooterText
                    // clears the footer, and the next tick hides the label.
                    _footerText = createNotifyInfo.FooterText;
                }
                return;
            }
            // A message with all three texts empty changes nothing.
            if (string.IsNullOrEmpty(info.ProgressText) && string.IsNullOrEmpty(info.StageText) && string.IsNullOrEmpty(info.FooterText))
                return;
            if (!string.IsNullOrEmpty(info.StageText))
            {
                _stageText = info.StageText;
                // Stage and OfStage come from the same message as the stage text. _stageOf is only
                // updated together with _stageText.
                _stageOf = string.Format(Properties.Resources.XOfY, info.Stage, info.OfStage);
            }
            // As with create progress, an empty footer in a non-empty message clears the footer.
            _footerText = info.FooterText;
        }

        /// <summary>
        /// Runs on the UI thread. A cancel from the user (_closeOnCancel) wins over any error, so a
        /// worker that faulted while stopping still just closes the form instead of showing the
        /// error page.
        /// </summary>
        private void processingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stopped first, so no tick changes the labels after the page switches or the form
            // closes.
            timer1.Stop();
            // An OperationCanceledException thrown from inside the worker counts as a
            // cancellation, just like a cancelled run.
            if ((e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error)) || _closeOnCancel)
            {
                // _wantOpen is set only by the CmsTypeDetected prompt, which throws
                // OperationCanceledException to abort the import. That arrives here as a
                // cancellation, and the browse dialog runs instead of a plain close.
                if (_wantOpen)
                {
                    var opened = browseAndOpenProject();
                    // If the user cancels the browse dialog or the path is rejected, the wizard
                    // closes with Cancel instead of going back to the import page.
                    if (!opened)
                    {
                        DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }
                else
                {
                    // An ordinary cancel closes the wizard with Cancel.
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else if (e.Error != null)
            {
                // The unwound exception is kept for the Details button, and the memo gets a
                // cleaned-up message from the same unwound exception.
                _exception = e.Error.CheckUnwindAutomatially();
                // The memo gets a readable message, while the full trace remains available through
                // Details.
                errorTextMemoEdit.Text = e.Error.CheckUnwindAutomatially().CleanupSoapExceptionMessage();
                // Back on the error page then returns to the start page chosen in
                // buttonBack_Click.
                tabControl.SelectedTabPage = errorOccurredTabPage;
                PerformUpdateUI();
            }
            else
            {
                // In standalone mode the wizard opens the result itself. A download-only import
                // produced no project, so nothing is loaded, and FormClosing opens the download
                // folder instead.
                if (_isStandalone && !WasImportAndOnlyDownload)
                {
                    // Exactly one result is set by DoWork, because both are reset at its start. An
                    // import result takes precedence.
                    var fp = _webProjectImportResult == null ? _webProjectCreateResult.ProjectFileOrFolderPath : _webProjectImportResult.ProjectFileOrFolderPath;
                    // The holder argument is null here, whereas performOpen passes an overlay
                    // holder.
                    _loadProject(this, fp, null);
                }
                // OK is set before Close so that FormClosing can test it for the download-only
                // case.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Returns true only when a cancel was requested and the caller did not wait. With wait, it
        /// pumps messages until the worker stops and returns false.
        /// </summary>
        private bool checkStopImportBackgroundWorker(bool wait)
        {
            if (processingBackgroundWorker.IsBusy)
            {
                // Only requests cancellation. DoWork stops at its next cancellation check.
                processingBackgroundWorker.CancelAsync();
                if (wait)
                {
                    while (processingBackgroundWorker.IsBusy)
                    {
                        // IsBusy turns false only when the completion is delivered on the UI
                        // thread, so without DoEvents this loop would never end.
                        Thread.Sleep(200);
                        Application.DoEvents();
                    }
                    return false;
                }
                // The caller learns that cancellation was requested while the worker is still
                // running.
                return true;
            }
            return false;
        }

        /// <summary>
        /// While a worker runs, a user close is turned into the cancel flow and refused. Later
        /// closes (from code or the system) block here, pumping messages until both workers have
        /// stopped, so that no completion handler runs against a disposed form.
        /// </summary>
        private void NewWebsiteWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The && binds tighter than ||, so each worker is tested together with a
            // user-initiated close.
            if (processingBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing
                || (checkPreviousVersionsBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing))
            {
                // cancelButton is hidden once the user moves between pages with the buttons, so
                // the cancel prompt appears only if it is visible. The close is refused either
                // way.
                if (cancelButton.Visible)
                {
                    cancelButton_Click(null, null);
                }
                // The close is refused whether or not the prompt was shown.
                e.Cancel = true;
            }
            else
            {
                if (processingBackgroundWorker.IsBusy)
                {
                    // Cancellation is requested first so the loop can end. DoWork code that does
                    // not check cancellation keeps the loop waiting until it finishes.
                    processingBackgroundWorker.CancelAsync();
                    while (processingBackgroundWorker.IsBusy)
                    {
                        Thread.Sleep(500);
                        Thread.Sleep(0);
                        // As in checkStopImportBackgroundWorker, pumping messages lets the
                        // completion arrive, so IsBusy can turn false.
                        Application.DoEvents();
                    }
                }
                // Shown only on first start, this check is waited for the same way.
                if (checkPreviousVersionsBackgroundWorker.IsBusy)
                {
                    checkPreviousVersionsBackgroundWorker.CancelAsync();
                    while (checkPreviousVersionsBackgroundWorker.IsBusy)
                    {
                        Thread.Sleep(500);
                        Thread.Sleep(0);
                        Application.DoEvents();
                    }
                }
                if (DialogResult == DialogResult.OK)
                {
                    // A download-only import has no project to open, so the downloaded folder is
                    // shown instead, but only when the wizard ended with OK.
                    if (WasImport && _webProjectImportResult?.DownloadOnlyNoImport == true && ZlpIOHelper.DirectoryExists(_webProjectImportResult.DownloadedToFolderPath))
                    {
                        // Process.Start with a folder path opens the folder in the shell.
                        Process.Start(_webProjectImportResult.DownloadedToFolderPath);
                    }
                }
            }
        }

        private void titleTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Next's enabled state on the title page depends on this text.
            PerformUpdateUI();
        }

        private void mySimpleButton1_Click(object sender, EventArgs e)
        {
            // The trace comes from the unwound exception stored by RunWorkerCompleted.
            var msg = Logger.MakeTraceMessage(_exception);
            // The dialog is modal to the wizard and disposed when it closes.
            using (var f = new TextBoxForm(msg, Properties.Resources.SR_ErrorMessage))
            {
                f.ShowDialog(this);
            }
        }

        private bool browseAndOpenProject()
        {
            // The dialog starts in the projects folder.
            var selectProjectFolder = MainHost.Instance.FolderStorageManager.ProjectsFolder.FullName;
            var browser = new SelectWebProjectHelper(this, selectProjectFolder);
            var tr = browser.ShowDialog();
            // A cancelled dialog short-circuits, so performOpen is not called and the result is
            // false.
            return tr == DialogResult.OK && performOpen(new ZlpFileOrDirectoryInfo(browser.FolderPath));
        }

        /// <summary>
        /// Returns true whenever the path was valid, even if loading it failed. The wizard closes
        /// with Cancel only when _loadProject reports success.
        /// </summary>
        private bool performOpen(ZlpFileOrDirectoryInfo fp)
        {
            // The existence check runs first, so IsValidWebPath only sees paths that exist.
            bool valid = fp.Exists && new WebProjectHelper().IsValidWebPath(fp);
            if (!valid)
            {
                MainHost.Instance.MessageBoxShow(
                    this,
                    Properties.Resources.WelcomeForm_performOpen_NotFound,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // The warning has already been shown, and the caller gets false.
                return false;
            }
            var ov = new MyOverlayFormHolderConfiguration();
            ov.Owner = this;
            // The overlay holder is handed to the loader and disposed once loading returns.
            using (var holder = new MyOverlayFormHolder(ov))
            {
                if (_loadProject(this, fp, holder))
                {
                    // Cancel is used even after a successful open, because the wizard itself
                    // created nothing.
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                return true;
            }
        }

        private void NewWebsiteWizardForm_Shown(object sender, EventArgs e)
        {
            // The splash screen is hidden only once the wizard is on screen.
            SplashScreenHider.HideSplashScreen();
            var firstStartPerformer = new FirstStartPerformer();
            firstStartPerformer.Perform();
            if (_isStandalone)
            {
                // Standalone start also checks and repairs the script registration.
                ScriptRegistrationErrorController.HighLevelCheckAndRepairBrokenVBScriptRegistration();
            }
            // The event carries the host's current project.
            WebNotificationsController.Instance.AsyncNotifyEvent("newWebsiteWizardShown", MainHost.Instance.Project, null);
            projectTemplateOrMruSelectControl.SelectAndFocus();
            if (_directlyOpen)
            {
                // A direct open is never an import, so WasImport is cleared before browsing.
                WasImport = false;
                browseAndOpenProject();
                PerformUpdateUI();
            }
        }

        private void checkPreviousVersionsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();
            // Written on the worker thread. The completion handler only triggers a UI refresh.
            _hasPreviousNorvoFenVersion =
                PreviousVersionChecker.CheckForPreviousVersions(checkPreviousVersionsBackgroundWorker.GetCancelable());
        }

        private void checkPreviousVersionsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Runs every 500 ms while processing is going on. Nothing changes during the first second.
        /// Example: after 75 s with stage "Seiten" at stage 2 of 5, the label shows the formatted
        /// elapsed time, then " – Seiten (", the XOfY text, then ")".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Measured from _startedTime, which process sets just before the first tick.
            var time = DateTime.Now - _startedTime;
            if (time.TotalSeconds > 1)
            {
                var tt = WebProjectImportController.formatDelta(time);
                string mainTime;
                // Without stage text there is no heading text, and the label is left alone.
                if (string.IsNullOrEmpty(_stageText))
                    mainTime = null;
                else
                    mainTime = string.IsNullOrEmpty(_stageOf) ? (tt + " – " + _stageText) : (tt + " – " + _stageText + " (" + _stageOf + ")");
                // Without stage text the label keeps its design-time caption, so a create run,
                // which never sets a stage, keeps the default heading.
                if (!string.IsNullOrEmpty(mainTime))
                    myLargeLabelControl3.Text = mainTime;
                // An empty footer hides the label rather than showing an empty line.
                if (string.IsNullOrEmpty(_footerText))
                {
                    progressLabel.Visible = false;
                }
                else
                {
                    progressLabel.Text = _footerText;
                    progressLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// The first click asks for confirmation and then only requests cancellation. After that,
        /// _closeOnCancel disables the button, and RunWorkerCompleted closes the form.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Outside a running job this handler leaves the designer DialogResult in place, so the
            // click closes the modal wizard with Cancel.
            if (cancelButton.Enabled && processingBackgroundWorker.IsBusy)
            {
                // Button2 is the default, so Enter answers No.
                if (!_closeOnCancel && MainHost.Instance.MessageBoxShow(this, Properties.Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Returns false if the worker finished in the meantime. The flags then stay as
                    // they are, and RunWorkerCompleted handles the run normally.
                    if (checkStopImportBackgroundWorker(false))
                    {
                        _closeOnCancel = true;
                        // The designer sets DialogResult.Cancel on cancelButton. Resetting it here
                        // keeps a click from closing the modal form while the worker is still
                        // running.
                        DialogResult = DialogResult.None;
                        cancelButton.Enabled = false;
                    }
                }
                else
                {
                    // Declining the prompt, or clicking again after a confirmed cancel, also
                    // resets DialogResult so the form stays open.
                    DialogResult = DialogResult.None;
                }
            }
        }

        private void tagSelectControl_NeedUpdateUI([NotNull] object sender, [NotNull] EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// The MRU list starts keyTimer, so clearMruButton appears while Ctrl is held.
        /// </summary>
        private void tagSelectControl_NodeSelected(object sender, NodeSelectedEventArgs e)
        {
            // The Ctrl watcher runs only while the recent-projects node is selected, and every
            // other selection stops it.
            keyTimer.Stop();
            // Node types without a case here leave the panels unchanged.
            switch (e.NodeType)
            {
                case TagNodeType.Import:
                    buttonCreateNewWebsiteNow.Visible = false;
                    // The import panel is created on the first selection of this node.
                    getImportSelectControl().Visible = true;
                    projectTemplateOrMruSelectControl.Visible = false;
                    getImportSelectControl().ClaimFocus();
                    WasImport = true;
                    PerformUpdateUI();
                    break;
                case TagNodeType.NewWebsiteFromProjectTemplate:
                    buttonCreateNewWebsiteNow.Visible = false;
                    // The list is filled with the templates of the chosen tag.
                    fillProjectTemplates(tag:e.Tag);
                    projectTemplateOrMruSelectControl.Visible = true;
                    getImportSelectControl().Visible = false;
                    WasImport = false;
                    PerformUpdateUI();
                    break;
                case TagNodeType.ExistingWebsite:
                    keyTimer.Start();
                    // ElementCount is read after filling, so the shortcut button reflects the new
                    // list.
                    fillMruProjects();
                    // With no recent projects, a shortcut to create a website is offered instead.
                    buttonCreateNewWebsiteNow.Visible = this.projectTemplateOrMruSelectControl.ElementCount <= 0;
                    projectTemplateOrMruSelectControl.Visible = true;
                    getImportSelectControl().Visible = false;
                    WasImport = false;
                    PerformUpdateUI();
                    break;
                case TagNodeType.BrowseExistingWebsite:
                    buttonCreateNewWebsiteNow.Visible = false;
                    WasImport = false;
                    // The browse dialog opens as soon as the node is selected. A valid choice that
                    // loads may close the wizard.
                    browseAndOpenProject();
                    PerformUpdateUI();
                    break;
            }
        }

        private void tagSelectControl_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // A filter change always lists templates matching the text across all tags.
            fillProjectTemplates(null, e.Filter);
            projectTemplateOrMruSelectControl.Visible = true;
            getImportSelectControl().Visible = false;
            WasImport = false;
            PerformUpdateUI();
        }

        private void layoutSelectControl_LayoutDoubleClick(object sender, LayoutItemEventArgs e)
        {
            // The refresh runs first, so Next's enabled state reflects the item just
            // double-clicked.
            PerformUpdateUI();
            if (buttonNext.Enabled)
            {
                projectTemplateOrMruSelectControl.HideTooltips();
                // Follows the same path as clicking Next, including license and connection checks.
                buttonNext.PerformClick();
            }
        }

        private void layoutSelectControl_LayoutPreviewClick(object sender, LayoutItemEventArgs e)
        {
            // The cast throws if an item that is not a template raises this event.
            var pt = ((ProjectTemplateInfo3) e.Layout).ProjectTemplate;
            // Built from the template's UrlPart and opened through the shell.
            var url = $"https://content.layout-gallery.example/layouts/{pt.Configuration.UrlPart}";
            MainHost.Instance.ShellExecute(url);
        }

        private void layoutSelectControl_LayoutSelectClick(object sender, LayoutItemEventArgs e)
        {
            PerformUpdateUI();
        }

        private void projectTemplateOrMruSelectControl_LayoutRightClick(object sender, LayoutItemRightClickEventArgs e)
        {
            // Only recent-project entries get the context menu. Templates are ignored.
            if (e.Item is MruProjectInfo3 pt)
            {
                // The entry is stored on the first link so the item handler can read it back.
                popupMenu1.ItemLinks[0].Data = pt;
                popupMenu1.ShowPopup(e.ScreenPos);
            }
        }

        private void layoutSelectControl_NeedUpdateUI_1(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Polls the modifier keys because no key event reaches this form reliably while focus is
        /// in child controls.
        /// </summary>
        private void keyTimer_Tick(object sender, EventArgs e)
        {
            // Visible only while Ctrl alone is held, the wizard is the foreground window and the
            // recent-projects node is selected.
            this.clearMruButton.Visible = (ModifierKeys == Keys.Control && IsForegroundWindow &&
                                           this.tagSelectControl.SelectedNodeType.GetValueOrDefault() == TagNodeType.ExistingWebsite);
        }

        private void clearMruButton_Click(object sender, EventArgs e)
        {
            // Clears the stored history, then refills the list from the now-cleared store.
            MainHost.Instance.MruController.Clear();
            fillMruProjects();
            PerformUpdateUI();
        }

        private void buttonShowFolderInExplorer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Data was set by the right-click handler to the entry that was clicked.
            var proj = ((MruProjectInfo3) e.Link.Data);
            MainHost.Instance.ShellExecute(proj.ProjectPath.EffectiveDirectory.FullName);
        }

        private void buttonCreateNewWebsiteNow_Click(object sender, EventArgs e)
        {
            // Switches the tag tree to the template node.
            this.tagSelectControl.SelectNodeByType(TagNodeType.NewWebsiteFromProjectTemplate);
            PerformUpdateUI();
        }

        private void tagSelectControl_InfoLinkClicked(object sender, InfoLinkClickedEventArgs e)
        {
            // The command comes from the clicked info link and runs through the host.
            MainHost.Instance.ExecuteOnlineCommand(e.Command);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timers, popup menu and bar manager. Child controls are disposed
            // by the base class through the Controls tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. The constructor reads button geometry from this layout
        /// right after it runs.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantNameQualifier")]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewWebsiteWizardForm3));
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.layoutChangeableInfoLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.clearMruButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.cancelButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonNext = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonBack = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.firstTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.projectTemplateOrMruSelectControl = new NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend.LayoutSelectionControl();
            this.buttonCreateNewWebsiteNow = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.tagSelectControl = new NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend.TagSelectionControl();
            this.titleAndLogoTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myLargeLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.titleTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large.MyLargeTextEdit();
            this.processingTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.progressLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.myLoadingBigPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightBigPictureBox();
            this.myLargeLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.errorOccurredTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.mySimpleButton1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.errorTextMemoEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            this.myLargeLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.processingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.checkPreviousVersionsBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.keyTimer = new System.Windows.Forms.Timer(this.components);
            this.popupMenu1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.buttonShowFolderInExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.firstTabPage.SuspendLayout();
            this.projectTemplateOrMruSelectControl.SuspendLayout();
            this.titleAndLogoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextEdit.Properties)).BeginInit();
            this.processingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLoadingBigPictureBox1)).BeginInit();
            this.errorOccurredTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.layoutChangeableInfoLabel);
            this.formBottomPanel1.Controls.Add(this.clearMruButton);
            this.formBottomPanel1.Controls.Add(this.cancelButton);
            this.formBottomPanel1.Controls.Add(this.buttonNext);
            this.formBottomPanel1.Controls.Add(this.buttonBack);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 617);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(800, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // layoutChangeableInfoLabel
            // 
            this.layoutChangeableInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutChangeableInfoLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.layoutChangeableInfoLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.layoutChangeableInfoLabel.Appearance.Options.UseFont = true;
            this.layoutChangeableInfoLabel.Appearance.Options.UseForeColor = true;
            this.layoutChangeableInfoLabel.Appearance.Options.UseTextOptions = true;
            this.layoutChangeableInfoLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.layoutChangeableInfoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutChangeableInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.layoutChangeableInfoLabel.IsGrayed = false;
            this.layoutChangeableInfoLabel.Location = new System.Drawing.Point(280, 8);
            this.layoutChangeableInfoLabel.Name = "layoutChangeableInfoLabel";
            this.layoutChangeableInfoLabel.Size = new System.Drawing.Size(211, 26);
            this.layoutChangeableInfoLabel.TabIndex = 3;
            this.layoutChangeableInfoLabel.Text = "Sie können Layout und Design Ihrer Website jederzeit ändern.";
            this.layoutChangeableInfoLabel.ToolTip = "Sie können Layout und Design Ihrer Website jederzeit ändern.";
            // 
            // clearMruButton
            // 
            this.clearMruButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.clearMruButton.Appearance.Options.UseFont = true;
            this.clearMruButton.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.clearMruButton.AppearanceDisabled.Options.UseForeColor = true;
            this.clearMruButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.clearMruButton.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.clearMruButton.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.clearMruButton.Location = new System.Drawing.Point(12, 8);
            this.clearMruButton.Name = "clearMruButton";
            this.clearMruButton.Size = new System.Drawing.Size(154, 26);
            this.clearMruButton.TabIndex = 2;
            this.clearMruButton.Text = "VERLAUF LÖSCHEN";
            this.clearMruButton.Visible = false;
            this.clearMruButton.WantDrawFocusRectangle = true;
            this.clearMruButton.Click += new System.EventHandler(this.clearMruButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.cancelButton.AppearanceDisabled.Options.UseForeColor = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.cancelButton.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.cancelButton.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.cancelButton.Location = new System.Drawing.Point(472, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(93, 26);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "ABBRECHEN";
            this.cancelButton.Visible = false;
            this.cancelButton.WantDrawFocusRectangle = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonNext.Appearance.Options.UseFont = true;
            this.buttonNext.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonNext.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonNext.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.AfterText;
            this.buttonNext.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNext.ImageOptions.SvgImage")));
            this.buttonNext.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNext.InternalImageOffset = new System.Drawing.Point(-8, 0);
            this.buttonNext.Location = new System.Drawing.Point(672, 8);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(93, 26);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = "WEITER";
            this.buttonNext.WantDrawFocusRectangle = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonBack.Appearance.Options.UseFont = true;
            this.buttonBack.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonBack.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonBack.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonBack.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BeforeText;
            this.buttonBack.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonBack.ImageOptions.SvgImage")));
            this.buttonBack.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonBack.InternalImageOffset = new System.Drawing.Point(8, 0);
            this.buttonBack.Location = new System.Drawing.Point(571, 8);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(93, 26);
            this.buttonBack.TabIndex = 0;
            this.buttonBack.Text = "ZURÜCK";
            this.buttonBack.WantDrawFocusRectangle = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.firstTabPage;
            this.tabControl.Size = new System.Drawing.Size(800, 609);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.firstTabPage,
            this.titleAndLogoTabPage,
            this.processingTabPage,
            this.errorOccurredTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
            // 
            // firstTabPage
            // 
            this.firstTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.firstTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.firstTabPage.Controls.Add(this.projectTemplateOrMruSelectControl);
            this.firstTabPage.Controls.Add(this.tagSelectControl);
            this.firstTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.firstTabPage.Name = "firstTabPage";
            this.firstTabPage.Size = new System.Drawing.Size(798, 584);
            // 
            // projectTemplateOrMruSelectControl
            // 
            this.projectTemplateOrMruSelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.projectTemplateOrMruSelectControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.projectTemplateOrMruSelectControl.Appearance.Options.UseBackColor = true;
            this.projectTemplateOrMruSelectControl.Appearance.Options.UseFont = true;
            this.projectTemplateOrMruSelectControl.AutoScrollPositionX = 0;
            this.projectTemplateOrMruSelectControl.AutoScrollPositionY = 0;
            this.projectTemplateOrMruSelectControl.Controls.Add(this.buttonCreateNewWebsiteNow);
            this.projectTemplateOrMruSelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTemplateOrMruSelectControl.EmptyText = "Keine Elemente vorhanden";
            this.projectTemplateOrMruSelectControl.Location = new System.Drawing.Point(215, 0);
            this.projectTemplateOrMruSelectControl.Name = "projectTemplateOrMruSelectControl";
            this.projectTemplateOrMruSelectControl.Size = new System.Drawing.Size(583, 584);
            this.projectTemplateOrMruSelectControl.TabIndex = 1;
            this.projectTemplateOrMruSelectControl.LayoutDoubleClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend.LayoutItemEventArgs>(this.layoutSelectControl_LayoutDoubleClick);
            this.projectTemplateOrMruSelectControl.LayoutSelectClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend.LayoutItemEventArgs>(this.layoutSelectControl_LayoutSelectClick);
            this.projectTemplateOrMruSelectControl.LayoutPreviewClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend.LayoutItemEventArgs>(this.layoutSelectControl_LayoutPreviewClick);
            this.projectTemplateOrMruSelectControl.LayoutRightClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend.LayoutItemRightClickEventArgs>(this.projectTemplateOrMruSelectControl_LayoutRightClick);
            this.projectTemplateOrMruSelectControl.NeedUpdateUI += new System.EventHandler(this.layoutSelectControl_NeedUpdateUI_1);
            // 
            // buttonCreateNewWebsiteNow
            // 
            this.buttonCreateNewWebsiteNow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCreateNewWebsiteNow.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonCreateNewWebsiteNow.Appearance.Options.UseFont = true;
            this.buttonCreateNewWebsiteNow.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCreateNewWebsiteNow.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCreateNewWebsiteNow.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonCreateNewWebsiteNow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCreateNewWebsiteNow.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCreateNewWebsiteNow.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCreateNewWebsiteNow.Location = new System.Drawing.Point(185, 322);
            this.buttonCreateNewWebsiteNow.Name = "buttonCreateNewWebsiteNow";
            this.buttonCreateNewWebsiteNow.Size = new System.Drawing.Size(213, 26);
            this.buttonCreateNewWebsiteNow.TabIndex = 4;
            this.buttonCreateNewWebsiteNow.Text = "JETZT NEUE WEBSITE ERSTELLEN";
            this.buttonCreateNewWebsiteNow.Visible = false;
            this.buttonCreateNewWebsiteNow.WantDrawFocusRectangle = true;
            this.buttonCreateNewWebsiteNow.Click += new System.EventHandler(this.buttonCreateNewWebsiteNow_Click);
            // 
            // tagSelectControl
            // 
            this.tagSelectControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tagSelectControl.Location = new System.Drawing.Point(0, 0);
            this.tagSelectControl.Name = "tagSelectControl";
            this.tagSelectControl.Size = new System.Drawing.Size(215, 584);
            this.tagSelectControl.TabIndex = 0;
            this.tagSelectControl.NeedUpdateUI += new System.EventHandler(this.tagSelectControl_NeedUpdateUI);
            this.tagSelectControl.NodeSelected += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend.NodeSelectedEventArgs>(this.tagSelectControl_NodeSelected);
            this.tagSelectControl.FilterChanged += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend.FilterChangedEventArgs>(this.tagSelectControl_FilterChanged);
            this.tagSelectControl.InfoLinkClicked += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend.InfoLinkClickedEventArgs>(this.tagSelectControl_InfoLinkClicked);
            // 
            // titleAndLogoTabPage
            // 
            this.titleAndLogoTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.titleAndLogoTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.titleAndLogoTabPage.Controls.Add(this.myLargeLabelControl1);
            this.titleAndLogoTabPage.Controls.Add(this.titleTextEdit);
            this.titleAndLogoTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.titleAndLogoTabPage.Name = "titleAndLogoTabPage";
            this.titleAndLogoTabPage.Size = new System.Drawing.Size(798, 584);
            this.titleAndLogoTabPage.Text = "Titel";
            // 
            // myLargeLabelControl1
            // 
            this.myLargeLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.myLargeLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.myLargeLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLargeLabelControl1.Appearance.Options.UseFont = true;
            this.myLargeLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLargeLabelControl1.IsGrayed = false;
            this.myLargeLabelControl1.Location = new System.Drawing.Point(201, 243);
            this.myLargeLabelControl1.Name = "myLargeLabelControl1";
            this.myLargeLabelControl1.Size = new System.Drawing.Size(148, 19);
            this.myLargeLabelControl1.TabIndex = 5;
            this.myLargeLabelControl1.Text = "Name Ihrer Website";
            // 
            // titleTextEdit
            // 
            this.titleTextEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.titleTextEdit.CueText = "Name Ihrer Website";
            this.titleTextEdit.Location = new System.Drawing.Point(201, 274);
            this.titleTextEdit.Name = "titleTextEdit";
            this.titleTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.titleTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.titleTextEdit.Properties.Appearance.Options.UseFont = true;
            this.titleTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.titleTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.titleTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.titleTextEdit.Properties.AutoHeight = false;
            this.titleTextEdit.Properties.NullValuePrompt = null;
            this.titleTextEdit.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue;
            this.titleTextEdit.Size = new System.Drawing.Size(396, 43);
            this.titleTextEdit.TabIndex = 2;
            this.titleTextEdit.EditValueChanged += new System.EventHandler(this.titleTextEdit_EditValueChanged);
            // 
            // processingTabPage
            // 
            this.processingTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.processingTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.processingTabPage.Controls.Add(this.progressLabel);
            this.processingTabPage.Controls.Add(this.myLoadingBigPictureBox1);
            this.processingTabPage.Controls.Add(this.myLargeLabelControl3);
            this.processingTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.processingTabPage.Name = "processingTabPage";
            this.processingTabPage.Size = new System.Drawing.Size(798, 584);
            this.processingTabPage.Text = "Fertig";
            // 
            // progressLabel
            // 
            this.progressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.progressLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.progressLabel.Appearance.Options.UseFont = true;
            this.progressLabel.Appearance.Options.UseForeColor = true;
            this.progressLabel.Appearance.Options.UseTextOptions = true;
            this.progressLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.progressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.progressLabel.IsGrayed = true;
            this.progressLabel.Location = new System.Drawing.Point(12, 356);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(773, 13);
            this.progressLabel.TabIndex = 7;
            this.progressLabel.Text = "<PROGRESS TEXT>";
            // 
            // myLoadingBigPictureBox1
            // 
            this.myLoadingBigPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.myLoadingBigPictureBox1.Location = new System.Drawing.Point(351, 246);
            this.myLoadingBigPictureBox1.Name = "myLoadingBigPictureBox1";
            this.myLoadingBigPictureBox1.Size = new System.Drawing.Size(96, 96);
            this.myLoadingBigPictureBox1.TabIndex = 6;
            this.myLoadingBigPictureBox1.TabStop = false;
            // 
            // myLargeLabelControl3
            // 
            this.myLargeLabelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.myLargeLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.myLargeLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLargeLabelControl3.Appearance.Options.UseFont = true;
            this.myLargeLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLargeLabelControl3.Appearance.Options.UseTextOptions = true;
            this.myLargeLabelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLargeLabelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.myLargeLabelControl3.IsGrayed = false;
            this.myLargeLabelControl3.Location = new System.Drawing.Point(12, 194);
            this.myLargeLabelControl3.Name = "myLargeLabelControl3";
            this.myLargeLabelControl3.Size = new System.Drawing.Size(773, 19);
            this.myLargeLabelControl3.TabIndex = 5;
            this.myLargeLabelControl3.Text = "Ihre Website wird erstellt";
            // 
            // errorOccurredTabPage
            // 
            this.errorOccurredTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.errorOccurredTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredTabPage.Controls.Add(this.mySimpleButton1);
            this.errorOccurredTabPage.Controls.Add(this.errorTextMemoEdit);
            this.errorOccurredTabPage.Controls.Add(this.myLargeLabelControl4);
            this.errorOccurredTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.errorOccurredTabPage.Name = "errorOccurredTabPage";
            this.errorOccurredTabPage.Size = new System.Drawing.Size(798, 584);
            this.errorOccurredTabPage.Text = "Fehler";
            // 
            // mySimpleButton1
            // 
            this.mySimpleButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mySimpleButton1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.mySimpleButton1.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.mySimpleButton1.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.mySimpleButton1.Location = new System.Drawing.Point(153, 359);
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.Size = new System.Drawing.Size(82, 26);
            this.mySimpleButton1.TabIndex = 11;
            this.mySimpleButton1.Text = "DETAILS";
            this.mySimpleButton1.WantDrawFocusRectangle = true;
            this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
            // 
            // errorTextMemoEdit
            // 
            this.errorTextMemoEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.errorTextMemoEdit.CueText = null;
            this.errorTextMemoEdit.Location = new System.Drawing.Point(153, 235);
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = null;
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            this.errorTextMemoEdit.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue;
            this.errorTextMemoEdit.Size = new System.Drawing.Size(492, 117);
            this.errorTextMemoEdit.TabIndex = 10;
            // 
            // myLargeLabelControl4
            // 
            this.myLargeLabelControl4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.myLargeLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.myLargeLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLargeLabelControl4.Appearance.Options.UseFont = true;
            this.myLargeLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLargeLabelControl4.IsGrayed = false;
            this.myLargeLabelControl4.Location = new System.Drawing.Point(153, 204);
            this.myLargeLabelControl4.Name = "myLargeLabelControl4";
            this.myLargeLabelControl4.Size = new System.Drawing.Size(36, 19);
            this.myLargeLabelControl4.TabIndex = 4;
            this.myLargeLabelControl4.Text = "Fehler";
            // 
            // processingBackgroundWorker
            // 
            this.processingBackgroundWorker.WorkerReportsProgress = true;
            this.processingBackgroundWorker.WorkerSupportsCancellation = true;
            this.processingBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.processingBackgroundWorker_DoWork);
            this.processingBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.processingBackgroundWorker_ProgressChanged);
            this.processingBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.processingBackgroundWorker_RunWorkerCompleted);
            // 
            // checkPreviousVersionsBackgroundWorker
            // 
            this.checkPreviousVersionsBackgroundWorker.WorkerSupportsCancellation = true;
            this.checkPreviousVersionsBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.checkPreviousVersionsBackgroundWorker_DoWork);
            this.checkPreviousVersionsBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.checkPreviousVersionsBackgroundWorker_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(800, 1);
            this.formTopHorizontalLine.TabIndex = 6;
            // 
            // keyTimer
            // 
            this.keyTimer.Tick += new System.EventHandler(this.keyTimer_Tick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShowFolderInExplorer)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // buttonShowFolderInExplorer
            // 
            this.buttonShowFolderInExplorer.Caption = "Projektordner öffnen";
            this.buttonShowFolderInExplorer.Id = 4;
            this.buttonShowFolderInExplorer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShowFolderInExplorer.ImageOptions.SvgImage")));
            this.buttonShowFolderInExplorer.Name = "buttonShowFolderInExplorer";
            this.buttonShowFolderInExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShowFolderInExplorer_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonShowFolderInExplorer});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(800, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 661);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(800, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 661);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(800, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 661);
            // 
            // CreateNewWebsiteWizardForm3
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 661);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CreateNewWebsiteWizardForm3.IconOptions.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(802, 693);
            this.Name = "CreateNewWebsiteWizardForm3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Websites";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewWebsiteWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.NewWebsiteWizardForm_Load);
            this.Shown += new System.EventHandler(this.NewWebsiteWizardForm_Shown);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.firstTabPage.ResumeLayout(false);
            this.projectTemplateOrMruSelectControl.ResumeLayout(false);
            this.titleAndLogoTabPage.ResumeLayout(false);
            this.titleAndLogoTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextEdit.Properties)).EndInit();
            this.processingTabPage.ResumeLayout(false);
            this.processingTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLoadingBigPictureBox1)).EndInit();
            this.errorOccurredTabPage.ResumeLayout(false);
            this.errorOccurredTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// One entry per visible button for repositionButtons, holding the button and the width it
        /// receives, which for Next may differ from its current width.
        /// </summary>
        private sealed class ReposInfo
        {
            public MySimpleButton Button { get; set; }
            public int Width { get; set; }
        }
    }
}
