/*
 * Drives the layout designer's header, where the user picks a layout and one of its variants,
 * expands or collapses the header and shows or hides old layouts. Picking a layout first passes a
 * licence and download check, then records the previous and new layout as a pending change and
 * refills the variant list. Either the variant selection that follows or a direct call then
 * applies both in one step on a progress worker. That step stops preview generation, pauses file
 * watching, swaps the working copies, clears caches, notifies the editor and preview, and waits
 * for the new preview. After NotifyLoaded, changes to variants.json or .html files reload the
 * working copies, and a JSON file that fails to parse raises a warning bar instead. Initialize
 * must run before anything else, since every handler reads the information object it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.VariantSelectionBase;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Persistance;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.Project.Creation;
using NorvoFen.Main.Properties;
using EltaTor.Logging;
using EltaTor.Tools.Imaging;
using EltaTor.WinForms.Common;
using FormHelper = EltaTor.WinForms.Common.FormHelper;
using NorvoFen.Main.Updating.Layout;
using ZetaAsync;
using ZetaLongPaths.Native;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
    using Layout = NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout;

    /// <summary>
    /// All state lives in the fields below and in the shared information object, and handlers run
    /// on control events, so the order in which those events fire decides which pending layout gets
    /// applied.
    /// </summary>
    internal sealed class LayoutDesignerLayoutAndVariantSelectController
    {
        #region -- Fields --

        //Variables
        private LayoutEditorInformation _information;

        //Values
        private bool _everExpanded;
        /// <summary>
        /// When false, initiallyFillHeaderControls keeps only layouts whose configuration is
        /// visible, plus the one currently being edited, so the working layout never drops out of
        /// the list.
        /// </summary>
        private bool _wantShowOldLayouts;
        /// <summary>
        /// Captured in initializeGui before the first collapse, so expandHeader can restore the
        /// panel to its designed height.
        /// </summary>
        private int _initialExpandedHeaderHeight;
        /// <summary>
        /// With _needApplyLayout, this holds a layout change picked in the layout control but not
        /// yet applied; whichever apply runs next consumes both, and they are then reset to null.
        /// </summary>
        private Layout _needApplyPreviousLayout;
        /// <summary>
        /// A non-null value also tells variantSelectControl_SelectedVariantChanging that a layout
        /// switch is under way.
        /// </summary>
        private Layout _needApplyLayout;
        /// <summary>
        /// Pixel gap between the show/hide-old-layouts link and the expand link to its right; with
        /// the expand link at Left 500 and the other link 80 wide, that link is placed at 500 - 12
        /// - 80 = 408.
        /// </summary>
        public const int DistanceBetweenLinks = 12;

        #endregion

        #region -- Methods --

        /// <summary>
        /// Stores the information object, subscribes to the header controls' events and then sets
        /// up the collapsed or expanded header; every other member depends on this having run.
        /// </summary>
        public void Initialize(LayoutEditorInformation information)
        {
            //Variables
            _information = information;

            //Hook up events
            _information.GuiInfo.LayoutSelectControl.SelectedLayoutChanged += layoutSelectControl_SelectedLayoutChanged;
            // The Changing events are wired as well, so a selection can be vetoed or prepared
            // before the matching Changed handler applies it.
            _information.GuiInfo.VariantSelectControl.SelectedVariantChanged += variantSelectControl_SelectedVariantChanged;
            _information.GuiInfo.ExpandCollapseHyperLink.ExpandCollapseChanged += changeLayoutHyperlink_ExpandCollapseChanged;
            _information.GuiInfo.ShowHideOldLayoutsHyperLink.ExpandCollapseChanged += showHideOldLayoutsHyperlink_ExpandCollapseChanged;
            _information.GuiInfo.LayoutSelectControl.SelectedLayoutChanging += layoutSelectControl_SelectedLayoutChanging;
            _information.GuiInfo.VariantSelectControl.SelectedVariantChanging += variantSelectControl_SelectedVariantChanging;
            // The add icon raises AddIconClicked, which saves the current settings as a new named
            // variant.
            _information.GuiInfo.VariantSelectControl.ShowAddIcon = true;
            _information.GuiInfo.VariantSelectControl.AddIconClicked += variantSelectControl_AddIconClicked;
            _information.GuiInfo.VariantSelectControl.RightClick += variantSelectControl_RightClick;

            // Hidden until the header is expanded; expandHeader shows the link and collapseHeader
            // hides it again.
            _information.GuiInfo.ShowHideOldLayoutsHyperLink.Visible = false;

            //Continue
            initializeGui();
        }

        /// <summary>
        /// File-change notifications are wanted only after loading; removing the handler before
        /// adding it means repeated calls leave exactly one subscription.
        /// </summary>
        public void NotifyLoaded()
        {
            _information.ChangesNotificationController.LayoutFileWasChanged -= changesNotificationController_LayoutFileWasChanged;
            _information.ChangesNotificationController.LayoutFileWasChanged += changesNotificationController_LayoutFileWasChanged;
        }

        /// <summary>
        /// Only paths ending in variants.json or .html, compared without case, trigger a reload;
        /// every other file change is ignored here.
        /// </summary>
        void changesNotificationController_LayoutFileWasChanged(object? sender, LayoutFileChangedNotifyInfoEventArgs e)
        {
            //Reload?
            if (e.Info.FullPath.EndsWithAnyNoCase("variants.json", ".html"))
            {
                // The log text is in German and reports that the layout file changed and the
                // layout must be reloaded.
                LogCentral.Current.Info($"Layout-Datei „{e.Info.FullPath}“ wurde geändert; Layout muss neu geladen werden.");

                //If JSON, check if actually valid
                if (e.Info.FullPath.EndsWithAnyNoCase(".json"))
                {
                    // For JSON the file is parsed first, so a half-edited file never replaces
                    // working copies that still load.
                    ZlpFileInfo jsonFile = new ZlpFileInfo(e.Info.FullPath);

                    Exception? parseError;
                    // On a parse error a warning bar names the file and the error, and the method
                    // returns without reloading anything.
                    if (!NorvoFenJsonHelper.IsValidJson(jsonFile, out parseError))
                    {
                        LogCentral.Current.Info(parseError, $"Layout-JSON-Datei „{e.Info.FullPath}“ enthält Fehler, Abbruch des Layout-Neu-Ladens.");
                        notifyCannotLoadJsonFile(jsonFile, parseError);
                        return;
                    }

                    // A valid parse closes any warning bar that was shown for this same file
                    // earlier.
                    unnotifyCannotLoadJsonFile(jsonFile);
                }

                //Actually do the reloading
                _information.ChangesNotificationController.PushIgnoreFileChanges();
                // The ignore push on the line above is matched by the pop in finally, so file
                // watching resumes even if a reload or the editor re-initialization throws.
                try
                {
                // Both working copies are reread from disk in place; either may be absent, and the
                // null-conditional calls then skip it.
                _information.EditingContext.WorkingCopyOfLayout?.Value?.Reload();
                _information.EditingContext.WorkingCopyOfVariant?.Value?.Reload();
                // The editor is rebuilt synchronously on the owning form's thread, because this
                // handler can be raised on another thread.
                FormHelper.SyncOrAsyncInvoke(_information.GuiInfo.OwningForm, AsyncMode.Sync, () =>
                {
                    // Passing true to both calls marks this as a reload of already loaded content
                    // rather than a first load.
                    _information.EditorController.Initialize(_information, true);
                    _information.EditorController.NotifyLoaded(true);

                    //Mach neue Generation (das wurde nur einmal gemacht bei UpdateUI())
                    ThreadPoolManager.Instance.QueueWorkItem("Nach Änderungen an Layout-Dateien, die via FileSystemWatcher erkannt wurden, jetzt neu generieren.", AsynchronousMode.Background, _ =>
                    {
                        // Regeneration is queued to a background pool thread, so the UI thread
                        // returns without waiting for the preview.
                        _information.PreviewController.StartBackgroundPreviewGeneration(true, true);
                    });
                });
                }
                finally
                {
                    _information.ChangesNotificationController.PopIgnoreFileChanges();
                }
            }
        }

        /// <summary>
        /// Runs on the progress worker thread started by applyLayoutAndVariantToPreviewAndEditArea;
        /// a null layout means only the variant changes and the current working layout is kept.
        /// </summary>
        private void coreDoApplyLayoutAndVariantToPreviewAndEditArea(Layout previousLayout, Layout layout, LayoutVariant variant)
        {
            // Preview generation must be stopped before the working copies change, so no generator
            // is still writing output for the old layout or variant.
            _information.PreviewController.StopBackgroundPreviewGenerationAndWait(); //!NECESSARY! so test files are finished and will be overwritten later!

            //stop watching here for now, restart later after new stuff generated
            _information.ChangesNotificationController.PushIgnoreFileChanges();

            //set what is known with WorkingCopyOfVariant.Value
            bool isCompleteLayoutChange = false;
            // A complete layout change is true when there is no previous layout or its base folder
            // differs, ignoring case; for example C:\L\Alpha against c:\l\alpha gives false, and
            // only the variant is reported as changed.
            if (layout != null) {
                isCompleteLayoutChange = previousLayout == null || !previousLayout.BaseFolderPath.EqualsNoCase(layout.BaseFolderPath);
                _information.EditingContext.WorkingCopyOfLayout.Value = layout;
            }

            //Variante so updaten, das man sie sieht
            if (variant == null)
            {
                // Without a new variant, an editable working variant is emptied: its folder
                // contents are deleted, its values cleared and the reference dropped. A variant
                // the user cannot edit stays selected.
                if (_information.EditingContext.WorkingCopyOfVariant?.Value != null && _information.EditingContext.WorkingCopyOfVariant.Value.CanNormalUserEdit(_information.EditingContext.WorkingCopyOfLayout.Value))
                {
                    _information.EditingContext.WorkingCopyOfVariant.Value.BaseFolderPath.SafeDeleteContents();
                    _information.EditingContext.WorkingCopyOfVariant.Value.ReplaceValues(null);
                    _information.EditingContext.WorkingCopyOfVariant.Value = null;
                }
            } else {
                // The variant is wrapped in a fresh object read from its folder, so edits to the
                // working copy never touch the instance held by the selection list.
                _information.EditingContext.WorkingCopyOfVariant.Value = new LayoutVariant(variant.BaseFolderPath);
                // Variants stored under the automatic temporary folder are given Memory scope;
                // this is the same scope that later decides which folder names count as taken.
                if (variant.BaseFolderPath.StartsWith(_information.EditingContext.AutomaticVariantTemporaryFolderPath))
                {
                    _information.EditingContext.WorkingCopyOfVariant.Value.Scope = FolderScope.Memory;
                }
            }

            // Both caches are cleared after the working copies change, so the preview does not
            // reuse data built from the old layout or variant.
            _information.WebProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData(LayoutEditorPreviewGeneratorAccurate.MemCacheClearerWidgetsPreserver);
            _information.WebProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

            // The project settings record the folder names in use; the variant name is written
            // only when a working variant exists, otherwise the stored value is left unchanged.
            _information.WebProject.SettingsLayout.LayoutFolderName = _information.EditingContext.WorkingCopyOfLayout.Value.FolderNameIntelligent;
            if (_information.EditingContext.WorkingCopyOfVariant?.Value != null)
            {
                _information.WebProject.SettingsLayout.VariantFolderName = _information.EditingContext.WorkingCopyOfVariant.Value.FolderNameIntelligent;
            }

            // A complete layout change makes the editor reload the layout, while a change inside
            // the same layout folder only reports a new variant; the editor is refreshed in both
            // cases.
            _information.PreviewController.NotifyVariantChanged();
            if (isCompleteLayoutChange) {
                _information.EditorController.NotifyLayoutChanged();
            } else {
                _information.EditorController.NotifyVariantChanged();
            }
            _information.EditorController.Refresh();

            // Starting and then waiting keeps this worker, and with it the progress cursor, busy
            // until the new preview is generated and loaded in the browser.
            _information.PreviewController.StartBackgroundPreviewGeneration(true, true);

            _information.PreviewController.WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded();

            // File watching resumes only after generation has finished, as the comment at the top
            // of the method intends.
            _information.ChangesNotificationController.PopIgnoreFileChanges();
            // The simple-mode check runs only when a layout was passed, meaning the layout itself
            // may have changed.
            if (layout != null) _information.EditorController.CheckShowHideSimpleMode(AsyncMode.Sync);
        }

        /// <summary>
        /// Builds the layout buttons, selects the one for the working layout and the matching
        /// variant, and returns an action that scrolls the selection into view once the header has
        /// its final size. With isForShowHideOldLayouts true, the selection is made while the
        /// layout control's events are paused; otherwise the selection is cleared there and set
        /// again outside the pause.
        /// </summary>
        private Action initiallyFillHeaderControls(bool isForShowHideOldLayouts)
        {
            using (new EventPauser(_information.GuiInfo.VariantSelectControl, true))
            {
                // The host's search helper lists the layout folders sorted by name.
                var variantScanHelper = MainHost.Instance.FolderScopeSearchHelper;

                List<Layout> allLayouts = variantScanHelper.GetFolders(FolderKind.Layout, FolderSortOrder.Name).GetAllLayouts(false).ToList();
                if (!_wantShowOldLayouts)
                {
                    allLayouts = allLayouts.Where(l => l.Configuration.IsVisible || l.BaseFolderPath.EqualsNoCase(_information.EditingContext.WorkingCopyOfLayout?.Value?.BaseFolderPath)).ToList();
                }

                List<BaseLayoutInfo> buttons = new List<BaseLayoutInfo>();
                int indexOfPreferred = 0;
                foreach (var l in allLayouts)
                {
                    //Schritt 1: Rendere Variantenverzeichnisse durch, suche nach erster vorkommender Variante in handhabbarem Format dafür
                    var searchContextBaseVariant = new FolderScopeSearchContext(MainHost.Instance, MainHost.Instance, MainHost.Instance, _information.WebProject, l, null);
                    // Each layout gets its own search context, so the variants found belong to
                    // that layout alone; they are sorted by name, and the first of them supplies
                    // the banner image.
                    var active = new FolderScopeSearchHelper(searchContextBaseVariant);
                    var layoutVariants = active.GetFolders(FolderKind.Variant, FolderSortOrder.Name).GetAllVariants();
                    var firstLayoutVariant = layoutVariants.FirstOrDefault();
                    // The banner is the first variant's large preview image, or the layout's own
                    // preview image when it has no variants.
                    ZlpFileInfo bannerFile = firstLayoutVariant != null ? firstLayoutVariant.GetPreviewLargeImageFilePath() : l.GetPreviewLargeImageFilePath();

                    // An image is loaded only when a banner path exists, and colour profiles are
                    // applied according to the project's image settings.
                    buttons.Add(new GuiLayoutInfo(l) { Text = l.Name, LayoutImage = bannerFile == null ? null : new ZetaImagingLoaderSaver().LoadImage(bannerFile, _information.WebProject.SettingsImages.LoadImagesWithColorProfile, null) });
                    // Tracks the button whose folder name matches the working layout's; with
                    // layouts A, B and C while B is being edited, indexOfPreferred ends at 1, and
                    // with no match it stays 0 so the first layout is chosen.
                    if (l.FolderNameIntelligent.EqualsNoCase(_information.EditingContext.WorkingCopyOfLayout.Value.FolderNameIntelligent))
                    {
                        indexOfPreferred = buttons.Count - 1;
                    }
                }

                // The "more layouts" entry is added last, so the layout buttons keep indexes 0 to
                // n-1; choosing it is cancelled in the Changing handler, which opens an online
                // command instead.
                buttons.Add(new GuiMoreLayoutsInfo(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.SmallBanner));

                using (new EventPauser(_information.GuiInfo.LayoutSelectControl, true))
                {
                    _information.GuiInfo.LayoutSelectControl.AddLayouts(buttons.ToArray(), !isForShowHideOldLayouts);
                    if (isForShowHideOldLayouts)
                    {
                        // Here the selection is made inside the pause, so refilling the list to
                        // show or hide old layouts does not re-apply the current layout; the
                        // pending change is cleared afterwards.
                        _information.GuiInfo.LayoutSelectControl.SelectLayoutByIndex(indexOfPreferred);
                        _needApplyPreviousLayout = null;
                        _needApplyLayout = null;
                    }
                    else
                    {
                        _information.GuiInfo.LayoutSelectControl.RemoveSelection();
                    }
                }

                if (!isForShowHideOldLayouts)
                {
                    // Here the selection is made outside the pause, so the layout control's
                    // selection events are not suppressed; the pending fields are cleared once the
                    // selection call has returned.
                    _information.GuiInfo.LayoutSelectControl.SelectLayoutByIndex(indexOfPreferred);
                    _needApplyPreviousLayout = null;
                    _needApplyLayout = null;
                }

                //Suche Variante
                int variantToSelect = _information.GuiInfo.VariantSelectControl.FindVariant(x => _information.EditingContext.WorkingCopyOfVariant.Value != null ? ((VariantInfo)x).Variant.FolderNameIntelligent.EqualsNoCase(_information.EditingContext.WorkingCopyOfVariant.Value.FolderNameIntelligent) : false);
                // The predicate matches the variant whose folder name equals the working
                // variant's, ignoring case; with no working variant it is false for every entry.
                _information.GuiInfo.VariantSelectControl.SetActiveVariant(variantToSelect);

                // Returned rather than run directly, because the header may still be hidden or
                // collapsed when this method finishes; expandHeader calls it only after restoring
                // the height.
                return () =>
                {
                    Application.DoEvents(); //so that the size is actually known, else EnsureVisible won't work
                    _information.GuiInfo.LayoutSelectControl.EnsureSelectedLayoutVisible(false);
                };
            }
        }


        /// <summary>
        /// True only for a non-null layout stored outside the project's base folder and covered by
        /// the user's licence.
        /// </summary>
        internal static bool CanCopyLayoutLocally(Layout? layout, WebProject webProject)
        {
            return layout != null && !layout.BaseFolderPath.StartsWith(webProject.BaseFolderPath) && HasUserSufficientLicenseForLayout(layout);
        }

        /// <summary>
        /// Automatic needs no licence feature; Business and Enterprise each need their own licence
        /// feature, and any other enum value throws.
        /// </summary>
        private static bool HasUserSufficientLicenseForLayout(Layout layout)
        {
            switch (layout.Configuration.MinLic) {
                case MinimumLayoutLicense.Automatic:
                    break;
                case MinimumLayoutLicense.Business:
                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.LayoutsBusiness)) return false;
                    break;
                case MinimumLayoutLicense.Enterprise:
                    if (!LicenseManager.Instance.HasFeature(FeatureTypes.LayoutsEnterprise)) return false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return true;
        }

        /// <summary>
        /// The cast assumes a real layout entry; the Changing handler filters out the "more
        /// layouts" entry before it calls this. When the licence is missing, the user sees a
        /// licence notice naming the layout's minimum licence.
        /// </summary>
        private bool checkHasLicense(BaseLayoutInfo l)
        {
            var layout = ((GuiLayoutInfo)l).Layout;
            if (HasUserSufficientLicenseForLayout(layout))
            {
                return true;
            }

            LicenseNotifyHelper.NotifyLicense(_information.GuiInfo.OwningForm, LicenseNotifyHelper.InfoMode.Layout, layout.Configuration.MinLic);
            return false;
        }

        public void NotifyUserWantDeleteVariant()
        {
            // The confirmation defaults to No, so pressing Enter keeps the variant.
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = _information.GuiInfo.OwningForm,
                Text = "Möchten Sie die Variante wirklich endgültig löschen?",
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, "Variante löschen").SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                // The edit check runs only after the user has confirmed, and it throws for a
                // variant the user may not edit.
                if (!_information.EditingContext.WorkingCopyOfVariant.Value.CanNormalUserEdit(_information.EditingContext.WorkingCopyOfLayout.Value)) throw new ZpMainException("Variante kann nicht bearbeitet werden.");

                // The variant folder is deleted recursively and the working copy dropped before
                // the list is refilled; refilling selects the first variant and raises the
                // selection event, so that variant is applied.
                _information.EditingContext.WorkingCopyOfVariant.Value.BaseFolderPath.Delete(true);
                _information.EditingContext.WorkingCopyOfVariant.Value = null;
                new StateMachineControllerHelperHelper(_information).FillVariantsList(SelectWhatVariant.First, TriggerEvent.Yes);
            }
        }


        public void NotifyUserWantRenameVariant()
        {
            using (VariantSaveAsForm form = new VariantSaveAsForm())
            {
                // Passing true as allowSelf lets the variant keep its current name, since its own
                // folder is left out of the taken names.
                form.Initialize("Variante umbenennen", "Umbenennen", 20, _information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant.Value, getForbiddenVariantFolderNames(true));

                if (form.ShowDialog(_information.GuiInfo.OwningForm) == DialogResult.OK)
                {
                    if (!_information.EditingContext.WorkingCopyOfVariant.Value.CanNormalUserEdit(_information.EditingContext.WorkingCopyOfLayout.Value)) throw new ZpMainException("Variante kann nicht bearbeitet werden.");

                    using (new WaitCursor(_information.GuiInfo.OwningForm))
                    {
                        ZlpDirectoryInfo origDir = _information.EditingContext.WorkingCopyOfVariant.Value.BaseFolderPath;
                        string newVariantFolderName = form.NewName;
                        // The new folder is a sibling of the current one, inside the same parent
                        // folder.
                        ZlpDirectoryInfo newDir = _information.EditingContext.WorkingCopyOfVariant.Value.BaseFolderPath.Parent.CombineDirectory(newVariantFolderName);

                        _information.EditingContext.WorkingCopyOfVariant.Value.IsAutomatic = false;
                        // The colour is kept when the dialog returns none.
                        _information.EditingContext.WorkingCopyOfVariant.Value.GuiColor = form.NewColor ?? _information.EditingContext.WorkingCopyOfVariant.Value.GuiColor;

                        //if dir changes
                        if (!origDir.EqualsNoCase(newDir))
                        {
                            _information.EditingContext.WorkingCopyOfVariant.Value.AlternativeFolderName = null;
                            // After the move the variant object is pointed at the new folder, and
                            // the alternative folder name is cleared first so the moved folder's
                            // own name applies.
                            _information.EditingContext.WorkingCopyOfVariant.Value.BaseFolderPath.MoveTo(newDir, false);
                            _information.EditingContext.WorkingCopyOfVariant.Value.ChangeBaseFolderPath(newDir);
                            origDir.Delete(true);
                        }

                        _information.WebProject.SettingsLayout.VariantFolderName = newVariantFolderName; //make sure if there wasn't one it gets set (because Copy is the only right-click-function)
                        _information.EditingContext.WorkingCopyOfVariant.Value.CheckThrowCanNormalUserEdit(_information.EditingContext.WorkingCopyOfLayout.Value);
                        _information.EditingContext.WorkingCopyOfVariant.Value.Store(); //save the changes to the config file within

                        // The list is refilled and the renamed working copy reselected, with the
                        // selection event raised.
                        new StateMachineControllerHelperHelper(_information).FillVariantsList(SelectWhatVariant.WorkingCopyOfVariant, TriggerEvent.Yes);
                    }
                }
            }
        }


        public void NotifyUserWantCopyVariant()
        {
            using (VariantSaveAsForm form = new VariantSaveAsForm())
            {
                // The working variant's own name counts as taken only when the variant has Memory
                // scope, so a temporary variant cannot be copied under its own name.
                form.Initialize("Variante kopieren", "Kopieren", 0, _information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant.Value, getForbiddenVariantFolderNames(_information.EditingContext.WorkingCopyOfVariant.Value.Scope != FolderScope.Memory), "angepasst");

                if (form.ShowDialog(_information.GuiInfo.OwningForm) == DialogResult.OK)
                {
                    using (new WaitCursor(_information.GuiInfo.OwningForm))
                    {
                        // RecordVariant writes the copy and returns its folder.
                        var newDir = LayoutVariantController.RecordVariant(_information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant.Value, form.NewName, form.NewColor, LicenseManager.Instance.IsManufacturerInstallation, false, _information.EditingContext.AutomaticVariantTemporaryFolderPath);

                        if (_information.EditingContext.WorkingCopyOfVariant.Value == null) //means a new copy was created
                        {
                            _information.EditingContext.WorkingCopyOfVariant.Value = new LayoutVariant(newDir);
                            if (newDir.StartsWith(_information.EditingContext.AutomaticVariantTemporaryFolderPath))
                            {
                                _information.EditingContext.WorkingCopyOfVariant.Value.Scope = FolderScope.Memory;
                            }
                        }
                        else
                        {
                            // When a working copy already exists, it is reloaded from the new
                            // folder in place, so the same object now stands for the copy.
                            _information.EditingContext.WorkingCopyOfVariant.Value.Load(newDir);
                            // A copy written under the automatic temporary folder gets Memory
                            // scope, as it does in the branch above.
                            if (newDir.StartsWith(_information.EditingContext.AutomaticVariantTemporaryFolderPath))
                            {
                                _information.EditingContext.WorkingCopyOfVariant.Value.Scope = FolderScope.Memory;
                            }
                        }

                        // The list is refilled with the copy selected, and the selection event is
                        // raised so the copy is applied.
                        new StateMachineControllerHelperHelper(_information).FillVariantsList(SelectWhatVariant.WorkingCopyOfVariant, TriggerEvent.Yes);
                    }
                }
            }
        }

        /// <summary>
        /// Names are read from the automatic temporary folder for the current layout ("variants"
        /// subfolder), not from the layout itself; the editing copy holds that folder only for a
        /// layout that has one in the project, so it is made for the others. With allowSelf, the
        /// working variant's own folder name is left out so it stays usable.
        /// </summary>
        private ICollection<string> getForbiddenVariantFolderNames(bool allowSelf)
        {
            // CheckCreate makes sure the folder exists before its subfolders are listed, so the
            // name list is empty rather than failing.
            ZlpDirectoryInfo dir = _information.EditingContext.AutomaticVariantTemporaryFolderPath.CombineDirectory(_information.EditingContext.WorkingCopyOfLayout.Value.FolderNameIntelligent, "variants").CheckCreate();

            // Names are compared without case, so only the working variant's own folder name is
            // skipped.
            IEnumerable<ZlpDirectoryInfo>? existingDirs = allowSelf ? dir.GetDirectories().Where(d => !d.Name.EqualsNoCase(_information.EditingContext.WorkingCopyOfVariant.Value.BaseFolderPath.Name)) : dir.GetDirectories();

            List<string> existingDirNames = existingDirs.Select(d => d.Name).ToList();

            return existingDirNames;
        }

        /// <summary>
        /// The height is read while the panel still has its designed size; collapsing and resetting
        /// _everExpanded means the first expand fills the controls, which happens immediately when
        /// the information object asks for an initially expanded layout selection.
        /// </summary>
        private void initializeGui()
        {
            _initialExpandedHeaderHeight = _information.GuiInfo.TopPanel.Height;

            collapseHeader();
            _everExpanded = false;

            if (_information.InitiallyExpandLayoutSelection) expandHeader();
        }

        private void collapseHeader()
        {
            _information.GuiInfo.VariantsAndExpandCollapsePanel.DrawTopLine = false;
            _information.GuiInfo.LayoutSelectControl.Visible = false;
            _information.GuiInfo.VariantSelectControl.Visible = false;
            _information.GuiInfo.ExpandCollapseHyperLink.IsCollapsed = true;
            _information.GuiInfo.ShowHideOldLayoutsHyperLink.Visible = false;

            // When collapsed, the top panel shrinks to the height of the variants-and-link strip,
            // so only that strip stays visible.
            _information.GuiInfo.TopPanel.Height = _information.GuiInfo.VariantsAndExpandCollapsePanel.Height;
        }

        /// <summary>
        /// The lists are filled only on the first expand or when forced; later expands just show
        /// the controls filled earlier.
        /// </summary>
        private void expandHeader(bool force = false)
        {
            Action afterUi = null;
            // The non-short-circuit | gives the same result as || here, since both operands are
            // plain fields.
            if (!_everExpanded | force)
            {
                _everExpanded = true;
                afterUi = initiallyFillHeaderControls(false);
            }

            _information.GuiInfo.VariantsAndExpandCollapsePanel.DrawTopLine = true;
            _information.GuiInfo.ExpandCollapseHyperLink.IsCollapsed = false;
            _information.GuiInfo.LayoutSelectControl.Visible = true;
            // The variant list is shown only if it has entries, so a layout without variants shows
            // no empty strip.
            _information.GuiInfo.VariantSelectControl.Visible = _information.GuiInfo.VariantSelectControl.VariantCount > 0;

            // The link is placed to the left of the expand link, separated by
            // DistanceBetweenLinks.
            _information.GuiInfo.ShowHideOldLayoutsHyperLink.Left = _information.GuiInfo.ExpandCollapseHyperLink.Left - LayoutDesignerLayoutAndVariantSelectController.DistanceBetweenLinks - _information.GuiInfo.ShowHideOldLayoutsHyperLink.Width;
            _information.GuiInfo.ShowHideOldLayoutsHyperLink.Visible = true;

            _information.GuiInfo.TopPanel.Height = _initialExpandedHeaderHeight;

            // Runs last, after the height is restored, so the selected layout can be scrolled into
            // view.
            if (afterUi != null) afterUi();
        }

        /// <summary>
        /// Filters hidden layouts out again and refills in show/hide mode, so the current layout is
        /// reselected without being re-applied; the link is then placed again beside the expand
        /// link.
        /// </summary>
        private void hideOldLayouts()
        {
            _wantShowOldLayouts = false;
            var r = initiallyFillHeaderControls(true);
            if (r != null) r();

            _information.GuiInfo.ShowHideOldLayoutsHyperLink.Left = _information.GuiInfo.ExpandCollapseHyperLink.Left - LayoutDesignerLayoutAndVariantSelectController.DistanceBetweenLinks - _information.GuiInfo.ShowHideOldLayoutsHyperLink.Width;
        }

        /// <summary>
        /// Same as hideOldLayouts, but the refill includes layouts whose configuration is not
        /// visible.
        /// </summary>
        private void showOldLayouts()
        {
            _wantShowOldLayouts = true;
            var r = initiallyFillHeaderControls(true);
            if (r != null) r();

            _information.GuiInfo.ShowHideOldLayoutsHyperLink.Left = _information.GuiInfo.ExpandCollapseHyperLink.Left - LayoutDesignerLayoutAndVariantSelectController.DistanceBetweenLinks - _information.GuiInfo.ShowHideOldLayoutsHyperLink.Width;
        }

        /// <summary>
        /// Clears caches and the preview scroll position, then runs the core apply on a progress
        /// worker while redrawing of the form is paused.
        /// </summary>
        private void applyLayoutAndVariantToPreviewAndEditArea(Layout previousLayout, Layout layout, LayoutVariant variant)
        {
            _information.WebProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData(LayoutEditorPreviewGeneratorAccurate.MemCacheClearerWidgetsPreserver);
            _information.WebProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

            _information.PreviewController.ClearScrollPosition();

            using (new ControlRedrawPauser(_information.GuiInfo.OwningForm))
            {
                BackgroundWorkerLongProgressGuiParameters progressParams = new BackgroundWorkerLongProgressGuiParameters();
                // Cancelling is turned off, so once started the apply runs to its end, and the
                // text stays hidden while the wait cursor is shown.
                progressParams.CancellationMode = ProgressCancellationMode.NoCancelling;
                progressParams.OwnerForm = _information.GuiInfo.OwningForm;
                progressParams.UseWaitCursor = true;
                progressParams.TextVisible = false;
                progressParams.WaitCursorOption = WaitCursorOption.AlwaysUseDefaultCursor;
                progressParams.Worker = (a, b) => {
                    // The worker applies the application culture before the core step runs on its
                    // thread.
                    MainHost.Instance.ApplyCulture();
                    coreDoApplyLayoutAndVariantToPreviewAndEditArea(previousLayout, layout, variant);
                };
                using (new BackgroundWorkerLongProgressGui(progressParams))
                {
                }
            }
        }

        /// <summary>
        /// Gui has changed size since Layout comboxes and Variants list have appeared or disappeared
        /// </summary>
        private void changeLayoutHyperlink_ExpandCollapseChanged(object sender, EventArgs eventArgs)
        {
            if (_information.GuiInfo.ExpandCollapseHyperLink.IsCollapsed)
            {
                collapseHeader();
            }
            else
            {
                expandHeader();
            }
        }

        private void showHideOldLayoutsHyperlink_ExpandCollapseChanged(object? sender, EventArgs? eventArgs)
        {
            // The collapsed state of the link means old layouts are hidden; the expanded state
            // shows them.
            if (_information.GuiInfo.ShowHideOldLayoutsHyperLink.IsCollapsed)
            {
                hideOldLayouts();
            }
            else
            {
                showOldLayouts();
            }
        }

        private void layoutSelectControl_SelectedLayoutChanging(object? sender, SelectedLayoutChangingEventArgs? e)
        {
            // The "more layouts" entry is never selected; the change is cancelled, and the online
            // "CustomLayout" command is run instead.
            if (e.LayoutInfo is GuiMoreLayoutsInfo)
            {
                e.Cancel = true;
                MainHost.Instance.ExecuteOnlineCommand("CustomLayout");
            }
            else
            {
                // A layout the licence does not cover is refused, and checkHasLicense has already
                // told the user why.
                if (!checkHasLicense(e.LayoutInfo))
                {
                    e.Cancel = true;
                }
                else
                {
                    Layout layout = ((GuiLayoutInfo)e.LayoutInfo).Layout;
                    // An accepted layout is checked, and downloaded if needed, before the
                    // selection completes and the Changed handler applies it.
                    LayoutDownloadUIController.CheckDownloadLayout(_information.WebProject, layout, null, false);
                }
            }
        }

        private void layoutSelectControl_SelectedLayoutChanged(object sender, SelectedLayoutChangedEventArgs e)
        {
            // The previous layout is a new object read from the working layout's folder, so it
            // stays unchanged when the working copy is replaced below; with no selected entry, the
            // previous layout is kept.
            GuiLayoutInfo layoutInfo = (GuiLayoutInfo)e.LayoutInfo;
            Layout orig = _information.EditingContext.WorkingCopyOfLayout.Value == null ? null : new Layout(_information.EditingContext.WorkingCopyOfLayout.Value.BaseFolderPath);
            Layout layout = layoutInfo?.Layout ?? orig;

            _information.WebProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData(LayoutEditorPreviewGeneratorAccurate.MemCacheClearerWidgetsPreserver);
            _information.WebProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

            // The pending fields must be set before the variant list is refilled, because
            // refilling can select a variant whose Changed handler applies this layout together
            // with that variant.
            _needApplyPreviousLayout = orig;
            _needApplyLayout = layout;

            _information.EditingContext.WorkingCopyOfLayout.Value = layout;

            //this will fill the list of variants
            if (new StateMachineControllerHelperHelper(_information).FillVariantsList(SelectWhatVariant.First, TriggerEvent.Yes) == DidSelectVariantResult.No)
            {
                applyLayoutAndVariantToPreviewAndEditArea(_needApplyPreviousLayout, _needApplyLayout, _information.EditingContext.WorkingCopyOfVariant.Value);
                _needApplyPreviousLayout = null;
                _needApplyLayout = null;
            }
            _information.EditorController.PerformUpdateUI();

            // Watching switches to the newly selected layout's files.
            _information.ChangesNotificationController.CheckStartWatching(layout);
        }

        private void variantSelectControl_SelectedVariantChanging(object? sender, SelectedVariantChangingEventArgs? e)
        {
            // Applying another variant reads the working copy anew from its folder, so a change not
            // stored yet is kept first, as SPEICHERN keeps it. On a layout change the working copy
            // belongs to the other layout and is left as it is.
            if (_needApplyLayout == null && _information.EditingContext.WorkingCopyOfVariant?.Value != null && _information.ModificationController.IsModified)
            {
                new StateMachineControllerHelperHelper(_information).EnsureEditableVariantCreatedAndWorkingCopy();
            }
        }

        private void variantSelectControl_SelectedVariantChanged(object sender, SelectedVariantChangedEventArgs e)
        {
            // Caches are cleared here and again inside the core apply, once before and once after
            // the working copies change.
            _information.WebProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData(LayoutEditorPreviewGeneratorAccurate.MemCacheClearerWidgetsPreserver);
            _information.WebProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

            // Entries that are not a VariantInfo apply nothing, and only the UI is updated.
            if (e.SelectedBaseVariant is VariantInfo varInfo)
            {
                if (varInfo.Variant == null) throw new ZpMainException();
                // A pending layout is applied together with the variant; once it is cleared, a
                // later variant pick passes a null layout, so the core step keeps the layout and
                // reports only a variant change.
                applyLayoutAndVariantToPreviewAndEditArea(_needApplyPreviousLayout, _needApplyLayout, varInfo.Variant);

                _needApplyPreviousLayout = null;
                _needApplyLayout = null;
            }

            _information.EditorController.PerformUpdateUI();
        }

        private void variantSelectControl_AddIconClicked(object sender, EventArgs e)
        {
            using (VariantSaveAsForm form = new VariantSaveAsForm())
            {
                // As with copying, a Memory-scope working variant's own name counts as taken.
                form.Initialize("Variante speichern", "Speichern", 0, _information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant.Value, getForbiddenVariantFolderNames(_information.EditingContext.WorkingCopyOfVariant.Value.Scope != FolderScope.Memory), "angepasst");

                if (form.ShowDialog(_information.GuiInfo.OwningForm) == DialogResult.OK)
                {
                    using (new WaitCursor(_information.GuiInfo.OwningForm))
                        (new StateMachineControllerHelper().Initialize(_information)).HandleAddedVariant(form.NewName, form.NewColor);
                }
            }
        }

        private void variantSelectControl_RightClick(object sender, VariantRightClickEventArgs e)
        {
            // Entries that are not a VariantInfo, or that carry no variant, get no menu.
            VariantInfo? varInfo = e.SelectedBaseVariant as VariantInfo;
            LayoutVariant? variant = varInfo?.Variant;
            if (variant != null)
            {
                // An editable variant passes false to EnableVariantPopupMenuItems and any other
                // variant passes true, before the same popup menu opens at the mouse position.
                if (variant.CanNormalUserEdit(_information.EditingContext.WorkingCopyOfLayout.Value))
                {
                    _information.GuiInfo.OwningForm.EnableVariantPopupMenuItems(false);
                    _information.GuiInfo.VariantsRightClickPopupMenu.ShowPopup(Control.MousePosition);
                }
                else
                {
                    _information.GuiInfo.OwningForm.EnableVariantPopupMenuItems(true);
                    _information.GuiInfo.VariantsRightClickPopupMenu.ShowPopup(Control.MousePosition);
                }
            }
        }

        private string getJsonParseErrorText(ZlpFileInfo jsonFile, Exception? parseError)
        {
            // For a file named variants.json whose error message is "Bad token", the text becomes
            // the German prefix „variants.json“. followed by a space and "Bad token"; without an
            // exception only the prefix remains.
            string mainText = $"Fehlerhafte JSON-Datei „{jsonFile.Name}“.";
            if (parseError != null)
            {
                mainText += " " + parseError.Message;
            }

            return mainText;
        }

        /// <summary>
        /// Warning bars keyed by the file's full path, ignoring case; the lock guards access from
        /// the file-change handler thread and from the UI-thread callbacks, and closing a bar
        /// leaves its entry in place.
        /// </summary>
        private readonly Dictionary<string, GeneralNotifyBar> _barInfos = new Dictionary<string, GeneralNotifyBar>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Saving a broken file several times should not pile up bars, so a visible bar for the
        /// file only has its caption updated, and the method returns.
        /// </summary>
        private void notifyCannotLoadJsonFile(ZlpFileInfo jsonFile, Exception? parseError)
        {
            //No need to show duplicates, if a file is saved multiple times in a row without change
            {
                GeneralNotifyBar? existingNb;
                bool hasExisting;
                lock (_barInfos) hasExisting = _barInfos.TryGetValue(jsonFile.FullName, out existingNb);
                // A bar that is stored but no longer visible, for example after
                // unnotifyCannotLoadJsonFile closed it, falls through, and a new bar is shown.
                if (hasExisting)
                {
                    if (existingNb.Visible)
                    {
                        FormHelper.AsyncInvoke(_information.GuiInfo.OwningForm, () =>
                        {
                            existingNb.Caption = getJsonParseErrorText(jsonFile, parseError);
                        });
                        return;
                    }
                }
            }

            // The bar is created on the form's thread, and its entry replaces any earlier one for
            // the same path.
            FormHelper.AsyncInvoke(_information.GuiInfo.OwningForm, () =>
            {
                // not: _information.GuiInfo.LayoutDesignerStartSelectControl ...!
                var nb = NotifyBarController.ShowNotificationBar(_information.GuiInfo.OwningForm.GetNotifyBarLocationInfo(), new NotifyBarContentInformation
                {
                    Icon = NotifyBarIcon.Warning,
                    Text = getJsonParseErrorText(jsonFile, parseError),
                    ShowCloseButton = false,
                    Tag = jsonFile,
                    RightButtonTitle = "Explorer",
                    ButtonRightIsPrimary = true,
                    RightButtonClick = (_, e) =>
                    {
                        // The file comes back from the bar's Tag, so the Explorer button selects
                        // exactly the file this bar reports.
                        ZlpFileInfo jsonFile = e.ContentInformation.Tag as ZlpFileInfo;
                        ShellExecuteHelper.OpenExplorerAndSelectFile(jsonFile);
                    },
                });

                lock (_barInfos) _barInfos[jsonFile.FullName] = nb;
            });
        }

        /// <summary>
        /// Closes the bar recorded for the file, if there is one; the entry stays, and
        /// notifyCannotLoadJsonFile sees it is no longer visible the next time the file fails to
        /// parse.
        /// </summary>
        private void unnotifyCannotLoadJsonFile(ZlpFileInfo jsonFile)
        {
            GeneralNotifyBar nb; //analog to _barInfos.TryGetValue(!)
            bool hasBar;
            lock (_barInfos) hasBar = _barInfos.TryGetValue(jsonFile.FullName, out nb);
            if (hasBar)
            {
                FormHelper.AsyncInvoke(_information.GuiInfo.OwningForm, () =>
                {
                    NotifyBarController.CloseNotifyBar(nb);
                });
            }
        }

        #endregion
    }
}
