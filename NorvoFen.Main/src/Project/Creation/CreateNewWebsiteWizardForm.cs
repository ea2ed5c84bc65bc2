/*
 * Runs a multi-page wizard for starting a web project. The user picks a layout and variant, then a
 * content entry (empty, import, or a sample content file), then either enters a title to create a
 * project or enters a web address or local folder to import a site. The pages sit in one tab
 * control in the order layout, content, title, import settings, processing, error. The Next and
 * Back handlers move between them, and after every change DoUpdateUI recomputes button states and
 * the header caption. process() packs the choices into a create or import argument and starts
 * processingBackgroundWorker; its completion handler either shows the error page or closes the
 * form and, when standalone, opens the result through the delegate given to Initialize. A preload
 * worker fills the content list in the background and signals _branchesWait, which
 * checkFillBranches waits on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.Main;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Project.Import;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Layout.DownloadProcessResolver;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using NorvoFen.Main.App;
using NorvoFen.Main.Layout.LayoutDesigner.Helper;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Frontend;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Project.WebsiteGeneration;

namespace NorvoFen.Main.Project.Creation
{
    using Layout = NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout;
    using NorvoFen.LicensingV16;
    using LicenseManager = NorvoFen.LicensingV16.LicenseManager;

    public class CreateNewWebsiteWizardForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// The initial texts and positions are captured once, because DoUpdateUI and
        /// tabControl_SelectedPageChanged change the buttons and must be able to put them back
        /// exactly.
        /// </summary>
        private readonly string _initialBackText;
        private readonly int _initialButtonBackLeft;
        private readonly int _initialButtonNextLeft;
        private readonly int _initialButtonNextWidth;
        private readonly string _initialNextText;
        /// <summary>
        /// Becomes true only when the advanced link is opened. process() honours the download-only
        /// choice and the target folder only while this is set, so a checkbox left ticked behind a
        /// hidden panel has no effect.
        /// </summary>
        private bool _advancedPanelVisible;
        /// <summary>
        /// Set once the user has confirmed cancelling and a running worker was asked to stop. From
        /// then on the cancel button stays disabled, and RunWorkerCompleted treats the run as
        /// cancelled whatever its outcome.
        /// </summary>
        private bool _closeOnCancel;
        /// <summary>
        /// Written by preLoadBackgroundWorker on its own thread. Read by checkFillBranches only
        /// after waiting on _branchesWait. It stays null if the preload threw.
        /// </summary>
        private List<BranchContentFile> _branchContentFiles;
        /// <summary>
        /// The unwrapped error of the last failed run, kept so the details button can show its full
        /// trace.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Result of checkPreviousVersionsBackgroundWorker. On a first start, DoUpdateUI shows the
        /// open button only when this is true.
        /// </summary>
        private bool _hasPreviousNorvoFenVersion;
        /// <summary>
        /// Chosen in process() before the worker starts. DoWork, ProgressChanged, Back from the
        /// error page and FormClosing all branch on it.
        /// </summary>
        private bool _isImport;
        private bool _isStandalone;
        /// <summary>
        /// Caller-supplied loader. It is called with the main form and a project path, and its bool
        /// result tells performOpen whether loading succeeded.
        /// </summary>
        private HighLevelLoadMethod _loadProject;
        /// <summary>
        /// The stage counter text, built from the stage number and total in the latest import
        /// notification and shown in brackets by timer1_Tick.
        /// </summary>
        private string _stageOf;
        /// <summary>
        /// The current stage description from import progress. Empty means timer1_Tick shows only
        /// the elapsed time.
        /// </summary>
        private string _stageText;
        /// <summary>
        /// Set when an import starts; timer1_Tick measures the elapsed time from here.
        /// </summary>
        private DateTime _startedTime;
        /// <summary>
        /// At most one of these two results is set after a run; DoWork clears both at its start, so
        /// a previous run's result cannot leak into the next.
        /// </summary>
        private WebProjectCreateResult _webProjectCreateResult;
        private WebProjectImportResult _webProjectImportResult;

        public CreateNewWebsiteWizardForm()
        {
            // InitializeComponent must run first, since the captured values below are read from
            // the controls it creates.
            InitializeComponent();

            _initialBackText = buttonBack.Text;
            _initialNextText = buttonNext.Text;

            // Runtime-only setup is skipped when the form is opened in the designer.
            if (!DesignMode)
            {
                // These are the original Next geometry and Back position. On the title and import
                // pages Next is widened by its own width, and these values restore it.
                _initialButtonNextWidth = buttonNext.Width;
                _initialButtonNextLeft = buttonNext.Left;
                _initialButtonBackLeft = buttonBack.Left;

                // Caps the website title at 120 characters.
                titleTextEdit.Properties.MaxLength = 120;

                // The import source suggests URLs and the download target suggests file-system
                // directories.
                DevExpressHelper.MakeAutoComplete(importSourceLocationTextEdit, AutoCompleteMode.Suggest, AutoCompleteSource.AllUrl);
                DevExpressHelper.MakeAutoComplete(downloadToFolderTextEdit, AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);

                buttonAdvanced.ForeColor = SkinHelper.DisabledTextColor;

                // Clears the list controls' own text so it does not appear inside them.
                branchesListView1.Text = string.Empty;
                branchesListView2.Text = string.Empty;
            }
        }

        /// <summary>
        /// The window handle, read on the UI thread in process() just before the worker starts.
        /// DoWork passes it to the creation and import code as ParentWindowHandle instead of
        /// reading Handle from the worker thread.
        /// </summary>
        private IntPtr _handle;
        /// <summary>
        /// Starts unsignalled. The preload worker sets it in a finally block. checkFillBranches
        /// waits on it, and FormClosing closes it.
        /// </summary>
        private readonly ManualResetEvent _branchesWait = new ManualResetEvent(false);
        /// <summary>
        /// Tells the base form not to use the shared icon, so the icon set in InitializeComponent
        /// is kept.
        /// </summary>
        protected override bool UseSharedIcon { get { return false; } }

        /// <summary>
        /// The path the finished run produced. A created project wins. An import counts only if it
        /// really imported. For a download-only import, or before any success, the result is null.
        /// </summary>
        public ZlpFileOrDirectoryInfo ProjectFileOrFolderPath
        {
            get
            {
                // A create result and an import result are never both set, because DoWork clears
                // both and fills only one.
                if (_webProjectCreateResult != null)
                {
                    return _webProjectCreateResult.ProjectFileOrFolderPath;
                }
                else if (_webProjectImportResult != null && !_webProjectImportResult.DownloadOnlyNoImport)
                {
                    return _webProjectImportResult.ProjectFileOrFolderPath;
                }
                return null;
            }
        }

        private bool WasImportAndOnlyDownload
        {
            get
            {
                // True only after a successful import that just downloaded files.
                // RunWorkerCompleted uses it to skip loading a project, and FormClosing uses it to
                // open the target folder instead.
                return _isImport && _webProjectImportResult != null && _webProjectImportResult.DownloadOnlyNoImport;
            }
        }

        public bool WasImport
        {
            get { return _isImport; }
        }

        /// <summary>
        /// Must be called before the form is shown. Load reads _isStandalone, and
        /// RunWorkerCompleted and performOpen call _loadProject without a null check.
        /// </summary>
        public void Initialize(HighLevelLoadMethod loadProject, bool isStandalone)
        {
            _loadProject = loadProject;
            _isStandalone = isStandalone;
        }

        /// <summary>
        /// Back undoes Next's routing rather than always stepping one index back, because the
        /// import settings page comes after the title page in tab order but is reached straight
        /// from the content page.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Hides the cancel button; only the Next handler on the import settings page shows it.
            cancelButton.Visible = false;

            if (tabControl.SelectedTabPage == errorOccurredTabPage)
            {
                // From the error page Back returns to the page that started the run, so the user
                // can fix the input and press Next again.
                tabControl.SelectedTabPage = _isImport ? importSettingsTabPage : titleAndLogoTabPage;
            }
            else if (tabControl.SelectedTabPage == importSettingsTabPage)
            {
                // A plain decrement from the import settings page (index 3) would land on the
                // title page (index 2), which the import path never shows.
                tabControl.SelectedTabPage = contentTabPage;
            }
            else
            {
                // For the remaining pages one step back is right, e.g. content (1) to layout (0),
                // or title (2) to content (1).
                tabControl.SelectedTabPageIndex -= 1; ;
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Picks the banner overlay for a layout's license tier. Free layouts get none. Express and
        /// Business layouts get their banner only when the current license lacks that feature. Any
        /// other value throws.
        /// </summary>
        private static Image getBanderoleImage(MinimumLayoutLicense mll)
        {
            switch (mll)
            {
                case MinimumLayoutLicense.FreeLayout:
                    return null;

                case MinimumLayoutLicense.Express:
                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.Express))
                    { 
                        return LayoutDesignerResourcesHolder.BanderoleExpress; 
                    }
                    else { return null; }

                case MinimumLayoutLicense.Business:
                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.Business))
                    { 
                        return LayoutDesignerResourcesHolder.BanderoleBusiness;
                    }
                    else { return null; }

                default:
                    throw new ArgumentOutOfRangeException("mll");
            }
        }

        /// <summary>
        /// Advances the wizard. Leaving the title or import settings page goes straight to the
        /// processing page and starts the work. The content page routes by the selected entry's
        /// type. The layout page first checks the "more layouts" tile and the license, and every
        /// other case moves one index forward. Each path except the early returns refreshes the UI
        /// afterwards.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The cancel button is hidden by default and shown again only for imports.
            cancelButton.Visible = false;

            if (tabControl.SelectedTabPage == titleAndLogoTabPage)
            {
                // The processing page is selected before process() so the progress view is visible
                // while the worker starts; process() itself does not change pages.
                tabControl.SelectedTabPage = processingTabPage;

                process();
            }
            else if (tabControl.SelectedTabPage == importSettingsTabPage)
            {
                // Aligns the cancel button's right edge with Next's right edge. With Next widened
                // to left 744 and width 186, its right edge is 930, so a 93-wide cancel button
                // gets left 837.
                cancelButton.Top = buttonNext.Top;
                cancelButton.Left = buttonNext.Right - cancelButton.Width;

                // Only imports can be cancelled from the UI; the create path starts without
                // showing this button.
                cancelButton.Visible = true;

                tabControl.SelectedTabPage = processingTabPage;

                process();
            }
            else if (tabControl.SelectedTabPage == contentTabPage)
            {
                // Assumes an item is selected, which DoUpdateUI guarantees by enabling Next on
                // this page only when one is. A null tag is treated as a regular content entry.
                var wrapper = (BranchContentFileWrapper) branchesListView1.GetSelectedItemIntelligent().Tag;
                var type = wrapper == null ? BranchContentFileType.Regular : wrapper.Type;
                // The import entry leads to the import settings page; empty and sample content
                // entries lead to the title page.
                tabControl.SelectedTabPage = type == BranchContentFileType.Import ? importSettingsTabPage : titleAndLogoTabPage;
            }
            else
            {
                if (tabControl.SelectedTabPage == layoutTabPage)
                {
                    // The trailing "more layouts" tile is not a real layout. It opens an
                    // information dialog and leaves the wizard on this page.
                    if (layoutSelectControl.GetSelectedLayout() is MoreLayoutsInfo)
                    {
                            using (var customLayoutInfoForm = new CustomLayoutInfoForm())
                            {
                                customLayoutInfoForm.ShowDialog(this);
                            }

                            return;
                    }

                    else
                    {
                        // Past this point the selection is a real LayoutInfo. Only the
                        // MoreLayoutsInfo tile is added besides those in checkFillLayouts.
                        var theLayout = ((LayoutInfo) layoutSelectControl.GetSelectedLayout()).Layout;
                        // A layout that needs a higher license than the user has opens the upgrade
                        // dialog and blocks moving on.
                        if (theLayout.Configuration.MinLic != MinimumLayoutLicense.FreeLayout)
                        {
                            switch (theLayout.Configuration.MinLic)
                            {
                                case MinimumLayoutLicense.FreeLayout:
                                    break;
                                case MinimumLayoutLicense.Express:
                                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.Express))
                                    {
                                        NotifyLicense(this);
                                        return;
                                    }
                                    break;
                                case MinimumLayoutLicense.Business:
                                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.Business))
                                    {
                                        NotifyLicense(this);
                                        return;
                                    }
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        }

                    }
                    
                }

                // A plain step forward. From the layout page this targets the content page, where
                // tabControl_SelectedPageChanging may redirect further.
                tabControl.SelectedTabPageIndex += 1;
            }

            PerformUpdateUI();
        }


        /// <summary>
        /// Shows the upgrade dialog modally over the given owner and disposes it afterwards. It is
        /// internal static, so other classes can call it.
        /// </summary>
        internal static void NotifyLicense(IWin32Window owner)
        {
            using (var uli = new UpgradeLicenseInfoForm())
            {
                uli.ShowDialog(owner);
            }
        }

        private void onlyDownloadCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void downloadToFolderTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Lets the user pick a folder, starting in the projects folder. The chosen full path
        /// becomes the import source, and DoUpdateUI then accepts it when the directory exists.
        /// </summary>
        private void importFromLocalDirectory_Click(object sender, EventArgs e)
        {
            var startPath = AppHost.MainHost.Instance.FolderStorageManager.ProjectsFolder.FullName;

            var swph = new SelectWebProjectHelper(this, startPath);
            if (swph.ShowDialog() == DialogResult.OK)
            {
                importSourceLocationTextEdit.Text = swph.FolderPath.FullName;
                PerformUpdateUI();
            }
        }

        private void buttonAdvanced_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Runs the source-changed handler first so the download-only controls match the
            // current source text when the panel appears.
            importSourceLocationTextEdit_EditValueChanged(null, null);

            _advancedPanelVisible = true;
            // Marks the link as handled so the control does not try to open it as a link itself.
            e.Handled = true;
            advancedPanel.Visible = true;
            buttonAdvanced.Visible = false;

            PerformUpdateUI();
        }

        /// <summary>
        /// Download-only is offered only for web addresses. For anything else the checkbox is
        /// cleared and the folder emptied, so a local-folder import cannot keep a stale
        /// download-only choice.
        /// </summary>
        private void importSourceLocationTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();

            if (WwwHelper.IsValidEnteredWwwAddress(importSourceLocationTextEdit.Text.Trim()))
            {
                onlyDownloadCheckEdit.Visible = true;
                downloadToFolderTextEdit.Visible = true;
            }
            else
            {
                onlyDownloadCheckEdit.Visible = false;
                onlyDownloadCheckEdit.Checked = false;
                downloadToFolderTextEdit.Visible = false;
                downloadToFolderTextEdit.Text = null;
            }
        }

        /// <summary>
        /// Turns the wizard selections into the worker argument and starts
        /// processingBackgroundWorker. Its type follows the selected content entry: import builds
        /// an ImportWorkerInformation, everything else builds a WebProjectCreateInformation. It
        /// must be called on the UI thread after a real layout is selected.
        /// </summary>
        private void process()
        {
            // The cast is valid because buttonNext_Click returns early for the MoreLayoutsInfo
            // tile.
            var theLayout = ((LayoutInfo)layoutSelectControl.GetSelectedLayout()).Layout;

            // An empty-content entry has a wrapper but no content file, so branch is null for it
            // as well as for a missing wrapper.
            var bci = (BranchContentFileWrapper) branchesListView1.GetSelectedItemIntelligent().Tag;
            var branch = bci == null ? null : bci.BranchContentFile;
            var type = bci == null ? BranchContentFileType.Regular : bci.Type;

            // The variant may be null when the layout has no variants, which DoUpdateUI allows on
            // the layout page.
            var vi = (VariantInfo)layoutSelectControl.GetSelectedVariant();
            var theLayoutVariant = vi == null ? null : vi.Tag as LayoutVariant;

            if (type == BranchContentFileType.Import)
            {
                var sourceText = importSourceLocationTextEdit.Text.Trim();

                // The source is kept as typed only when it is a file path naming an existing
                // directory; anything else is normalised as a web address. Unless download-only
                // applies with a folder entered, the files go to a new temporary folder named with
                // a fresh GUID, so runs never share a folder.
                var wii = new ImportWorkerInformation
                    {
                        SourceUrl = 
                            ProducerFileHelper.IsFilePath(sourceText) && ZlpIOHelper.DirectoryExists(sourceText) ? 
                                sourceText : WwwHelper.MakeRealWwwAddress(sourceText),
                        DownloadOnlyNoImport = _advancedPanelVisible && onlyDownloadCheckEdit.Checked,
                        DownloadToFolderPath = 
                            onlyDownloadCheckEdit.Checked && !string.IsNullOrEmpty(downloadToFolderTextEdit.Text.Trim()) && _advancedPanelVisible ?
                                WebProjectImportController.MakeValidFolderName(downloadToFolderTextEdit.Text.Trim(), sourceText) :
                                    ZlpPathHelper.Combine(Path.GetTempPath(), "zp-import-" + Guid.NewGuid()),
                        Layout = theLayout,
                        Variant = theLayoutVariant
                    };

                // Clears any stage text from an earlier run, records the start, and ticks once
                // immediately. timer1_Tick shows nothing until more than one second has passed.
                _stageText = string.Empty;
                _startedTime = DateTime.Now;
                timer1.Start();
                timer1_Tick(null, null);

                // A proxy connection is only ensured for layouts marked as downloaded.
                if (theLayout.Configuration.WasDownloaded)
                {
                    ProxyEnsurer.EnsureProxyConnected(true);
                }

                // _isImport and _handle are set before RunWorkerAsync because DoWork reads both on
                // the worker thread.
                _isImport = true;
                _handle = Handle;
                processingBackgroundWorker.RunWorkerAsync(wii);
            }
            else
            {
                // The create path carries the trimmed title, the content file (null for empty
                // content), the layout and the variant.
                var wii = new WebProjectCreateInformation
                    {
                        GlobalFolderEnvironment = AppHost.MainHost.Instance,
                        WebName = titleTextEdit.Text.Trim(),
                        Branch = branch,
                        Layout = theLayout,
                        Variant = theLayoutVariant
                    };

                _isImport = false;
                _handle = Handle;
                processingBackgroundWorker.RunWorkerAsync(wii);
            }
        }

        /// <summary>
        /// Fills the content list lazily the first time that page is about to show. If the list
        /// holds exactly one entry, it selects it and jumps to the title page instead.
        /// </summary>
        private void tabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // jump "Content" page? Only 1 Branch?
            if (e.Page == contentTabPage)
            {
                checkFillBranches();
                if (branchesListView1.ItemCount == 1)
                {
                    branchesListView1.SelectedIndex = 0;
                    tabControl.SelectedTabPage = titleAndLogoTabPage;
                }
            }

            // Refreshes before the change completes; tabControl_SelectedPageChanged refreshes
            // again afterwards.
            PerformUpdateUI();
        }

        /// <summary>
        /// After a page change it refreshes the UI, focuses the page's main input, and widens or
        /// restores the Next button.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            PerformUpdateUI();

            var selectedTabPage = tabControl.SelectedTabPage;

            if (selectedTabPage == layoutTabPage)
            {
                layoutSelectControl.SelectAndFocus();
            }
            else if (selectedTabPage == contentTabPage)
            {
                branchesListView1.Focus();
            }
            else if (selectedTabPage == titleAndLogoTabPage)
            {
                titleTextEdit.Focus();
            }
            else if (selectedTabPage == importSettingsTabPage)
            {
                importSourceLocationTextEdit.Focus();
                // Places the caret after the existing text, such as the restored source, so typing
                // appends to it.
                importSourceLocationTextEdit.Select(importSourceLocationTextEdit.Text.Length, 0);
            }

            // On the title and import pages Next is doubled in width and both buttons shift left
            // by the original width. With width 93, Next moves from 837 to 744 at width 186, and
            // Back from 739 to 646. The values are computed from the captured originals, so moving
            // between these two pages never widens twice.
            if (e.Page == titleAndLogoTabPage || e.Page == importSettingsTabPage)
            {
                var increase = _initialButtonNextWidth;

                SuspendLayout();

                buttonBack.Left = _initialButtonBackLeft - increase;
                buttonNext.Left = _initialButtonNextLeft - increase;
                buttonNext.Width = _initialButtonNextWidth + increase;

                ResumeLayout();
            }
            else if (e.PrevPage == titleAndLogoTabPage || e.PrevPage == importSettingsTabPage)
            {
                // Leaving either widened page restores the original geometry.
                SuspendLayout();

                buttonBack.Left = _initialButtonBackLeft;
                buttonNext.Width = _initialButtonNextWidth;
                buttonNext.Left = _initialButtonNextLeft;

                ResumeLayout();
            }
        }

        /// <summary>
        /// Base lists are filled first, then the layout tiles.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            checkFillLayouts();
        }

        /// <summary>
        /// Builds the layout tiles only once, while the control is empty. The tiles are sorted and
        /// deduplicated, then a trailing "more layouts" tile is added.
        /// </summary>
        private void checkFillLayouts()
        {
            if (layoutSelectControl.ElementCount <= 0)
            {
                // Collects layouts from every layout folder except those with SharedLayout scope.
                var layouts =
                    LayoutSelectionController.GetAllLayouts(
                            AppHost.MainHost.Instance.FolderScopeSearchHelper.GetFolders(FolderKind.Layout))
                        .Where(l => l.Scope != FolderScope.SharedLayout)
                        .ToList();

                // The list is re-sorted only when the user lacks the Express or the Business
                // feature. It is sorted by the layout's license tier value ascending, then by
                // ordinal name; otherwise the source order is kept.
                if (!LicenseManager.Instance.HasFeature(FeatureTypes.Express) || !LicenseManager.Instance.HasFeature(FeatureTypes.Business))
                {
                    layouts.Sort((x, y) =>
                    {
                        var sx = x.Configuration.MinLic;
                        var sy = y.Configuration.MinLic;

                        if (sx == sy)
                        {
                            var nx = x.Name;
                            var ny = y.Name;
                            return string.Compare(nx, ny, StringComparison.Ordinal);
                        }

                        return sx.CompareTo(sy);
                    });
                }

                var res = new List<BaseLayoutInfo>();

                // Holds lower-cased folder names and display names. A layout is skipped when
                // either of its names was already taken by an earlier one. Example: with folder
                // "shop" accepted, a later layout named "Shop" in folder "Shop2" is dropped.
                // Because of the sort above, the earlier one wins.
                var allLayoutNames = new HashSet<string>();

                foreach (var layout in layouts)
                {
                    var test1 = layout.FolderName.ToLowerInvariant();
                    var test2 = layout.Name.ToLowerInvariant();

                    if (!allLayoutNames.Contains(test1) && !allLayoutNames.Contains(test2))
                    {
                        allLayoutNames.Add(test1);
                        allLayoutNames.Add(test2);

                        // The overlay is assigned again here from the same license rule that the
                        // LayoutInfo constructor already applied.
                        var layoutInfo = new LayoutInfo(layout)
                        {
                            Text = layout.Name,
                            OverlayImage = getBanderoleImage(layout.Configuration.MinLic)
                        };

                        // The variants are attached now so the selection control can show them
                        // without loading them again.
                        layoutInfo.VariantInfos = getVariantInfos(layoutInfo);

                        res.Add(layoutInfo);
                    }
                }

                // The "more layouts" tile always comes last, after the real layouts.
                res.Add(new MoreLayoutsInfo(LayoutDesignerResourcesHolder.CustomLayoutLargeBanner));

                layoutSelectControl.AddLayouts(res.ToArray());
            }
        }

        /// <summary>
        /// Reads a layout's variants in a search context built from the main host and its current
        /// web project. It keeps only globally scoped ones and wraps each one. The raw variant goes
        /// into Tag, which process() reads back as a LayoutVariant.
        /// </summary>
        private static BaseVariantInfo[] getVariantInfos(LayoutInfo layoutInfo)
        {
            var scopedLayoutVariantReadController =
                new ScopedVariantReadController(
                    new FolderScopeSearchContext(
                        AppHost.MainHost.Instance,
                        AppHost.MainHost.Instance,
                        AppHost.MainHost.Instance.WebProject));

            return
                scopedLayoutVariantReadController.ReadAllVariants(layoutInfo.Layout)
                    .Where(v => v.Scope == FolderScope.Global)
                    .Select(variant => new VariantInfo(layoutInfo, variant)
                        {
                            Color = variant.GuiColor,
                            Tag = variant,
                            Variant = variant,
                            Layout = layoutInfo
                        }).ToList().Cast<BaseVariantInfo>().ToArray();
        }

        /// <summary>
        /// Recomputes the navigation buttons and the header for the current page. The buttons are
        /// first reset to visible, enabled and with their original text, then each page applies its
        /// own rule. A page not listed here throws.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated in the designer, while the application is exiting, or when the
            // update controller rejects this request.
            if (DesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) { return; }

            base.DoUpdateUI(information);

            // The open-project drop-down shows only on the first page of a standalone wizard. On a
            // first start it also needs a previous version to have been found.
            loadDropDownButton.Visible = tabControl.SelectedTabPageIndex == 0 && _isStandalone && (!SeoReleatedStatistics.Instance.IsFirstStart || _hasPreviousNorvoFenVersion);

            buttonBack.Visible = true;
            buttonBack.Enabled = true;
            buttonBack.Text = _initialBackText;

            buttonNext.Visible = true;
            buttonNext.Enabled = true;
            buttonNext.Text = _initialNextText;

            // Enter presses Next on every page.
            AcceptButton = buttonNext;

            if (tabControl.SelectedTabPage == layoutTabPage)
            {
                // Can't go back
                buttonBack.Visible = false;

                // Next needs a chosen variant, unless the chosen layout has no variants at all.
                buttonNext.Enabled = layoutSelectControl.GetSelectedVariant() != null || (layoutSelectControl.GetSelectedLayout() != null && layoutSelectControl.GetSelectedLayout().VariantInfos.Length == 0);

                newWebsiteWizardHeaderControl1.Caption = "Wählen Sie ein Design für Ihre neue Website";
                newWebsiteWizardHeaderControl1.PageIndex = 0;
            }
            else if (tabControl.SelectedTabPage == contentTabPage)
            {
                buttonBack.Visible = true;
                // The selected entry's tag is read by buttonNext_Click, so Next stays disabled
                // until an entry is selected.
                buttonNext.Enabled = branchesListView1.GetSelectedItemIntelligent() != null;

                newWebsiteWizardHeaderControl1.Caption = "Wollen Sie Beispielinhalte einfügen?";
                newWebsiteWizardHeaderControl1.PageIndex = 1;
            }
            else if (tabControl.SelectedTabPage == titleAndLogoTabPage)
            {
                buttonBack.Visible = true;
                // A blank or whitespace-only title blocks starting the creation.
                buttonNext.Enabled = !string.IsNullOrEmpty(titleTextEdit.Text.Trim());
                buttonNext.Text = Resources.NewWebsiteWizardForm_DoUpdateUI_Start;

                newWebsiteWizardHeaderControl1.Caption =
                    "Geben Sie einen Titel für Ihre Website ein";
                newWebsiteWizardHeaderControl1.PageIndex = 2;
            }
            else if (tabControl.SelectedTabPage == importSettingsTabPage)
            {
                buttonBack.Visible = true;

                buttonNext.Text = Resources.NewWebsiteWizardForm_DoUpdateUI_Start;
                var sourceText = importSourceLocationTextEdit.Text.Trim();
                // The source must be a valid web address or an existing local directory, the same
                // test process() uses to decide whether to normalise it.
                var validEnteredWwwAddress = 
                    WwwHelper.IsValidEnteredWwwAddress(sourceText) 
                    || (ProducerFileHelper.IsFilePath(sourceText) && ZlpIOHelper.DirectoryExists(sourceText));

                buttonNext.Enabled = validEnteredWwwAddress;
                if (validEnteredWwwAddress)
                {
                    if (advancedPanel.Visible)
                    {
                        // With the advanced panel open and download-only ticked, the target folder
                        // must already exist.
                        buttonNext.Enabled = !onlyDownloadCheckEdit.Checked || ZlpIOHelper.DirectoryExists(downloadToFolderTextEdit.Text.Trim());
                    }
                }

                downloadToFolderTextEdit.Enabled = onlyDownloadCheckEdit.Checked;

                newWebsiteWizardHeaderControl1.Caption = Resources.NewWebsiteWizardForm_TitleImport;
                // Title and import share header step 2, because either one is the last input page.
                newWebsiteWizardHeaderControl1.PageIndex = 2;
            }
            else if (tabControl.SelectedTabPage == processingTabPage)
            {
                // No navigation while work runs; only the cancel button, if shown, remains.
                buttonBack.Visible = false;
                buttonNext.Visible = false;
                // Once a cancel is pending, the cancel button stays disabled so it cannot be
                // confirmed twice.
                if (_closeOnCancel)
                {
                    cancelButton.Enabled = false;
                }

                newWebsiteWizardHeaderControl1.Caption = Resources.NewWebsiteWizardForm_TitleCreate;
                newWebsiteWizardHeaderControl1.PageIndex = 3;
            }
            else if (tabControl.SelectedTabPage == errorOccurredTabPage)
            {
                // Back returns to the input page, and Next stays visible but disabled.
                buttonBack.Visible = true;
                buttonNext.Enabled = false;
                buttonNext.Visible = true;

                newWebsiteWizardHeaderControl1.Caption = Resources.NewWebsiteWizardForm_TitleError;
                newWebsiteWizardHeaderControl1.PageIndex = 3;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Prepares the form on load. The order matters: the layouts must be filled before focus
        /// moves to the layout control, and the preload worker must start before the content page
        /// can wait on it.
        /// </summary>
        private void NewWebsiteWizardForm_Load(object sender, EventArgs e)
        {
            tabControl.SetPagesBackColor(SkinHelper.NewWebsiteWizardContentBackgroundColor);

            // A standalone wizard centers on the screen; otherwise it centers over its parent.
            if (_isStandalone)
            {
                CenterToScreen();
            }
            else
            {
                CenterToParent();
            }

            // On a first start the open button starts hidden, and the previous-version check runs
            // in the background; its completion refreshes the UI, which may show the button.
            if (SeoReleatedStatistics.Instance.IsFirstStart)
            {
                loadDropDownButton.Visible = false;
                checkPreviousVersionsBackgroundWorker.RunWorkerAsync();
            }

            InitiallyFillLists();
            FillItemToControls();
            // Starts loading the content files. checkFillBranches later waits on _branchesWait for
            // them.
            preLoadBackgroundWorker.RunWorkerAsync();

            layoutTabPage.Select();
            layoutTabPage.Focus();

            layoutSelectControl.SelectAndFocus();

            PerformUpdateUI();


            // Restores the last import source, which FormClosing saves under the same key. The
            // current text is the fallback.
            importSourceLocationTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("importSourceLocationTextEdit.Text", importSourceLocationTextEdit.Text));
        }

        private void branchesListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void branchesListView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #region tab3

        /// <summary>
        /// Runs on the worker thread. It makes sure the shared and the selected layouts are
        /// downloaded, then creates or imports the project and loads the result read-only to send a
        /// notification. Cancellation is checked during the layout download and through the cancel
        /// and progress callbacks, and any exception ends up in RunWorkerCompleted's e.Error.
        /// </summary>
        private void processingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Applies the application culture to this worker thread so texts produced here use the
            // same language as the UI.
            MainHost.Instance.ApplyCulture();

            // Clears both results so ProjectFileOrFolderPath and RunWorkerCompleted never see a
            // previous run's result.
            _webProjectCreateResult = null;
            _webProjectImportResult = null;

            if (_isImport)
            {
                var wii = (ImportWorkerInformation)e.Argument;

                LayoutDownloadController.CheckDownloadSharedLayout(MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly));
                // The cancel check throws when cancellation is pending, which aborts the layout
                // download.
                LayoutDownloadController.CheckDownloadLayout(MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly), wii.Layout, () => CancelHelper.CheckThrowCancel(processingBackgroundWorker));

                var websiteImportController = new WebsiteImportController();

                // Clear-up in helper
                _webProjectImportResult = websiteImportController.Import(new WebProjectImportInformation
                {
                    Variant = wii.Variant,
                    Layout = wii.Layout,
                    SourceUrl = wii.SourceUrl,
                    TempPath = wii.DownloadToFolderPath,
                    DownloadOnlyNoImport = wii.DownloadOnlyNoImport,
                    Cleanup = false,
                    WantCancel = new Cancelable(
                        userState =>
                            processingBackgroundWorker.CancellationPending ? 
                                    CancelMode.RequestCancel : 
                                    CancelMode.None),
                    Progress = new UploadProgressAction(
                        message => processingBackgroundWorker.ReportProgress(0, message)),
                    LayoutDownloader = new LayoutDownloadController(),
                    WidgetDownloader = new WidgetDownloadController(),
                    BackupEnvironment = AppHost.MainHost.Instance,
                    UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade"), 
                    ParentWindowHandle = _handle,
                    Context = AppHost.MainHost.Instance.NewWebProjectContext(),
                    CmsTypeDetected = cmsType =>
                    {
                        // Reacts only to the first detected content-system name that contains the
                        // application's own name, ignoring case. It then asks, on the UI thread,
                        // whether to open an existing project instead of importing.
                        if (!string.IsNullOrEmpty(cmsType) && cmsType.ContainsNoCase("NorvoFen") && !_detectedBefore)
                        {
                            // Set before the prompt so later detections during the same form's
                            // lifetime do not ask again.
                            _detectedBefore = true;

                            FormHelper.SyncOrAsyncInvoke(this, AsyncMode.AsyncAllowSuspend,
                                                         delegate
                                                         {
                                                             if (MainHost.Instance.MessageBoxShow(
                                                                 new MyMessageBoxInformation
                                                                 {
                                                                     Owner = this,
                                                                     Text = 
                                                                         string.Format(
                                                                             "Die ausgewählte Website wurde offensichtlich mit NorvoFen erstellt." +
                                                                             "<br><br>Wenn Sie Ihre Website mit NorvoFen bearbeiten wollen, versuchen Sie das Projekt direkt zu öffnen." +
                                                                             "<br><br>" + 
                                                                             "<href={0}>Hier finden Sie Informationen zur Projektübernahme</href>.",
                                                                             RuntimeAppBaseHost.GetOnlineCommandUrl("projektuebernahme")),
                                                                    AllowHtmlText = MyMessageBoxInformation.AllowHtml.Yes,
                                                                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                                     Buttons = MessageBoxButtons.YesNo,
                                                                     DefaultButton = MessageBoxDefaultButton.Button1,
                                                                     Icon = MessageBoxIcon.Exclamation
                                                                 }.SetButtonText(DialogResult.Yes, "Vorhandenes Projekt öffnen").SetButtonText(DialogResult.No, "Import fortsetzen")) == DialogResult.Yes)
                                                             {
                                                                 // Yes records the wish to open a project and throws
                                                                 // a cancellation exception from the prompt. When the
                                                                 // run ends as cancelled, RunWorkerCompleted sees
                                                                 // _wantOpen and shows the project browser.
                                                                 _wantOpen = true;
                                                                 throw new OperationCanceledException("3472389472389");
                                                             }
                                                         });
                        }
                    }
                });

                // Loads the imported project read-only with every open check forced to succeed,
                // only to pass it to the "projectImported" notification.
                var wp = new WebProject(MainHost.Instance.NewWebProjectContext(), ReadOnlyMode.ReadOnly);
                wp.Events.CheckOpen.Add((s, f) => { f.Success = true; });

                wp.QuickLoad(_webProjectImportResult.ProjectFileOrFolderPath);

                WebNotificationsController.Instance.AsyncNotifyEvent("projectImported", wp);
            }
            else
            {
                var wp = (WebProjectCreateInformation)e.Argument;
                
                LayoutDownloadController.CheckDownloadSharedLayout(MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly));
                LayoutDownloadController.CheckDownloadLayout(MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly), wp.Layout, () => CancelHelper.CheckThrowCancel(processingBackgroundWorker));

                // Creation reports progress through this action. Each call first checks
                // cancellation, which is how a pending cancel stops creation, and forwards only
                // non-empty messages.
                var wpc = new WebProjectCreateContext
                {
                    Context = AppHost.MainHost.Instance.NewWebProjectContext(),
                    ProgressAction = new CreateProgressAction(msg =>
                                                        {
                                                            CancelHelper.CheckThrowCancel(
                                                                processingBackgroundWorker);

                                                            if (!string.IsNullOrEmpty(msg))
                                                            {
                                                                processingBackgroundWorker.
                                                                    ReportProgress(
                                                                        0, msg);
                                                            }
                                                        }),
                    UpgradeModuleDownloader =
                        () => DynamicModulesHelper.CheckAndDownloadModule("upgrade"),
                    LayoutDownloader =
                        new LayoutDownloadController(),
                    WidgetDownloader =
                        new WidgetDownloadController(),
                    BackupEnvironment = AppHost.MainHost.Instance,
                    ParentWindowHandle = _handle
                };

                _webProjectCreateResult =
                    new WebProjectCreationController(wpc).CreateProject(
                        wp);

                // Loads the new project read-only in the same context that created it, only for
                // the "projectCreated" notification.
                var webProject = new WebProject(wpc.Context, ReadOnlyMode.ReadOnly);
                webProject.Events.CheckOpen.Add((s, f) => { f.Success = true; });
                webProject.QuickLoad(_webProjectCreateResult.ProjectFileOrFolderPath);

                WebNotificationsController.Instance.AsyncNotifyEvent("projectCreated", webProject);
            }
        }

        /// <summary>
        /// Only import notifications are used. A notification with a stage text updates the stage
        /// description and the stage counter, which timer1_Tick displays; one with only a progress
        /// text changes nothing. Create messages, being strings, are ignored here.
        /// </summary>
        private void processingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_isImport)
            {
                var notifyInfo = e.UserState as NotifyInfo;
                if (notifyInfo != null)
                {
                    if (!string.IsNullOrEmpty(notifyInfo.ProgressText) || !string.IsNullOrEmpty(notifyInfo.StageText))
                    {
                        if (!string.IsNullOrEmpty(notifyInfo.StageText))
                        {
                            _stageText = notifyInfo.StageText;
                            _stageOf =
                                string.Format(Resources.XOfY,
                                    notifyInfo.Stage, notifyInfo.OfStage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends a run on the UI thread. A cancellation, a cancellation exception, or a confirmed
        /// cancel closes the wizard with Cancel, unless the user asked to open an existing project.
        /// An error shows the error page, and a success closes with OK after loading the project
        /// when standalone.
        /// </summary>
        private void processingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stops the elapsed-time display for every outcome.
            timer1.Stop();

            if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error) || _closeOnCancel)
            {
                // After choosing to open an existing project, the browser is shown. The wizard
                // closes here only if nothing was opened, because performOpen closes it itself
                // after a successful load.
                if (_wantOpen)
                {
                    if (!browseAndOpenProject())
                    {
                        DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else
            {
                if (e.Error != null)
                {
                    // The error is unwrapped once for the details dialog and again for the cleaned
                    // message shown on the error page.
                    _exception = ExceptionHelper.CheckUnwindAutomatially(e.Error);
                    errorTextMemoEdit.Text = ExceptionHelper.CleanupSoapExceptionMessage(ExceptionHelper.CheckUnwindAutomatially(e.Error));

                    tabControl.SelectedTabPage = errorOccurredTabPage;

                    PerformUpdateUI();
                }
                else
                {
                    // Standalone wizards open the result directly. A download-only import has no
                    // project to open.
                    if (_isStandalone && !WasImportAndOnlyDownload)
                    {
                        // With no import result the run was a creation, so its result is used.
                        var webPath = _webProjectImportResult == null ? _webProjectCreateResult.ProjectFileOrFolderPath : _webProjectImportResult.ProjectFileOrFolderPath;
                        _loadProject(AppHost.MainHost.Instance.ApplicationContext.MainForm, webPath);
                    }

                    // OK tells the caller a project was created or imported;
                    // ProjectFileOrFolderPath then gives its path.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// Asks a running processing worker to cancel. With wait it pumps messages every 200 ms
        /// until the worker stops and returns false. Without wait it returns true at once, meaning
        /// a cancel was requested and the worker is still running. An idle worker returns false.
        /// </summary>
        private bool checkStopImportBackgroundWorker(bool wait)
        {
            if (processingBackgroundWorker.IsBusy)
            {
                processingBackgroundWorker.CancelAsync();

                if (wait)
                {
                    while (processingBackgroundWorker.IsBusy)
                    {
                        Thread.Sleep(200);
                        Application.DoEvents();
                    }

                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set on the UI thread by the "open existing project" answer and read by
        /// RunWorkerCompleted.
        /// </summary>
        private bool _wantOpen;
        /// <summary>
        /// Limits the "open existing project" prompt to once per form instance.
        /// </summary>
        private bool _detectedBefore;

        /// <summary>
        /// A user close while either worker is busy is refused, going through the cancel
        /// confirmation if the cancel button is showing. Other close reasons cancel both workers
        /// and pump messages until they stop. Afterwards the wait handle is closed, a finished
        /// download-only import opens its folder, and the import source is saved.
        /// </summary>
        private void NewWebsiteWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (
                (processingBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing)
                || (checkPreviousVersionsBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing))
            {
                // Passing null arguments is fine, because the handler reads only its own fields
                // and controls.
                if (cancelButton.Visible) { cancelButton_Click(null, null); }
                e.Cancel = true;
                return;
            }

            // Reached only for closes not started by the user, such as a shutdown, where blocking
            // the close is not an option.
            if (processingBackgroundWorker.IsBusy)
            {
                processingBackgroundWorker.CancelAsync();

                while (processingBackgroundWorker.IsBusy)
                {
                    Thread.Sleep(500);
                    Thread.Sleep(0);

                    Application.DoEvents();
                }
            }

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


            // Closed only after the processing and version-check workers have stopped.
            _branchesWait.Close();

            // After a successful download-only import the shell opens the folder the files went
            // to.
            if (DialogResult == DialogResult.OK && _isImport && _webProjectImportResult != null && _webProjectImportResult.DownloadOnlyNoImport && ZlpIOHelper.DirectoryExists(_webProjectImportResult.DownloadedToFolderPath))
            {
                Process.Start(_webProjectImportResult.DownloadedToFolderPath);
            }

            // Saved trimmed; Load restores it under the same key.
            PersistanceHelper.SaveValue("importSourceLocationTextEdit.Text", importSourceLocationTextEdit.Text.Trim());
        }

        #endregion tab3

        #region branches

        /// <summary>
        /// Fills the content list once. It waits at most 5000 ms for the preload, then adds the
        /// empty-content and import entries, then one regular entry per loaded content file. If the
        /// preload is late or failed, only the two fixed entries appear, and the list is not
        /// refilled because it is no longer empty.
        /// </summary>
        private void checkFillBranches()
        {
            if (branchesListView1.Items.Count <= 0)
            {
                var bcfws = new List<BranchContentFileWrapper>();

                _branchesWait.SafeWaitOne(5000);

                bcfws.Add(new BranchContentFileWrapper(BranchContentFileType.NoContent, null));
                bcfws.Add(new BranchContentFileWrapper(BranchContentFileType.Import, null));

                if (_branchContentFiles != null && _branchContentFiles.Count > 0)
                {
                    bcfws.AddRange(from branch in _branchContentFiles
                                   select new BranchContentFileWrapper(BranchContentFileType.Regular, branch));
                }

                branchesListView1.IntelligentAddItems(
                    (from i in bcfws
                     select new BranchListItemInfo { Tag = i, Text = i.ToString(), Image = doGetImage(i) }).
                        ToArray());

                // Preselects the first entry, the empty-content one, so Next is enabled on this
                // page right away.
                if (branchesListView1.Items.Count >= 1)
                {
                    branchesListView1.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Gives a regular entry its content file's list image only when that image is exactly 32
        /// by 32; otherwise the entry has no image. Empty-content and import entries use fixed
        /// images, null input gives null, and any other type throws.
        /// </summary>
        private static Image doGetImage(BranchContentFileWrapper branchInfo)
        {
            if (branchInfo == null) { return null; }

            if (branchInfo.Type == BranchContentFileType.Regular)
            {
                var bitmap = branchInfo.BranchContentFile == null ? null : branchInfo.BranchContentFile.ListImage;

                if (bitmap != null && bitmap.Width == 32 && bitmap.Height == 32)
                {
                    return bitmap;
                }

                return null;
            }

            switch (branchInfo.Type)
            {
                case BranchContentFileType.NoContent:
                    return WebsiteGenerationResourcesHolder.BranchEmpty;

                case BranchContentFileType.Import:
                    return WebsiteGenerationResourcesHolder.BranchImport;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion branches

        #region preload

        /// <summary>
        /// Runs on its own thread. The finally block signals _branchesWait even when loading
        /// throws, so checkFillBranches does not wait out its timeout; after a failure
        /// _branchContentFiles stays null.
        /// </summary>
        private void preLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();

            try
            {
                var bcc = new BranchContentController(AppHost.MainHost.Instance);
                _branchContentFiles = bcc.GetAllContentFiles();
            }
            finally
            {
                _branchesWait.Set();
            }
        }

        #endregion preload

        #region error handling

        private void titleTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Shows the full trace of the last run's error in a text dialog.
        /// </summary>
        private void mySimpleButton1_Click(object sender, EventArgs e)
        {
            using (var textBoxForm = new TextBoxForm(Logger.MakeTraceMessage(_exception), Resources.SR_ErrorMessage, 0))
            {
                textBoxForm.ShowDialog(this);
            }
        }
        #endregion error handling

        private void buttonBrowse_ItemClick(object sender, ItemClickEventArgs e)
        {
            browseAndOpenProject();
        }

        /// <summary>
        /// Returns true only if a folder was chosen and performOpen accepted it as a web project
        /// path. A false result lets RunWorkerCompleted close the wizard itself.
        /// </summary>
        private bool browseAndOpenProject()
        {
            var startPath = AppHost.MainHost.Instance.FolderStorageManager.ProjectsFolder.FullName;

            var swph = new SelectWebProjectHelper(this, startPath);
            return swph.ShowDialog() == DialogResult.OK && performOpen(new ZlpFileOrDirectoryInfo(swph.FolderPath));
        }

        /// <summary>
        /// A path that exists and is a valid web project goes to the loader, and true is returned
        /// whether or not loading succeeded. The wizard closes with Cancel only when loading
        /// succeeded, because OK is reserved for created or imported projects. Any other path shows
        /// a warning and returns false.
        /// </summary>
        private bool performOpen(ZlpFileOrDirectoryInfo fp)
        {
            if (fp.Exists && new WebProjectHelper().IsValidWebPath(fp))
            {
                if (_loadProject(AppHost.MainHost.Instance.ApplicationContext.MainForm, fp))
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                return true;
            }

            AppHost.MainHost.Instance.MessageBoxShow(this,
                                                   Resources.WelcomeForm_performOpen_NotFound, RuntimeBaseConfiguration.ApplicationTitle,
                                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// The menu starts with only the browse item. On the first popup, one item per recently
        /// used path is appended, the first of them starting a group.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            if (popupMenu1.ItemLinks.Count <= 1)
            {
                var path = AppHost.MainHost.Instance.MruController.MruFilePaths;
                var z = 0;
                foreach (var f in path)
                {
                    // A per-iteration copy of the path, captured by the click handler below.
                    var fp = f;
                    var buttonRecentHelp = new BarButtonItem {Caption = ZlpPathHelper.GetFileNameFromFilePath(f), Tag = f};
                    buttonRecentHelp.ItemClick += (a, b) =>
                                                      {
                                                          // A recent path that cannot be opened is removed
                                                          // from the list of recent paths. All appended items
                                                          // are then removed, so the next popup rebuilds the
                                                          // menu from the updated list.
                                                          if (!performOpen(new ZlpFileOrDirectoryInfo(fp)))
                                                          {
                                                              AppHost.MainHost.Instance.MruController.RemoveMruFilePath(new ZlpFileOrDirectoryInfo(fp));
                                                              while (popupMenu1.ItemLinks.Count > 1)
                                                              {
                                                                  popupMenu1.ItemLinks.RemoveAt(1);
                                                              }
                                                          }
                                                      };

                    var l = popupMenu1.ItemLinks.Add(buttonRecentHelp);
                    if (z == 0)
                    {
                        l.BeginGroup = true;
                    }
                    z += 1;
                }
            }
        }

        /// <summary>
        /// Once the form is visible, the splash screen is hidden and first-start steps run. A
        /// standalone wizard also checks the script registration. The "newWebsiteWizardShown" event
        /// is sent with the host's current web project, and focus goes back to the layout control.
        /// </summary>
        private void NewWebsiteWizardForm_Shown(object sender, EventArgs e)
        {
            SplashScreenHider.HideSplashScreen();

            var wizard = new FirstStartPerformer();
            wizard.Perform();

            if (_isStandalone)
            {
                ScriptRegistrationErrorController.HighLevelCheckAndRepairBrokenVBScriptRegistration();
            }

            WebNotificationsController.Instance.AsyncNotifyEvent("newWebsiteWizardShown", AppHost.MainHost.Instance.WebProject);

            layoutSelectControl.SelectAndFocus();
        }

        /// <summary>
        /// A double-click acts as Next only when the refreshed state enables it, so the page's
        /// checks still apply.
        /// </summary>
        private void branchesListView1_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (buttonNext.Enabled)
            {
                buttonNext.PerformClick();
            }
        }

        private void branchesListView2_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (buttonNext.Enabled)
            {
                buttonNext.PerformClick();
            }
        }

        /// <summary>
        /// Runs on its own thread. The cancellation flag is passed in as a predicate, so
        /// FormClosing's CancelAsync can stop the check.
        /// </summary>
        private void checkPreviousVersionsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();

            var ver = new PreviousVersionChecker();
            _hasPreviousNorvoFenVersion = ver.CheckForPreviousVersions(() => checkPreviousVersionsBackgroundWorker.CancellationPending);
        }

        /// <summary>
        /// The refresh can reveal the open button once a previous version was found.
        /// </summary>
        private void checkPreviousVersionsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Runs every 500 ms while processing and shows nothing during the first second. The text
        /// is then the formatted elapsed time, followed by the stage description and, when known,
        /// the stage counter in brackets, e.g. "&lt;elapsed&gt; – &lt;stage&gt; (&lt;counter&gt;)".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var timeDelta = DateTime.Now - _startedTime;
            if (timeDelta.TotalSeconds > 1)
            {
                var prefix = WebProjectImportController.formatDelta(timeDelta);
                string text;
                if (string.IsNullOrEmpty(_stageText))
                {
                    text = prefix;
                }
                else
                {
                    text = string.IsNullOrEmpty(_stageOf) ?
                        string.Format("{0} – {1}", prefix, _stageText) :
                        string.Format("{0} – {1} ({2})", prefix, _stageText, _stageOf);
                }

                myLargeLabelControl3.Text = text;
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so a click would close the dialog; setting it to
        /// None keeps the form open. Confirmation is asked only if no cancel is pending. When the
        /// user confirms and the worker is still running, the cancel is marked pending and
        /// RunWorkerCompleted closes the form. If the user confirms but the worker is idle, the
        /// Cancel result stays and the form closes.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (cancelButton.Enabled)
            {
                if (!_closeOnCancel && MainHost.Instance.MessageBoxShow(this,
                                            Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                                            RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                    DialogResult.Yes)
                {
                    if (checkStopImportBackgroundWorker(false))
                    {
                        _closeOnCancel = true;
                        DialogResult = DialogResult.None;
                        cancelButton.Enabled = false;
                    }
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
        }

        /// <summary>
        /// The selection control asks for a refresh whenever the chosen layout or variant changes.
        /// </summary>
        private void layoutSelectControl_NeedUpdateUI(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// A double-click on a tile acts as Next only when the refreshed state enables it.
        /// </summary>
        private void layoutSelectControl_LayoutOrVariantDoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (buttonNext.Enabled)
            {
                buttonNext.PerformClick();
            }
        }

        /// <summary>
        /// A double-click on the hint fills in a default title if none is set and then proceeds as
        /// Next would.
        /// </summary>
        private void myLargeLabelControl1_DoubleClick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(titleTextEdit.Text))
            {
                titleTextEdit.Text = "Meine Website";
            }

            PerformUpdateUI();
            if (buttonNext.Enabled)
            {
                buttonNext.PerformClick();
            }
        }

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the components container, which owns the timer, popup menu and bar manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewWebsiteWizardForm));
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.loadDropDownButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.popupMenu1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.buttonBrowse = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNext = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.cancelButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonBack = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.layoutTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.layoutSelectControl = new NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Frontend.CombinedLargeLayoutSelectionControl();
            this.contentTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.branchesListView1 = new NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection.MyBranchListBoxControl();
            this.branchesListView2 = new NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection.MyBranchListBoxControl();
            this.titleAndLogoTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myLargeLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.titleTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large.MyLargeTextEdit();
            this.importSettingsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.buttonAdvanced = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            this.advancedPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.importFromLocalDirectory = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.onlyDownloadCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.downloadToFolderTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.importSourceLocationTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large.MyLargeTextEdit();
            this.processingTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myLoadingBigPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightBigPictureBox();
            this.myLargeLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.errorOccurredTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.mySimpleButton1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.errorTextMemoEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            this.myLargeLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.processingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.preLoadBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.checkPreviousVersionsBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.newWebsiteWizardHeaderControl1 = new NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.NewWebsiteWizardHeaderControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.layoutTabPage.SuspendLayout();
            this.contentTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.branchesListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchesListView2)).BeginInit();
            this.titleAndLogoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextEdit.Properties)).BeginInit();
            this.importSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdvanced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advancedPanel)).BeginInit();
            this.advancedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onlyDownloadCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importSourceLocationTextEdit.Properties)).BeginInit();
            this.processingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLoadingBigPictureBox1)).BeginInit();
            this.errorOccurredTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.loadDropDownButton);
            this.formBottomPanel1.Controls.Add(this.buttonNext);
            this.formBottomPanel1.Controls.Add(this.cancelButton);
            this.formBottomPanel1.Controls.Add(this.buttonBack);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 638);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(944, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // loadDropDownButton
            // 
            this.loadDropDownButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.loadDropDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadDropDownButton.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loadDropDownButton.Appearance.Options.UseFont = true;
            this.loadDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.loadDropDownButton.DropDownControl = this.popupMenu1;
            this.loadDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("loadDropDownButton.Image")));
            this.loadDropDownButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.loadDropDownButton.Location = new System.Drawing.Point(12, 9);
            this.loadDropDownButton.Name = "loadDropDownButton";
            this.loadDropDownButton.Size = new System.Drawing.Size(93, 28);
            this.loadDropDownButton.TabIndex = 3;
            this.loadDropDownButton.Text = "Öffnen";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonBrowse)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Caption = "Durchsuchen";
            this.buttonBrowse.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonBrowse.Glyph")));
            this.buttonBrowse.Id = 0;
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonBrowse_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonBrowse,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(944, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 682);
            this.barDockControlBottom.Size = new System.Drawing.Size(944, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 682);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(944, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 682);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Website 1";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Website 2";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Website 3";
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // buttonNext
            // 
            this.buttonNext.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.buttonNext.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNext.Appearance.Options.UseFont = true;
            this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
            this.buttonNext.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonNext.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNext.InternalImageOffset = new System.Drawing.Point(-8, 0);
            this.buttonNext.Location = new System.Drawing.Point(837, 8);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(93, 28);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = "Weiter";
            this.buttonNext.WantDrawFocusRectangle = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.cancelButton.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.cancelButton.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.cancelButton.Location = new System.Drawing.Point(443, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(93, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.Visible = false;
            this.cancelButton.WantDrawFocusRectangle = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.buttonBack.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonBack.Appearance.Options.UseFont = true;
            this.buttonBack.Image = ((System.Drawing.Image)(resources.GetObject("buttonBack.Image")));
            this.buttonBack.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonBack.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonBack.InternalImageOffset = new System.Drawing.Point(8, 0);
            this.buttonBack.Location = new System.Drawing.Point(739, 8);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(93, 28);
            this.buttonBack.TabIndex = 0;
            this.buttonBack.Text = "Zurück";
            this.buttonBack.WantDrawFocusRectangle = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.layoutTabPage;
            this.tabControl.Size = new System.Drawing.Size(944, 542);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.layoutTabPage,
            this.contentTabPage,
            this.titleAndLogoTabPage,
            this.importSettingsTabPage,
            this.processingTabPage,
            this.errorOccurredTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
            // 
            // layoutTabPage
            // 
            this.layoutTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.layoutTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.layoutTabPage.Controls.Add(this.layoutSelectControl);
            this.layoutTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.layoutTabPage.Name = "layoutTabPage";
            this.layoutTabPage.Size = new System.Drawing.Size(944, 542);
            // 
            // layoutSelectControl
            // 
            this.layoutSelectControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutSelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.layoutSelectControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.layoutSelectControl.Appearance.Options.UseBackColor = true;
            this.layoutSelectControl.Appearance.Options.UseFont = true;
            this.layoutSelectControl.AutoScrollPositionX = 0;
            this.layoutSelectControl.Location = new System.Drawing.Point(25, 38);
            this.layoutSelectControl.Margin = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.layoutSelectControl.Name = "layoutSelectControl";
            this.layoutSelectControl.Size = new System.Drawing.Size(894, 448);
            this.layoutSelectControl.TabIndex = 0;
            this.layoutSelectControl.NeedUpdateUI += new System.EventHandler(this.layoutSelectControl_NeedUpdateUI);
            this.layoutSelectControl.LayoutOrVariantDoubleClick += new System.EventHandler(this.layoutSelectControl_LayoutOrVariantDoubleClick);
            // 
            // contentTabPage
            // 
            this.contentTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.contentTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.contentTabPage.Controls.Add(this.branchesListView1);
            this.contentTabPage.Controls.Add(this.branchesListView2);
            this.contentTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.contentTabPage.Name = "contentTabPage";
            this.contentTabPage.Size = new System.Drawing.Size(944, 542);
            this.contentTabPage.Text = "Struktur";
            // 
            // branchesListView1
            // 
            this.branchesListView1.IsAutoConnectMaster = true;
            this.branchesListView1.Location = new System.Drawing.Point(12, 12);
            this.branchesListView1.Name = "branchesListView1";
            this.branchesListView1.Size = new System.Drawing.Size(454, 521);
            this.branchesListView1.TabIndex = 0;
            this.branchesListView1.SelectedIndexChanged += new System.EventHandler(this.branchesListView1_SelectedIndexChanged);
            this.branchesListView1.DoubleClick += new System.EventHandler(this.branchesListView1_DoubleClick);
            // 
            // branchesListView2
            // 
            this.branchesListView2.IsAutoConnectMaster = false;
            this.branchesListView2.Location = new System.Drawing.Point(478, 12);
            this.branchesListView2.Name = "branchesListView2";
            this.branchesListView2.Size = new System.Drawing.Size(454, 523);
            this.branchesListView2.TabIndex = 1;
            this.branchesListView2.SelectedIndexChanged += new System.EventHandler(this.branchesListView2_SelectedIndexChanged);
            this.branchesListView2.DoubleClick += new System.EventHandler(this.branchesListView2_DoubleClick);
            // 
            // titleAndLogoTabPage
            // 
            this.titleAndLogoTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.titleAndLogoTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.titleAndLogoTabPage.Controls.Add(this.myLargeLabelControl1);
            this.titleAndLogoTabPage.Controls.Add(this.titleTextEdit);
            this.titleAndLogoTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.titleAndLogoTabPage.Name = "titleAndLogoTabPage";
            this.titleAndLogoTabPage.Size = new System.Drawing.Size(944, 542);
            this.titleAndLogoTabPage.Text = "Titel";
            // 
            // myLargeLabelControl1
            // 
            this.myLargeLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLargeLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLargeLabelControl1.IsGrayed = true;
            this.myLargeLabelControl1.Location = new System.Drawing.Point(352, 264);
            this.myLargeLabelControl1.Name = "myLargeLabelControl1";
            this.myLargeLabelControl1.Size = new System.Drawing.Size(233, 13);
            this.myLargeLabelControl1.TabIndex = 3;
            this.myLargeLabelControl1.Text = "(Sie können den Titel später jederzeit ändern)";
            this.myLargeLabelControl1.DoubleClick += new System.EventHandler(this.myLargeLabelControl1_DoubleClick);
            // 
            // titleTextEdit
            // 
            this.titleTextEdit.CueText = "Titel Ihrer Website";
            this.titleTextEdit.Location = new System.Drawing.Point(282, 215);
            this.titleTextEdit.MenuManager = this.barManager1;
            this.titleTextEdit.Name = "titleTextEdit";
            this.titleTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.titleTextEdit.Properties.Appearance.Options.UseFont = true;
            this.titleTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.titleTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.titleTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.titleTextEdit.Properties.AutoHeight = false;
            this.titleTextEdit.Properties.NullValuePrompt = null;
            this.titleTextEdit.Size = new System.Drawing.Size(380, 43);
            this.titleTextEdit.TabIndex = 2;
            this.titleTextEdit.EditValueChanged += new System.EventHandler(this.titleTextEdit_EditValueChanged);
            // 
            // importSettingsTabPage
            // 
            this.importSettingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.importSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.importSettingsTabPage.Controls.Add(this.buttonAdvanced);
            this.importSettingsTabPage.Controls.Add(this.advancedPanel);
            this.importSettingsTabPage.Controls.Add(this.importSourceLocationTextEdit);
            this.importSettingsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.importSettingsTabPage.Name = "importSettingsTabPage";
            this.importSettingsTabPage.Size = new System.Drawing.Size(944, 542);
            this.importSettingsTabPage.Text = "Import";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.AllowAutoWidth = true;
            this.buttonAdvanced.CausesValidation = false;
            this.buttonAdvanced.EditValue = "Erweitert";
            this.buttonAdvanced.HoverColor = System.Drawing.Color.Empty;
            this.buttonAdvanced.Location = new System.Drawing.Point(158, 537);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Properties.AllowFocused = false;
            this.buttonAdvanced.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonAdvanced.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonAdvanced.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAdvanced.Properties.Appearance.Options.UseBackColor = true;
            this.buttonAdvanced.Properties.Appearance.Options.UseFont = true;
            this.buttonAdvanced.Properties.Appearance.Options.UseForeColor = true;
            this.buttonAdvanced.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonAdvanced.Properties.ReadOnly = true;
            this.buttonAdvanced.Size = new System.Drawing.Size(65, 24);
            this.buttonAdvanced.TabIndex = 6;
            this.buttonAdvanced.TabStop = false;
            this.buttonAdvanced.Visible = false;
            this.buttonAdvanced.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonAdvanced_OpenLink);
            // 
            // advancedPanel
            // 
            this.advancedPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.advancedPanel.Appearance.Options.UseBackColor = true;
            this.advancedPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.advancedPanel.Controls.Add(this.importFromLocalDirectory);
            this.advancedPanel.Controls.Add(this.onlyDownloadCheckEdit);
            this.advancedPanel.Controls.Add(this.downloadToFolderTextEdit);
            this.advancedPanel.Location = new System.Drawing.Point(282, 282);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(380, 157);
            this.advancedPanel.TabIndex = 5;
            this.advancedPanel.Visible = false;
            // 
            // importFromLocalDirectory
            // 
            this.importFromLocalDirectory.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.importFromLocalDirectory.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.importFromLocalDirectory.Appearance.Options.UseFont = true;
            this.importFromLocalDirectory.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.importFromLocalDirectory.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.importFromLocalDirectory.Location = new System.Drawing.Point(0, 0);
            this.importFromLocalDirectory.Name = "importFromLocalDirectory";
            this.importFromLocalDirectory.Size = new System.Drawing.Size(238, 28);
            this.importFromLocalDirectory.TabIndex = 0;
            this.importFromLocalDirectory.Text = "Aus lokalem Ordner importieren";
            this.importFromLocalDirectory.WantDrawFocusRectangle = true;
            this.importFromLocalDirectory.Click += new System.EventHandler(this.importFromLocalDirectory_Click);
            // 
            // onlyDownloadCheckEdit
            // 
            this.onlyDownloadCheckEdit.Location = new System.Drawing.Point(0, 61);
            this.onlyDownloadCheckEdit.Name = "onlyDownloadCheckEdit";
            this.onlyDownloadCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.onlyDownloadCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.onlyDownloadCheckEdit.Properties.AutoWidth = true;
            this.onlyDownloadCheckEdit.Properties.Caption = "Kein Import, nur Download in Ordner:";
            this.onlyDownloadCheckEdit.Size = new System.Drawing.Size(255, 19);
            this.onlyDownloadCheckEdit.TabIndex = 1;
            this.onlyDownloadCheckEdit.CheckedChanged += new System.EventHandler(this.onlyDownloadCheckEdit_CheckedChanged);
            // 
            // downloadToFolderTextEdit
            // 
            this.downloadToFolderTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadToFolderTextEdit.CueText = null;
            this.downloadToFolderTextEdit.EditValue = "";
            this.downloadToFolderTextEdit.Location = new System.Drawing.Point(1, 87);
            this.downloadToFolderTextEdit.Name = "downloadToFolderTextEdit";
            this.downloadToFolderTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.downloadToFolderTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.downloadToFolderTextEdit.Properties.Appearance.Options.UseFont = true;
            this.downloadToFolderTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.downloadToFolderTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.downloadToFolderTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.downloadToFolderTextEdit.Properties.AutoHeight = false;
            this.downloadToFolderTextEdit.Properties.NullValuePrompt = null;
            this.downloadToFolderTextEdit.Size = new System.Drawing.Size(379, 30);
            this.downloadToFolderTextEdit.TabIndex = 2;
            this.downloadToFolderTextEdit.EditValueChanged += new System.EventHandler(this.downloadToFolderTextEdit_EditValueChanged);
            // 
            // importSourceLocationTextEdit
            // 
            this.importSourceLocationTextEdit.CueText = "www.";
            this.importSourceLocationTextEdit.EditValue = "www.";
            this.importSourceLocationTextEdit.Location = new System.Drawing.Point(282, 215);
            this.importSourceLocationTextEdit.MenuManager = this.barManager1;
            this.importSourceLocationTextEdit.Name = "importSourceLocationTextEdit";
            this.importSourceLocationTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.importSourceLocationTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.importSourceLocationTextEdit.Properties.Appearance.Options.UseFont = true;
            this.importSourceLocationTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.importSourceLocationTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.importSourceLocationTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.importSourceLocationTextEdit.Properties.AutoHeight = false;
            this.importSourceLocationTextEdit.Properties.NullValuePrompt = null;
            this.importSourceLocationTextEdit.Size = new System.Drawing.Size(380, 43);
            this.importSourceLocationTextEdit.TabIndex = 1;
            this.importSourceLocationTextEdit.EditValueChanged += new System.EventHandler(this.importSourceLocationTextEdit_EditValueChanged);
            // 
            // processingTabPage
            // 
            this.processingTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.processingTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.processingTabPage.Controls.Add(this.myLoadingBigPictureBox1);
            this.processingTabPage.Controls.Add(this.myLargeLabelControl3);
            this.processingTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.processingTabPage.Name = "processingTabPage";
            this.processingTabPage.Size = new System.Drawing.Size(944, 542);
            this.processingTabPage.Text = "Fertig";
            // 
            // myLoadingBigPictureBox1
            // 
            this.myLoadingBigPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.myLoadingBigPictureBox1.Location = new System.Drawing.Point(424, 232);
            this.myLoadingBigPictureBox1.Name = "myLoadingBigPictureBox1";
            this.myLoadingBigPictureBox1.Size = new System.Drawing.Size(96, 96);
            this.myLoadingBigPictureBox1.TabIndex = 6;
            this.myLoadingBigPictureBox1.TabStop = false;
            // 
            // myLargeLabelControl3
            // 
            this.myLargeLabelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myLargeLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLargeLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLargeLabelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLargeLabelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.myLargeLabelControl3.IsGrayed = false;
            this.myLargeLabelControl3.Location = new System.Drawing.Point(12, 180);
            this.myLargeLabelControl3.Name = "myLargeLabelControl3";
            this.myLargeLabelControl3.Size = new System.Drawing.Size(920, 28);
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
            this.errorOccurredTabPage.Size = new System.Drawing.Size(944, 542);
            this.errorOccurredTabPage.Text = "Fehler";
            // 
            // mySimpleButton1
            // 
            this.mySimpleButton1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.mySimpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.mySimpleButton1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.mySimpleButton1.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.mySimpleButton1.Location = new System.Drawing.Point(158, 304);
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.Size = new System.Drawing.Size(82, 28);
            this.mySimpleButton1.TabIndex = 11;
            this.mySimpleButton1.Text = "Details";
            this.mySimpleButton1.WantDrawFocusRectangle = true;
            this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
            // 
            // errorTextMemoEdit
            // 
            this.errorTextMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorTextMemoEdit.CueText = null;
            this.errorTextMemoEdit.Location = new System.Drawing.Point(158, 180);
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = null;
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            this.errorTextMemoEdit.Size = new System.Drawing.Size(635, 117);
            this.errorTextMemoEdit.TabIndex = 10;
            // 
            // myLargeLabelControl4
            // 
            this.myLargeLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLargeLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLargeLabelControl4.IsGrayed = false;
            this.myLargeLabelControl4.Location = new System.Drawing.Point(158, 149);
            this.myLargeLabelControl4.Name = "myLargeLabelControl4";
            this.myLargeLabelControl4.Size = new System.Drawing.Size(53, 28);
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
            // preLoadBackgroundWorker
            // 
            this.preLoadBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.preLoadBackgroundWorker_DoWork);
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
            // newWebsiteWizardHeaderControl1
            // 
            this.newWebsiteWizardHeaderControl1.Caption = "";
            this.newWebsiteWizardHeaderControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newWebsiteWizardHeaderControl1.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.newWebsiteWizardHeaderControl1.Location = new System.Drawing.Point(0, 0);
            this.newWebsiteWizardHeaderControl1.Name = "newWebsiteWizardHeaderControl1";
            this.newWebsiteWizardHeaderControl1.PageIndex = 0;
            this.newWebsiteWizardHeaderControl1.Size = new System.Drawing.Size(944, 96);
            this.newWebsiteWizardHeaderControl1.TabIndex = 2;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(944, 682);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.newWebsiteWizardHeaderControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateNewWebsiteWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Neue Website erstellen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewWebsiteWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.NewWebsiteWizardForm_Load);
            this.Shown += new System.EventHandler(this.NewWebsiteWizardForm_Shown);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.layoutTabPage.ResumeLayout(false);
            this.contentTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.branchesListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchesListView2)).EndInit();
            this.titleAndLogoTabPage.ResumeLayout(false);
            this.titleAndLogoTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextEdit.Properties)).EndInit();
            this.importSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdvanced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advancedPanel)).EndInit();
            this.advancedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.onlyDownloadCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importSourceLocationTextEdit.Properties)).EndInit();
            this.processingTabPage.ResumeLayout(false);
            this.processingTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLoadingBigPictureBox1)).EndInit();
            this.errorOccurredTabPage.ResumeLayout(false);
            this.errorOccurredTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNext;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonBack;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton loadDropDownButton;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu popupMenu1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonBrowse;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage layoutTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage contentTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage titleAndLogoTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage processingTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl myLargeLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large.MyLargeTextEdit titleTextEdit;
        private NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection.MyBranchListBoxControl branchesListView1;
        private NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection.MyBranchListBoxControl branchesListView2;
        /// <summary>
        /// Runs the creation or import. It reports progress and supports cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker processingBackgroundWorker;
        /// <summary>
        /// Loads content files for the content page; it supports no cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker preLoadBackgroundWorker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage errorOccurredTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl myLargeLabelControl4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton mySimpleButton1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        /// <summary>
        /// Looks for previous versions on a first start; it supports cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker checkPreviousVersionsBackgroundWorker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage importSettingsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large.MyLargeTextEdit importSourceLocationTextEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit buttonAdvanced;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl advancedPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton importFromLocalDirectory;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit onlyDownloadCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit downloadToFolderTextEdit;
        /// <summary>
        /// Fires every 500 ms while processing to refresh the elapsed-time label.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton cancelButton;
        private NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.NewWebsiteWizardHeaderControl newWebsiteWizardHeaderControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightBigPictureBox myLoadingBigPictureBox1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl myLargeLabelControl3;
        private NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Frontend.CombinedLargeLayoutSelectionControl layoutSelectControl;

        /// <summary>
        /// Wraps a real layout as a tile for the selection control, with a license banner overlay
        /// and a placeholder image for layouts without variants. process() reads the layout back
        /// through Layout.
        /// </summary>
        internal class LayoutInfo : BaseLayoutInfo
        {
            private readonly Layout _layout;

            public LayoutInfo(Layout layout)
            {
                _layout = layout;
                // Uses the same license rule as getBanderoleImage; checkFillLayouts assigns that
                // result again afterwards.
                OverlayImage = getOverlayImageSmall();

                NoVariantsImage = WebsiteGenerationResourcesHolder.LayoutPreviewEmpty;
            }

            public Layout Layout
            {
                get { return _layout; }
            }

            /// <summary>
            /// Free layouts get no overlay. Express and Business layouts get their banner only when
            /// the license lacks that feature, and any other tier throws.
            /// </summary>
            private Image getOverlayImageSmall()
            {
                switch (_layout.Configuration.MinLic)
                {
                    case MinimumLayoutLicense.FreeLayout:
                        return null;

                    case MinimumLayoutLicense.Express:
                        if (!LicenseManager.Instance.HasFeature(FeatureTypes.Express))
                        {
                            return LayoutDesignerResourcesHolder.BanderoleExpress;
                        }
                        else { return null; }

                    case MinimumLayoutLicense.Business:
                        if (!LicenseManager.Instance.HasFeature(FeatureTypes.Business))
                        {
                            return LayoutDesignerResourcesHolder.BanderoleBusiness;
                        }
                        else { return null; }

                    default:
                        throw new Exception("mll");
                }
            }
        }

        #endregion

        /// <summary>
        /// The import-mode worker argument, built by process() and copied by DoWork into the import
        /// request.
        /// </summary>
        private class ImportWorkerInformation
        {
            public string SourceUrl { get; set; }
            public string DownloadToFolderPath { get; set; }
            public bool DownloadOnlyNoImport { get; set; }

            public Layout Layout { get; set; }
            public LayoutVariant Variant { get; set; }
        }

        /// <summary>
        /// The trailing "more layouts" tile. Its single pseudo-variant carries the banner image so
        /// the selection control can show it like a layout. Choosing it and pressing Next opens an
        /// information dialog instead of advancing.
        /// </summary>
        private class MoreLayoutsInfo : BaseLayoutInfo
        {
            public MoreLayoutsInfo(Image image)
            {
                VariantInfos = new[]
                    {
                        new VariantInfo(image)
                            {
                                Color = SkinHelper.ArrowImageListBoxArrowBackgroundColor
                            }
                    };
            }
        }
    }
}
