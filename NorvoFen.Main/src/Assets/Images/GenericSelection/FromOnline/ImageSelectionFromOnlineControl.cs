/*
 * Lets the user pick images from an online image library inside a selection dialog, by category or
 * by search term, with thumbnails shown in a list view and full images downloaded for the final
 * result. NotifyAfterFirstVisible pings the service, checks connectivity and starts the category
 * step; picking a category or typing a search term then loads image definitions and thumbnails.
 * Each network step follows the same pattern: it checks ImagesDownloadCache first and falls back
 * to a background worker. The worker's doWork runs off the UI thread and writes into the shared
 * LocalInMemoryImagesStore, and its completion callbacks fill the UI and move the state controller
 * on. Initialize must run before any step, because every loading and completion path calls into
 * the owning form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Manina.Windows.Forms;
using Newtonsoft.Json.Linq;
using EltaTor.Common.Collections;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineHelper;
using NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineStateMachine;
using NorvoFen.Main.OnlineImageLibrary;
using NorvoFen.Main.Tools.ImagesListViewing;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.BackgroundThreading;
using NorvoFen.RuntimeBase.ThreadPooling;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnline
{
    public class ImageSelectionFromOnlineControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Sent as the ApiKey in every request this control makes to the online image library
        /// service.
        /// </summary>
        private const string OnlineImageLibraryApiKey = "YOUR-API-KEY";
        /// <summary>
        /// Passed as ImageVersion when downloading the small preview shown in the list view.
        /// </summary>
        private const int ThumbnailImageVersion = 0;
        /// <summary>
        /// Passed as ImageVersion when downloading the image returned to the caller in FillResult.
        /// </summary>
        private const int FullImageVersion = 2;
        /// <summary>
        /// Message handed to both connection checks in NotifyAfterFirstVisible.
        /// </summary>
        private const string NotConnectedMessage =
            "Für die Nutzung der lizenzfreien Bilder müssen Sie mit dem Internet verbunden sein.";

        /// <summary>
        /// Runs every network step of this control off the UI thread, and is checked on closing to
        /// see whether work is still pending. It is only created outside design mode.
        /// </summary>
        private readonly QueuingBackgroundWorkerController _queuingBackgroundWorkerController;
        /// <summary>
        /// Set by Initialize; the loading panel, the completion callbacks and the close handling
        /// all call into it, so it must be set before any step starts.
        /// </summary>
        private GenericImageSelectionForm _owningForm;
        /// <summary>
        /// Set to false while the code itself clears or fills categoriesListBox, so that
        /// categoriesListBox_SelectedIndexChanged does not start a second category load.
        /// </summary>
        private bool _allowSelectionChangeNotify;
        /// <summary>
        /// Saves and restores the list view's view settings; only created outside design mode.
        /// </summary>
        private readonly ImageListViewViewInfoController _viewInfoController;
        /// <summary>
        /// Stays 0 until NotifyAfterFirstVisible copies the value from the ping result. While it is
        /// 0, even empty text meets the threshold.
        /// </summary>
        private int _minimumCharactersForSearch;
        private MySimpleSplitContainerControl mySimpleSplitContainerControl1;
        private MyListBoxWithoutBorderControl categoriesListBox;
        private MyButtonEdit searchTextEdit;
        private MyPanelControl panelControl1;
        private MyThinBorderColoredPanel progressControl;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private MyLabelControl labelControl2;
        private CoreImageAssetListControl imageListView;

        /// <summary>
        /// The stores and controllers are created before InitializeComponent so they exist when
        /// designer-wired events fire. All runtime setup is skipped in design mode, which leaves
        /// the worker controller and view info controller null there.
        /// </summary>
        public ImageSelectionFromOnlineControl()
        {
            _inMemoryImagesStore = new LocalInMemoryImagesStore();
            _timerController = new OneShotTimerController();
            _stateManagmentController = new ImageSelectionFromOnlineStateManagmentController();

            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                BackColor = myBackColor;

                _queuingBackgroundWorkerController = new QueuingBackgroundWorkerController(MainHost.Instance);

                imageListView.RetryOnError = true;
                imageListView.GroupOrder = Manina.Windows.Forms.SortOrder.None;
                imageListView.GroupColumn = -1;

                // Marking Return as an input key and then setting Handled keeps Enter inside the
                // editor, so it is not processed as a dialog key. The search itself is triggered
                // by the text-change timer or the button.
                searchTextEdit.PreviewKeyDown += (_, e) => e.IsInputKey = e.KeyCode == Keys.Return;
                searchTextEdit.KeyDown += (_, e) => e.Handled = e.KeyCode == Keys.Return;

                _viewInfoController = new ImageListViewViewInfoController(imageListView, this);
            }

        }

        /// <summary>
        /// The skin's thin border colour, read fresh on every access, so the control follows the
        /// current skin.
        /// </summary>
        private Color myBackColor =>
            NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor;

        /// <summary>
        /// State shared between the UI thread and the worker threads: the category list, the
        /// selected category and the current image definitions.
        /// </summary>
        private readonly LocalInMemoryImagesStore _inMemoryImagesStore;
        /// <summary>
        /// Runs delayed actions keyed by an integer id. Id 10 is used for the auto-search and id 11
        /// for the loading panel.
        /// </summary>
        private readonly OneShotTimerController _timerController;
        /// <summary>
        /// Tracks the ProgressState of the current step; DoUpdateUI reads it to enable or disable
        /// the search box.
        /// </summary>
        private readonly ImageSelectionFromOnlineStateManagmentController _stateManagmentController;
        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        #region LoadingPanel

        /// <summary>
        /// When not immediate, showing is delayed by 1500 ms. For example, a fetch that completes
        /// after 800 ms calls hideLoadingPanel, which stops timer 11 first, so the panel never
        /// appears. The deferred action disables the owner form and the three input controls and
        /// brings the overlay to the front.
        /// </summary>
        private void showLoadingPanel(bool immediately)
        {
            _timerController.RunDelayed(11, immediately ? 0 : 1500, () =>
            {
                _owningForm.DisableOnLengthyProcessing();
                progressControl.BringToFront();
                progressControl.Visible = true;

                searchTextEdit.Enabled = false;
                categoriesListBox.Enabled = false;
                imageListView.Enabled = false;
            });
        }

        /// <summary>
        /// Stops the pending show on timer 11 before re-enabling anything. Without this, a delayed
        /// show could fire after the work finished and leave the controls disabled.
        /// </summary>
        private void hideLoadingPanel()
        {
            _timerController.Stop(11);
            searchTextEdit.Enabled = true;
            categoriesListBox.Enabled = true;
            imageListView.Enabled = true;
            progressControl.Visible = false;

            _owningForm.EnableOnLengthyProcessing();
        }

        #endregion LoadingPanel

        /// <summary>
        /// Called from every worker's anyOutcome, so the owner form is told no cancellation is
        /// pending however the work ended.
        /// </summary>
        private void notifyFinishedQueuingWorker()
        {
            _owningForm.NotifyCancellationNotPending();
        }

        /// <summary>
        /// Skipped in design mode and while the host is exiting. Otherwise it refreshes the owner
        /// form and the two search buttons, then reacts to the current state.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    _owningForm.PerformUpdateUI();

                    // Both buttons depend on the trimmed text length. With a minimum of 3, "  ab "
                    // trims to length 2, so button 0 is hidden and button 1 is disabled.
                    searchTextEdit.Properties.Buttons[0].Visible = searchTextEdit.Text.Trim().Length >= _minimumCharactersForSearch;
                    searchTextEdit.Properties.Buttons[1].Enabled = searchTextEdit.Text.Trim().Length >= _minimumCharactersForSearch;

                    switch (_stateManagmentController.State)
                    {
                        case ProgressState.Initial:
                            break;
                        case ProgressState.FetchingCategories:
                            break;
                        case ProgressState.CategoriesFetched:
                            break;
                        case ProgressState.GettingImageInfosOfCategory:
                            break;
                        case ProgressState.ImageInfosOfCategoryGot:
                            break;
                        case ProgressState.GettingImagesOfCategory:
                            break;
                        case ProgressState.ImagesOfCategoryGot:
                            break;
                        case ProgressState.GettingImagesOfSearch:
                            break;
                        case ProgressState.ImagesOfSearchGot:
                            break;
                        // Only the Searching and Searched states change a control here: the search
                        // box is disabled while a search runs and enabled again once it has
                        // completed. Any value outside the listed states throws.
                        case ProgressState.Searching:
                            searchTextEdit.Enabled = false;
                            break;
                        case ProgressState.Searched:
                            searchTextEdit.Enabled = true;
                            break;
                        case ProgressState.DownloadingFullImage:
                            break;
                        case ProgressState.FullImageDownloaded:
                            break;
                        case ProgressState.Error:
                            break;
                        case ProgressState.Idle:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// Connects the state controller to the owner and the controls, applies the caller's
        /// MultiSelect choice and hooks the owner's closing. NotifyAfterFirstVisible can still turn
        /// MultiSelect off afterwards.
        /// </summary>
        public void Initialize(GenericImageSelectionForm owner, GenericImageSelectionParameters parameters)
        {
            _stateManagmentController.Connect(owner, searchTextEdit, categoriesListBox, imageListView, progressControl);

            _owningForm = owner;
            imageListView.MultiSelect = parameters.MultiSelect;
            _owningForm.FormClosing += _owner_FormClosing;
        }

        /// <summary>
        /// Only user-initiated closes are intercepted, and only while background work is busy.
        /// Other close reasons pass through unchanged.
        /// </summary>
        private void _owner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // The user wants to close the dialog... is there still background processing running?
                if (_queuingBackgroundWorkerController.IsBusy)
                {
                    // Yes => so cancel the background processing and close the dialog afterwards.
                    _owningForm.NotifyCancellationPending();

                    // The panel is shown at once so the user sees the cancellation in progress.
                    // The real close happens later through CloseWithCancel once CancelAsync
                    // reports completion.
                    showLoadingPanel(immediately: true);
                    _queuingBackgroundWorkerController.CancelAsync(onCancelledCompleted: () =>
                    {
                        hideLoadingPanel();
                        _owningForm.CloseWithCancel();
                    });

                    // And cancel the closing.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Produces one result item for each selected list item, pointing at the full image
        /// persisted for its ID. The paths come only from the cache, so the full images are
        /// expected to have been downloaded already, which DownloadSelectedImages arranges.
        /// </summary>
        public void FillResult(GenericImageSelectionResult result)
        {
            result.SelectedTab = GenericImageSelectionTab.Online;
            var items = new List<GenericImageSelectionResultItem>();
            foreach (var selectedItem in imageListView.SelectedItems)
            {
                // Every list item's Tag is an ImageListViewItemInfoProvider, set when the items
                // are built in machineSearchSuccess or
                // machineLoadCategoryImageThumbnailInformationsFillSuccess.
                var itemInfo = (ImageListViewItemInfoProvider)selectedItem.Tag;
                string persistantFullImage = ImagesDownloadCache.GetPersistantFullImage(itemInfo.ImageDefinition.ID);
                items.Add(new GenericImageSelectionResultItem
                {
                    SelectedFilePath = new ZlpFileInfo(persistantFullImage)
                });
            }
            result.Results = items.ToArray();
        }

        /// <summary>
        /// Hidden from the designer and not serialized. The getter always returns the skin colour,
        /// and the setter ignores the assigned value and applies the skin colour instead.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return myBackColor; }
            set { base.BackColor = myBackColor; }
        }

        /// <summary>
        /// True as soon as at least one image is selected, whether or not its full image has been
        /// downloaded.
        /// </summary>
        public bool CanOK => imageListView.SelectedItems.Count > 0;
        /// <summary>
        /// Set to true whenever a selection exists, and cleared only after the full-image download
        /// completes successfully.
        /// </summary>
        public bool MustDownloadSelectedImages { get; private set; }

        /// <summary>
        /// The ping result can narrow the caller's MultiSelect but never widen it. It also supplies
        /// the search threshold and the download permission.
        /// </summary>
        public void NotifyAfterFirstVisible()
        {
            var pingResult = WebServiceHelper.Ping(this);
            
            if (!pingResult.AllowMultiSelect)
                imageListView.MultiSelect = false;

            _minimumCharactersForSearch = pingResult.MinimumCharactersForSearch;
            CanDownloadImages = pingResult.CanDownloadImages;

            // check internet connection
            InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(NotConnectedMessage, true, false);
            // Both checks run before the category step, so if either throws, no category fetch is
            // started.
            InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable(NotConnectedMessage, true, false);

            // web server available => start machine, do everything in the background, don't block
            machineFetchCategoriesStart();
        }

        /// <summary>
        /// Null until NotifyAfterFirstVisible copies the value from the ping result.
        /// </summary>
        public bool? CanDownloadImages { get; private set; }

        #region handle GUI events

        /// <summary>
        /// The UI is refreshed first so that the owner's CanOK reflects the new selection before
        /// deciding to close with OK.
        /// </summary>
        private void imageListView_ImageDoubleClicked(object sender, EventArgs e)
        {
            PerformUpdateUI();

            if (_owningForm.CanOK)
            {
                _owningForm.CloseWithOK();
            }
        }

        private void imageListView_SelectedImageChanged(object sender, EventArgs e)
        {
            // Any non-empty selection marks that full images may still need downloading.
            MustDownloadSelectedImages = imageListView.SelectedItems.Count > 0;
            PerformUpdateUI();
        }

        private void searchTextEdit_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();

            // Text that meets the threshold schedules doSearch after the system mouse hover time.
            // Shorter text only clears when it is blank. With a minimum of 3, "ab" does nothing,
            // while deleting all text clears at once. With the minimum still at 0, empty text also
            // schedules doSearch, which then clears.
            if (searchTextEdit.Text.Trim().Length >= _minimumCharactersForSearch)
            {
                // automatically search after short time
                _timerController.RunDelayed(10, SystemInformation.MouseHoverTime, doSearch);
            }
            else
            {
                if (string.IsNullOrWhiteSpace(searchTextEdit.Text))
                {
                    clearSearch();
                }
            }
        }

        /// <summary>
        /// Runs from the timer or the search button. Blank text goes back to the category view;
        /// anything else is searched trimmed.
        /// </summary>
        private void doSearch()
        {
            if (string.IsNullOrWhiteSpace(searchTextEdit.Text))
            {
                clearSearch();
            }
            else
            {
                machineSearchStart(searchTextEdit.Text.Trim());
            }
        }

        private void searchTextEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 is the trash can and clears. Any other button index starts the search.
            if (e.Button.Index == 0)
            {
                // trash can
                clearSearch();
            }
            else
            {
                doSearch();
            }
        }

        /// <summary>
        /// Drops the search results from the store and re-enters the category step. That step
        /// reuses the categories held in memory, so no new fetch is made unless none were ever
        /// loaded.
        /// </summary>
        private void clearSearch()
        {
            searchTextEdit.Text = string.Empty;
            _inMemoryImagesStore.CurrentImageDefinitions = null;
            PerformUpdateUI();
            machineFetchCategoriesStart();
        }

        #endregion

        #region "search machine"

        /// <summary>
        /// Returns silently when the web server is not available. Otherwise it empties the category
        /// list with notifications suppressed, so no category load fires and no category stays
        /// selected during a search.
        /// </summary>
        private void machineSearchStart(string searchText)
        {
            if (!InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true)) return;

            _allowSelectionChangeNotify = false;
            _inMemoryImagesStore.CurrentlySelectedCategory = null;
            categoriesListBox.Items.Clear();
            _allowSelectionChangeNotify = true;

            // The normalized text is used both as the cache key and as the term sent to the
            // service, so cached and fetched results share one key.
            string currentSearchText = ImagesDownloadCache.NormalizeSearchText(searchText);

            _inMemoryImagesStore.CurrentImageDefinitions =
                ImagesDownloadCache.GetOnlineImageDefinitionsBySearchTerm(currentSearchText);

            // The background fetch is skipped only when definitions for this term are cached and
            // all their thumbnails are on disk. If either is missing, the definitions are fetched
            // again.
            if (_inMemoryImagesStore.CurrentImageDefinitions == null ||
                !ImagesDownloadCache.HasAssThumbnailsDownloaded(
                    _inMemoryImagesStore.CurrentImageDefinitions.ImageDefinitions.Select(idef => idef.ID)
                        .ToArray()))
            {
                _stateManagmentController.ChangeStateTo(ProgressState.Searching);
                showLoadingPanel(immediately: false);
                // doWork runs on the worker thread. The other callbacks run back on the UI thread,
                // so they may touch controls.
                _queuingBackgroundWorkerController.RunWorkerAsync(
                    doWork: (a, b) => { machineSearchDoWork(currentSearchText); },
                    progressChanged: null,
                    runWorkerCompleted: (a, b) =>
                    {
                        // On success the list is built from the fetched definitions, and then the
                        // thumbnail worker is started to fill in previews.
                        _stateManagmentController.ChangeStateTo(ProgressState.Searched);
                        machineSearchSuccess();
                        machineLoadSearchImageThumbnailsStart();

                        // start: keep focus after search
                        searchTextEdit.Select();
                        // Puts the caret at the end of the text so typing can continue after the
                        // search.
                        searchTextEdit.Select(searchTextEdit.Text.Length, 0);
                        searchTextEdit.Focus();

                    }, // search successful
                    error:
                        (a, b) => { _stateManagmentController.ChangeStateTo(ProgressState.Error); }, // search error
                    cancelled: (a, b) => { },
                    anyOutcome: (a, b) =>
                    {
                        hideLoadingPanel();
                        notifyFinishedQueuingWorker();
                        PerformUpdateUI();
                    },
                    argument: null,
                    showError: true);
            }
            else
            {
                // Cached path: the list is built from the cached definitions and the thumbnail
                // step still runs, reporting each thumbnail already on disk.
                machineSearchSuccess();
                machineLoadSearchImageThumbnailsStart();
            }
        }

        /// <summary>
        /// Runs on the worker thread and writes the store directly. machineSearchSuccess reads it
        /// only after completion, on the UI thread. The result is persisted under the normalized
        /// term, so the next identical search can take the cached path.
        /// </summary>
        private void machineSearchDoWork(string currentSearchText)
        {
            var webClient = WebServiceManager.Current.OnlineImageLibraryWS;

            _inMemoryImagesStore.CurrentImageDefinitions =
                webClient.GetImageDefinitions(
                    new OnlineImageLibraryImageDefinitionsInformation
                    {
                        ApiKey = OnlineImageLibraryApiKey,
                        EnvironmentInfo = WebServiceHelper.GetEnvironmentInfo(),
                        SearchTerm = currentSearchText,
                    });

            ImagesDownloadCache.PersistOnlineImageDefinitionsBySearchTerm(currentSearchText,
                _inMemoryImagesStore.CurrentImageDefinitions);
        }

        /// <summary>
        /// Replaces the whole list with one item per current definition, or with an empty list when
        /// there are none. FileName is set only for thumbnails already persisted; the others are
        /// filled in later by progress reports.
        /// </summary>
        private void machineSearchSuccess()
        {
            var list = new List<ImageListViewItem>();
            if (_inMemoryImagesStore.CurrentImageDefinitions != null)
            {
                list.AddRange(_inMemoryImagesStore.CurrentImageDefinitions.ImageDefinitions.Select(
                    imageDefinition => new ImageListViewItem
                    {
                        Tag = new ImageListViewItemInfoProvider(imageDefinition),
                        Text = imageDefinition.Name
                    }));
            }

            foreach (var imageListViewItem in list)
            {
                var itemInfo = (ImageListViewItemInfoProvider)imageListViewItem.Tag;
                string localFilePath = ImagesDownloadCache.GetPersistantThumbnailImage(itemInfo.ImageDefinition.ID);
                if (!string.IsNullOrEmpty(localFilePath))
                {
                    imageListViewItem.FileName = localFilePath;
                }
            }

            imageListView.Items.Clear();
            imageListView.Items.AddRange(list.ToArray());
            PerformUpdateUI();
        }

        #endregion

        #region "categories machine"

        /// <summary>
        /// Categories are fetched from the service at most until the store holds them. After that
        /// every call, including those from clearSearch, only refills the list box from memory.
        /// </summary>
        private void machineFetchCategoriesStart()
        {
            if (_inMemoryImagesStore.CurrentCategoriesInfo == null)
            {
                // only if needed
                _stateManagmentController.ChangeStateTo(ProgressState.FetchingCategories);
                showLoadingPanel(immediately: false);
                _queuingBackgroundWorkerController.RunWorkerAsync(doWork: (a, b) => { machineFetchCategoriesDoWork(); },
                    progressChanged: null,
                    runWorkerCompleted: (a, b) =>
                    {
                        _stateManagmentController.ChangeStateTo(ProgressState.CategoriesFetched);
                        machineFetchCategoriesFillSuccess();
                    }, // fetch successful
                    error: (a, b) =>
                    {
                        _stateManagmentController.ChangeStateTo(ProgressState.Error);
                    }, // fetch error
                    cancelled: (a, b) => { },
                    anyOutcome: (a, b) =>
                    {
                        hideLoadingPanel();
                        notifyFinishedQueuingWorker();
                        PerformUpdateUI();
                    },
                    argument: null,
                    showError: true);
            }
            else
            {
                machineFetchCategoriesFillSuccess();
            }
        }

        /// <summary>
        /// Runs on the worker thread and stores the categories in the shared store for
        /// machineFetchCategoriesFillSuccess.
        /// </summary>
        private void machineFetchCategoriesDoWork()
        {
            var webClient = WebServiceManager.Current.OnlineImageLibraryWS;
            _inMemoryImagesStore.CurrentCategoriesInfo = webClient.GetCategories(
                new OnlineImageLibraryCategoriesInformation
                {
                    ApiKey = OnlineImageLibraryApiKey,
                    EnvironmentInfo = WebServiceHelper.GetEnvironmentInfo()
                });
        }

        /// <summary>
        /// The list box is filled and the first entry selected with notifications suppressed. The
        /// selected category is then set and loaded explicitly, so the load happens once instead of
        /// again through SelectedIndexChanged.
        /// </summary>
        private void machineFetchCategoriesFillSuccess()
        {
            _allowSelectionChangeNotify = false;

            if (_inMemoryImagesStore.CurrentCategoriesInfo != null)
            {
                categoriesListBox.Items.Clear();
                foreach (var category in _inMemoryImagesStore.CurrentCategoriesInfo.Categories)
                {
                    categoriesListBox.Items.Add(new MyTuple<string, OnlineImageLibraryCategory>(category.Name, category));
                }
            }

            if (categoriesListBox.ItemCount > 0)
            {
                categoriesListBox.SelectedIndex = 0;
            }

            _allowSelectionChangeNotify = true;

            _inMemoryImagesStore.CurrentlySelectedCategory =
                ((MyTuple<string, OnlineImageLibraryCategory>)categoriesListBox.SelectedItem).Item2;
            machineLoadCategoryImageThumbnailInformationsStart();
        }

        #endregion

        #region "category info, images of category machine"

        /// <summary>
        /// Uses the same cache rule as the search: the category's cached definitions are used
        /// directly only when all their thumbnails are already persisted.
        /// </summary>
        private void machineLoadCategoryImageThumbnailInformationsStart()
        {
            _inMemoryImagesStore.CurrentImageDefinitions =
                ImagesDownloadCache.GetOnlineImageDefinitionsByCategory(_inMemoryImagesStore.CurrentlySelectedCategory.ID);

            if (_inMemoryImagesStore.CurrentImageDefinitions == null ||
                !ImagesDownloadCache.HasAssThumbnailsDownloaded(
                    _inMemoryImagesStore.CurrentImageDefinitions.ImageDefinitions.Select(idef => idef.ID)
                        .ToArray()))
            {
                // Fetch path: after the definitions arrive, the list is filled and a separate
                // worker downloads or reports each thumbnail.
                _stateManagmentController.ChangeStateTo(ProgressState.GettingImageInfosOfCategory);
                showLoadingPanel(immediately: false);
                _queuingBackgroundWorkerController.RunWorkerAsync(
                    doWork: (a, b) => { machineLoadCategoryImageThumbnailInformationsDoWork(); },
                    progressChanged: null,
                    runWorkerCompleted: (a, b) =>
                    {
                        _stateManagmentController.ChangeStateTo(ProgressState.ImageInfosOfCategoryGot);
                        machineLoadCategoryImageThumbnailInformationsFillSuccess();
                        machineLoadCategoryImageThumbnailsStart();
                    }, // fetch successful
                    error:
                        (a, b) => { _stateManagmentController.ChangeStateTo(ProgressState.Error); }, // fetch error
                    cancelled: (a, b) => { },
                    anyOutcome: (a, b) =>
                    {
                        hideLoadingPanel();
                        notifyFinishedQueuingWorker();
                        PerformUpdateUI();
                    },
                    argument: null,
                    showError: true);
            }
            else
            {
                // This branch is reached only when HasAssThumbnailsDownloaded reported the
                // thumbnails present, so FillSuccess can set each FileName from the cache and no
                // thumbnail worker is started.
                machineLoadCategoryImageThumbnailInformationsFillSuccess();
            }
        }

        /// <summary>
        /// Worker-thread fetch of the definitions for the currently selected category, written into
        /// the shared store.
        /// </summary>
        private void machineLoadCategoryImageThumbnailInformationsDoWork()
        {
            var webClient = WebServiceManager.Current.OnlineImageLibraryWS;

            _inMemoryImagesStore.CurrentImageDefinitions =
                webClient.GetImageDefinitions(new OnlineImageLibraryImageDefinitionsInformation()
                {
                    ApiKey = OnlineImageLibraryApiKey,
                    EnvironmentInfo = WebServiceHelper.GetEnvironmentInfo(),
                    CategoryID = _inMemoryImagesStore.CurrentlySelectedCategory.ID
                });
        }

        /// <summary>
        /// Unlike the search path, the definitions are persisted here on the UI thread, and this
        /// also runs on the cached path. The list is then rebuilt in the same way as in
        /// machineSearchSuccess.
        /// </summary>
        private void machineLoadCategoryImageThumbnailInformationsFillSuccess()
        {
            var list = new List<ImageListViewItem>();
            if (_inMemoryImagesStore.CurrentImageDefinitions != null)
            {
                ImagesDownloadCache.PersistOnlineImageDefinitionsByCategory(
                    _inMemoryImagesStore.CurrentlySelectedCategory.ID,
                    _inMemoryImagesStore.CurrentImageDefinitions);

                list.AddRange(_inMemoryImagesStore.CurrentImageDefinitions.ImageDefinitions.Select(
                    imageDefinition => new ImageListViewItem
                    {
                        Tag = new ImageListViewItemInfoProvider(imageDefinition),
                        Text = imageDefinition.Name
                    }));
            }

            foreach (var imageListViewItem in list)
            {
                var itemInfo = (ImageListViewItemInfoProvider)imageListViewItem.Tag;
                string localFilePath = ImagesDownloadCache.GetPersistantThumbnailImage(itemInfo.ImageDefinition.ID);
                if (!string.IsNullOrEmpty(localFilePath))
                {
                    imageListViewItem.FileName = localFilePath;
                }
            }

            imageListView.Items.Clear();
            imageListView.Items.AddRange(list.ToArray());
        }

        /// <summary>
        /// No loading panel is shown for this step: thumbnails appear one by one as progress is
        /// reported, and the list stays usable.
        /// </summary>
        private void machineLoadCategoryImageThumbnailsStart()
        {
            _stateManagmentController.ChangeStateTo(ProgressState.GettingImagesOfCategory);

            _queuingBackgroundWorkerController.RunWorkerAsync(
                doWork: (bw, _) =>
                {
                    // Applies the host culture to the worker thread before any work runs there.
                    MainHost.Instance.ApplyCulture();

                    machineLoadCategoryImageThumbnailsDoWork(bw);
                }, // machine, go running on worker thread!
                progressChanged: (_, e) =>
                {
                    // Progress arrives on the UI thread as a (image ID, local path) pair, which is
                    // then applied to the matching list item.
                    var userState = (MyTuple<int, string>)e.UserState;
                    int id;
                    string localFilePath;
                    userState.Deconstruct(out id, out localFilePath);

                    machineLoadCategoryImageThumbnailsProgressChanged(id, localFilePath);
                }, // successfully loaded ONE image thumbnail
                runWorkerCompleted: (a, b) =>
                {
                    _stateManagmentController.ChangeStateTo(ProgressState.ImagesOfCategoryGot);
                }, // complete tasks done, state fetched successfully!
                error: (a, b) =>
                {
                    _stateManagmentController.ChangeStateTo(ProgressState.Error);
                }, // fetch error
                cancelled: (a, b) => { },
                anyOutcome: (a, b) =>
                {
                    hideLoadingPanel();
                    notifyFinishedQueuingWorker();
                    PerformUpdateUI();
                },
                argument: null,
                showError: true);
        }

        /// <summary>
        /// For each definition, it checks for cancellation, then reports the cached path or
        /// downloads that single ID as a thumbnail, persists the first returned image and reports
        /// its path. For example, with three definitions where only the second is cached, it makes
        /// two downloads and three reports.
        /// </summary>
        private void machineLoadCategoryImageThumbnailsDoWork(BackgroundWorker bw)
        {
            var webClient = WebServiceManager.Current.OnlineImageLibraryWS;

            if (_inMemoryImagesStore.CurrentImageDefinitions?.ImageDefinitions != null)
            {
                foreach (var idef in _inMemoryImagesStore.CurrentImageDefinitions.ImageDefinitions)
                {
                    bw.CheckThrowCancel();

                    string localFilePath = ImagesDownloadCache.GetPersistantThumbnailImage(idef.ID);
                    if (localFilePath != null)
                    {
                        localFilePath = ImagesDownloadCache.GetPersistantThumbnailImage(idef.ID);
                        bw.ReportProgress(0, new MyTuple<int, string>(idef.ID, localFilePath));
                    }
                    else
                    {
                        var imagesResult =
                        webClient.DownloadImages(
                            new OnlineImageLibraryImageDownloadInformation
                            {
                                ApiKey = OnlineImageLibraryApiKey,
                                EnvironmentInfo = WebServiceHelper.GetEnvironmentInfo(),
                                ImageIDs = new[] { idef.ID },
                                ImageVersion = ThumbnailImageVersion
                            });

                        localFilePath = ImagesDownloadCache.PersistThumbnailImage(imagesResult.Images[0]);
                        bw.ReportProgress(0, new MyTuple<int, string>(idef.ID, localFilePath));
                    }
                }
            }

            // After all thumbnails are reported, it checks for cancellation once more, then
            // re-reads the selected category's definitions into the store.
            bw.CheckThrowCancel();

            var currentlySelectedCategory = _inMemoryImagesStore.CurrentlySelectedCategory;
            if (currentlySelectedCategory != null)
            {
                _inMemoryImagesStore.CurrentImageDefinitions = webClient.GetImageDefinitions(
                    new OnlineImageLibraryImageDefinitionsInformation()
                    {
                        ApiKey = OnlineImageLibraryApiKey,
                        EnvironmentInfo = WebServiceHelper.GetEnvironmentInfo(),
                        CategoryID = currentlySelectedCategory.ID
                    });
            }
        }

        /// <summary>
        /// Finds the list item by image ID with a linear scan. A report for an ID no longer in the
        /// list, such as after switching category, is ignored.
        /// </summary>
        private void machineLoadCategoryImageThumbnailsProgressChanged(int id, string localFilePath)
        {
            var image = imageListView.Items.FirstOrDefault(i => ((ImageListViewItemInfoProvider)i.Tag).ImageDefinition.ID == id);
            if (image != null)
            {
                image.FileName = localFilePath;
            }
        }

        #endregion

        #region "search images machine"

        /// <summary>
        /// Same flow as the category thumbnail step, but for the search results and without
        /// re-reading definitions at the end.
        /// </summary>
        private void machineLoadSearchImageThumbnailsStart()
        {
            _stateManagmentController.ChangeStateTo(ProgressState.GettingImagesOfSearch);

            _queuingBackgroundWorkerController.RunWorkerAsync(
                doWork: (bw, _) =>
                {
                    MainHost.Instance.ApplyCulture();

                    machineLoadSearchImageThumbnailsDoWork(bw);
                }, // machine, go running on worker thread!
                progressChanged: (bw, e) =>
                {
                    var userState = (MyTuple<int, string>)e.UserState;
                    int id;
                    string localFilePath;
                    userState.Deconstruct(out id, out localFilePath);

                    machineLoadSearchImageThumbnailsProgressChanged(bw, id, localFilePath);
                }, // successfully loaded ONE image thumbnail
                runWorkerCompleted: (a, b) =>
                {
                    _stateManagmentController.ChangeStateTo(ProgressState.ImagesOfSearchGot);
                }, // complete tasks done, state fetched successfully!
                error: (a, b) =>
                {
                    _stateManagmentController.ChangeStateTo(ProgressState.Error);
                }, // fetch error
                cancelled: (a, b) => { },
                anyOutcome: (a, b) =>
                {
                    hideLoadingPanel();
                    notifyFinishedQueuingWorker();
                    PerformUpdateUI();
                },
                argument: null,
                showError: true);
        }

        /// <summary>
        /// For each search definition, it checks for cancellation and then reports the cached
        /// thumbnail path or downloads, persists and reports it, as in the category variant.
        /// </summary>
        private void machineLoadSearchImageThumbnailsDoWork(BackgroundWorker bw)
        {
            var webClient = WebServiceManager.Current.OnlineImageLibraryWS;

            if (_inMemoryImagesStore.CurrentImageDefinitions?.ImageDefinitions != null)
            {
                foreach (var idef in _inMemoryImagesStore.CurrentImageDefinitions.ImageDefinitions)
                {
                    bw.CheckThrowCancel();

                    string localFilePath = ImagesDownloadCache.GetPersistantThumbnailImage(idef.ID);
                    if (localFilePath != null)
                    {
                        localFilePath = ImagesDownloadCache.GetPersistantThumbnailImage(idef.ID);
                        bw.ReportProgress(0, new MyTuple<int, string>(idef.ID, localFilePath));
                    }
                    else
                    {
                        var imagesResult =
                            webClient.DownloadImages(
                                new OnlineImageLibraryImageDownloadInformation
                                {
                                    ApiKey = OnlineImageLibraryApiKey,
                                    EnvironmentInfo = WebServiceHelper.GetEnvironmentInfo(),
                                    ImageIDs = new[] { idef.ID },
                                    ImageVersion = ThumbnailImageVersion
                                });

                        localFilePath = ImagesDownloadCache.PersistThumbnailImage(imagesResult.Images[0]);
                        bw.ReportProgress(0, new MyTuple<int, string>(idef.ID, localFilePath));
                    }
                }
            }
        }

        /// <summary>
        /// Checks the worker's cancellation before applying the path to the item with the matching
        /// ID. Unknown IDs are ignored.
        /// </summary>
        private void machineLoadSearchImageThumbnailsProgressChanged(BackgroundWorker bw, int id, string localFilePath)
        {
            bw.CheckThrowCancel();

            var image = imageListView.Items.FirstOrDefault(i => ((ImageListViewItemInfoProvider)i.Tag).ImageDefinition.ID == id);
            if (image != null)
            {
                image.FileName = localFilePath;
            }
        }

        #endregion

        #region "download full images"

        /// <summary>
        /// Returns true when every selected image already has a persisted full image, so nothing
        /// needs downloading. Otherwise it starts a download and returns false, and the dialog is
        /// closed with OK only after that download succeeds. For example, three selected images
        /// with two cached give a download list of one ID and a result of false.
        /// </summary>
        private bool machineDownloadFullImagesStart()
        {
            var fullImagesToDownload = new List<int>();
            foreach (var item in imageListView.SelectedItems)
            {
                var itemInfo = (ImageListViewItemInfoProvider)item.Tag;
                string localFilePath = ImagesDownloadCache.GetPersistantFullImage(itemInfo.ImageDefinition.ID);
                if (string.IsNullOrEmpty(localFilePath))
                {
                    fullImagesToDownload.Add(itemInfo.ImageDefinition.ID);
                }
            }

            if (fullImagesToDownload.Count > 0)
            {
                _stateManagmentController.ChangeStateTo(ProgressState.DownloadingFullImage);
                // Shown immediately because the user has confirmed and is waiting for the dialog
                // to close.
                showLoadingPanel(immediately: true);
                _queuingBackgroundWorkerController.RunWorkerAsync(
                    doWork: (bw, _) =>
                    {
                        MainHost.Instance.ApplyCulture();

                        machineDownloadFullImagesDoWork(bw, fullImagesToDownload);
                    },
                    progressChanged: null,
                    runWorkerCompleted: (a, b) =>
                    {
                        _stateManagmentController.ChangeStateTo(ProgressState.FullImageDownloaded);
                        machineDownloadFullImagesFillSuccess();
                    }, // fetch successful
                    error: (a, b) =>
                    {
                        _stateManagmentController.ChangeStateTo(ProgressState.Error);
                    }, // fetch error
                    cancelled: (a, b) => { },
                    anyOutcome: (a, b) =>
                    {
                        hideLoadingPanel();
                        notifyFinishedQueuingWorker();
                        PerformUpdateUI();
                    },
                    argument: null,
                    showError: true);

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Static, and works only from the ID list captured on the UI thread. Each ID is checked
        /// against the cache again before downloading, and each download requests one ID at
        /// FullImageVersion and persists the first returned image. No progress is reported.
        /// </summary>
        private static void machineDownloadFullImagesDoWork(BackgroundWorker bw,
            IEnumerable<int> fullImagesToDownload)
        {
            var webClient = WebServiceManager.Current.OnlineImageLibraryWS;

            foreach (int id in fullImagesToDownload)
            {
                bw.CheckThrowCancel();

                string localFilePath = ImagesDownloadCache.GetPersistantFullImage(id);
                if (localFilePath == null)
                {
                    var imagesResult =
                        webClient.DownloadImages(
                            new OnlineImageLibraryImageDownloadInformation
                            {
                                ApiKey = OnlineImageLibraryApiKey,
                                EnvironmentInfo = WebServiceHelper.GetEnvironmentInfo(),
                                ImageIDs = new[] { id },
                                ImageVersion = FullImageVersion
                            });

                    ImagesDownloadCache.PersistFullImage(imagesResult.Images[0]);
                }
            }
        }

        /// <summary>
        /// Clears the pending-download flag before closing, so the owner sees the full images as
        /// already downloaded when it closes with OK.
        /// </summary>
        private void machineDownloadFullImagesFillSuccess()
        {
            MustDownloadSelectedImages = false;
            _owningForm.CloseWithOK();
        }

        #endregion

        /// <summary>
        /// Ignored while the code itself is changing the list. A user selection stores the chosen
        /// category and starts loading its images.
        /// </summary>
        private void categoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_allowSelectionChangeNotify)
            {
                _inMemoryImagesStore.CurrentlySelectedCategory =
                    ((MyTuple<string, OnlineImageLibraryCategory>)categoriesListBox.SelectedItem).Item2;
                machineLoadCategoryImageThumbnailInformationsStart();
            }
        }

        /// <summary>
        /// Restores the saved view settings with the "imageAlbum." prefix in thumbnail mode, then
        /// applies the skin colour to the split container and both of its panels.
        /// </summary>
        private void ImageSelectionFromOnlineControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                _viewInfoController.RestoreViewInfo("imageAlbum.", ViewInfoMode.Thumbnails);

                mySimpleSplitContainerControl1.BackColor = myBackColor;
                mySimpleSplitContainerControl1.Panel1.BackColor = myBackColor;
                mySimpleSplitContainerControl1.Panel2.BackColor = myBackColor;
            }
        }

        /// <summary>
        /// Public entry point for the owner. True means the selection can be used now; false means
        /// a download has started and will close the dialog on success.
        /// </summary>
        public bool DownloadSelectedImages()
        {
            return machineDownloadFullImagesStart();
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then defers to the base class.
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
        /// Designer-generated layout: a split container with the search box and category list on
        /// the left and the image list on the right. A hidden, centred loading overlay holds a
        /// marquee bar and a label. The event handlers for category selection, search text, search
        /// buttons, image selection, double-click and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var editorButtonImageOptions1 = new EditorButtonImageOptions();
            var resources = new ComponentResourceManager(typeof(ImageSelectionFromOnlineControl));
            var serializableAppearanceObject1 = new SerializableAppearanceObject();
            var serializableAppearanceObject2 = new SerializableAppearanceObject();
            var serializableAppearanceObject3 = new SerializableAppearanceObject();
            var serializableAppearanceObject4 = new SerializableAppearanceObject();
            mySimpleSplitContainerControl1 = new MySimpleSplitContainerControl();
            categoriesListBox = new MyListBoxWithoutBorderControl();
            panelControl1 = new MyPanelControl();
            searchTextEdit = new MyButtonEdit();
            imageListView = new CoreImageAssetListControl();
            progressControl = new MyThinBorderColoredPanel();
            marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            labelControl2 = new MyLabelControl();
            ((ISupportInitialize)mySimpleSplitContainerControl1).BeginInit();
            mySimpleSplitContainerControl1.Panel1.SuspendLayout();
            mySimpleSplitContainerControl1.Panel2.SuspendLayout();
            mySimpleSplitContainerControl1.SuspendLayout();
            ((ISupportInitialize)categoriesListBox).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)searchTextEdit).BeginInit();
            ((ISupportInitialize)searchTextEdit.Properties).BeginInit();
            ((ISupportInitialize)progressControl).BeginInit();
            progressControl.SuspendLayout();
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).BeginInit();
            SuspendLayout();
            // 
            // mySimpleSplitContainerControl1
            // 
            mySimpleSplitContainerControl1.BackColor = Color.FromArgb(250, 250, 250);
            mySimpleSplitContainerControl1.Dock = DockStyle.Fill;
            mySimpleSplitContainerControl1.FixedPanel = FixedPanel.Panel1;
            mySimpleSplitContainerControl1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            mySimpleSplitContainerControl1.Location = new Point(1, 1);
            mySimpleSplitContainerControl1.Name = "mySimpleSplitContainerControl1";
            mySimpleSplitContainerControl1.Panel1.Controls.Add(categoriesListBox);
            mySimpleSplitContainerControl1.Panel1.Controls.Add(panelControl1);
            mySimpleSplitContainerControl1.Panel2.Controls.Add(imageListView);
            mySimpleSplitContainerControl1.Size = new Size(692, 575);
            mySimpleSplitContainerControl1.SplitterDistance = 200;
            mySimpleSplitContainerControl1.SplitterWidth = 1;
            mySimpleSplitContainerControl1.TabIndex = 61;
            // 
            // categoriesListBox
            // 
            categoriesListBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            categoriesListBox.Appearance.Options.UseFont = true;
            categoriesListBox.Dock = DockStyle.Fill;
            categoriesListBox.Location = new Point(0, 29);
            categoriesListBox.Name = "categoriesListBox";
            categoriesListBox.Size = new Size(200, 546);
            categoriesListBox.TabIndex = 61;
            categoriesListBox.SelectedIndexChanged += categoriesListBox_SelectedIndexChanged;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(searchTextEdit);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(0, 0, 0, 1);
            panelControl1.Size = new Size(200, 29);
            panelControl1.TabIndex = 63;
            // 
            // searchTextEdit
            // 
            searchTextEdit.CueText = "Suchen";
            searchTextEdit.Dock = DockStyle.Top;
            searchTextEdit.Location = new Point(0, 0);
            searchTextEdit.Name = "searchTextEdit";
            searchTextEdit.Properties.AllowFocused = false;
            searchTextEdit.Properties.AllowGlyphSkinning = DefaultBoolean.True;
            searchTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            searchTextEdit.Properties.Appearance.Options.UseFont = true;
            searchTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            searchTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            searchTextEdit.Properties.AutoHeight = false;
            searchTextEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            editorButtonImageOptions1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("editorButtonImageOptions1.SvgImage");
            searchTextEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Right),
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1,
                    new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2,
                    serializableAppearanceObject3, serializableAppearanceObject4, "", null, null,
                    ToolTipAnchor.Default)
            });
            searchTextEdit.Properties.ContextImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            searchTextEdit.Properties.NullValuePrompt = null;
            searchTextEdit.Size = new Size(200, 28);
            searchTextEdit.TabIndex = 62;
            searchTextEdit.ButtonClick += searchTextEdit_ButtonClick;
            searchTextEdit.TextChanged += searchTextEdit_TextChanged;
            // 
            // imageListView
            // 
            imageListView.AllowColumnClick = false;
            imageListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            imageListView.Colors = new ImageListViewColor(resources.GetString("imageListView.Colors"));
            imageListView.ColumnHeaderFont = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            imageListView.DefaultImage = (Image)resources.GetObject("imageListView.DefaultImage");
            imageListView.Dock = DockStyle.Fill;
            imageListView.EmptyRatingImage = (Image)resources.GetObject("imageListView.EmptyRatingImage");
            imageListView.ErrorImage = (Image)resources.GetObject("imageListView.ErrorImage");
            imageListView.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            imageListView.GroupHeaderFont = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Pixel);
            imageListView.IsOnHoverMenu = false;
            imageListView.Location = new Point(0, 0);
            imageListView.Name = "imageListView";
            imageListView.PersistentCacheDirectory = "";
            imageListView.PersistentCacheSize = 100L;
            imageListView.RatingImage = (Image)resources.GetObject("imageListView.RatingImage");
            imageListView.SelectedAssetCategory = null;
            imageListView.ShellIconFallback = false;
            imageListView.Size = new Size(491, 575);
            imageListView.TabIndex = 2;
            imageListView.ThumbnailSize = new Size(200, 150);
            imageListView.SelectionChanged += imageListView_SelectedImageChanged;
            imageListView.DoubleClick += imageListView_ImageDoubleClicked;
            // 
            // progressControl
            // 
            progressControl.Anchor = AnchorStyles.None;
            progressControl.Controls.Add(marqueeProgressBarControl1);
            progressControl.Controls.Add(labelControl2);
            progressControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            progressControl.IsFormMainWindow = false;
            progressControl.Location = new Point(238, 250);
            progressControl.Name = "progressControl";
            progressControl.Padding = new Padding(9);
            progressControl.Size = new Size(218, 77);
            progressControl.TabIndex = 62;
            progressControl.Visible = false;
            // 
            // marqueeProgressBarControl1
            // 
            marqueeProgressBarControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            marqueeProgressBarControl1.EditValue = 0;
            marqueeProgressBarControl1.Location = new Point(14, 44);
            marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            marqueeProgressBarControl1.Size = new Size(190, 18);
            marqueeProgressBarControl1.TabIndex = 5;
            // 
            // labelControl2
            // 
            labelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Appearance.Options.UseForeColor = true;
            labelControl2.Appearance.Options.UseTextOptions = true;
            labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl2.IsGrayed = false;
            labelControl2.Location = new Point(14, 14);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(190, 17);
            labelControl2.TabIndex = 0;
            labelControl2.Text = "Laden";
            // 
            // ImageSelectionFromOnlineControl
            // 
            Appearance.BackColor = SystemColors.ControlDark;
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(progressControl);
            Controls.Add(mySimpleSplitContainerControl1);
            Name = "ImageSelectionFromOnlineControl";
            Padding = new Padding(1);
            Size = new Size(694, 577);
            Load += ImageSelectionFromOnlineControl_Load;
            mySimpleSplitContainerControl1.Panel1.ResumeLayout(false);
            mySimpleSplitContainerControl1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)mySimpleSplitContainerControl1).EndInit();
            mySimpleSplitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)categoriesListBox).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)searchTextEdit.Properties).EndInit();
            ((ISupportInitialize)searchTextEdit).EndInit();
            ((ISupportInitialize)progressControl).EndInit();
            progressControl.ResumeLayout(false);
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
