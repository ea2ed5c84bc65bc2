/*
 * A wizard that creates a new website project or imports an existing site. The tab pages run in a
 * fixed index order (layout, content, title, import settings, processing, error). The selected
 * layout and variant, the content choice and either the title or the import source are gathered
 * and handed to processingBackgroundWorker, which downloads the layout and then creates or imports
 * the project. Its completion handler either shows the error page, closes with Cancel, or loads
 * the result through the HighLevelLoadMethod passed to Initialize. preLoadBackgroundWorker fills
 * the branch list in the background and signals _branchesWait, which checkFillBranches waits on.
 * Every control event funnels into PerformUpdateUI, so button state and captions are recomputed in
 * one place, DoUpdateUI.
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
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Layout.LayoutDesigner.Helper;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Frontend;
using EltaTor.Tools.Imaging;
using BranchContentFile=NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.BranchContentFile;
using WebProjectHelper=NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProjectHelper;
using NorvoFen.LicensingV16;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using WebProjectImportController=NorvoFen.Main.Project.Import.WebProjectImportController;
using NorvoFen.Main.Layout.DownloadProcessResolver;

namespace NorvoFen.Main.Project.WebsiteGeneration
{
    using Layout = NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout;

    /// <summary>
    /// Modal wizard form; the shared fields _isImport, the two result objects, _handle,
    /// _closeOnCancel and _wantOpen carry state between the UI thread, the processing worker and
    /// the completion handler.
    /// </summary>
    public class NewWebsiteWizardForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Captures the designer-set button captions and geometry so that DoUpdateUI and the
        /// page-change handler can restore them after changing them per page.
        /// </summary>
        public NewWebsiteWizardForm()
        {
            _branchesWait = new ManualResetEvent(false);
            InitializeComponent();
            _initialBackText = buttonBack.Text;
            _initialNextText = buttonNext.Text;
            // In the designer only the captions are captured, so the geometry fields stay zero and
            // no runtime setup is done.
            if (DesignMode)
            {
                return;
            }

            _initialButtonNextWidth = buttonNext.Width;
            _initialButtonNextLeft = buttonNext.Left;
            _initialButtonBackLeft = buttonBack.Left;

            // The title is capped at 120 characters before it becomes the WebName passed to
            // project creation.
            titleTextEdit.Properties.MaxLength = 120;

            // The source field suggests URLs, and the download target field suggests file-system
            // directories, matching what DoUpdateUI later accepts for each.
            importSourceLocationTextEdit.MakeAutoComplete(AutoCompleteMode.Suggest, AutoCompleteSource.AllUrl);
            downloadToFolderTextEdit.MakeAutoComplete(AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);

            buttonAdvanced.ForeColor = SkinHelper.DisabledTextColor;

            branchesListView1.Text = string.Empty;
            branchesListView2.Text = string.Empty;
        }

        /// <summary>
        /// Manual-reset event that preLoadBackgroundWorker sets in a finally block, so
        /// checkFillBranches never waits longer than its timeout even if loading fails; it is
        /// closed in FormClosing.
        /// </summary>
        private readonly ManualResetEvent _branchesWait;

        /// <summary>
        /// Set in process() before the worker starts; DoWork, ProgressChanged and the completion
        /// handler branch on it.
        /// </summary>
        private bool _isImport;
        /// <summary>
        /// DoWork clears both results at the start of each run, so after a run at most one of them
        /// is non-null.
        /// </summary>
        private WebProjectCreateResult _webProjectCreateResult;
        private WebProjectImportResult _webProjectImportResult;

        protected override bool UseSharedIcon
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the created project's path when the last run created one, or the imported
        /// project's path unless the import was download-only; otherwise null, for example after a
        /// cancel or a download-only run.
        /// </summary>
        public ZlpFileOrDirectoryInfo ProjectFileOrFolderPath
        {
            get
            {
                if (_webProjectCreateResult != null)
                {
                    return _webProjectCreateResult.ProjectFileOrFolderPath;
                }

                if (_webProjectImportResult != null 
                    && _webProjectImportResult.DownloadOnlyNoImport == false)
                {
                    return _webProjectImportResult.ProjectFileOrFolderPath;
                }

                return null;
            }
        }

        /// <summary>
        /// True only for an import run whose result says the site was just downloaded; the
        /// completion handler then skips loading a project.
        /// </summary>
        private bool WasImportAndOnlyDownload
        {
            get
            {
                return _isImport
                    && _webProjectImportResult != null
                    && _webProjectImportResult.DownloadOnlyNoImport;
            }
        }

        public bool WasImport
        {
            get
            {
                return _isImport;
            }
        }

        /// <summary>
        /// Must be called before the wizard can finish or open a project, because the completion
        /// handler and performOpen invoke _loadProject directly; isStandalone also controls
        /// centering, the Open button and post-load behaviour.
        /// </summary>
        public void Initialize(HighLevelLoadMethod loadProject, bool isStandalone)
        {
            _loadProject = loadProject;
            _isStandalone = isStandalone;
        }

        /// <summary>
        /// The error page returns to whichever input page started the run. The import settings page
        /// jumps straight to the content page, because a plain index decrement would land on the
        /// title page, which sits between them (index 3 − 1 = 2). Every other page just steps back
        /// one index.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            cancelButton.Visible = false;
            if (tabControl.SelectedTabPage == errorOccurredTabPage)
            {
                tabControl.SelectedTabPage = _isImport ? importSettingsTabPage : titleAndLogoTabPage;
            }
            else if (tabControl.SelectedTabPage == importSettingsTabPage)
            {
                tabControl.SelectedTabPage = contentTabPage;
            }
            else
            {
                tabControl.SelectedTabPageIndex--;
            }

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Picks the license banner shown over a layout tile: none for Free layouts or when the
        /// required feature is licensed, otherwise the Express or Business banner. Any other enum
        /// value throws.
        /// </summary>
        private static Image getBanderoleImage(MinimumLayoutLicense mll)
        {
            switch (mll)
            {
                case MinimumLayoutLicense.Free:
                    {
                        return null;
                    }
                case MinimumLayoutLicense.Express:
                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.Express))
                    {
                        return LayoutDesignerResourcesHolder.BanderoleExpress;
                    }

                    return null;
                case MinimumLayoutLicense.Business:
                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.Business))
                    {
                        return LayoutDesignerResourcesHolder.BanderoleBusiness;
                    }

                    return null;
                default:
                    throw new ArgumentOutOfRangeException("mll");
            }
        }

        /// <summary>
        /// Advances the wizard according to the current page. The title and import settings pages
        /// both start processing. The content page branches to import settings or to the title
        /// page. The layout page enforces the license gate. All other pages step one index forward.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            cancelButton.Visible = false;
            if (tabControl.SelectedTabPage == titleAndLogoTabPage)
            {
                tabControl.SelectedTabPage = processingTabPage;
                process();
            }
            else if (tabControl.SelectedTabPage == importSettingsTabPage)
            {
                // The cancel button takes over the Next button's place on the processing page,
                // where Next is hidden. The right edges are aligned: on the import page Next is
                // widened to 186 at left 744, so its Right is 930, and the cancel button (width
                // 93) goes to left 837.
                cancelButton.Top = buttonNext.Top;
                cancelButton.Left = buttonNext.Right - cancelButton.Width;
                cancelButton.Visible = true;

                tabControl.SelectedTabPage = processingTabPage;
                process();
            }
            else if (tabControl.SelectedTabPage == contentTabPage)
            {
                var selectedItemIntelligent = branchesListView1.GetSelectedItemIntelligent();
                var f = (BranchContentFileWrapper)selectedItemIntelligent.Tag;

                // A missing wrapper is treated as Regular content and leads to the title page.
                var t = f == null ? BranchContentFileType.Regular : f.Type;
                tabControl.SelectedTabPage = t == BranchContentFileType.Import ? importSettingsTabPage : titleAndLogoTabPage;
            }
            else if (tabControl.SelectedTabPage == layoutTabPage)
            {
                // The trailing "more layouts" tile is not a real layout; it only shows an
                // information dialog and leaves the wizard on the layout page.
                if (layoutSelectControl.GetSelectedLayout() is MoreLayoutsInfo)
                {
                    using (var f = new CustomLayoutInfoForm())
                    {
                        f.ShowDialog(this);
                    }

                    return;
                }

                var layout = ((LayoutInfo)layoutSelectControl.GetSelectedLayout()).Layout;
                // The same license rule as getBanderoleImage: a tile that carries a banner cannot
                // be advanced past. Instead, the upgrade dialog is shown and the page stays put.
                switch (layout.Configuration.MinLic)
                {
                    case MinimumLayoutLicense.Free:
                        {
                            break;
                        }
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

                // From the layout page this lands on the content page, whose SelectedPageChanging
                // handler fills the branch list and may redirect further.
                tabControl.SelectedTabPageIndex++;
            }
            else
            {
                tabControl.SelectedTabPageIndex++;
            }

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Modal upgrade notice, kept internal static so other forms can show it with their own
        /// owner window.
        /// </summary>
        internal static void NotifyLicense(IWin32Window owner)
        {
            using (var f = new UpgradeLicenseInfoForm())
            {
                f.ShowDialog(owner);
            }
        }

        private void onlyDownloadCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void downloadToFolderTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Lets the user pick an existing project folder under the projects folder. The chosen path
        /// goes into the source field, and DoUpdateUI accepts it because it is an existing
        /// directory.
        /// </summary>
        private void importFromLocalDirectory_Click(object sender, EventArgs e)
        {
            var t = ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.ProjectsFolder.FullName;

                var sh = new SelectWebProjectHelper(this, t);
                if (sh.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                importSourceLocationTextEdit.Text = sh.FolderPath.FullName;
                PerformUpdateUI(null);

        }

        /// <summary>
        /// Re-running the source-changed handler first sets the visibility of the download-only
        /// controls for the current source before the panel appears. _advancedPanelVisible latches
        /// to true, and process() requires it for any download-only import. Marking the event
        /// handled stops the hyperlink editor's default link opening.
        /// </summary>
        private void buttonAdvanced_OpenLink(object sender, OpenLinkEventArgs e)
        {
            importSourceLocationTextEdit_EditValueChanged(null, null);

            _advancedPanelVisible = true;

            e.Handled = true;

            advancedPanel.Visible = true;

            buttonAdvanced.Visible = false;

            PerformUpdateUI(null);
        }

        /// <summary>
        /// The download-only options are offered only for a web address. For anything else they are
        /// hidden, unchecked and emptied, so a hidden checked state cannot reach process().
        /// </summary>
        private void importSourceLocationTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);

            var url = importSourceLocationTextEdit.Text.Trim();
            var IsValid = WwwHelper.IsValidEnteredWwwAddress(url);

            if (IsValid)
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
        /// Snapshots the current selections on the UI thread and starts processingBackgroundWorker
        /// with either an ImportWorkerInformation or a WebProjectCreateInformation. The worker then
        /// reads only that argument and the fields set here.
        /// </summary>
        private void process()
        {
            var layout = ((LayoutInfo)layoutSelectControl.GetSelectedLayout()).Layout;

            var item = branchesListView1.GetSelectedItemIntelligent();
            // The list items' Tag values are BranchContentFileWrapper instances built in
            // checkFillBranches; the NoContent and Import wrappers have no BranchContentFile.
            var branchInfo = (BranchContentFileWrapper)item.Tag;
            var branch = branchInfo == null ? null : branchInfo.BranchContentFile;
            var type = branchInfo == null ? BranchContentFileType.Regular : branchInfo.Type;

            var variantInfo = (VariantInfo)layoutSelectControl.GetSelectedVariant();
            // The variant is null when the layout has no variants, which DoUpdateUI allows.
            var variant = variantInfo == null ? null : variantInfo.Tag as LayoutVariant;

            if (type == BranchContentFileType.Import)
            {
                var f = downloadToFolderTextEdit.Text.Trim();

                // An existing local directory path is used as given; anything else is normalised
                // into a web address. Download-only needs both the advanced panel and the
                // checkbox. The target folder is a fresh temp folder named "zp-import-" plus a
                // GUID, unless a download-only run names its own folder, which is then made into a
                // valid folder name.
                var info = new ImportWorkerInformation
                               {
                                   SourceUrl = ProducerFileHelper.IsFilePath(importSourceLocationTextEdit.Text.Trim()) && ZlpIOHelper.DirectoryExists(importSourceLocationTextEdit.Text.Trim()) 
                                                ? importSourceLocationTextEdit.Text.Trim() 
                                                : WwwHelper.MakeRealWwwAddress(importSourceLocationTextEdit.Text.Trim()),
                                   
                                   DownloadOnlyNoImport = _advancedPanelVisible && onlyDownloadCheckEdit.Checked,

                                   DownloadToFolderPath = !onlyDownloadCheckEdit.Checked || string.IsNullOrEmpty(f) || _advancedPanelVisible == false
                                       ? ZlpPathHelper.Combine(Path.GetTempPath(), "zp-import-" + Guid.NewGuid())
                                       : WebProjectImportController.MakeValidFolderName(f, importSourceLocationTextEdit.Text.Trim()),

                                   Layout = layout,
                                   Variant = variant
                               };

                // The stage text and start time feed the elapsed-time label that timer1_Tick
                // builds, so they are reset before the timer starts for this run.
                _stageText = string.Empty;
                _startedTime = DateTime.Now;
                timer1.Start();
                timer1_Tick(null, null);

                // The proxy connection is ensured only for layouts marked as downloaded.
                if (layout.Configuration.WasDownloaded)
                {
                    ProxyEnsurer.EnsureProxyConnected(true);
                }
                _isImport = true;
                // The window handle is read here on the UI thread, because DoWork passes it on as
                // the parent window without touching the control.
                _handle = Handle;

                processingBackgroundWorker.RunWorkerAsync(info);
            }
            else
            {
                // The create path does not start timer1, so the processing label keeps its default
                // text; ProgressChanged ignores create-mode messages too.
                var info = new WebProjectCreateInformation
                               {
                                   GlobalFolderEnvironment = MainHost.Instance,
                                   WebName = titleTextEdit.Text.Trim(),
                                   Branch = branch,
                                   Layout = layout,
                                   Variant = variant
                               };

                _isImport = false;
                _handle = Handle;

                processingBackgroundWorker.RunWorkerAsync(info);
            }
        }

        /// <summary>
        /// The branch list is filled lazily, the first time the content page is entered. If the
        /// list holds a single item, it is selected and the content page is skipped in favour of
        /// the title page.
        /// </summary>
        private void tabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page == contentTabPage)
            {
                checkFillBranches();

                if (branchesListView1.ItemCount == 1)
                {
                    branchesListView1.SelectedIndex = 0;
                    tabControl.SelectedTabPage = titleAndLogoTabPage;
                }

            }

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Focuses the main input of the newly shown page. On the title and import pages, the Next
        /// button grows leftwards by its own initial width and Back shifts by the same amount. With
        /// the designer values, Back moves from 739 to 646 and Next from 837 to 744 with a width of
        /// 186, so the right edge stays at 930. Leaving those pages restores the captured geometry.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            PerformUpdateUI(null);

            if (tabControl.SelectedTabPage == layoutTabPage)
            {
                layoutSelectControl.SelectAndFocus();
            }
            else if (tabControl.SelectedTabPage == contentTabPage)
            {
                branchesListView1.Focus();
            }
            else if (tabControl.SelectedTabPage == titleAndLogoTabPage)
            {
                titleTextEdit.Focus();
            }
            else if (tabControl.SelectedTabPage == importSettingsTabPage)
            {
                importSourceLocationTextEdit.Focus();
                importSourceLocationTextEdit.Select(importSourceLocationTextEdit.Text.Length, 0);
            }

            if (e.Page == titleAndLogoTabPage || e.Page == importSettingsTabPage)
            {
                int extraWidth = _initialButtonNextWidth;

                SuspendLayout();

                buttonBack.Left = _initialButtonBackLeft - extraWidth;

                buttonNext.Left = _initialButtonNextLeft - extraWidth;
                buttonNext.Width = _initialButtonNextWidth + extraWidth;

                ResumeLayout();
            }
            else if (e.PrevPage == titleAndLogoTabPage || e.PrevPage == importSettingsTabPage)
            {
                SuspendLayout();

                buttonBack.Left = _initialButtonBackLeft;

                buttonNext.Width = _initialButtonNextWidth;
                buttonNext.Left = _initialButtonNextLeft;

                ResumeLayout();
            }
        }

        /// <summary>
        /// Designer values captured in the constructor and used as the baseline for the per-page
        /// button layout.
        /// </summary>
        private string _initialBackText;
        private int _initialButtonBackLeft;
        private int _initialButtonNextLeft;
        private int _initialButtonNextWidth;
        private string _initialNextText;

        /// <summary>
        /// Layouts are filled once when the base form fills its lists; branches are filled later,
        /// on demand.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            checkFillLayouts();
        }

        /// <summary>
        /// Builds the layout tiles once: the guard returns if any tile already exists. System-scope
        /// layouts are dropped. When either the Express or the Business feature is missing, tiles
        /// are sorted by the MinLic enum's underlying value, then by ordinal name, grouping layouts
        /// by required license. Duplicates are skipped, and a "more layouts" tile is appended last.
        /// </summary>
        private void checkFillLayouts()
        {
            if (layoutSelectControl.ElementCount > 0)
            {
                return;
            }

            var layouts = new List<Layout>(
                LayoutSelectionController.GetAllLayouts(MainHost.Instance.FolderScopeSearchHelper.GetFolders(FolderKind.Layouts, FolderSortOrder.AlternatingUserSystem))
                    .Where(l => l.Scope != FolderScope.System));

            
                bool allMllLsAvail = LicenseManager.Instance.HasFeature(FeatureTypes.Express) 
                    && LicenseManager.Instance.HasFeature(FeatureTypes.Business);

                if (!allMllLsAvail)
                {
                    layouts.Sort((x, y) =>
                                     {
                                         var a = x.Configuration.MinLic;
                                         var b = y.Configuration.MinLic;

                                         if (a == b)
                                         {
                                             var az = x.Name;
                                             var bz = y.Name;
                                             return String.Compare(az, bz, StringComparison.Ordinal);
                                         }

                                         return a.CompareTo(b);
                                     });
                }

            var l = new List<BaseLayoutInfo>();
            var folders = new HashSet<string>();
            foreach (var layout in layouts)
            {
                var lowerFolderName = layout.FolderName.ToLowerInvariant();
                var lowerLayoutName = layout.Name.ToLowerInvariant();

                // Only folder names are recorded, but a layout is also skipped when its own name
                // matches a recorded folder name, case-insensitively. For example, after a layout
                // in folder "Alpha", a later layout named "ALPHA" in folder "beta" is dropped.
                if (folders.Contains(lowerFolderName) || folders.Contains(lowerLayoutName))
                {
                    continue;
                }

                folders.Add(lowerFolderName);

                // The object initializer runs after the LayoutInfo constructor, so this
                // OverlayImage replaces the one the constructor set; both follow the same license
                // rule.
                var cliLayoutInfo = new LayoutInfo(layout)
                {
                    Text = layout.Name,
                    OverlayImage = getBanderoleImage(layout.Configuration.MinLic)
                };
                cliLayoutInfo.VariantInfos = getVariantInfos(cliLayoutInfo);

                l.Add(cliLayoutInfo);
            }

            l.Add(new MoreLayoutsInfo(LayoutDesignerResourcesHolder.CustomLayoutLargeBanner));

            layoutSelectControl.AddLayouts(l.ToArray());
        }

        /// <summary>
        /// Reads every variant of the layout through a scoped read controller against the main
        /// host's web project and keeps only user-scope ones. Each is wrapped as a VariantInfo
        /// carrying the variant's GUI colour. An empty result lets DoUpdateUI enable Next without a
        /// selected variant.
        /// </summary>
        private BaseVariantInfo[] getVariantInfos(LayoutInfo layoutInfo)
        {
            var tt0 = new ScopedVariantReadController(new FolderScopeSearchContext(MainHost.Instance, MainHost.Instance, MainHost.Instance.WebProject));
            var variants = tt0.ReadAllVariants(layoutInfo.Layout);

            variants = variants.Where(v => v.Scope == FolderScope.User).ToArray();

            var variants2 = (from variant in variants select new VariantInfo(layoutInfo, variant) { Color = variant.GuiColor, Tag = variant, Variant = variant, Layout = layoutInfo }).ToList();

            // Array.ConvertAll upcasts element by element into the BaseVariantInfo[] type the
            // selection control expects.
            return Array.ConvertAll(variants2.ToArray(), x => (BaseVariantInfo)x);
        }

        /// <summary>
        /// Recomputes the whole button bar and header for the current page. All buttons are first
        /// reset to visible, enabled and their initial captions, then each page narrows that down.
        /// This is why handlers can simply call PerformUpdateUI after any change. Nothing happens
        /// in the designer or while the host is exiting, and an unknown page throws.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information) == false)
                {
                    return;
                }

                base.DoUpdateUI(information);

                // The Open button appears only on the first page of a standalone wizard, and only
                // when this is not the first start or the previous-version check (which refreshes
                // the UI when it completes) found an older installation.
                loadDropDownButton.Visible = tabControl.SelectedTabPageIndex == 0
                                             && _isStandalone
                                             && (SeoReleatedStatistics.Instance.IsFirstStart == false || _hasPreviousNorvoFenVersion);

                buttonBack.Visible = true;
                buttonBack.Enabled = true;
                buttonBack.Text = _initialBackText;

                buttonNext.Visible = true;
                buttonNext.Enabled = true;
                buttonNext.Text = _initialNextText;


                AcceptButton = buttonNext;

                if (tabControl.SelectedTabPage == layoutTabPage)
                {
                    buttonBack.Visible = false;

                    var layout = layoutSelectControl.GetSelectedLayout();
                    var variant = layoutSelectControl.GetSelectedVariant();

                    // Next needs a selected variant, unless the layout has no variants at all.
                    buttonNext.Enabled = variant != null || (layout != null && layout.VariantInfos.Length <= 0);

                    newWebsiteWizardHeaderControl1.Caption = "Wählen Sie ein Design für Ihre neue Website";
                    newWebsiteWizardHeaderControl1.PageIndex = 0;
                }
                else if (tabControl.SelectedTabPage == contentTabPage)
                {
                    buttonBack.Visible = true;
                    buttonNext.Enabled = branchesListView1.GetSelectedItemIntelligent() != null;

                    newWebsiteWizardHeaderControl1.Caption = "Wollen Sie Beispielinhalte einfügen?";
                    newWebsiteWizardHeaderControl1.PageIndex = 1;
                }
                else if (tabControl.SelectedTabPage == titleAndLogoTabPage)
                {
                    buttonBack.Visible = true;
                    // A title of only whitespace counts as empty, since it is trimmed just as
                    // process() trims it.
                    buttonNext.Enabled = !string.IsNullOrEmpty(titleTextEdit.Text.Trim());
                    buttonNext.Text = Resources.NewWebsiteWizardForm_DoUpdateUI_Start;

                    newWebsiteWizardHeaderControl1.Caption = "Geben Sie einen Titel für Ihre Website ein";
                    newWebsiteWizardHeaderControl1.PageIndex = 2;
                }
                else if (tabControl.SelectedTabPage == importSettingsTabPage)
                {
                    buttonBack.Visible = true;
                    buttonNext.Text = Resources.NewWebsiteWizardForm_DoUpdateUI_Start;

                    var url = importSourceLocationTextEdit.Text.Trim();
                    // The source is valid as a web address or as an existing local directory. When
                    // the advanced panel is shown and download-only is checked, the target folder
                    // must already exist as well.
                    var IsValid = WwwHelper.IsValidEnteredWwwAddress(url) || (ProducerFileHelper.IsFilePath(url) && ZlpIOHelper.DirectoryExists(url));
                    
                    buttonNext.Enabled = IsValid;

                    if (IsValid && advancedPanel.Visible)
                    {
                        buttonNext.Enabled = !onlyDownloadCheckEdit.Checked || ZlpIOHelper.DirectoryExists(downloadToFolderTextEdit.Text.Trim());
                    }

                    // The target folder can only be edited while download-only is checked.
                    downloadToFolderTextEdit.Enabled = onlyDownloadCheckEdit.Checked;

                    newWebsiteWizardHeaderControl1.Caption = Resources.NewWebsiteWizardForm_TitleImport;
                    newWebsiteWizardHeaderControl1.PageIndex = 2;
                }
                else if (tabControl.SelectedTabPage == processingTabPage)
                {
                    buttonBack.Visible = false;
                    buttonNext.Visible = false;

                    // Once a close has been requested, the cancel button stays disabled so no
                    // second confirmation can be started.
                    if (_closeOnCancel)
                    {
                        cancelButton.Enabled = false;
                    }

                    newWebsiteWizardHeaderControl1.Caption = Resources.NewWebsiteWizardForm_TitleCreate;
                    newWebsiteWizardHeaderControl1.PageIndex = 3;
                }
                else if (tabControl.SelectedTabPage == errorOccurredTabPage)
                {
                    // From the error page the user can only go back to the input page; Next stays
                    // visible but disabled.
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
        }

        /// <summary>
        /// Order matters here. The previous-version check starts on first start only. Layouts are
        /// filled before the first UI update. preLoadBackgroundWorker must run so that
        /// _branchesWait is set. Restoring the last source location assigns the text, which raises
        /// the source-changed handler and refreshes the UI once more.
        /// </summary>
        private void NewWebsiteWizardForm_Load(object sender, EventArgs e)
        {
            tabControl.SetPagesBackColor(SkinHelper.NewWebsiteWizardContentBackgroundColor);

            if (_isStandalone)
            {
                CenterToScreen();
            }
            else
            {
                CenterToParent();
            }

            if (SeoReleatedStatistics.Instance.IsFirstStart)
            {
                loadDropDownButton.Visible = false;
                checkPreviousVersionsBackgroundWorker.RunWorkerAsync();
            }

            InitiallyFillLists();
            FillItemToControls();

            preLoadBackgroundWorker.RunWorkerAsync();

            layoutTabPage.Select();
            layoutTabPage.Focus();
            layoutSelectControl.SelectAndFocus();

            PerformUpdateUI(null);

            importSourceLocationTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("importSourceLocationTextEdit.Text", importSourceLocationTextEdit.Text));
        }

        private void branchesListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void branchesListView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private bool _advancedPanelVisible;

        /// <summary>
        /// Runs on a worker thread, so the culture is applied to that thread first. Both results
        /// are cleared so the public properties describe only this run. The shared and selected
        /// layouts are downloaded next, then the import or creation runs with callbacks that poll
        /// cancellation and forward progress.
        /// </summary>
        private void processingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();

            
            _webProjectCreateResult = null;
            _webProjectImportResult = null;


            if (_isImport)
            {
                var worker = (ImportWorkerInformation)e.Argument;

                LayoutDownloadController.CheckDownloadSharedLayout(MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly), null, false);

                // Make sure the layout is downloaded first.
                var wp = MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly);
                var layout = worker.Layout;
                LayoutDownloadController.CheckDownloadLayout(
                    wp,
                    layout,
                        () =>
                        {
                            // Cancellation during the layout download surfaces as an error; the
                            // completion handler sends errors recognised by
                            // CancelHelper.IsOperationCanceledException down the cancel path.
                            processingBackgroundWorker.CheckThrowCancel();
                        },
                    false);



                var wbi = new WebsiteImportController();
                _webProjectImportResult = wbi.Import(new WebProjectImportInformation
                                                          {
                                                              Variant = worker.Variant,
                                                              Layout = worker.Layout,

                                                              SourceUrl = worker.SourceUrl,
                                                              TempPath = worker.DownloadToFolderPath,
                                                              DownloadOnlyNoImport = worker.DownloadOnlyNoImport,

                                                              Cleanup = false,

                                                              WantCancel = new Cancelable(userState =>
                                                              {
                                                                  if (processingBackgroundWorker.CancellationPending)
                                                                  {
                                                                      return CancelMode.AbortCancelRegular;
                                                                  }

                                                                  return CancelMode.None;
                                                              }),

                                                              Progress = message =>
                                                                 {
                                                                     processingBackgroundWorker.ReportProgress(0, message);
                                                                 },
                                                            
                                                              LayoutDownloader = new LayoutDownloadController(),
                                                              BackupEnvironment = MainHost.Instance,

                                                              UpgradeModuleDownloader = () => DynamicModulesManager.CheckAndDownloadModule("upgrade", null),

                                                              ParentWindowHandle = _handle,
                                                              Context = MainHost.Instance.NewWebProjectContext(),

                                                              CmsTypeDetected = cmsType =>
                                                                                    {
                                                                                        if (!string.IsNullOrEmpty(cmsType)
                                                                                            && cmsType.ContainsNoCase("NorvoFen")
                                                                                            && _detectedBefore == false)
                                                                                        {
                                                                                            _detectedBefore = true;

                                                                                            FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Asynchronously, () =>
                                                                                                                                                                {
                                                                                                                                                                    if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                                                                                                                                                                                                             {
                                                                                                                                                                                                                 Owner = this,
                                                                                                                                                                                                                 Text = string.Format(
                                                                                                                                                                                                                     "Die ausgewählte Website wurde offensichtlich mit NorvoFen erstellt.<br><br>Wenn Sie Ihre Website mit NorvoFen bearbeiten wollen, versuchen Sie das Projekt direkt zu öffnen.<br><br><href={0}>Hier finden Sie Informationen zur Projektübernahme</href>.",
                                                                                                                                                                                                                     MainHost.Instance.GetOnlineCommandUrl("projektuebernahme")),
                                                                                                                                                                                                                 AllowHtmlText = MyMessageBoxInformation.AllowHtml.Yes,
                                                                                                                                                                                                                 
                                                                                                                                                                                                                 Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                                                                                                                                                                                 Buttons = MessageBoxButtons.YesNo,
                                                                                                                                                                                                                 DefaultButton = MessageBoxDefaultButton.Button1,
                                                                                                                                                                                                                 Icon = MessageBoxIcon.Exclamation
                                                                                                                                                                                                         }
                                                                                                                                                                                                         .SetButtonText(DialogResult.Yes, "Vorhandenes Projekt öffnen")
                                                                                                                                                                                                         .SetButtonText(DialogResult.No, "Import fortsetzen")
                                                                                                                                                                        ) == DialogResult.Yes)
                                                                                                                                                                    {
                                                                                                                                                                        _wantOpen = true;
                                                                                                                                                                        _closeOnCancel = true;
                                                                                                                                                                        processingBackgroundWorker.CancelAsync();
                                                                                                                                                                    }
                                                                                                                                                                });
                                                                                        }
                                                                                    }
                                                          });
            }
            else
            {

                var worker = (WebProjectCreateInformation)e.Argument;

                LayoutDownloadController.CheckDownloadSharedLayout(MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly), null, false);

                // Make sure the layout is downloaded first.
                var wp = MainHost.Instance.NewWebProject(ReadOnlyMode.ReadOnly);
                var layout = worker.Layout;
                LayoutDownloadController.CheckDownloadLayout(
                    wp,
                    layout,
                        () =>
                        {
                            processingBackgroundWorker.CheckThrowCancel();
                        },
                    false);


                // Each progress message is also a cancellation checkpoint; empty messages are not
                // reported.
                _webProjectCreateResult = new WebProjectCreationController(new WebProjectCreateContext
                                                                           {
                                                                                Context = MainHost.Instance.NewWebProjectContext(),

                                                                                ProgressAction = msg =>
                                                                                                     {
                                                                                                        processingBackgroundWorker.CheckThrowCancel();
                                                                                                        
                                                                                                        if (!string.IsNullOrEmpty(msg))
                                                                                                        {
                                                                                                            processingBackgroundWorker.ReportProgress(0, msg);
                                                                                                        }
                                                                                                     },
                                                                               UpgradeModuleDownloader = () => DynamicModulesManager.CheckAndDownloadModule("upgrade", null),
                                                                               LayoutDownloadProcessImplementer = new LayoutDownloadController(),
                                                                               BackupEnvironment = MainHost.Instance,
                                                                               
                                                                               ParentWindowHandle = _handle,
                                                                            }).CreateProject(worker);
                
            }
        }

        /// <summary>
        /// Only import runs update the display, and only NotifyInfo payloads with stage text change
        /// anything. The stage text and the "x of y" counter are stored for timer1_Tick to show;
        /// ProgressText alone is not displayed.
        /// </summary>
        private void processingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_isImport == false)
            {
                return;
            }
            else
            {
                var ni = e.UserState as NotifyInfo;
                if (ni != null)
                {
                    if (!string.IsNullOrEmpty(ni.ProgressText) || !string.IsNullOrEmpty(ni.StageText))
                    {

                        if (!string.IsNullOrEmpty(ni.StageText))
                        {
                            _stageText = ni.StageText;
                            _stageOf = string.Format(Resources.XOfY, ni.Stage, ni.OfStage);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// _wantOpen routes the cancel path to the project browser; _detectedBefore limits the CMS
        /// prompt to once.
        /// </summary>
        private bool _wantOpen;
        private bool _detectedBefore;

        /// <summary>
        /// The worker is no longer busy here, so the Close calls below are not blocked by
        /// FormClosing. The cancel path covers a user cancel, cancellation exceptions and the
        /// open-existing-project request. In the open case, the form closes with Cancel only if
        /// browsing or opening fails; a successful open is closed by performOpen. Errors show the
        /// error page, and success loads the project in standalone mode before closing with OK.
        /// </summary>
        private void processingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer1.Stop();

            if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error) || _closeOnCancel)
            {
                if (_wantOpen)
                {
                    var value = browseAndOpenProject();

                    if (value == false)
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
            else if (e.Error != null)
            {
                // The unwound exception is kept for the Details button, while the memo shows the
                // message cleaned up for display.
                _exception = ExceptionHelper.CheckUnwindAutomatially(e.Error);
                errorTextMemoEdit.Text = ExceptionHelper.CleanupSoapExceptionMessage(ExceptionHelper.CheckUnwindAutomatially(e.Error));

                tabControl.SelectedTabPage = errorOccurredTabPage;
                PerformUpdateUI(null);
            }
            else
            {
                if (_isStandalone && !WasImportAndOnlyDownload)
                {
                    // The import result is preferred whenever one exists; otherwise the creation
                    // result supplies the path.
                    var webFilePath = (_webProjectImportResult == null ? _webProjectCreateResult.ProjectFileOrFolderPath : _webProjectImportResult.ProjectFileOrFolderPath);

                    _loadProject(MainHost.Instance.ApplicationContext.MainForm, webFilePath);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }
        
        /// <summary>
        /// Requests cancellation if the worker is busy. Without waiting it returns true, meaning a
        /// cancel was requested. With waiting it pumps messages every 200 ms until the worker ends
        /// and returns false. It returns false when the worker was idle.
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

                return true;
            }

            return false;
        }

        /// <summary>
        /// A user close while either worker is busy is refused; if the cancel button is showing, it
        /// runs the cancel confirmation instead. Any other close reason cancels and then waits for
        /// the workers, pumping messages every 500 ms. After a successful download-only import, the
        /// download folder is opened through the shell. The source location is saved for the next
        /// Load.
        /// </summary>
        private void NewWebsiteWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if
                (
                (processingBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing) ||
                (checkPreviousVersionsBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing)
                )
            {
                if (cancelButton.Visible)
                {
                    cancelButton_Click(null, null);
                }

                e.Cancel = true;
                return;
            }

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

            // Closed only after the workers have ended; checkFillBranches is the only other user
            // of this event.
            _branchesWait.Close();


            if (DialogResult == DialogResult.OK
                && _isImport == true
                && _webProjectImportResult != null
                && _webProjectImportResult.DownloadOnlyNoImport == true
                && ZlpIOHelper.DirectoryExists(_webProjectImportResult.DownloadedToFolderPath))
            {
                Process.Start(_webProjectImportResult.DownloadedToFolderPath);
            }

            PersistanceHelper.SaveValue("importSourceLocationTextEdit.Text", importSourceLocationTextEdit.Text.Trim());
        }

        /// <summary>
        /// Builds the branch list once. It waits up to 5000 ms for the preload, then lists
        /// NoContent first, Import second and the loaded branches after them, selecting the first
        /// entry. If the wait times out, only the two fixed entries are listed; because of the
        /// fill-once guard, branches that arrive later do not appear.
        /// </summary>
        private void checkFillBranches()
        {
            if (branchesListView1.Items.Count > 0)
            {
                return;
            }

            var l = new List<BranchContentFileWrapper>();

            _branchesWait.SafeWaitOne(5000);

            l.Add(new BranchContentFileWrapper(BranchContentFileType.NoContent, null));
            l.Add(new BranchContentFileWrapper(BranchContentFileType.Import, null));
            if (_branchContentFiles != null && _branchContentFiles.Count > 0)
            {
                l.AddRange(_branchContentFiles.Select(branch => new BranchContentFileWrapper(BranchContentFileType.Regular, branch)));
            }

            branchesListView1.IntelligentAddItems(l.Select(i =>
                                new BranchListItemInfo
                                    {
                                        Tag = i,
                                        Text = i.ToString(),
                                        Image = doGetImage(i)
                                    }).ToArray());

            if (branchesListView1.Items.Count >= 1)
            {
                branchesListView1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Regular branches show their own list image only when it is exactly 32×32 pixels,
        /// otherwise no image. The two fixed entries use built-in images, and an unknown type
        /// throws.
        /// </summary>
        private static Image doGetImage(BranchContentFileWrapper branchInfo)
        {
            if (branchInfo == null)
            {
                return null;
            }

            switch (branchInfo.Type)
            {
                case BranchContentFileType.Regular:
                    var t1 = branchInfo.BranchContentFile == null ? null : branchInfo.BranchContentFile.ListImage;

                    if (t1 != null && t1.Width == 32 && t1.Height == 32)
                    {
                        return t1;
                    }

                    return null;
                case BranchContentFileType.NoContent:
                    return WebsiteGenerationResourcesHolder.BranchEmpty;
                case BranchContentFileType.Import:
                    return WebsiteGenerationResourcesHolder.BranchImport;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Runs at Load. The event is set in finally, so a failure in GetAllContentFiles still
        /// releases checkFillBranches and leaves _branchContentFiles null, which is treated as
        /// having no regular branches.
        /// </summary>
        private void preLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();

            try
            {
                _branchContentFiles = new BranchContentController(MainHost.Instance).GetAllContentFiles();
            }
            finally
            {
                _branchesWait.Set();
            }
        }

        /// <summary>
        /// Written on the preload thread and read on the UI thread only after _branchesWait has
        /// been signalled or has timed out.
        /// </summary>
        private List<BranchContentFile> _branchContentFiles;

        private void titleTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private Exception _exception;

        /// <summary>
        /// Shows the full trace of the exception stored by the completion handler.
        /// </summary>
        private void mySimpleButton1_Click(object sender, EventArgs e)
        {
            var txt = Logger.MakeTraceMessage(_exception) ;
            using (var of = new TextBoxForm(txt, Resources.SR_ErrorMessage, 0, null))
            {
                of.ShowDialog(this);
            }
        }

        private void buttonBrowse_ItemClick(object sender, ItemClickEventArgs e)
        {
            browseAndOpenProject();
        }

        /// <summary>
        /// Returns false when the user dismisses the picker or the chosen folder cannot be opened;
        /// the completion handler closes the form in that case.
        /// </summary>
        private bool browseAndOpenProject()
        {
            var t = ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.ProjectsFolder.FullName;

            var sh = new SelectWebProjectHelper(this, t);
            if (sh.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            if (performOpen(new ZlpFileOrDirectoryInfo(sh.FolderPath)) == false)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Opens the path only if it exists and is a valid web project path. A successful load
        /// closes the wizard with Cancel, the same result as an aborted wizard. The method returns
        /// true even when the load itself reports failure, leaving the wizard open. An invalid path
        /// shows a message and returns false.
        /// </summary>
        private bool performOpen(ZlpFileOrDirectoryInfo fp)
        {
            if (fp.Exists && new WebProjectHelper().IsValidWebPath(fp))
            {
                if (_loadProject(MainHost.Instance.ApplicationContext.MainForm, fp))
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }

                return true;
            }
            else
            {
                MainHost.Instance.MessageBoxShow(this, Resources.WelcomeForm_performOpen_NotFound,
                                                                RuntimeBaseConfiguration.ApplicationTitle,
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Exclamation);

                return false;
            }
        }


        /// <summary>
        /// The recent-files entries are built only while the menu holds just the Browse link, so
        /// they are built once. Opening a stale entry removes it from the recent list and strips
        /// every link after Browse, so the next popup rebuilds the list from current data.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            if (popupMenu1.ItemLinks.Count <= 1)
            {
                var filePaths = MainHost.Instance.MruController.MruFilePaths;

                var g = 0;

                foreach (var filePath in filePaths)
                {
                    // The loop value is copied so each click handler keeps its own path.
                    var fp = filePath;

                    var item = new BarButtonItem();

                    item.Caption = ZlpPathHelper.GetFileNameFromFilePath(filePath);
                    item.Tag = filePath;
                    item.ItemClick +=
                        delegate
                        {
                            if (performOpen(new ZlpFileOrDirectoryInfo(fp)) == false)
                            {
                                MainHost.Instance.MruController.RemoveMruFilePath(new ZlpFileOrDirectoryInfo(fp));

                                while (popupMenu1.ItemLinks.Count > 1)
                                {
                                    popupMenu1.ItemLinks.RemoveAt(1);
                                }
                            }
                        };

                    var v = popupMenu1.ItemLinks.Add(item);

                    // Only the first recent entry starts a new group, separating the list from
                    // Browse.
                    if (g == 0)
                    {
                        v.BeginGroup = true;
                    }

                    g++;
                }
            }
        }

        private HighLevelLoadMethod _loadProject;
        private bool _isStandalone;

        /// <summary>
        /// Runs once the form is visible: it hides the splash screen, performs first-start work,
        /// and in standalone mode checks the script registration before focusing the layout
        /// selector.
        /// </summary>
        private void NewWebsiteWizardForm_Shown(object sender, EventArgs e)
        {

            NorvoFen.Main.Main.SplashScreenHider.HideSplashScreen();

            var t = new App.FirstStartPerformer();
            t.Perform();

            if (_isStandalone)
            {
                ScriptRegistrationErrorController.HighLevelCheckAndRepairBrokenVBScriptRegistration();
            }


            layoutSelectControl.SelectAndFocus();
        }

        /// <summary>
        /// The UI is refreshed first so that Next's Enabled reflects the item just double-clicked;
        /// the double-click then acts as Next.
        /// </summary>
        private void branchesListView1_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);

            if (buttonNext.Enabled)
            {
                buttonNext.PerformClick();
            }
        }

        private void branchesListView2_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);

            if (buttonNext.Enabled)
            {
                buttonNext.PerformClick();
            }
        }

        private bool _hasPreviousNorvoFenVersion;

        /// <summary>
        /// The cancellation callback lets FormClosing stop the check. The result field is read by
        /// DoUpdateUI after the completion handler refreshes the UI.
        /// </summary>
        private void checkPreviousVersionsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();

            // checks whether another version of NorvoFen is installed
            _hasPreviousNorvoFenVersion = new PreviousVersionChecker().CheckForPreviousVersions(() => checkPreviousVersionsBackgroundWorker.CancellationPending);
        }

        private void checkPreviousVersionsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PerformUpdateUI(null);
        }



        /// <summary>
        /// Ticks every 500 ms during an import and leaves the label alone for the first second.
        /// With a formatted elapsed time D, stage text S and counter C, the label reads "D – S
        /// (C)". Without a counter it is "D – S", and before any stage arrives it is just D.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - _startedTime;

            if (ts.TotalSeconds > 1)
            {
                var fd = WebProjectImportController.formatDelta(ts);

                var et = string.IsNullOrEmpty(_stageText)
                             ? fd
                             : string.IsNullOrEmpty(_stageOf) ? string.Format("{0} – {1}", fd, _stageText) : string.Format("{0} – {1} ({2})", fd, _stageText, _stageOf);

                myLargeLabelControl3.Text = et;
            }
        }


        /// <summary>
        /// Only acts while the button is enabled. Unless a close is already pending, the user must
        /// confirm. A confirmed cancel on a busy worker marks _closeOnCancel, keeps the form open
        /// and disables the button; the completion handler closes the form later. Resetting
        /// DialogResult to None is what stops the button's Cancel result from closing the dialog at
        /// once. A confirmed cancel with an idle worker leaves the Cancel result, so the form
        /// closes.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (cancelButton.Enabled)
            {
                if (_closeOnCancel == false && MainHost.Instance.MessageBoxShow(this, Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                                                                                RuntimeBaseConfiguration.ApplicationTitle,
                                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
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
        /// Once set, it makes the completion handler close the form and disables further cancel
        /// requests.
        /// </summary>
        private bool _closeOnCancel;

        private void layoutSelectControl_NeedUpdateUI(object sender, EventArgs e)
        {
            PerformUpdateUI(null);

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
        /// Controls created in InitializeComponent.
        /// </summary>
        private IContainer components;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonNext;
        private MySimpleButton buttonBack;
        private MyDropDownButton loadDropDownButton;
        private MyPopupMenu popupMenu1;
        private MyBarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonBrowse;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private MyHelperXtraTabControl tabControl;
        private MyHelperXtraTabPage layoutTabPage;
        private MyHelperXtraTabPage contentTabPage;
        private MyHelperXtraTabPage titleAndLogoTabPage;
        private MyHelperXtraTabPage processingTabPage;
        private MyLabelSmallControl myLargeLabelControl1;
        private MyLargeTextEdit titleTextEdit;
        private MyBranchListBoxControl branchesListView1;
        private MyBranchListBoxControl branchesListView2;
        private BackgroundWorker processingBackgroundWorker;
        private BackgroundWorker preLoadBackgroundWorker;
        private MyHelperXtraTabPage errorOccurredTabPage;
        private MyLargeLabelControl myLargeLabelControl4;
        private MySimpleButton mySimpleButton1;
        private MyMemoEdit errorTextMemoEdit;
        private BackgroundWorker checkPreviousVersionsBackgroundWorker;
        private MyHelperXtraTabPage importSettingsTabPage;
        private MyLargeTextEdit importSourceLocationTextEdit;
        private MyColoredHyperLinkEdit buttonAdvanced;
        private MyPanelControl advancedPanel;
        private MySimpleButton importFromLocalDirectory;
        private MyCheckEdit onlyDownloadCheckEdit;
        private MyTextEdit downloadToFolderTextEdit;
        private System.Windows.Forms.Timer timer1;
        private MySimpleButton cancelButton;
        private NewWebsiteWizardHeaderControl newWebsiteWizardHeaderControl1;
        private MyLoadingLightBigPictureBox myLoadingBigPictureBox1;
        private MyLargeLabelControl myLargeLabelControl3;
        private CombinedLargeLayoutSelectionControl layoutSelectControl;

        /// <summary>
        /// Builds the control tree. The tab pages are added in the order the index-based navigation
        /// relies on: layout, content, title, import settings, processing, error.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(NewWebsiteWizardForm));
            formBottomPanel1 = new FormBottomPanel();
            loadDropDownButton = new MyDropDownButton();
            popupMenu1 = new MyPopupMenu(components);
            buttonBrowse = new BarButtonItem();
            barManager1 = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barButtonItem2 = new BarButtonItem();
            barButtonItem3 = new BarButtonItem();
            barButtonItem4 = new BarButtonItem();
            buttonNext = new MySimpleButton();
            cancelButton = new MySimpleButton();
            buttonBack = new MySimpleButton();
            tabControl = new MyHelperXtraTabControl();
            layoutTabPage = new MyHelperXtraTabPage();
            layoutSelectControl = new CombinedLargeLayoutSelectionControl();
            contentTabPage = new MyHelperXtraTabPage();
            branchesListView1 = new MyBranchListBoxControl();
            branchesListView2 = new MyBranchListBoxControl();
            titleAndLogoTabPage = new MyHelperXtraTabPage();
            myLargeLabelControl1 = new MyLabelSmallControl();
            titleTextEdit = new MyLargeTextEdit();
            importSettingsTabPage = new MyHelperXtraTabPage();
            buttonAdvanced = new MyColoredHyperLinkEdit();
            advancedPanel = new MyPanelControl();
            importFromLocalDirectory = new MySimpleButton();
            onlyDownloadCheckEdit = new MyCheckEdit();
            downloadToFolderTextEdit = new MyTextEdit();
            importSourceLocationTextEdit = new MyLargeTextEdit();
            processingTabPage = new MyHelperXtraTabPage();
            myLoadingBigPictureBox1 = new MyLoadingLightBigPictureBox();
            myLargeLabelControl3 = new MyLargeLabelControl();
            errorOccurredTabPage = new MyHelperXtraTabPage();
            mySimpleButton1 = new MySimpleButton();
            errorTextMemoEdit = new MyMemoEdit();
            myLargeLabelControl4 = new MyLargeLabelControl();
            processingBackgroundWorker = new BackgroundWorker();
            preLoadBackgroundWorker = new BackgroundWorker();
            checkPreviousVersionsBackgroundWorker = new BackgroundWorker();
            timer1 = new System.Windows.Forms.Timer(components);
            newWebsiteWizardHeaderControl1 = new NewWebsiteWizardHeaderControl();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)popupMenu1).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            layoutTabPage.SuspendLayout();
            contentTabPage.SuspendLayout();
            ((ISupportInitialize)branchesListView1).BeginInit();
            ((ISupportInitialize)branchesListView2).BeginInit();
            titleAndLogoTabPage.SuspendLayout();
            ((ISupportInitialize)titleTextEdit.Properties).BeginInit();
            importSettingsTabPage.SuspendLayout();
            ((ISupportInitialize)buttonAdvanced.Properties).BeginInit();
            ((ISupportInitialize)advancedPanel).BeginInit();
            advancedPanel.SuspendLayout();
            ((ISupportInitialize)onlyDownloadCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)downloadToFolderTextEdit).BeginInit();
            ((ISupportInitialize)downloadToFolderTextEdit.Properties).BeginInit();
            ((ISupportInitialize)importSourceLocationTextEdit.Properties).BeginInit();
            processingTabPage.SuspendLayout();
            ((ISupportInitialize)myLoadingBigPictureBox1).BeginInit();
            errorOccurredTabPage.SuspendLayout();
            ((ISupportInitialize)errorTextMemoEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(loadDropDownButton);
            formBottomPanel1.Controls.Add(buttonNext);
            formBottomPanel1.Controls.Add(cancelButton);
            formBottomPanel1.Controls.Add(buttonBack);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 638);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(944, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // loadDropDownButton
            // 
            loadDropDownButton.AllowGlyphSkinning = DefaultBoolean.True;
            loadDropDownButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            loadDropDownButton.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            loadDropDownButton.Appearance.Options.UseFont = true;
            loadDropDownButton.DropDownArrowStyle = DropDownArrowStyle.Show;
            loadDropDownButton.DropDownControl = popupMenu1;
            loadDropDownButton.Image = (Image)resources.GetObject("loadDropDownButton.Image");
            loadDropDownButton.ImageLocation = ImageLocation.MiddleRight;
            loadDropDownButton.Location = new Point(12, 9);
            loadDropDownButton.Name = "loadDropDownButton";
            loadDropDownButton.Size = new Size(93, 28);
            loadDropDownButton.TabIndex = 3;
            loadDropDownButton.Text = "Öffnen";
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(buttonBrowse) });
            popupMenu1.Manager = barManager1;
            popupMenu1.Name = "popupMenu1";
            popupMenu1.BeforePopup += popupMenu1_BeforePopup;
            // 
            // buttonBrowse
            // 
            buttonBrowse.Caption = "Durchsuchen";
            buttonBrowse.Glyph = (Image)resources.GetObject("buttonBrowse.Glyph");
            buttonBrowse.Id = 0;
            buttonBrowse.Name = "buttonBrowse";
            buttonBrowse.ItemClick += buttonBrowse_ItemClick;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { buttonBrowse, barButtonItem2, barButtonItem3, barButtonItem4 });
            barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(944, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 682);
            barDockControlBottom.Size = new Size(944, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 682);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(944, 0);
            barDockControlRight.Size = new Size(0, 682);
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Website 1";
            barButtonItem2.Id = 1;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Website 2";
            barButtonItem3.Id = 2;
            barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            barButtonItem4.Caption = "Website 3";
            barButtonItem4.Id = 3;
            barButtonItem4.Name = "barButtonItem4";
            // 
            // buttonNext
            // 
            buttonNext.AllowGlyphSkinning = DefaultBoolean.True;
            buttonNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonNext.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonNext.Appearance.Options.UseFont = true;
            buttonNext.Image = (Image)resources.GetObject("buttonNext.Image");
            buttonNext.ImageLocation = ImageLocation.MiddleRight;
            buttonNext.InternalCaptionOffset = new Point(0, 0);
            buttonNext.InternalImageOffset = new Point(-8, 0);
            buttonNext.Location = new Point(837, 8);
            buttonNext.Name = "buttonNext";
            buttonNext.Size = new Size(93, 28);
            buttonNext.TabIndex = 1;
            buttonNext.Text = "Weiter";
            buttonNext.WantDrawFocusRectangle = true;
            buttonNext.Click += buttonNext_Click;
            // 
            // cancelButton
            // 
            cancelButton.AllowGlyphSkinning = DefaultBoolean.True;
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            cancelButton.Appearance.Options.UseFont = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.InternalCaptionOffset = new Point(0, 0);
            cancelButton.InternalImageOffset = new Point(0, 0);
            cancelButton.Location = new Point(443, 8);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(93, 28);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Abbrechen";
            cancelButton.Visible = false;
            cancelButton.WantDrawFocusRectangle = true;
            cancelButton.Click += cancelButton_Click;
            // 
            // buttonBack
            // 
            buttonBack.AllowGlyphSkinning = DefaultBoolean.True;
            buttonBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonBack.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonBack.Appearance.Options.UseFont = true;
            buttonBack.Image = (Image)resources.GetObject("buttonBack.Image");
            buttonBack.ImageLocation = ImageLocation.MiddleLeft;
            buttonBack.InternalCaptionOffset = new Point(0, 0);
            buttonBack.InternalImageOffset = new Point(8, 0);
            buttonBack.Location = new Point(739, 8);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(93, 28);
            buttonBack.TabIndex = 0;
            buttonBack.Text = "Zurück";
            buttonBack.WantDrawFocusRectangle = true;
            buttonBack.Click += buttonBack_Click;
            // 
            // tabControl
            // 
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 96);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = layoutTabPage;
            tabControl.Size = new Size(944, 542);
            tabControl.TabIndex = 0;
            tabControl.TabPages.AddRange(new XtraTabPage[] { layoutTabPage, contentTabPage, titleAndLogoTabPage, importSettingsTabPage, processingTabPage, errorOccurredTabPage });
            tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;
            tabControl.SelectedPageChanging += tabControl_SelectedPageChanging;
            // 
            // layoutTabPage
            // 
            layoutTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            layoutTabPage.Appearance.PageClient.Options.UseBackColor = true;
            layoutTabPage.Controls.Add(layoutSelectControl);
            layoutTabPage.Margin = new Padding(0);
            layoutTabPage.Name = "layoutTabPage";
            layoutTabPage.Size = new Size(944, 542);
            // 
            // layoutSelectControl
            // 
            layoutSelectControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            layoutSelectControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            layoutSelectControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            layoutSelectControl.Appearance.Options.UseBackColor = true;
            layoutSelectControl.Appearance.Options.UseFont = true;
            layoutSelectControl.AutoScrollPositionX = 0;
            layoutSelectControl.Location = new Point(25, 38);
            layoutSelectControl.Margin = new Padding(16, 0, 16, 0);
            layoutSelectControl.Name = "layoutSelectControl";
            layoutSelectControl.Size = new Size(894, 448);
            layoutSelectControl.TabIndex = 0;
            layoutSelectControl.NeedUpdateUI += layoutSelectControl_NeedUpdateUI;
            // 
            // contentTabPage
            // 
            contentTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            contentTabPage.Appearance.PageClient.Options.UseBackColor = true;
            contentTabPage.Controls.Add(branchesListView1);
            contentTabPage.Controls.Add(branchesListView2);
            contentTabPage.Margin = new Padding(0);
            contentTabPage.Name = "contentTabPage";
            contentTabPage.Size = new Size(944, 542);
            contentTabPage.Text = "Struktur";
            // 
            // branchesListView1
            // 
            branchesListView1.IsAutoConnectMaster = true;
            branchesListView1.Location = new Point(12, 12);
            branchesListView1.Name = "branchesListView1";
            branchesListView1.Size = new Size(454, 521);
            branchesListView1.TabIndex = 0;
            branchesListView1.SelectedIndexChanged += branchesListView1_SelectedIndexChanged;
            branchesListView1.DoubleClick += branchesListView1_DoubleClick;
            // 
            // branchesListView2
            // 
            branchesListView2.IsAutoConnectMaster = false;
            branchesListView2.Location = new Point(478, 12);
            branchesListView2.Name = "branchesListView2";
            branchesListView2.Size = new Size(454, 523);
            branchesListView2.TabIndex = 1;
            branchesListView2.SelectedIndexChanged += branchesListView2_SelectedIndexChanged;
            branchesListView2.DoubleClick += branchesListView2_DoubleClick;
            // 
            // titleAndLogoTabPage
            // 
            titleAndLogoTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            titleAndLogoTabPage.Appearance.PageClient.Options.UseBackColor = true;
            titleAndLogoTabPage.Controls.Add(myLargeLabelControl1);
            titleAndLogoTabPage.Controls.Add(titleTextEdit);
            titleAndLogoTabPage.Margin = new Padding(0);
            titleAndLogoTabPage.Name = "titleAndLogoTabPage";
            titleAndLogoTabPage.Size = new Size(944, 542);
            titleAndLogoTabPage.Text = "Titel";
            // 
            // myLargeLabelControl1
            // 
            myLargeLabelControl1.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLargeLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLargeLabelControl1.IsGrayed = true;
            myLargeLabelControl1.Location = new Point(352, 264);
            myLargeLabelControl1.Name = "myLargeLabelControl1";
            myLargeLabelControl1.Size = new Size(233, 13);
            myLargeLabelControl1.TabIndex = 3;
            myLargeLabelControl1.Text = "(Sie können den Titel später jederzeit ändern)";
            // 
            // titleTextEdit
            // 
            titleTextEdit.CueText = "Titel Ihrer Website";
            titleTextEdit.Location = new Point(282, 215);
            titleTextEdit.MenuManager = barManager1;
            titleTextEdit.Name = "titleTextEdit";
            titleTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            titleTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            titleTextEdit.Properties.Appearance.Options.UseFont = true;
            titleTextEdit.Properties.Appearance.Options.UseForeColor = true;
            titleTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            titleTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            titleTextEdit.Properties.AutoHeight = false;
            titleTextEdit.Properties.NullValuePrompt = null;
            titleTextEdit.Size = new Size(380, 43);
            titleTextEdit.TabIndex = 2;
            titleTextEdit.EditValueChanged += titleTextEdit_EditValueChanged;
            // 
            // importSettingsTabPage
            // 
            importSettingsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            importSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            importSettingsTabPage.Controls.Add(buttonAdvanced);
            importSettingsTabPage.Controls.Add(advancedPanel);
            importSettingsTabPage.Controls.Add(importSourceLocationTextEdit);
            importSettingsTabPage.Margin = new Padding(0);
            importSettingsTabPage.Name = "importSettingsTabPage";
            importSettingsTabPage.Size = new Size(944, 542);
            importSettingsTabPage.Text = "Import";
            // 
            // buttonAdvanced
            // 
            buttonAdvanced.AllowAutoWidth = true;
            buttonAdvanced.CausesValidation = false;
            buttonAdvanced.EditValue = "Erweitert";
            buttonAdvanced.Location = new Point(158, 537);
            buttonAdvanced.Name = "buttonAdvanced";
            buttonAdvanced.Properties.AllowFocused = false;
            buttonAdvanced.Properties.Appearance.BackColor = Color.Transparent;
            buttonAdvanced.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonAdvanced.Properties.Appearance.ForeColor = SystemColors.ControlText;
            buttonAdvanced.Properties.Appearance.Options.UseBackColor = true;
            buttonAdvanced.Properties.Appearance.Options.UseFont = true;
            buttonAdvanced.Properties.Appearance.Options.UseForeColor = true;
            buttonAdvanced.Properties.BorderStyle = BorderStyles.NoBorder;
            buttonAdvanced.Properties.ReadOnly = true;
            buttonAdvanced.Size = new Size(65, 24);
            buttonAdvanced.TabIndex = 6;
            buttonAdvanced.TabStop = false;
            buttonAdvanced.Visible = false;
            buttonAdvanced.OpenLink += buttonAdvanced_OpenLink;
            // 
            // advancedPanel
            // 
            advancedPanel.Appearance.BackColor = Color.Transparent;
            advancedPanel.Appearance.Options.UseBackColor = true;
            advancedPanel.BorderStyle = BorderStyles.NoBorder;
            advancedPanel.Controls.Add(importFromLocalDirectory);
            advancedPanel.Controls.Add(onlyDownloadCheckEdit);
            advancedPanel.Controls.Add(downloadToFolderTextEdit);
            advancedPanel.Location = new Point(282, 282);
            advancedPanel.Name = "advancedPanel";
            advancedPanel.Size = new Size(380, 157);
            advancedPanel.TabIndex = 5;
            advancedPanel.Visible = false;
            // 
            // importFromLocalDirectory
            // 
            importFromLocalDirectory.AllowGlyphSkinning = DefaultBoolean.True;
            importFromLocalDirectory.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            importFromLocalDirectory.Appearance.Options.UseFont = true;
            importFromLocalDirectory.InternalCaptionOffset = new Point(0, 0);
            importFromLocalDirectory.InternalImageOffset = new Point(0, 0);
            importFromLocalDirectory.Location = new Point(0, 0);
            importFromLocalDirectory.Name = "importFromLocalDirectory";
            importFromLocalDirectory.Size = new Size(238, 28);
            importFromLocalDirectory.TabIndex = 0;
            importFromLocalDirectory.Text = "Aus lokalem Ordner importieren";
            importFromLocalDirectory.WantDrawFocusRectangle = true;
            importFromLocalDirectory.Click += importFromLocalDirectory_Click;
            // 
            // onlyDownloadCheckEdit
            // 
            onlyDownloadCheckEdit.Location = new Point(0, 61);
            onlyDownloadCheckEdit.Name = "onlyDownloadCheckEdit";
            onlyDownloadCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            onlyDownloadCheckEdit.Properties.Appearance.Options.UseFont = true;
            onlyDownloadCheckEdit.Properties.AutoWidth = true;
            onlyDownloadCheckEdit.Properties.Caption = "Kein Import, nur Download in Ordner:";
            onlyDownloadCheckEdit.Size = new Size(255, 19);
            onlyDownloadCheckEdit.TabIndex = 1;
            onlyDownloadCheckEdit.CheckedChanged += onlyDownloadCheckEdit_CheckedChanged;
            // 
            // downloadToFolderTextEdit
            // 
            downloadToFolderTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            downloadToFolderTextEdit.CueText = null;
            downloadToFolderTextEdit.EditValue = "";
            downloadToFolderTextEdit.Location = new Point(1, 87);
            downloadToFolderTextEdit.Name = "downloadToFolderTextEdit";
            downloadToFolderTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            downloadToFolderTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            downloadToFolderTextEdit.Properties.Appearance.Options.UseFont = true;
            downloadToFolderTextEdit.Properties.Appearance.Options.UseForeColor = true;
            downloadToFolderTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            downloadToFolderTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            downloadToFolderTextEdit.Properties.AutoHeight = false;
            downloadToFolderTextEdit.Properties.NullValuePrompt = null;
            downloadToFolderTextEdit.Size = new Size(379, 30);
            downloadToFolderTextEdit.TabIndex = 2;
            downloadToFolderTextEdit.EditValueChanged += downloadToFolderTextEdit_EditValueChanged;
            // 
            // importSourceLocationTextEdit
            // 
            importSourceLocationTextEdit.CueText = "www.";
            importSourceLocationTextEdit.EditValue = "www.";
            importSourceLocationTextEdit.Location = new Point(282, 215);
            importSourceLocationTextEdit.MenuManager = barManager1;
            importSourceLocationTextEdit.Name = "importSourceLocationTextEdit";
            importSourceLocationTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            importSourceLocationTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            importSourceLocationTextEdit.Properties.Appearance.Options.UseFont = true;
            importSourceLocationTextEdit.Properties.Appearance.Options.UseForeColor = true;
            importSourceLocationTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            importSourceLocationTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            importSourceLocationTextEdit.Properties.AutoHeight = false;
            importSourceLocationTextEdit.Properties.NullValuePrompt = null;
            importSourceLocationTextEdit.Size = new Size(380, 43);
            importSourceLocationTextEdit.TabIndex = 1;
            importSourceLocationTextEdit.EditValueChanged += importSourceLocationTextEdit_EditValueChanged;
            // 
            // processingTabPage
            // 
            processingTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            processingTabPage.Appearance.PageClient.Options.UseBackColor = true;
            processingTabPage.Controls.Add(myLoadingBigPictureBox1);
            processingTabPage.Controls.Add(myLargeLabelControl3);
            processingTabPage.Margin = new Padding(0);
            processingTabPage.Name = "processingTabPage";
            processingTabPage.Size = new Size(944, 542);
            processingTabPage.Text = "Fertig";
            // 
            // myLoadingBigPictureBox1
            // 
            myLoadingBigPictureBox1.Anchor = AnchorStyles.Top;
            myLoadingBigPictureBox1.Location = new Point(424, 232);
            myLoadingBigPictureBox1.Name = "myLoadingBigPictureBox1";
            myLoadingBigPictureBox1.Size = new Size(96, 96);
            myLoadingBigPictureBox1.TabIndex = 6;
            myLoadingBigPictureBox1.TabStop = false;
            // 
            // myLargeLabelControl3
            // 
            myLargeLabelControl3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            myLargeLabelControl3.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLargeLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLargeLabelControl3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            myLargeLabelControl3.AutoSizeMode = LabelAutoSizeMode.Vertical;
            myLargeLabelControl3.IsGrayed = false;
            myLargeLabelControl3.Location = new Point(12, 180);
            myLargeLabelControl3.Name = "myLargeLabelControl3";
            myLargeLabelControl3.Size = new Size(920, 28);
            myLargeLabelControl3.TabIndex = 5;
            myLargeLabelControl3.Text = "Ihre Website wird erstellt";
            // 
            // errorOccurredTabPage
            // 
            errorOccurredTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
            errorOccurredTabPage.Appearance.PageClient.Options.UseBackColor = true;
            errorOccurredTabPage.Controls.Add(mySimpleButton1);
            errorOccurredTabPage.Controls.Add(errorTextMemoEdit);
            errorOccurredTabPage.Controls.Add(myLargeLabelControl4);
            errorOccurredTabPage.Margin = new Padding(0);
            errorOccurredTabPage.Name = "errorOccurredTabPage";
            errorOccurredTabPage.Size = new Size(944, 542);
            errorOccurredTabPage.Text = "Fehler";
            // 
            // mySimpleButton1
            // 
            mySimpleButton1.AllowGlyphSkinning = DefaultBoolean.True;
            mySimpleButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            mySimpleButton1.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            mySimpleButton1.Appearance.Options.UseFont = true;
            mySimpleButton1.InternalCaptionOffset = new Point(0, 0);
            mySimpleButton1.InternalImageOffset = new Point(0, 0);
            mySimpleButton1.Location = new Point(158, 304);
            mySimpleButton1.Name = "mySimpleButton1";
            mySimpleButton1.Size = new Size(82, 28);
            mySimpleButton1.TabIndex = 11;
            mySimpleButton1.Text = "Details";
            mySimpleButton1.WantDrawFocusRectangle = true;
            mySimpleButton1.Click += mySimpleButton1_Click;
            // 
            // errorTextMemoEdit
            // 
            errorTextMemoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            errorTextMemoEdit.CueText = null;
            errorTextMemoEdit.Location = new Point(158, 180);
            errorTextMemoEdit.Name = "errorTextMemoEdit";
            errorTextMemoEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            errorTextMemoEdit.Properties.NullValuePrompt = null;
            errorTextMemoEdit.Properties.ReadOnly = true;
            errorTextMemoEdit.Size = new Size(635, 117);
            errorTextMemoEdit.TabIndex = 10;
            // 
            // myLargeLabelControl4
            // 
            myLargeLabelControl4.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLargeLabelControl4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLargeLabelControl4.IsGrayed = false;
            myLargeLabelControl4.Location = new Point(158, 149);
            myLargeLabelControl4.Name = "myLargeLabelControl4";
            myLargeLabelControl4.Size = new Size(53, 28);
            myLargeLabelControl4.TabIndex = 4;
            myLargeLabelControl4.Text = "Fehler";
            // 
            // processingBackgroundWorker
            // 
            processingBackgroundWorker.WorkerReportsProgress = true;
            processingBackgroundWorker.WorkerSupportsCancellation = true;
            processingBackgroundWorker.DoWork += processingBackgroundWorker_DoWork;
            processingBackgroundWorker.ProgressChanged += processingBackgroundWorker_ProgressChanged;
            processingBackgroundWorker.RunWorkerCompleted += processingBackgroundWorker_RunWorkerCompleted;
            // 
            // preLoadBackgroundWorker
            // 
            preLoadBackgroundWorker.DoWork += preLoadBackgroundWorker_DoWork;
            // 
            // checkPreviousVersionsBackgroundWorker
            // 
            checkPreviousVersionsBackgroundWorker.WorkerSupportsCancellation = true;
            checkPreviousVersionsBackgroundWorker.DoWork += checkPreviousVersionsBackgroundWorker_DoWork;
            checkPreviousVersionsBackgroundWorker.RunWorkerCompleted += checkPreviousVersionsBackgroundWorker_RunWorkerCompleted;
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += timer1_Tick;
            // 
            // newWebsiteWizardHeaderControl1
            // 
            newWebsiteWizardHeaderControl1.Caption = "";
            newWebsiteWizardHeaderControl1.Dock = DockStyle.Top;
            newWebsiteWizardHeaderControl1.Font = new Font("Segoe UI", 22F, FontStyle.Regular, GraphicsUnit.Pixel);
            newWebsiteWizardHeaderControl1.Location = new Point(0, 0);
            newWebsiteWizardHeaderControl1.Name = "newWebsiteWizardHeaderControl1";
            newWebsiteWizardHeaderControl1.PageIndex = 0;
            newWebsiteWizardHeaderControl1.Size = new Size(944, 96);
            newWebsiteWizardHeaderControl1.TabIndex = 2;
            // 
            // NewWebsiteWizardForm
            // 
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(944, 682);
            Controls.Add(tabControl);
            Controls.Add(formBottomPanel1);
            Controls.Add(newWebsiteWizardHeaderControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewWebsiteWizardForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Neue Website erstellen";
            FormClosing += NewWebsiteWizardForm_FormClosing;
            Load += NewWebsiteWizardForm_Load;
            Shown += NewWebsiteWizardForm_Shown;
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)popupMenu1).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            layoutTabPage.ResumeLayout(false);
            contentTabPage.ResumeLayout(false);
            ((ISupportInitialize)branchesListView1).EndInit();
            ((ISupportInitialize)branchesListView2).EndInit();
            titleAndLogoTabPage.ResumeLayout(false);
            titleAndLogoTabPage.PerformLayout();
            ((ISupportInitialize)titleTextEdit.Properties).EndInit();
            importSettingsTabPage.ResumeLayout(false);
            ((ISupportInitialize)buttonAdvanced.Properties).EndInit();
            ((ISupportInitialize)advancedPanel).EndInit();
            advancedPanel.ResumeLayout(false);
            ((ISupportInitialize)onlyDownloadCheckEdit.Properties).EndInit();
            ((ISupportInitialize)downloadToFolderTextEdit.Properties).EndInit();
            ((ISupportInitialize)downloadToFolderTextEdit).EndInit();
            ((ISupportInitialize)importSourceLocationTextEdit.Properties).EndInit();
            processingTabPage.ResumeLayout(false);
            processingTabPage.PerformLayout();
            ((ISupportInitialize)myLoadingBigPictureBox1).EndInit();
            errorOccurredTabPage.ResumeLayout(false);
            errorOccurredTabPage.PerformLayout();
            ((ISupportInitialize)errorTextMemoEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        #region class VariantInfo


        /// <summary>
        /// Tile data for one layout variant. Text and the preview image are computed on first read
        /// and cached in the base properties. The image-only constructor, used by the "more
        /// layouts" tile, sets both to non-null values, so the lazy getters never reach its null
        /// Variant.
        /// </summary>
        internal class VariantInfo : BaseVariantInfo
        {
            public VariantInfo(LayoutInfo layout, LayoutVariant variant)
            {
                Layout = layout;
                Variant = variant;
            }

            public VariantInfo(Image image)
            {
                Layout = null;
                Variant = null;
                PreviewImageLarge = image;
                Text = string.Empty;
            }

            public override String Text
            {
                get
                {
                    // The assignment inside ?? caches the computed text, so getToolTipText runs at
                    // most once unless the text is set back to null.
                    return base.Text ?? (base.Text = getToolTipText());
                }
                set
                {
                    base.Text = value;
                }
            }

            public override Image PreviewImageLarge
            {
                get
                {
                    return base.PreviewImageLarge ?? (base.PreviewImageLarge = getPreviewImageLarge());
                }
                set
                {
                    base.PreviewImageLarge = value;
                }
            }

            /// <summary>
            /// Stored for the selection control, but readable only inside this class.
            /// </summary>
            public LayoutInfo Layout { private get; set; }

            public LayoutVariant Variant { get; set; }

            private Image getPreviewImageLarge()
            {
                var fp = Variant.GetPreviewLargeImageFilePath();
                return doLoadImage(fp);
            }

            /// <summary>
            /// A missing or absent preview file falls back to the empty-preview placeholder image.
            /// </summary>
            private static Image doLoadImage(ZlpFileInfo filePath)
            {
                if (filePath != null && filePath.Exists == true)
                {
                    return ImageHelper.LoadImage(filePath);
                }

                return WebsiteGenerationResourcesHolder.LayoutPreviewEmpty;
            }

            private string getToolTipText()
            {
                // Automatic variants show their name followed by how long ago they were dated;
                // named variants show only the name.
                return Variant.IsAutomatic == false ? Variant.Name : string.Format("{0} {1}", Variant.Name, FormattingHelperLanguageAware.FormatAgo(Variant.Date, true));
            }
        }

        #endregion

        #region class LayoutInfo

        /// <summary>
        /// Tile data for one real layout; it always shows the empty-preview image when the layout
        /// has no variants.
        /// </summary>
        internal class LayoutInfo : BaseLayoutInfo
        {
            private readonly Layout _layout;

            public LayoutInfo(Layout layout) 
            {
                _layout = layout;
                OverlayImage = getOverlayImageSmall();
                NoVariantsImage = WebsiteGenerationResourcesHolder.LayoutPreviewEmpty;
            }


            public Layout Layout
            {
                get
                {
                    return _layout;
                }
            }

            /// <summary>
            /// The same license rule as the form's getBanderoleImage, except that an unknown value
            /// throws a plain Exception instead of ArgumentOutOfRangeException.
            /// </summary>
            private Image getOverlayImageSmall()
            {

                MinimumLayoutLicense mll = _layout.Configuration.MinLic;

                switch (mll)
                {
                    case MinimumLayoutLicense.Free:
                        {
                            return null;
                        }
                    case MinimumLayoutLicense.Express:
                        if (!LicenseManager.Instance.HasFeature(FeatureTypes.Express))
                        {
                            return LayoutDesignerResourcesHolder.BanderoleExpress;
                        }
                        break;
                    case MinimumLayoutLicense.Business:
                        if (!LicenseManager.Instance.HasFeature(FeatureTypes.Business))
                        {
                            return LayoutDesignerResourcesHolder.BanderoleBusiness;
                        }
                        break;
                    default:
                        {
                            throw new Exception("mll");
                        }
                }

                return null;
            }
        }


        #endregion

        #region class MoreLayoutsInfo

        /// <summary>
        /// The trailing "more layouts" tile. It carries no layout, only a single image variant
        /// coloured like the arrow background; buttonNext_Click checks for this type before any
        /// cast to LayoutInfo.
        /// </summary>
        private class MoreLayoutsInfo : BaseLayoutInfo
        {
            public MoreLayoutsInfo(Image image)
            {
                VariantInfos = new BaseVariantInfo[]{
                         new VariantInfo(image)
                         {
                             Color = SkinHelper.ArrowImageListBoxArrowBackgroundColor
                         }
                    };
            }
        }

        #endregion

        /// <summary>
        /// A snapshot of the import settings, taken in process() on the UI thread and passed to
        /// DoWork as the worker argument.
        /// </summary>
        private class ImportWorkerInformation
        {
            public String SourceUrl { get; set; }

            public String DownloadToFolderPath { get; set; }
            public bool DownloadOnlyNoImport { get; set; }

            public Layout Layout { get; set; }
            public LayoutVariant Variant { get; set; }

            public ImportWorkerInformation()
            {

            }
        }

        /// <summary>
        /// Stage fields written by ProgressChanged and read by timer1_Tick, both on the UI thread;
        /// the start time is set in process().
        /// </summary>
        private string _stageText;
        private string _stageOf;
        private DateTime _startedTime;
        /// <summary>
        /// The form's window handle, captured on the UI thread so the worker can pass it on as the
        /// parent window.
        /// </summary>
        private IntPtr _handle;
    }
}
