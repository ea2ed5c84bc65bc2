/*
 * Drives the layout designer's header strip where the user picks a layout and one of its saved
 * variants, and applies the choice to the working copy of the layout. Initialize wires the
 * selection controls' events and starts collapsed; the first expand fills the layout list and
 * selects the current layout and variant. Choosing a layout only records it as pending and lists
 * its variants; a following variant selection applies layout and variant together, or the variant
 * alone, through a background worker with progress UI. Before a layout or variant changes, unsaved
 * edits are saved as an automatic snapshot. Several flags keep programmatic list updates and
 * nested calls from retriggering these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using ZetaLongPaths;
using NorvoFen.LicensingV11;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Html.Advanced;
using NorvoFen.Main.UI.LayoutDesigner.Helper;
using NorvoFen.Main.UI.Project.NewWebsiteGeneration;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.HeaderInformation;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.UserItems;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Skinning;
using SolsaRel.Specialized.LayoutDesigner;
using SolsaRel.Specialized.NewWebsiteWizard;
using LayoutInfo = NorvoFen.Main.UI.Project.NewWebsiteGeneration.NewWebsiteWizardForm.LayoutInfo;
using MoreLayoutsInfo = NorvoFen.Main.UI.Project.NewWebsiteGeneration.NewWebsiteWizardForm.MoreLayoutsInfo;
using VariantInfo = NorvoFen.Main.UI.Project.NewWebsiteGeneration.NewWebsiteWizardForm.VariantInfo;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    internal class MainLayoutDesignerLayoutAndVariantSelectController
    {
        /// <summary>
        /// Passed as the progress threshold in both apply methods; a zero-second threshold.
        /// </summary>
        public int SecondsBeforeProgressUI
        {
            get
            {
                return 0;
            }
        }

        #region Init

        // init
        private LayoutDesignerMainForm _owningForm;
        private Control _topPanel;
        private LayoutTopSelectionControl _layoutSelectControl;
        private VariantHorizontalSelectionControl _variantSelectControl;
        private HyperLinkEdit _expandCollapseHyperLink;
        private MainLayoutDesignerPreviewController _previewController;
        private MainLayoutDesignerEditorController _editorController;

        /// <summary>
        /// Header state: expanded or not, the two header heights and link text captured in
        /// Initialize, and whether the lists were ever filled.
        /// </summary>
        private bool _isExpanded;
        private int _initialCollapsedHeaderHeight;
        private string _initialExpandText;
        private bool _everExpanded;
        private int _initialExpandedHeaderHeight;
        /// <summary>
        /// Set while the layout list is filled in code, so the changed and changing handlers skip
        /// their work.
        /// </summary>
        private bool _ignoreLayoutChanged;
        /// <summary>
        /// Set while the variant list is filled in code, so the variant handlers skip snapshotting
        /// and applying.
        /// </summary>
        private bool _ignoreVariantChanged;
        /// <summary>
        /// Set while the header is filled or the variant list rebuilt after a save, so variant
        /// selection changes are not applied.
        /// </summary>
        private bool _insideInitiallyFillHeader;
        private Layout _workingCopyOfLayout;


        /// <summary>
        /// Must be called before any other member. The Up and Down events of the layout control
        /// move the variant selection left and right. The collapsed height is the link height plus
        /// 4, and the expanded height is the top panel's height at this moment, so the panel must
        /// be at its expanded size when this runs.
        /// </summary>
        public void Initialize(Layout workingCopyOfLayout, string initialVariantFileName, LayoutDesignerMainForm owningForm, Control topPanel, LayoutTopSelectionControl layoutSelectControl, 
            VariantHorizontalSelectionControl variantSelectControl, HyperLinkEdit expandCollapseHyperLink, MainLayoutDesignerPreviewController previewController,
            MainLayoutDesignerEditorController editorController)
        {
            _workingCopyOfLayout = workingCopyOfLayout;
            _variantFileName = initialVariantFileName;
            
            _owningForm = owningForm;
            _topPanel = topPanel;
            _layoutSelectControl = layoutSelectControl;
            _variantSelectControl = variantSelectControl;
            _expandCollapseHyperLink = expandCollapseHyperLink;
            _previewController = previewController;
            _editorController = editorController;

            _layoutSelectControl.SelectedLayoutChanged += layoutSelectControl_SelectedLayoutChanged;
            _layoutSelectControl.LayoutSpecialClick += layoutSelectControl_LayoutSpecialClick;
            _layoutSelectControl.Up += (a, b) =>
            {
                _variantSelectControl.GoLeft();
            };
            _layoutSelectControl.Down += (a, b) =>
            {
                _variantSelectControl.GoRight();
            };
            _variantSelectControl.VariantSpecialClick += variantSelectControl_VariantSpecialClick;
            _variantSelectControl.SelectedVariantChanged += variantSelectControl_SelectedVariantChanged;
            _expandCollapseHyperLink.OpenLink += changeLayoutHyperlink_OpenLink;
            _layoutSelectControl.SelectedLayoutChanging += layoutSelectControl_SelectedLayoutChanging;
            _variantSelectControl.SelectedVariantChanging += variantSelectControl_SelectedVariantChanging;
            _variantSelectControl.ShowAddIcon = true;
            _variantSelectControl.AddIconClicked += variantSelectControl_AddIconClicked;

            _initialCollapsedHeaderHeight = _expandCollapseHyperLink.Height + 4;
            _initialExpandedHeaderHeight = _topPanel.Height;

            _initialExpandText = expandCollapseHyperLink.Text;

            // Starts collapsed; the lists are filled lazily on the first expand.
            collapseHeader();
            _everExpanded = false;
        }

        public void NotifyLoaded()
        {
        }

        public void NotifyClosing()
        {
            // Disposes every non-null image held in _colorImages.
            foreach (var item in _colorImages)
            {
                var img = item.Value;
                if (img != null)
                    img.Dispose();
            }
        }
        #endregion

        #region Load Variant or Layout and Variant

        private void applyVariant(LayoutSnapshot snapshot, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified)
        {
            // Cleared because a different variant produces a new preview page.
            _previewController.ClearScrollPosition();

            // The worker ignores its two arguments and applies the snapshot; the progress object
            // is disposed as soon as it has been constructed.
            var container = new BackgroundWorkerLongProgressGuiParameters
                                {
                                    ShowIfWorksLongerThan = new TimeSpan(0, 0, SecondsBeforeProgressUI),
                                    CancellationMode = ProgressCancellationMode.ShowCancelMessageAndForceAbortAfterSomeSeconds,
                                    OwnerForm = _owningForm,
                                    Host = MainHost.Current,
                                    UseWaitCursor = true,
                                    TextVisible = false,
                                    WaitCursorOption = WaitCursorOption.NormalCursorContractDependentControlsFully,
                                    Worker =
                                        (a, b) =>
                                        coreDoApplyVariant(snapshot, refreshUI,
                                                           markTextTemplatesAsManuallyUnmodified)
                                };

            using (new BackgroundWorkerLongProgressGui(container))
            {
            }
        }

        private void applyLayoutAndVariant(LayoutHeaderInformation layout, LayoutSnapshot snapshot, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified)
        {
            // Same progress setup as applyVariant, but the worker applies the layout first and
            // then the variant.
            _previewController.ClearScrollPosition();

            var container = new BackgroundWorkerLongProgressGuiParameters
                                {
                                    ShowIfWorksLongerThan = new TimeSpan(0, 0, SecondsBeforeProgressUI),
                                    CancellationMode = ProgressCancellationMode.ShowCancelMessageAndForceAbortAfterSomeSeconds,
                                    OwnerForm = _owningForm,
                                    Host = MainHost.Current,
                                    UseWaitCursor = true,
                                    TextVisible = false,
                                    WaitCursorOption = WaitCursorOption.NormalCursorContractDependentControlsFully,
                                    Worker =
                                        (a, b) =>
                                            {
                                                // Layout first, because the variant snapshot is then
                                                // written over the newly applied layout.
                                                coreDoApplyLayout(layout, refreshUI, markTextTemplatesAsManuallyUnmodified);
                                                coreDoApplyVariant(snapshot, refreshUI,
                                                                   markTextTemplatesAsManuallyUnmodified);
                                            }
                                };


            using (new BackgroundWorkerLongProgressGui(container))
            {
            }
        }

        #endregion

        #region Backauppuing

        /// <summary>
        /// Saves unsaved edits as an automatic snapshot, but only when the editor reports
        /// modifications and this method is not already running. The working copy is filled from
        /// the controls first, the snapshot's file name becomes the current variant, and the editor
        /// is marked unmodified, even if no working copy exists.
        /// </summary>
        public void CheckDoTakeOrRefreshAutomaticSnapshot()
        {

            if (!_isInsideCheckDoTakeOrRefreshAutomaticSnapshot && _editorController.IsModified)
            {
                _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = true;
                try
                {
                    var wcl = _workingCopyOfLayout;
                    if (wcl != null)
                    {
                        _owningForm.DoFillControlsToItem();
                        ZlpFileInfo file = LayoutSnapshotManager.TakeAutomaticSnapshot(MainHost.Current, MainHost.Current.WebProject, wcl);
                        CurrentVariantFileName = file.Name;
                    }
                    _editorController.MarkAsUnmodified();
                }
                finally
                {
                    _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = false;
                }
            }
        }

        /// <summary>
        /// File name only, without folder; set by automatic snapshots and by applying a variant.
        /// </summary>
        public string CurrentVariantFileName
        {
            get; private set;
        }

        #endregion

        #region CoreWorker

        private void coreDoApplyLayout(LayoutHeaderInformation layout, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified)
        {
            // Preview generation is stopped and awaited so it does not run while the working copy
            // is being replaced.
            _previewController.StopBackgroundPreviewGenerationAndWait();

            // Set on the working copy before the new layout is created and copied over it.
            _workingCopyOfLayout.AlternativeFolderName = layout.FolderName;
            Layout newLayout = Layout.Create(MainHost.Current, layout);

            
            // The freshly created layout is copied over the working copy, so editors and preview
            // keep working on the same object and are only told it changed.
            LayoutCloneController.CopyLayoutOverLayout(newLayout, _workingCopyOfLayout);
            _previewController.NotifyLayoutChanged();
            _editorController.NotifyLayoutChanged();


            string filePath = layout.ConfigurationFilePath;
            // Optionally clears the manual-modification state of the layout's text templates and
            // of every user item.
            if (markTextTemplatesAsManuallyUnmodified)
            {
                TemplateFileHelper.MarkAllTextTemplatesAsNonModified(filePath);


                foreach (var userItem in _workingCopyOfLayout.UserItemDefinitions)
                    userItem.ManuallyModified = false;
            }


            // With refreshUI the editor is refreshed and preview generation restarted, and the
            // call blocks until the preview has loaded.
            if (refreshUI)
            {
                _editorController.Refresh();

                _previewController.StartBackgroundPreviewGeneration();
                _previewController.WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded();

            }

            // Runs whether or not the UI is refreshed.
            _editorController.CheckShowHideSimpleMode();
        }

        private void coreDoApplyVariant(LayoutSnapshot snapshot, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified)
        {
            // As for a layout change, preview generation must be stopped before the snapshot
            // overwrites the working copy.
            _previewController.StopBackgroundPreviewGenerationAndWait();

            CurrentVariantFileName = snapshot.VariantXmlFilePath.Name;
            ZlpFileInfo file = snapshot.VariantXmlFilePath;
            if (markTextTemplatesAsManuallyUnmodified)
                TemplateFileHelper.MarkAllTextTemplatesAsNonModified(file.FullName);

            var layoutSnapshotController = new LayoutSnapshotController(_workingCopyOfLayout);
            // Order: the snapshot overwrites the layout, the template project's cache is cleared,
            // and only then are the variant's values loaded.
            layoutSnapshotController.OverwriteLayoutWithSnapShot(file.FullName);
            
            ((IActivatableCache)_workingCopyOfLayout.TemplateProject).ClearCache();
            layoutSnapshotController.LoadVariantSnapShotValues(file.FullName);


            if (markTextTemplatesAsManuallyUnmodified)
                foreach (var userItem in _workingCopyOfLayout.UserItemDefinitions)
                    userItem.ManuallyModified = false;

            // Same refresh sequence as coreDoApplyLayout, without the simple-mode check.
            if (refreshUI)
            {
                _editorController.Refresh();

                _previewController.StartBackgroundPreviewGeneration();
                _previewController.WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded();
            }
        }

        #endregion

        #region Template UI

        private void collapseHeader()
        {
            // header classic, expand symbol
            _isExpanded = false;
            _expandCollapseHyperLink.Text = _initialExpandText;
            _expandCollapseHyperLink.ForeColor = SkinHelper.FormElementTextColor;

            _layoutSelectControl.Visible = false;
            _variantSelectControl.Visible = false;

            // Collapsed, only the expand/collapse link shows.
            _topPanel.Height = _initialCollapsedHeaderHeight;
        }
        private void expandHeader()
        {
            // The lists are filled on the first expand only, so a header never expanded never
            // reads layout headers.
            if (!_everExpanded) {
                _everExpanded = true;
                initiallyFillHeaderControls();
            }

            _layoutSelectControl.Visible = true;
            // The variant strip shows only when the selected layout has variants.
            _variantSelectControl.Visible = _variantSelectControl.VariantCount > 0;

            _isExpanded = true;
            _expandCollapseHyperLink.Text = HtmlEditorResources.LayoutDesignerLayoutVariantSelectController_expandHeader_Collapse + @" ▲";
            _expandCollapseHyperLink.ForeColor = SkinHelper.DisabledTextEditBackgroundColor;


            _topPanel.Height = _initialExpandedHeaderHeight;
        }
        #endregion

        private readonly Dictionary<Color, Image> _colorImages = new Dictionary<Color, Image>();

        #region initiallyFillHeaderControls

        /// <summary>
        /// Fills the layout list from all local layout headers, selects the layout matching the
        /// working copy, then selects the variant named by _variantFileName.
        /// </summary>
        private void initiallyFillHeaderControls()
        {
            _insideInitiallyFillHeader = true;

            LayoutHeaderInformationCollection allLayoutHeaders = new LayoutHeaderInformationController(MainHost.Current).GetAllLayoutHeaders(MainHost.Current.WebProject.SettingsGeneral.LocalLayoutsFolder.FullName);

            var layouts = new List<BaseLayoutInfo>();


            int selectedItemIndex = 0;
            var uniqueFolderNamesAndNames = new Set<string>();

            foreach (LayoutHeaderInformation layout in allLayoutHeaders)
            {
                var uniqueFolderName = layout.FolderName.ToLowerInvariant();
                var uniqueName = layout.Name.ToLowerInvariant();

                // A layout is skipped when its lowercased folder name or name matches an earlier
                // folder name; only folder names enter the set. Example: a first layout in folder
                // "blue" hides a later layout named "Blue" in folder "x".
                if (!uniqueFolderNamesAndNames.Contains(uniqueFolderName) && !uniqueFolderNamesAndNames.Contains(uniqueName))
                {
                    uniqueFolderNamesAndNames.Add(uniqueFolderName);

                    string smallImageFilePath = layout.PreviewSmallImageFilePath;

                    layouts.Add(new LayoutInfo(layout) { SmallImageFilePath = smallImageFilePath });

                    // The layout whose Unique equals the working copy's configuration ID becomes
                    // the selection; with no match the first entry stays selected.
                    if (layout.Unique == _workingCopyOfLayout.Configuration.ID.ToString(CultureInfo.InvariantCulture))
                        selectedItemIndex = layouts.Count - 1;
                }
            }

            // A final entry that, when chosen, opens a dialog instead of becoming selected.
            layouts.Add(new MoreLayoutsInfo());
            
            // Only AddLayouts is guarded; SetActiveLayout below runs with the flag cleared.
            _ignoreLayoutChanged = true;
            _layoutSelectControl.AddLayouts(layouts.ToArray());
            _ignoreLayoutChanged = false;
            
            _layoutSelectControl.SetActiveLayout(selectedItemIndex);


            // Variant file names are compared case-insensitively.
            _variantSelectControl.SetActiveVariant(_variantSelectControl.FindVariant(x => string.Compare(((VariantInfo)x).Variant.VariantFileName, _variantFileName, StringComparison.InvariantCultureIgnoreCase) == 0));

            _insideInitiallyFillHeader = false;
        }

        #endregion

        #region Change Layout

        private void layoutSelectControl_SelectedLayoutChanging(object sender, SelectedLayoutChangingEventArgs e)
        {
            // The "more layouts" entry never becomes the selection: the change is cancelled and a
            // dialog shown instead.
            var m = e.NewSelectedLayout as MoreLayoutsInfo;
            if (m != null)
            {
                e.Cancel = true;
                using (var form = new CustomLayoutInfoForm())
                    form.ShowDialog(_owningForm);
                return;
            }

            // Layouts the license does not cover are refused before any snapshot is taken.
            if (!checkHasLicense(e.NewSelectedLayout))
            {
                e.Cancel = true;
                return;
            }

            // Unsaved edits are snapshotted before leaving the current layout.
            if (!_ignoreLayoutChanged)
                CheckDoTakeOrRefreshAutomaticSnapshot();
        }

        /// <summary>
        /// Trial layouts need no feature; production layouts need LayoutTemplates and professional
        /// layouts ProLayoutTemplates. A missing feature shows the license notice and returns
        /// false; any other MinLic value throws.
        /// </summary>
        private bool checkHasLicense(BaseLayoutInfo l)
        {
            LayoutHeaderInformation layout = ((LayoutInfo)l).Layout;
            if (layout.MinLic != MinimumLayoutLicense.Trial)
                switch (layout.MinLic)
                {
                    case MinimumLayoutLicense.ProductionLayout:
                        if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.LayoutTemplates))
                        {
                            NewWebsiteWizardForm.NotifyLicense(_owningForm);
                            return false;
                        }
                        break;
                    case MinimumLayoutLicense.ProfessionalLayout:
                        if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.ProLayoutTemplates))
                        {
                            NewWebsiteWizardForm.NotifyLicense(_owningForm);
                            return false;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            return true;
        }

        private void layoutSelectControl_SelectedLayoutChanged(object sender, SelectedLayoutChangedEventArgs e)
        {
            // Applying waits until a variant is chosen: the layout is stored as pending and its
            // variants are listed.
            if (!_ignoreLayoutChanged)
            {
                var l = e.SelectedLayout as LayoutInfo;
                if (l != null)
                {
                    _needApplyLayout = l;
                    fillVariantsList(l);
                }
            }
        }

        /// <summary>
        /// A null layout hides the variant strip. Otherwise a separate Layout object is created
        /// from the header, a default variant is created for it if needed, and all its snapshots
        /// are listed.
        /// </summary>
        private void fillVariantsList(LayoutInfo layoutInfo)
        {
            if (layoutInfo == null)
            {
                _variantSelectControl.Visible = false;
                return;
            }

            var layout = Layout.Create(MainHost.Current, layoutInfo.Layout);
            var layoutSnapshotController = new LayoutSnapshotController(layout);
            bool defaultVariantCreated;
            LayoutSnapshot defaultSnapshot;
            layoutSnapshotController.CheckCreateDefaultVariant(out defaultVariantCreated, out defaultSnapshot);

            LayoutSnapshotCollection snapShots = LayoutSnapshotManager.GetAllSnapshots(MainHost.Current.WebProject, layout);
            _variantSelectControl.Visible = snapShots.Count > 0;

            var variants = new List<VariantInfo>();
            foreach (var sn in snapShots)
                variants.Add(new VariantInfo
                                 {
                                     MyColor = sn.GuiColor,
                                     MyColor2 = sn.IsAutomaticSnapshot ? LayoutSnapshot.AutomaticColor : sn.GuiColor2,
                                     Tag = sn,
                                     Variant = sn
                                 });

            // Adding variants runs with the flag set, but SetActiveVariant(0) runs after it is
            // cleared, so selecting the first variant goes through the normal changed handlers
            // unless _insideInitiallyFillHeader is set.
            _ignoreVariantChanged = true;
            _variantSelectControl.AddVariants(Array.ConvertAll(variants.ToArray(), x => (BaseVariantInfo)x));
            _ignoreVariantChanged = false;
            _variantSelectControl.SetActiveVariant(0);

        }

        private static void layoutSelectControl_LayoutSpecialClick(object sender, LayoutSpecialClickEventArgs e)
        {
            var l = e.Layout as LayoutInfo;
            if (l != null)
            {
                // Opens the layout's folder with the system shell.
                System.Diagnostics.Process.Start(l.Layout.FolderPath);
            }
        }

        #endregion

        #region Change Variant

        static void variantSelectControl_VariantSpecialClick(object sender, VariantSpecialClickEventArgs e)
        {
            var variant = e.BaseVariant as VariantInfo;
            if (variant != null)
            {
                // Opens a file browser with the variant's XML file selected.
                MainHost.Current.OpenExplorerAndSelectFile(variant.Variant.VariantXmlFilePath);
            }
        }

        /// <summary>
        /// Layout chosen in the layout list but not yet applied; the next applied variant selection
        /// consumes it.
        /// </summary>
        LayoutInfo _needApplyLayout = null;
        private bool _isInsideCheckDoTakeOrRefreshAutomaticSnapshot;
        /// <summary>
        /// Variant to select after a list refill: the initial one from Initialize, later the one
        /// just saved.
        /// </summary>
        private string _variantFileName;

        void variantSelectControl_SelectedVariantChanging(object sender, SelectedVariantChangingEventArgs e)
        {
            if (!_ignoreVariantChanged && !_insideInitiallyFillHeader)
            {
                // Unsaved edits are snapshotted before the variant changes.
                CheckDoTakeOrRefreshAutomaticSnapshot();
            }
        }

        void variantSelectControl_SelectedVariantChanged(object sender, SelectedVariantChangedEventArgs e)
        {

            if (!_ignoreVariantChanged && !_insideInitiallyFillHeader)
            {
                var v = e.SelectedBaseVariant as VariantInfo;
                if (v != null)
                {
                    if (v.Variant == null)
                        throw new Exception();

                    if (_needApplyLayout != null)
                    {
                        LayoutHeaderInformation layout = _needApplyLayout.Layout;
                        // Cleared before applying so later variant changes apply only the variant.
                        _needApplyLayout = null;
                        applyLayoutAndVariant(layout, v.Variant, true, false);
                    }
                    else
                        applyVariant(v.Variant, true, false);
                }
            }
        }

        /// <summary>
        /// Saves the current state as a new named, colored variant, then rebuilds the variant list
        /// and selects the new entry.
        /// </summary>
        void variantSelectControl_AddIconClicked(object sender, EventArgs e)
        {
            using (VariantSaveAsForm form = new VariantSaveAsForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    using (new WaitCursor(_owningForm, WaitCursorOption.NormalCursorContractDependentControlsFully))
                    {
                        try
                        {
                            // The flag is set while the controls are written to the working copy,
                            // so no automatic snapshot is taken during that step.
                            _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = true;
                            _owningForm.DoFillControlsToItem();
                        }
                        finally 
                        {
                            _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = false;
                        }

                        var controller = new LayoutSnapshotController(_workingCopyOfLayout);
                        ZlpFileInfo f = controller.CreateVariantSnapShot(MainHost.Current.WebProject, form.NewName, form.NewColor, null, null, MainHost.Current.IsManufacturerInstallation,
                                                                         false);

                        _variantFileName = f.Name;
                        // The list is rebuilt under this flag so selecting the new variant does
                        // not reapply it to the working copy.
                        _insideInitiallyFillHeader = true;
                        LayoutInfo layout = _layoutSelectControl.GetSelectedLayout() as LayoutInfo;
                        fillVariantsList(layout);
                        _variantSelectControl.SetActiveVariant(_variantSelectControl.FindVariant(x => string.Compare(((VariantInfo)x).Variant.VariantFileName, _variantFileName, StringComparison.InvariantCultureIgnoreCase) == 0));
                        _insideInitiallyFillHeader = false;
                    }
                }
            }
        }



        #endregion

       
        #region UI changes

        private void changeLayoutHyperlink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Handled stops the link's default opening; the click only toggles the header.
            e.Handled = true;

            if (_isExpanded)
                collapseHeader();
            else
                expandHeader();
        }

        #endregion

    }
}
