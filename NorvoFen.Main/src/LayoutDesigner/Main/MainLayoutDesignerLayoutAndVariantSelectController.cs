/*
 * Tracks the layout and variant loaded into the designer's working copy and drives the header
 * controls used to switch between them. Initialize wires the selection controls and collapses the
 * header. The first expand fills the layout list. Picking a layout only records it in
 * _needApplyLayout and refills the variant list. Picking a variant then applies the pending layout
 * and the variant, or just the variant, on the same _workingCopyOfLayout object inside a progress
 * worker. Before the current variant is left, unsaved edits are stored as an automatic snapshot.
 * Flags such as _ignoreLayoutChanged, _ignoreVariantChanged and _insideInitiallyFillHeader stop
 * the event handlers from acting while the controls are filled from code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.LicensingV12;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.LayoutDesigner.Helper;
using NorvoFen.Main.Project.WebsiteGeneration;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.HeaderInformation;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.UserItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Specialized.LayoutDesigner;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;
using SolsaRel.Specialized.LayoutDesigner.VariantSelectionBase;

namespace NorvoFen.Main.LayoutDesigner.Main
{
    /// <summary>
    /// Diese Klasse ist dafür zuständig sich zu merken welches Layout der Designer zuletzt geladen hat.
    /// Von da aus kann man dann einen Layout-Wechsel und Varianten-Wechsel abfragen.
    /// Wenn das passiert, dann wird das neue Layout in <see cref="_workingCopyOfLayout"/> überschrieben.
    /// Und zwar komplett, als neues Objekt.
    /// Danach wird die interne Kopie üder ein Objekt von <see cref="LayoutEditingBeforeAndAfterChangeController"/> gepflegt. 
    /// </summary>
    internal class MainLayoutDesignerLayoutAndVariantSelectController
    {
        /// <summary>
        /// Passed as the seconds of the ShowIfWorksLongerThan threshold in both apply methods, so
        /// that threshold is a zero TimeSpan.
        /// </summary>
        public int SecondsBeforeProgressUI { get { return 0; }}

        /// <summary>
        /// Both flags only ever go from false to true in this class: a layout change passing the
        /// Changing handler, or an applied variant selection.
        /// </summary>
        public bool EverChangedLayoutOrVariant { get { return _everChangedLayout || _everChangedVariant; } }

        /// <summary>
        /// Holds the file name without its folder, taken from the applied snapshot or from the
        /// automatic snapshot file. Initialize does not set it, so it stays null until one of those
        /// happens.
        /// </summary>
        public string CurrentVariantFileName { get; private set; }

        #region Initialize

        /// <summary>
        /// Initialisiert den Controller.
        /// </summary>
        public void Initialize(
            Layout workingCopyOfLayout,
            string initialVariantFileName,
            LayoutDesignerMainForm owningForm,
            Control topPanel,
            LayoutDesignerHeaderExpandCollapseWithVariantsPanel variantsAndExpandCollapsePanel,
            CombinedLargeLayoutSelectionControl layoutSelectControl,
            LayoutDesignerVariantHorizontalSelectionControl variantSelectControl,
            LayoutExpandCollapseHyperLink expandCollapseHyperLink,
            MainLayoutDesignerPreviewController previewController,
            MainLayoutDesignerEditorController editorController,
            bool initiallyExpandLayoutSelection)
        {
            // Every other member uses these fields, so Initialize must run before any event can
            // fire or any other method is called.
            _workingCopyOfLayout = workingCopyOfLayout;
            _variantFileName = initialVariantFileName;
            _owningForm = owningForm;
            _topPanel = topPanel;
            _variantsAndExpandCollapsePanel = variantsAndExpandCollapsePanel;
            _layoutSelectControl = layoutSelectControl;
            _variantSelectControl = variantSelectControl;
            _expandCollapseHyperLink = expandCollapseHyperLink;
            _previewController = previewController;
            _editorController = editorController;

            // Hooke mich mal ein...
            _layoutSelectControl.SelectedLayoutChanged += layoutSelectControl_SelectedLayoutChanged;
            _variantSelectControl.SelectedVariantChanged += variantSelectControl_SelectedVariantChanged;
            _expandCollapseHyperLink.ExpandCollapseChanged += changeLayoutHyperlink_ExpandCollapseChanged;

            // Changing von dem.
            _layoutSelectControl.SelectedLayoutChanging += layoutSelectControl_SelectedLayoutChanging;
            _variantSelectControl.SelectedVariantChanging += variantSelectControl_SelectedVariantChanging;
            // The add icon lets the user save the current working copy as a new variant through
            // variantSelectControl_AddIconClicked.
            _variantSelectControl.ShowAddIcon = true;
            _variantSelectControl.AddIconClicked += variantSelectControl_AddIconClicked;

            // The height at this point is kept as the expanded height, because collapseHeader
            // shrinks the panel right after; expandHeader restores exactly this value.
            _initialExpandedHeaderHeight = _topPanel.Height;
            collapseHeader();
            // Keeps the first expandHeader call responsible for filling the header controls,
            // whether it happens here or later from the hyperlink.
            _everExpanded = false;
            if (initiallyExpandLayoutSelection)
            {
                // Expanding here fills the layout and variant lists during Initialize, which
                // initiallyFillHeaderControls requires the editor and preview to be ready for.
                expandHeader();
            }
        }
        #endregion

        #region NotifyClosing, NotifyLoaded

        /// <summary>
        /// Mitteilung vom Formular das geöffnet wird.
        /// </summary>
        public void NotifyLoaded()
        {
        }

        /// <summary>
        /// Mitteilung vom Formular das geschlossen wird.
        /// </summary>
        public void NotifyClosing()
        {
            // Each non-null cached image is disposed; the dictionary itself is left with its
            // entries.
            foreach (var kvp in _colorImages)
            {
                var image = kvp.Value;
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }
        #endregion

        #region doXYZ
        /// <summary>
        /// Apply the given value - if a valid one is given.
        /// </summary>
        private void applyVariant(LayoutSnapshot snapshot, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified)
        {
            // Runs on the calling thread, before the worker starts changing the layout.
            _previewController.ClearScrollPosition();

            // The using body is empty, so all the work runs through the worker delegate while this
            // object is constructed and disposed.
            using (new BackgroundWorkerLongProgressGui(
                new BackgroundWorkerLongProgressGuiParameters
                {
                    ShowIfWorksLongerThan = new TimeSpan(0, 0, SecondsBeforeProgressUI),
                    CancellationMode = ProgressCancellationMode.CancelAllowed,
                    OwnerForm = _owningForm,
                    Host = MainHost.Current,
                    UseWaitCursor = true,
                    TextVisible = false, // Doch eigentlich nicht nötig, da er eh nicht zur Anzeige kommt. 
                    WaitCursorOption = WaitCursorOption.RunningLongOperation, // optimiert UI Freeze.
                    Worker =
                        delegate
                        {
                            // Sets the host culture inside the delegate before any layout code
                            // runs, since the worker may not run on the UI thread.
                            MainHost.Current.ApplyCulture();
                            try
                            {
                                // doBeforeApplySomething records the state before the change;
                                // coreDoApplyVariant calls doAfterApplySomething as its
                                // afterAction once the snapshot is loaded.
                                doBeforeApplySomething();
                                coreDoApplyVariant(snapshot, refreshUI, markTextTemplatesAsManuallyUnmodified, doAfterApplySomething);
                            }
                            finally
                            {
                                // Cleared even if applying throws, so the next
                                // doBeforeApplySomething does not fail its call-order check; after
                                // success doAfterApplySomething has already set it to null.
                                _beforeAndAfterChangeController = null;
                            }
                        }
                }))
            { }
        }

        /// <summary>
        /// Apply the given value - if a valid one is given.
        /// </summary>
        private void applyLayoutAndVariant(LayoutHeaderInformation layout, LayoutSnapshot snapshot, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified)
        {
            _previewController.ClearScrollPosition();

            using (new BackgroundWorkerLongProgressGui(
                new BackgroundWorkerLongProgressGuiParameters
                {
                    ShowIfWorksLongerThan = new TimeSpan(0, 0, SecondsBeforeProgressUI),
                    CancellationMode = ProgressCancellationMode.CancelAllowed,
                    OwnerForm = _owningForm,
                    Host = MainHost.Current,
                    UseWaitCursor = true,
                    TextVisible = false, // Doch eigentlich nicht nötig, da er eh nicht zur Anzeige kommt. 
                    WaitCursorOption = WaitCursorOption.RunningLongOperation, // optimiert UI Freeze.
                    Worker =
                        delegate
                        {
                            MainHost.Current.ApplyCulture();
                            try
                            {
                                doBeforeApplySomething();
                                // The layout goes first and the variant is loaded over it. One
                                // before/after controller spans both, so NotifyBefore sees the
                                // state from before the layout switch, and only the variant step
                                // passes the after action.
                                coreDoApplyLayout(layout, refreshUI, markTextTemplatesAsManuallyUnmodified);
                                coreDoApplyVariant(snapshot, refreshUI, markTextTemplatesAsManuallyUnmodified, doAfterApplySomething);
                            }
                            finally
                            {
                                _beforeAndAfterChangeController = null;
                            }
                        }
                }))
            { }
        }
        #endregion

        // Die Klasse bleibt deswegen per se 'modifiziert', wird also mit einem Automatik-Snapshot belegt.
        public void CheckDoTakeOrRefreshAutomaticSnapshot(bool allowForIsModified = false)
        {
            // Guards against reentry. While the flag is set, here or around DoFillControlsToItem
            // in variantSelectControl_AddIconClicked, nested calls do nothing.
            if (!_isInsideCheckDoTakeOrRefreshAutomaticSnapshot)
            {
                // Snapshots when the editor reports edits, or when the caller opts in and an
                // earlier apply set _isModified. Example: after a variant apply with no editor
                // edits, the default call (allowForIsModified false, as both handlers pass) skips,
                // while passing true would snapshot.
                if (_editorController.IsModified || (allowForIsModified && _isModified))
                {
                    _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = true;
                    try
                    {
                        // With no working copy the snapshot is skipped, but both modified markers
                        // are still cleared below.
                        Layout current = _workingCopyOfLayout;
                        if (current != null)
                        {
                            // wichtig: alle Einstellungen übernehmen!
                            _owningForm.DoFillControlsToItem();
                            // überschreibt also modifizierte Snapshots.
                            ZlpFileInfo automaticSnapShot = LayoutSnapshotManager.TakeAutomaticSnapshot(MainHost.Current, webProject, current);
                            // From now on the current variant is the automatic snapshot file, not
                            // the one originally selected.
                            CurrentVariantFileName = automaticSnapShot.Name;
                        }
                        // Clearing both markers means a second call without new edits does
                        // nothing.
                        _editorController.MarkAsUnmodified();
                        _isModified = false;
                    }
                    finally
                    {
                        _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = false;
                    }
                }
            }
        }

        #region doBefore/doAfter

        /// <summary>
        /// Opens a change bracket on the working copy. A controller still present means an earlier
        /// bracket was not closed, which the apply methods prevent by clearing it in finally.
        /// </summary>
        private void doBeforeApplySomething()
        {
            if (_beforeAndAfterChangeController != null)
            {
                throw new Exception("Ungültige Aufruf-Reihenfolge.");
            }
            _beforeAndAfterChangeController = new LayoutEditingBeforeAndAfterChangeController();
            _beforeAndAfterChangeController.NotifyBefore(_workingCopyOfLayout);
        }

        /// <summary>
        /// Closes the bracket: records the after state, applies the difference and sets
        /// _isModified, which lets CheckDoTakeOrRefreshAutomaticSnapshot(true) snapshot later. It
        /// does nothing if no bracket is open.
        /// </summary>
        private void doAfterApplySomething()
        {
            if (_beforeAndAfterChangeController != null)
            {
                _beforeAndAfterChangeController.NotifyAfter(_workingCopyOfLayout);
                _beforeAndAfterChangeController.Apply();
                _isModified = true;
                _beforeAndAfterChangeController = null;
            }
        }
        #endregion

        #region coreDoXYZ
        /// <summary>
        /// Apply the given value - if a valid one is given.
        /// </summary>
        private void coreDoApplyLayout(LayoutHeaderInformation layout, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified)
        {
            // Background preview generation is stopped and awaited before the working copy is
            // overwritten below.
            _previewController.StopBackgroundPreviewGenerationAndWait(); // Direkt mal in der Ferne warten!
            // Set on the working copy before the freshly created layout is copied over it.
            _workingCopyOfLayout.AlternativeFolderName = layout.FolderName;

            // Layout wird erstellt wie ueber den Settings-Changed.
            var basicLayoutToApply = Layout.Create(MainHost.Current, layout);
            // The new layout's contents are copied onto the existing object instead of replacing
            // it. _workingCopyOfLayout and the reference passed to Initialize keep pointing at the
            // same, now updated, layout.
            LayoutCloneController.CopyLayoutOverLayout(basicLayoutToApply, _workingCopyOfLayout);

            // Notify
            // und Änderungs-Notification:
            // Der Preview soll das Layout vergessen damit er bei nächsten Aufruf
            // es neu rendert.
            _previewController.NotifyLayoutChanged();
            // The editor is told too, so both controllers drop their view of the previous layout
            // before any refresh.
            _editorController.NotifyLayoutChanged();

            // Notify der UserItems setzen
            string configFilePath = layout.ConfigurationFilePath;
            // Clears the modified marks on the layout's text templates and on every user item
            // definition. Both apply paths in this class pass false here.
            if (markTextTemplatesAsManuallyUnmodified)
            {
                TemplateFileHelper.MarkAllTextTemplatesAsNonModified(configFilePath);
                foreach (var itemDefinition in _workingCopyOfLayout.UserItemDefinitions)
                {
                    itemDefinition.ManuallyModified = false;
                }
            }

            // The editor refreshes first; the preview is then restarted and the call blocks until
            // the preview is generated and the browser has loaded it.
            if (refreshUI)
            {
                _editorController.Refresh();
                _previewController.StartBackgroundPreviewGeneration();
                _previewController.WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded();
            }

            // gucken ob _workingCopy in einfachen Modus ist...
            _editorController.CheckShowHideSimpleMode();
        }

        /// <summary>
        /// Apply the given value - if a valid one is given.
        /// </summary>
        private void coreDoApplyVariant(LayoutSnapshot snapshot, bool refreshUI, bool markTextTemplatesAsManuallyUnmodified, Action afterAction)
        {
            _previewController.StopBackgroundPreviewGenerationAndWait(); // Direkt mal in der Ferne warten!

            // Only the file name is kept, not the full path used below.
            CurrentVariantFileName = snapshot.VariantXmlFilePath.Name;

            // Snapshot auftragen...
            var fileInfo = snapshot.VariantXmlFilePath;
            string snapshotFilePath = fileInfo.FullName;

            // The text template marks are cleared at the snapshot file path here, while
            // coreDoApplyLayout uses the layout's configuration file path.
            if (markTextTemplatesAsManuallyUnmodified)
            {
                TemplateFileHelper.MarkAllTextTemplatesAsNonModified(fileInfo.FullName);
            }
            // The snapshot controller works directly on the shared working copy, so the overwrite
            // below changes the same object the editor and preview use.
            LayoutSnapshotController controller = new LayoutSnapshotController(_workingCopyOfLayout);

            controller.OverwriteLayoutWithSnapShot(snapshotFilePath);

            // Cache entfernen, da jetzt zufällig ganz andere Items enthalten sind.
            ((IActivatableCache)_workingCopyOfLayout.TemplateProject).ClearCache();
            _workingCopyOfLayout.ResetStockImages();

            // Variant values are loaded only after the template cache is cleared and stock images
            // reset, so they land on the rebuilt state.
            controller.LoadVariantSnapShotValues(fileInfo.FullName);

            // Notify der UserItems setzen
            if (markTextTemplatesAsManuallyUnmodified)
            {
                foreach (var itemDefinition in _workingCopyOfLayout.UserItemDefinitions)
                {
                    itemDefinition.ManuallyModified = false;
                }
            }
            // The after action (doAfterApplySomething in both apply paths) runs before the UI
            // refresh, so NotifyAfter sees the fully loaded snapshot.
            if (afterAction != null) afterAction();

            // Both handlers pass true here, so the editor refreshes and the call blocks until the
            // preview has finished and loaded.
            if (refreshUI)
            {
                _editorController.Refresh();

                _previewController.StartBackgroundPreviewGeneration();
                _previewController.WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded();
            }
        }
        #endregion

        #region expand/collapse
        /// <summary>
        /// Hides both selectors and shrinks the top panel to the height of the variants/expand
        /// panel alone.
        /// </summary>
        private void collapseHeader()
        {
            _layoutSelectControl.Visible = false;
            _variantSelectControl.Visible = false;
            _expandCollapseHyperLink.IsCollapsed = true;

            // The expanded height is kept in _initialExpandedHeaderHeight, so this shrink can be
            // undone by expandHeader.
            _topPanel.Height = _variantsAndExpandCollapsePanel.Height;
        }

        /// <summary>
        /// The lists are filled only on the first expand; later expands just show the controls
        /// again.
        /// </summary>
        private void expandHeader()
        {
            if (!_everExpanded)
            {
                _everExpanded = true;
                initiallyFillHeaderControls();
            }

            _expandCollapseHyperLink.IsCollapsed = false;
            _layoutSelectControl.Visible = true;
            // The variant selector shows only when the current layout has at least one variant.
            _variantSelectControl.Visible = _variantSelectControl.VariantCount > 0;

            _topPanel.Height = _initialExpandedHeaderHeight;
        }

        /// <summary>
        /// Kann erst aufgerufen werden, wenn der RichTextEditor und der PreviewBrowser und EditorController.LoadHtmlTemplate
        /// und dergleichen alle fertig geloaded sind.
        /// </summary>
        private void initiallyFillHeaderControls()
        {
            // While set, both variant handlers skip, so selecting the variant at the end of this
            // method does not apply or snapshot anything.
            _insideInitiallyFillHeader = true;

            LayoutHeaderInformationController controller = new LayoutHeaderInformationController(MainHost.Current);
            // Reads layout headers from the current web project's local layouts folder.
            var headers = controller.GetAllLayoutHeaders(webProject.SettingsGeneral.LocalLayoutsFolder.FullName);
            var layoutInfos = new List<BaseLayoutInfo>();
            int firstIndexLarge = 0;
            var addedFolderNames = new HashSet<string>();
            foreach (var layout in headers)
            {
                // Folder name and display name are compared in lower case, but only folder names
                // go into the set. Example: after folder "Classic" is added as "classic", a later
                // header with folder "CLASSIC", or one whose name is "classic", is skipped.
                string addFolderName = layout.FolderName.ToLowerInvariant();
                string addName = layout.Name.ToLowerInvariant();

                if (addedFolderNames.Contains(addFolderName) || addedFolderNames.Contains(addName))
                {
                    // Blockade. Ansonsten kann es in der Liste doppelte Layouts geben
                    // wenn ein "downloaded folder" existiert, wenn auf der Linux-Server-Seite eine andere
                    // Groß-Kleinschreibung verwendet wird als in der lokalen Version.
                }
                else
                {
                    addedFolderNames.Add(addFolderName);
                    layoutInfos.Add(new LayoutInfo(layout) { Text = layout.Name });
                    // Matches the header's Unique against the working copy's configuration ID in
                    // invariant format. If several match, the last one wins; if none does, index 0
                    // is selected.
                    bool matchesWorkingCopyLayout = (layout.Unique == _workingCopyOfLayout.Configuration.ID.ToString(CultureInfo.InvariantCulture));
                    if (matchesWorkingCopyLayout)
                    {
                        // dann mache ich das Layout schon mal selektiert.
                        firstIndexLarge = layoutInfos.Count - 1;
                    }
                }
            }

            // add more-layouts-entry
            layoutInfos.Add(new MoreLayoutsInfo(LayoutDesignerResourcesHolder.CustomLayoutSmallBanner));

            // und füllen:
            _ignoreLayoutChanged = true;
            // _ignoreLayoutChanged covers only the bulk add and clearing the selection. It is
            // reset before SelectLayoutByIndex, so events from that selection reach the handlers
            // and refill the variant list.
            _layoutSelectControl.AddLayouts(layoutInfos.ToArray());
            _layoutSelectControl.RemoveSelection();
            _ignoreLayoutChanged = false;
            _layoutSelectControl.SelectLayoutByIndex(firstIndexLarge);
            // Picks the variant whose file name equals _variantFileName, ignoring case;
            // _insideInitiallyFillHeader keeps this from applying it.
            _variantSelectControl.SetActiveVariant(_variantSelectControl.FindVariant(x => string.Compare(((NewWebsiteWizardForm.VariantInfo)x).Variant.VariantFileName, _variantFileName, StringComparison.InvariantCultureIgnoreCase) == 0));

            _insideInitiallyFillHeader = false;
        }
        #endregion

        #region layoutSelectControl_XYZ
        private void layoutSelectControl_SelectedLayoutChanging(object sender, SelectedLayoutChangingEventArgs e)
        {
            // The extra "more layouts" entry is never selectable: the change is cancelled and only
            // an info dialog is shown.
            MoreLayoutsInfo moreLayoutsInfo = e.LayoutInfo as MoreLayoutsInfo;

            if (moreLayoutsInfo != null)
            {
                e.Cancel = true;
                using (CustomLayoutInfoForm f = new CustomLayoutInfoForm())
                {
                    f.ShowDialog(_owningForm);
                }
                // Cancellation...
            }
            else
            {
                // The license check runs even while _ignoreLayoutChanged is set, so a layout the
                // license does not cover is refused during filling too.
                bool hasLicense = checkHasLicense(e.LayoutInfo);
                if (!hasLicense)
                {
                    e.Cancel = true;
                    return;
                }

                // Only user-driven changes check the download and snapshot the current layout
                // before anything is replaced.
                if (!_ignoreLayoutChanged)
                {
                    LayoutHeaderInformation layout = ((LayoutInfo)e.LayoutInfo).Layout;
                    // Movetemplates-Check, ob es das Layout noch gibt oder ob es von dort hinzugefügt werden muss.
                    LayoutDownloadUIController.CheckDownloadLayout(webProject, layout, null, false);
                    // wenn man gerade auf ein anderes Layout gewechselt ist, jetzt aber "Nein" zum Verlassen
                    // des aktuellen Layouts gesagt hat, dann auch keinen Automatik-Snapshot vom aktuellen Layout machen,
                    // denn wechsel ich das LayoutWorkingCopy gerade mit einem neuen Layout, hätte ich hier ganz schön mist gemacht, den
                    // das alte wurde noch nicht auf die Festplatte geschrieben.
                    CheckDoTakeOrRefreshAutomaticSnapshot(); // da modifiziertes Layout.
                    // Marked here in the Changing step, before the layout is actually applied on
                    // the next variant selection.
                    _everChangedLayout = true;
                }
            }
        }

        /// <summary>
        /// Read from MainHost.Current on each access, so it always reflects the host's current web
        /// project.
        /// </summary>
        static WebProject webProject
        {
            get { return MainHost.Current.WebProject; }
        }

        /// <summary>
        /// Casts to LayoutInfo without a check; the caller already handles MoreLayoutsInfo.
        /// AllLicenses passes. Otherwise the matching feature must exist. Example: a
        /// ProfessionalAndSuperior layout without CanUseBasicProfessional shows the license notice
        /// and returns false. Any other value throws.
        /// </summary>
        private bool checkHasLicense(BaseLayoutInfo l)
        {
            //Finde das dazugehörige Layout...
            LayoutHeaderInformation layout = ((LayoutInfo)l).Layout;
            if (layout.MinLic != MinimumLayoutLicense.AllLicenses)
            {
                switch (layout.MinLic)
                {
                    case MinimumLayoutLicense.StandardAndSuperior:
                        if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.CanUseBasicStandard))
                        {
                            NewWebsiteWizardForm.NotifyLicense(_owningForm);
                            return false;
                        }
                        break;
                    case MinimumLayoutLicense.ProfessionalAndSuperior:
                        if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.CanUseBasicProfessional))
                        {
                            NewWebsiteWizardForm.NotifyLicense(_owningForm);
                            return false;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return true;
        }

        /// <summary>
        /// A layout choice is not applied here. It is remembered in _needApplyLayout and applied
        /// together with the next variant selection.
        /// </summary>
        private void layoutSelectControl_SelectedLayoutChanged(object sender, SelectedLayoutChangedEventArgs e)
        {
            if (!_ignoreLayoutChanged)
            {
                LayoutInfo li = e.LayoutInfo as LayoutInfo;
                if (li != null)
                {
                    _needApplyLayout = li;
                    fillVariantsList(li);
                }
            }
        }

        /// <summary>
        /// Builds a separate layout from the header only to list its variants, making sure a
        /// default variant exists; the working copy is not touched.
        /// </summary>
        private void fillVariantsList(LayoutInfo layoutInfo)
        {
            if (layoutInfo == null)
            {
                _variantSelectControl.Visible = false;
            }
            else
            {
                var layoutWc = Layout.Create(MainHost.Current, layoutInfo.Layout);
                bool somethingChanged;
                LayoutSnapshot defaultVariant;
                LayoutSnapshotController controller = new LayoutSnapshotController(layoutWc);
                controller.CheckCreateDefaultVariant(out somethingChanged, out defaultVariant);

                // Fülle die Varianten der Liste (und mache die erste, also "Standard" selektiert).
                var variants = LayoutSnapshotManager.GetAllSnapshots(webProject, layoutWc);
                _variantSelectControl.Visible = variants.Count > 0;
                // The flag covers only AddVariants. SetActiveVariant(0) runs after it is cleared,
                // so events from that selection reach the variant handlers and can apply the
                // pending layout.
                _ignoreVariantChanged = true;
                _variantSelectControl.AddVariants(Array.ConvertAll(
                    variants.Select(variant => new NewWebsiteWizardForm.VariantInfo(null, variant)
                                                   {
                                                       Color = variant.GuiColor,
                                                       Color2 = variant.IsAutomaticSnapshot ? LayoutSnapshot.AutomaticColor : variant.GuiColor2,
                                                       Tag = variant,
                                                       Variant = variant
                                                   })
                    .ToArray(),
                    x => x));
                _ignoreVariantChanged = false;

                _variantSelectControl.SetActiveVariant(0); // (invalid selection means 'first').
            }
        }
        #endregion

        #region variantSelectControl_XYZ
        /// <summary>
        /// Before leaving the current variant by user action, unsaved edits are stored as an
        /// automatic snapshot.
        /// </summary>
        private void variantSelectControl_SelectedVariantChanging(object sender, SelectedVariantChangingEventArgs e)
        {
            if (!_ignoreVariantChanged && !_insideInitiallyFillHeader)
            {
                CheckDoTakeOrRefreshAutomaticSnapshot(); // da modifiziertes Layout.
            }
        }

        /// <summary>
        /// Skips programmatic selections. A variant info without a snapshot throws, since nothing
        /// could be applied.
        /// </summary>
        private void variantSelectControl_SelectedVariantChanged(object sender, SelectedVariantChangedEventArgs e)
        {
            if (!_ignoreVariantChanged)
            {
                if (!_insideInitiallyFillHeader)
                {
                    // SelectedObject ist der Snapshot; der Value der das 'Info'-Objekt.
                    var tr = e.SelectedBaseVariant as NewWebsiteWizardForm.VariantInfo;
                    if (tr != null)
                    {
                        if (tr.Variant == null)
                        {
                            throw new Exception();
                        }
                        else
                        {
                            // The pending layout is consumed before applying, so later variant
                            // selections apply only the variant.
                            if (_needApplyLayout != null)
                            {
                                var layout = _needApplyLayout.Layout;
                                _needApplyLayout = null;
                                applyLayoutAndVariant(layout, tr.Variant, true, false);
                            }
                            else
                            {
                                applyVariant(tr.Variant, true, false);
                            }
                            _everChangedVariant = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current working copy as a new named variant, then rebuilds the list and
        /// selects it without applying anything.
        /// </summary>
        private void variantSelectControl_AddIconClicked(object sender, EventArgs e)
        {
            using (VariantSaveAsForm form = new VariantSaveAsForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    using (new WaitCursor(_owningForm, WaitCursorOption.RunningLongOperation))
                    {
                        try
                        {
                            // Setting this flag makes any CheckDoTakeOrRefreshAutomaticSnapshot
                            // call reached during DoFillControlsToItem a no-op.
                            _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = true;
                            _owningForm.DoFillControlsToItem();
                        }
                        finally
                        {
                            _isInsideCheckDoTakeOrRefreshAutomaticSnapshot = false;
                        }
                        var wc = new LayoutSnapshotController(_workingCopyOfLayout);
                        var snapshotInfo = wc.CreateVariantSnapShot(webProject, form.NewName, form.NewColor, null, null, MainHost.Current.IsManufacturerInstallation, false);
                        // Stored so the FindVariant lookup below, and any later initial fill,
                        // select the new variant by file name.
                        _variantFileName = snapshotInfo.Name; // einfürs initialFill.
                        // Prevents the variant handlers from snapshotting or applying while the
                        // list is rebuilt and reselected.
                        _insideInitiallyFillHeader = true;
                        var li = _layoutSelectControl.GetSelectedLayout() as LayoutInfo;
                        // With no LayoutInfo selected, fillVariantsList only hides the variant
                        // selector.
                        fillVariantsList(li);
                        _variantSelectControl.SetActiveVariant(_variantSelectControl.FindVariant(x => string.Compare(((NewWebsiteWizardForm.VariantInfo) x).Variant.VariantFileName, _variantFileName, StringComparison.InvariantCultureIgnoreCase) == 0));
                        _insideInitiallyFillHeader = false;
                    }
                }
            }
        }
        #endregion

        #region changeLayout ( Expand / Collapse )
        /// <summary>
        /// Follows the hyperlink's state; the first switch to expanded fills the header controls.
        /// </summary>
        private void changeLayoutHyperlink_ExpandCollapseChanged(object sender, EventArgs eventArgs)
        {
            if (_expandCollapseHyperLink.IsCollapsed)
            {
                collapseHeader();
            }
            else
            {
                expandHeader();
            }
        }
        #endregion

        #region LayoutInfo

        /// <summary>
        /// Wraps a layout header for the selector with its small preview image and, where the
        /// license lacks the needed feature, an overlay banner.
        /// </summary>
        internal class LayoutInfo : BaseLayoutInfo
        {
            public LayoutInfo(LayoutHeaderInformation layout)
            {
                Layout = layout;
                LayoutImage = ImageHelper.LoadImage(layout.PreviewSmallImageFilePath); // old Large image.
                OverlayImage = getOverlayImageSmall();
            }

            public LayoutHeaderInformation Layout { get; private set; }

            /// <summary>
            /// Mirrors checkHasLicense: the banner appears exactly when that check would refuse the
            /// layout. Unknown license levels throw.
            /// </summary>
            private Image getOverlayImageSmall()
            {
                switch (Layout.MinLic)
                {
                    case MinimumLayoutLicense.AllLicenses:
                        return null;
                    case MinimumLayoutLicense.StandardAndSuperior:
                        if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.CanUseBasicStandard))
                            return LayoutDesignerResources.Banderole_Klein;
                        else
                            return null;
                    case MinimumLayoutLicense.ProfessionalAndSuperior:
                        if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.CanUseBasicProfessional))
                            return LayoutDesignerResources.Banderole_Klein;
                        else
                            return null;
                    default:
                        throw new Exception("mll");
                }
            }
        }

        /// <summary>
        /// The trailing "more layouts" tile; it carries only an image and no layout header.
        /// </summary>
        internal class MoreLayoutsInfo : BaseLayoutInfo
        {
            public MoreLayoutsInfo(Image image)
            {
                LayoutImage = image;
            }
        }

        #endregion

        #region member

        /// <summary>
        /// Images in this dictionary are disposed in NotifyClosing.
        /// </summary>
        private readonly Dictionary<Color, Image> _colorImages = new Dictionary<Color, Image>();
        /// <summary>
        /// Notwendig die Layout-Auswahl sich merken kann und nach dem Varianten-Update darauf
        /// zurückgreifen muss.
        /// Mache ich aber nur im hervorgehobene-Fall gesetzt, ansonsten null weil ja das Layout eh schon passt.
        /// Er soll aber nicht reinigen anwenden, daher brauch ich das hier.
        /// </summary>
        private LayoutInfo _needApplyLayout;
        /// <summary>
        /// Starts as the variant passed to Initialize and is replaced by a newly saved variant's
        /// name; used to preselect in the variant list.
        /// </summary>
        private string _variantFileName;
        /// <summary>
        /// Set while the layout list is filled in code, so the Changed handler and the
        /// download/snapshot step in the Changing handler skip.
        /// </summary>
        private bool _ignoreLayoutChanged;
        /// <summary>
        /// Set only around AddVariants in fillVariantsList, so list filling does not trigger
        /// snapshots or applies.
        /// </summary>
        private bool _ignoreVariantChanged;
        private Control _topPanel;
        private LayoutDesignerHeaderExpandCollapseWithVariantsPanel _variantsAndExpandCollapsePanel;
        private CombinedLargeLayoutSelectionControl _layoutSelectControl;
        private LayoutDesignerVariantHorizontalSelectionControl _variantSelectControl;
        private LayoutExpandCollapseHyperLink _expandCollapseHyperLink;
        private MainLayoutDesignerPreviewController _previewController;
        private MainLayoutDesignerEditorController _editorController;
        /// <summary>
        /// Top panel height captured in Initialize before the first collapse; expandHeader restores
        /// it.
        /// </summary>
        private int _initialExpandedHeaderHeight;
        /// <summary>
        /// Reentry guard for CheckDoTakeOrRefreshAutomaticSnapshot, also set while the add icon
        /// copies control values into the layout.
        /// </summary>
        private bool _isInsideCheckDoTakeOrRefreshAutomaticSnapshot;
        /// <summary>
        /// Set by doAfterApplySomething and cleared when an automatic snapshot is taken; only
        /// counts when allowForIsModified is true.
        /// </summary>
        private bool _isModified;

        private LayoutDesignerMainForm _owningForm;
        private Layout _workingCopyOfLayout;
        private bool _everChangedLayout;
        private bool _everChangedVariant;
        /// <summary>
        /// Set during the initial fill and while re-listing after a new variant is saved; both
        /// variant handlers skip while it is true.
        /// </summary>
        private bool _insideInitiallyFillHeader;
        /// <summary>
        /// Ensures initiallyFillHeaderControls runs only on the first expand.
        /// </summary>
        private bool _everExpanded;
        /// <summary>
        /// Non-null only between doBeforeApplySomething and doAfterApplySomething or the apply
        /// method's finally block.
        /// </summary>
        private LayoutEditingBeforeAndAfterChangeController _beforeAndAfterChangeController;

        #endregion
    }
}
