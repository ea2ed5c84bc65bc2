/*
 * Runs the layout designer dialog. Initialize stores a duplicate of the caller's project together
 * with the starting layout and variant. Load builds a temporary editing context and a set of
 * controllers that all share one LayoutEditorInformation object, then initializes and notifies
 * them in a fixed order. The form mostly hands its controls to the controllers through GuiInfo and
 * forwards button and menu clicks to the select controller or to a state machine helper.
 * FormClosing can be vetoed; otherwise it waits for background work, stops the preview and file
 * watching, clears temporary fonts and saves the window placement. If Load fails, a flag makes
 * closing skip every step that needs controllers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Form
{
    using System.Threading;
    using NorvoFen.Main.ColorSelection.Environment;
    using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
    using ExtendedControls.Core;
    using ExtendedControls.Core.General;
    using ExtendedControls.Core.SkinningConfiguration;
    using RuntimeBusinessLogic.Layouts.Core;
    using RuntimeBusinessLogic.Layouts.Fonts.Rendering;
    using RuntimeBusinessLogic.Layouts.Fonts.Usage;
    using RuntimeBusinessLogic.Layouts.Variants;
    using RuntimeBusinessLogic.Rendering.Flavoring;
    using RuntimeBusinessLogic.Webbing.Projects;
    using RuntimeGui.Progress;
    using ExtendedControls.Core.Skinning.CustomForm;
    using ExtendedControls.Core.Specialized.LayoutDesigner;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors;
    using NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowser;
    using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
    using NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine;
    using NorvoFen.Main.Tools;
    using RuntimeBase.Sys;
    using RuntimeBase.ThreadPooling;
    using EltaTor.Tools.Storage;
    using EltaTor.WinForms.Persistance;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
    using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
    using ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;

    /// <summary>
    /// Modal dialog for choosing and editing a layout and variant. Call Initialize before showing
    /// it. After closing, read GetNewLayout and GetNewVariant only when DialogResult is OK, and
    /// call CleanupTemporaryFiles in either case.
    /// </summary>
    public class LayoutDesignerMainForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Outside design mode the constructor also binds the preview browser and the skin colour.
        /// Initialize still has to be called before the form is shown.
        /// </summary>
        public LayoutDesignerMainForm()
            : base() {
            // Must run first: the code below uses verticalLineColoredUserControl1 and
            // browserContainer, which it creates.
            InitializeComponent();
            // Designer mode skips this block so the form designer does not need a skin manager, a
            // preview browser or the host.
            if (!DesignModeHelper.IsDesignMode) {
                // InitializeComponent sets these as well. They are set again here so the skinned
                // base form cannot end up without them.
                this.AcceptButton = buttonOK;
                this.CancelButton = buttonCancel;

                // InitializeComponent leaves LineColor empty; the separator takes its colour from
                // the current skin instead.
                verticalLineColoredUserControl1.LineColor = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.MainFormSeparatorColor;
                // The browser is created here, not in Load, because the readonly field can only be
                // assigned in the constructor. The GUI info built in Load already needs it.
                _previewBrowserInfo = PreviewBrowserHelper.CreateAndBind(this, browserContainer);
                PreviewBrowserHelper.BindDevToolsF12(this);

                // Key events reach the form before the focused child control.
                this.KeyPreview = true;

                disableFirstTimeControls();
            }
        }

        /// <summary>
        /// Created together with the form and never replaced, so Information is never null. Its
        /// members stay unset until Load fills them.
        /// </summary>
        private readonly LayoutEditorInformation _information = new LayoutEditorInformation();

        internal LayoutEditorInformation Information {
            get { return _information; }
        }

        /// <summary>
        /// Created only at the end of a successful Load and disposed in FormClosing through
        /// CheckDispose. It stays null when Load threw, which FormClosing handles by checking
        /// _isErrorDuringLoad.
        /// </summary>
        private ColorSchemeEnvironmentSwitcher _colorSchemeEnvironmentSwitcher;

        /// <summary>
        /// Never null after Initialize, because a null argument is replaced by a default instance.
        /// </summary>
        private LayoutConfigurationInformation _configurationInformation;

        /// <summary>
        /// The duplicate that all editing works on. It is set in Initialize and passed to the
        /// editing context and to Information in Load.
        /// </summary>
        public WebProject WebProject {
            get;
            private set;
        }

        /// <summary>
        /// The caller's project as it was passed in. This form itself only hands it on to
        /// Information.
        /// </summary>
        private WebProject WebProjectOriginal {
            get;
            set;
        }

        /// <summary>
        /// Copied into Information in Load so the controllers can read it.
        /// </summary>
        private bool _initiallyExpandLayoutSelection;

        /// <summary>
        /// Only stores state. Nothing is built until Load. Edits go to a duplicate of the project,
        /// and the original is kept for the Information object, so Cancel leaves the caller's
        /// project untouched.
        /// </summary>
        public void Initialize(LayoutDesignerMainFormInformation mainFormInformation, LayoutConfigurationInformation configurationInformation) {
            // mainFormInformation and its WebProject must not be null, because SimpleDuplicate is
            // called on the project.
            var project = mainFormInformation.WebProject;
            var layout = mainFormInformation.Layout;
            var variant = mainFormInformation.Variant;
            var initiallyExpandLayoutSelection = mainFormInformation.InitiallyExpandLayoutSelection;

            this.WebProject = project.SimpleDuplicate();
            this.WebProjectOriginal = project;
            _initiallyExpandLayoutSelection = initiallyExpandLayoutSelection;
            _configurationInformation = configurationInformation ?? new LayoutConfigurationInformation();
            // A null layout falls back to the project's default layout. A null variant is passed
            // through as is.
            if (layout == null) layout = LayoutController.GetDefaultLayout(this.WebProject);
            // These are the starting points for the editing context built in Load. The form itself
            // does not change them afterwards.
            _originalLayout = layout;
            _originalVariant = variant;
        }

        /// <summary>
        /// Describes where a notify bar goes: docked at the top of this form, with both its z-order
        /// and the control placed below it tied to formTopHorizontalLine.
        /// </summary>
        public NotifyBarLocationInformation GetNotifyBarLocationInfo() {
            return new NotifyBarLocationInformation {
                ControlBelowBehaviour = ControlBelowBehaviour.ZIndex,
                DockTop = true,
                ParentControl = this,
                ZIndexBeforeControl = formTopHorizontalLine,
            }.AddControlBelow(formTopHorizontalLine);
        }

        /// <summary>
        /// Becomes true only in FormClosing after the veto check passes. Controllers read it
        /// through the Information.IsClosing delegate.
        /// </summary>
        private bool _isClosing;

        /// <summary>
        /// Starting layout and variant from Initialize. The layout is never null, but the variant
        /// may be.
        /// </summary>
        private Layout _originalLayout;

        private LayoutVariant _originalVariant;

        /// <summary>
        /// Valid only after an OK close. When the dialog was cancelled it throws
        /// NotSupportedException, so callers must check DialogResult first.
        /// </summary>
        public Layout GetNewLayout() {
            if (DialogResult == DialogResult.OK) {
                // Returns the working copy held in the editing context, not the layout that was
                // passed to Initialize.
                return this.Information.EditingContext.WorkingCopyOfLayout.Value;
            } else {
                throw new NotSupportedException("Not supported to read the layout when the layout select dialog was canceled.");
            }
        }

        /// <summary>
        /// Uses the same OK check as GetNewLayout; the cancel message also refers to the layout.
        /// </summary>
        public LayoutVariant GetNewVariant() {
            if (DialogResult == DialogResult.OK) {
                // May return null when the working copy has no variant.
                return this.Information.EditingContext.WorkingCopyOfVariant?.Value;
            } else {
                throw new NotSupportedException("Not supported to read the layout when the layout select dialog was canceled.");
            }
        }

        /// <summary>
        /// Destroys the editing context that holds the working copies which GetNewLayout and
        /// GetNewVariant read from.
        /// </summary>
        public void CleanupTemporaryFiles() {
            // Null-conditional because Load may have thrown before EditingContext was assigned.
            this.Information?.EditingContext?.Destroy();
        }

        /// <summary>
        /// True once Load has thrown. FormClosing then skips both the modification check and all
        /// shutdown steps.
        /// </summary>
        private bool _isErrorDuringLoad;

        /// <summary>
        /// Assigned once in the constructor, and only outside design mode. Load puts it into
        /// GuiInfo.
        /// </summary>
        private readonly PreviewBrowserInstanceInformation _previewBrowserInfo;

        /// <summary>
        /// Builds everything in a fixed order: window placement, editing context, controllers, GUI
        /// info, font storage, controller initialization and finally the load notifications.
        /// </summary>
        private void DesignerMainForm_Load(object sender, EventArgs e) {
            try {
                var form = this;
                var appLifetimeStorage = MainHost.Instance.ApplicationLifetimeStorage;
                // Saved placement wins. Without it, the dialog copies the main window's size,
                // state and location.
                RestoreResult result = appLifetimeStorage.RestoreState(form);
                if (!result.DidMoveForm) {
                    var mainForm = MainHost.Instance.ApplicationContext.MainForm;
                    this.Size = mainForm.Size;
                    this.WindowState = mainForm.WindowState;
                    this.Location = mainForm.Location;
                }

                int width = this.Width;
                // Keeps the editor pane at least a quarter of the width. For example, with a 1200
                // px form the splitter is moved to at least 300 if it was lower.
                if (previewSplitContainer.SplitterDistance < width / 4) previewSplitContainer.SplitterDistance = width / 4;
                variantsControl.AllowKeyboard = true;
                // The editing context has to exist before the controllers are created and
                // initialized, because all of them work on its working copies.
                this.Information.EditingContext = new LayoutEditingTemporaryContext(this.WebProject, _originalLayout, _originalVariant).Create();

                // Most controllers are only constructed here and receive Information in their
                // Initialize calls below. ModificationController takes Information in its
                // constructor instead. Neither it nor EventsPausingController is initialized or
                // notified in this method.
                this.Information.EditorController = new LayoutDesignerEditorController();
                this.Information.PreviewController = new LayoutDesignerPreviewController();
                this.Information.SelectController = new LayoutDesignerLayoutAndVariantSelectController();
                this.Information.ChangesNotificationController = new LayoutFileChangesNotificationController();
                this.Information.ModificationController = new ModificationController(this.Information);
                this.Information.EventsPausingController = new EventsPausingController();
                this.Information.StateMachine = new StateMachineController();
                // Controllers get both the edited duplicate and the caller's original.
                this.Information.WebProject = this.WebProject;
                this.Information.WebProjectOriginal = this.WebProjectOriginal;
                // Passed as a delegate so controllers read the live flag that FormClosing sets
                // later, not a copy taken now.
                this.Information.IsClosing = () => _isClosing;
                this.Information.InitiallyExpandLayoutSelection = _initiallyExpandLayoutSelection;
                // Gives the controllers the form's controls so they can drive the UI. FullEditor
                // and FullEditorTyped both refer to the same control.
                this.Information.GuiInfo = new LayoutEditorGuiInformation {
                    OwningForm = this,
                    ConfigurationInformation = _configurationInformation,
                    PreviewSplitContainer = previewSplitContainer,
                    FullEditor = fullEditor,
                    BrowserInfo = _previewBrowserInfo,
                    FullEditorTyped = fullEditor,
                    ProgressControl = progressControl,
                    ExpandCollapseHyperLink = expandCollapseHyperLink,
                    ShowHideOldLayoutsHyperLink = showHideOldLayoutsHyperLink,
                    TopPanel = layoutDesignerHeaderPanel,
                    VariantsAndExpandCollapsePanel = variantsAndExpandCollapsePanel,
                    LayoutSelectControl = layoutsListView,
                    VariantSelectControl = variantsControl,
                    VariantsRightClickPopupMenu = variantsRightClickPopupMenu,
                };

                // Clears fonts left over from an earlier session, including history, before the
                // font history is seeded from the project settings.
                new TemporaryUsedFontsController(this.WebProject).RemoveAllFonts(removeHistory: true);
                // A new in-memory store is made for each Load and seeded with the project's saved
                // value under the key "webFontsHistory".
                this.Information.WebFontUsageStorage = new PersistentInMemoryPairStorage();
                this.Information.WebFontUsageStorage.PersistValue("webFontsHistory", this.WebProject.SettingsDynamic.RetrieveValue("webFontsHistory"));

                // Order matters. Every controller is initialized before any receives NotifyLoaded,
                // so none is notified while another is still half set up.
                this.Information.PreviewController.Initialize(this.Information);
                this.Information.EditorController.Initialize(this.Information, force: false);
                this.Information.ChangesNotificationController.Initialize(this.Information);
                this.Information.SelectController.Initialize(this.Information);
                this.Information.StateMachine.Initialize(this.Information);

                // Only the editor controller takes an argument here. The state machine is
                // initialized above but gets no NotifyLoaded call.
                this.Information.EditorController.NotifyLoaded(false);
                this.Information.PreviewController.NotifyLoaded();
                this.Information.SelectController.NotifyLoaded();
                this.Information.ChangesNotificationController.NotifyLoaded();

                // Created only after every controller has been loaded; FormClosing disposes it.
                _colorSchemeEnvironmentSwitcher = new ColorSchemeEnvironmentSwitcher(this.Information);

                // Places the old-layouts link 12 px to the left of the expand/collapse link. For
                // example, with the expand link at 596 and a width of 175 it goes to 409.
                this.showHideOldLayoutsHyperLink.Left = this.expandCollapseHyperLink.Left - 12 - this.showHideOldLayoutsHyperLink.Width;
            } catch (Exception) {
                // Flags the error so FormClosing skips the shutdown steps that rely on controllers
                // which may not exist. The exception is then rethrown to the caller.
                _isErrorDuringLoad = true;
                this.DialogResult = DialogResult.Cancel;
                // Close raises FormClosing while Load is still running. The flag set just above
                // makes that handler skip past all its steps.
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// The vetoable check comes first. Every step after it depends on the controllers that Load
        /// built.
        /// </summary>
        private void DesignerMainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // The modification controller can veto the close. When it does, nothing else runs and
            // the dialog stays open.
            if (!_isErrorDuringLoad && this.Information.ModificationController.CheckNeedAskCancel()) {
                e.Cancel = true;
                return;
            }

            // Set only once the close is certain, so controllers reading IsClosing never see true
            // for a close that was vetoed.
            _isClosing = true;

            if (!_isErrorDuringLoad) {
                // Waits for background work and shuts down the preview and the file watcher. A
                // progress window appears only if this takes longer than the default delay.
                var builder = new BackgroundWorkerLongProgressGuiParameters {
                    OwnerForm = this,
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    Worker = delegate {
                        // Runs on the worker. The pool wait comes first, so the preview shutdown
                        // and the file-watcher stop happen only after queued work has ended or the
                        // 20 s limit has passed.
                        waitForBackgroundProcessesFinished();

                        this.Information.PreviewController.Shutdown();
                        this.Information.ChangesNotificationController.StopWatching();
                    },
                    Text = "Einen Augenblick noch…",
                    CancellationMode = ProgressCancellationMode.Overlay,
                };
                // The empty using block runs the worker and waits for it to finish before
                // continuing.
                using (new BackgroundWorkerLongProgressGui(builder)) { }

                // Removes the temporary fonts registered during editing, including any added by
                // the font family editor, together with their history.
                new TemporaryUsedFontsController(this.WebProject).RemoveAllFonts(removeHistory: true);

                // Runs after the temporary fonts are cleared, so its check sees the project
                // without them.
                new WebFontsAfterLayoutEditorCloseHandler(this.WebProject).CheckHandleLayoutEditorClose();

                // Cancel handling runs only for user or unspecified closes, so a Windows shutdown
                // or an application exit does not run it.
                if (this.DialogResult == DialogResult.Cancel && (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)) {
                    // This also runs when buttonOK_Click switched a rejected save to Cancel.
                    new StateMachineControllerHelper().Initialize(this.Information).HandleCancelButtonClickInMainForm();
                }

                var mainForm = MainHost.Instance.ApplicationContext.MainForm;
                // Saves placement only when it differs from the main window. Otherwise the next
                // Load falls back to copying the main window anyway.
                if (this.Size != mainForm.Size || this.WindowState != mainForm.WindowState || this.Location != mainForm.Location) {
                    MainHost.Instance.ApplicationLifetimeStorage.SaveState(this);
                }

                // Reached only when Load completed, so the switcher exists at this point.
                _colorSchemeEnvironmentSwitcher.CheckDispose();
            }
        }

        /// <summary>
        /// Polls in one-second waits until the pool is idle, giving up after about 20 seconds so
        /// closing can never hang forever.
        /// </summary>
        private static void waitForBackgroundProcessesFinished() {
            var stopWatch = Stopwatch.StartNew();
            // Each WaitForIdle call waits up to one second, and the loop ends as soon as it
            // reports idle. For example, work lasting 3.5 s takes about four rounds.
            while (!ThreadPoolManager.Instance.WaitForIdle(TimeSpan.FromSeconds(1))) {
                // Gives up the rest of the time slice between waits.
                Thread.Sleep(0);
                // The limit is checked only after each wait, so the total can run up to one more
                // second past 20 s. For example, at 19.9 s one more wait brings it to about 20.9 s
                // before returning.
                if (stopWatch.Elapsed > TimeSpan.FromSeconds(20)) return;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            // buttonOK has DialogResult OK. If the state machine rejects the save, the result is
            // switched to Cancel, which still closes the dialog.
            bool result = new StateMachineControllerHelper().Initialize(this.Information).HandleOKButtonClickInMainForm();
            if (!result) this.DialogResult = DialogResult.Cancel;
        }

        private void formBottomPanel1_MouseClick(object sender, MouseEventArgs e) {
            // Ctrl plus a left click on the bottom panel opens the working copy's base folder in
            // Explorer.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control) {
                Process.Start(this.Information.EditingContext.WorkingCopyOfLayout.Value.BaseFolderPath.FullName);
            }
        }

        /// <summary>
        /// The variant menu items only forward to the select controller; the form holds no variant
        /// logic itself.
        /// </summary>
        private void buttonDeleteVariant_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.Information.SelectController.NotifyUserWantDeleteVariant();
        }

        private void buttonRenameVariant_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.Information.SelectController.NotifyUserWantRenameVariant();
        }

        private void variantsAndExpandCollapsePanel_Click(object sender, EventArgs e) {
            // A click on the panel's own area toggles expandCollapseHyperLink.
            expandCollapseHyperLink.Toggle();
        }

        /// <summary>
        /// Public entry point for reporting an edited value. Each call builds a new helper over
        /// Information.
        /// </summary>
        public void NotifyValueChanged() {
            new StateMachineControllerHelper().Initialize(this.Information).HandleModifiedSimpleOrFullEditorValue();
        }

        private void buttonCopyVariant_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.Information.SelectController.NotifyUserWantCopyVariant();
        }

        /// <summary>
        /// Built-in variants can only be copied. Only user variants can be renamed or deleted.
        /// </summary>
        public void EnableVariantPopupMenuItems(bool isBuiltInVariant) {
            buttonCopyVariant.SetVisible(isBuiltInVariant);
            buttonDeleteVariant.SetVisible(!isBuiltInVariant);
            buttonRenameVariant.SetVisible(!isBuiltInVariant);
        }

        public void EnableFirstTimeControls() {
            buttonOK.Enabled = true;
        }

        /// <summary>
        /// Runs from the constructor but currently does nothing. buttonOK is enabled again in
        /// EnableFirstTimeControls.
        /// </summary>
        public void disableFirstTimeControls() {
        }

        /// <summary>
        /// Holds the components created with this container, namely the image collection, the bar
        /// manager and the popup menu, so Dispose releases them.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        private MySimpleSplitContainerControl previewSplitContainer;
        /// <summary>
        /// Sits in the left split panel, which keeps its size when the form is resized. It appears
        /// in GuiInfo twice.
        /// </summary>
        private FullEditor fullEditor;
        private FormBottomPanel formBottomPanel1;
        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// Delete, rename and copy are the only items linked into variantsRightClickPopupMenu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem buttonDeleteVariant;
        private MyPopupMenu variantsRightClickPopupMenu;
        /// <summary>
        /// Hosts the preview browser created in the constructor and fills the right split panel.
        /// </summary>
        private Panel browserContainer;
        private LayoutDesignerHeaderPanel layoutDesignerHeaderPanel;
        private LayoutDesignerHeaderExpandCollapseWithVariantsPanel variantsAndExpandCollapsePanel;
        private LayoutExpandCollapseHyperLink expandCollapseHyperLink;
        /// <summary>
        /// Keyboard use is switched on in Load.
        /// </summary>
        private LayoutDesignerVariantHorizontalSelectionControl variantsControl;
        /// <summary>
        /// Only given a back colour here; it is not added to any control.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.Gallery.GalleryControlGallery galleryControlGallery1;
        private CombinedLargeLayoutSelectionControl layoutsListView;
        private DevExpress.Utils.ImageCollection simpleFullImages;
        /// <summary>
        /// Starts hidden. It holds a marquee bar and a label and reaches the controllers as
        /// GuiInfo.ProgressControl.
        /// </summary>
        private MyThinBorderColoredPanel progressControl;
        private MyMarqueeProgressBarControl marqueeProgressBarControl1;
        private MyLabelControl labelControl2;
        private DevExpress.XtraBars.BarButtonItem buttonRenameVariant;
        private DevExpress.XtraBars.BarButtonItem buttonCopyVariant;
        /// <summary>
        /// Load recomputes its Left from expandCollapseHyperLink's position.
        /// </summary>
        private LayoutShowHideOldLayoutsHyperLink showHideOldLayoutsHyperLink;
        private FormTopHorizontalLine formTopHorizontalLine;
        private VerticalLineColoredUserControl verticalLineColoredUserControl1;

        /// <summary>
        /// Creates the controls, suspends layout, sets their properties and wires the event
        /// handlers, including Load and FormClosing, then resumes layout. AcceptButton and
        /// CancelButton are set here and again in the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(LayoutDesignerMainForm));
            this.previewSplitContainer = new MySimpleSplitContainerControl();
            this.fullEditor = new FullEditor();
            this.browserContainer = new Panel();
            this.verticalLineColoredUserControl1 = new VerticalLineColoredUserControl();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.simpleFullImages = new DevExpress.Utils.ImageCollection(this.components);
            this.formBottomPanel1 = new FormBottomPanel();
            this.barManager = new MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDeleteVariant = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRenameVariant = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCopyVariant = new DevExpress.XtraBars.BarButtonItem();
            this.galleryControlGallery1 = new DevExpress.XtraBars.Ribbon.Gallery.GalleryControlGallery();
            this.variantsRightClickPopupMenu = new MyPopupMenu(this.components);
            this.layoutDesignerHeaderPanel = new LayoutDesignerHeaderPanel();
            this.layoutsListView = new CombinedLargeLayoutSelectionControl();
            this.variantsAndExpandCollapsePanel = new LayoutDesignerHeaderExpandCollapseWithVariantsPanel();
            this.showHideOldLayoutsHyperLink = new LayoutShowHideOldLayoutsHyperLink();
            this.expandCollapseHyperLink = new LayoutExpandCollapseHyperLink();
            this.variantsControl = new LayoutDesignerVariantHorizontalSelectionControl();
            this.progressControl = new MyThinBorderColoredPanel();
            this.marqueeProgressBarControl1 = new MyMarqueeProgressBarControl();
            this.labelControl2 = new MyLabelControl();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)(this.previewSplitContainer)).BeginInit();
            this.previewSplitContainer.Panel1.SuspendLayout();
            this.previewSplitContainer.Panel2.SuspendLayout();
            this.previewSplitContainer.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.simpleFullImages)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.variantsRightClickPopupMenu)).BeginInit();
            this.layoutDesignerHeaderPanel.SuspendLayout();
            this.variantsAndExpandCollapsePanel.SuspendLayout();
            ((ISupportInitialize)(this.showHideOldLayoutsHyperLink.Properties)).BeginInit();
            ((ISupportInitialize)(this.expandCollapseHyperLink.Properties)).BeginInit();
            ((ISupportInitialize)(this.progressControl)).BeginInit();
            this.progressControl.SuspendLayout();
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // previewSplitContainer
            // 
            this.previewSplitContainer.BackColor = Color.FromArgb(250, 250, 250);
            this.previewSplitContainer.Dock = DockStyle.Fill;
            this.previewSplitContainer.FixedPanel = FixedPanel.Panel1;
            this.previewSplitContainer.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.previewSplitContainer.Location = new Point(0, 0);
            this.previewSplitContainer.Name = "previewSplitContainer";
            this.previewSplitContainer.Panel1.Controls.Add(this.fullEditor);
            this.previewSplitContainer.Panel1.Padding = new Padding(21, 16, 12, 16);
            this.previewSplitContainer.Panel1.Text = "Panel1";
            this.previewSplitContainer.Panel1MinSize = 250;
            this.previewSplitContainer.Panel2.Controls.Add(this.browserContainer);
            this.previewSplitContainer.Panel2.Controls.Add(this.verticalLineColoredUserControl1);
            this.previewSplitContainer.Panel2.Text = "Panel2";
            this.previewSplitContainer.Size = new Size(690, 205);
            this.previewSplitContainer.SplitterDistance = 250;
            this.previewSplitContainer.SplitterWidth = 9;
            this.previewSplitContainer.TabIndex = 0;
            this.previewSplitContainer.Text = "splitContainerControl2";
            // 
            // fullEditor
            // 
            this.fullEditor.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fullEditor.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.fullEditor.Appearance.Options.UseFont = true;
            this.fullEditor.Appearance.Options.UseForeColor = true;
            this.fullEditor.AutoScrollPositionX = 0;
            this.fullEditor.AutoScrollPositionY = 0;
            this.fullEditor.Location = new Point(3, 0);
            this.fullEditor.Margin = new Padding(0);
            this.fullEditor.Name = "fullEditor";
            this.fullEditor.Size = new Size(230, 114);
            this.fullEditor.TabIndex = 0;
            // 
            // browserContainer
            // 
            this.browserContainer.BackColor = Color.FromArgb(210, 210, 210);
            this.browserContainer.Dock = DockStyle.Fill;
            this.browserContainer.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.browserContainer.Location = new Point(1, 0);
            this.browserContainer.Name = "browserContainer";
            this.browserContainer.Size = new Size(430, 205);
            this.browserContainer.TabIndex = 4;
            // 
            // verticalLineColoredUserControl1
            // 
            this.verticalLineColoredUserControl1.Dock = DockStyle.Left;
            this.verticalLineColoredUserControl1.LineColor = Color.Empty;
            this.verticalLineColoredUserControl1.Location = new Point(0, 0);
            this.verticalLineColoredUserControl1.Name = "verticalLineColoredUserControl1";
            this.verticalLineColoredUserControl1.Size = new Size(1, 205);
            this.verticalLineColoredUserControl1.TabIndex = 34;
            this.verticalLineColoredUserControl1.Text = "verticalLineColoredUserControl1";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.ImeMode = ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(576, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.ImeMode = ImeMode.NoControl;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(477, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "SPEICHERN";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.previewSplitContainer);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 234);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(690, 205);
            this.panelControl1.TabIndex = 0;
            // 
            // simpleFullImages
            // 
            this.simpleFullImages.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("simpleFullImages.ImageStream");
            this.simpleFullImages.Images.SetKeyName(0, "left");
            this.simpleFullImages.Images.SetKeyName(1, "right");
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 439);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(690, 44);
            this.formBottomPanel1.TabIndex = 1;
            this.formBottomPanel1.MouseClick += new MouseEventHandler(this.formBottomPanel1_MouseClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.barButtonItem2,
                this.barButtonItem3,
                this.barButtonItem4,
                this.buttonDeleteVariant,
                this.buttonRenameVariant,
                this.buttonCopyVariant});
            this.barManager.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new Size(690, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 483);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new Size(690, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new Size(0, 483);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(690, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new Size(0, 483);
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
            // buttonDeleteVariant
            // 
            this.buttonDeleteVariant.Caption = "Löschen";
            this.buttonDeleteVariant.Id = 4;
            this.buttonDeleteVariant.Name = "buttonDeleteVariant";
            this.buttonDeleteVariant.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeleteVariant_ItemClick);
            // 
            // buttonRenameVariant
            // 
            this.buttonRenameVariant.Caption = "Umbenennen";
            this.buttonRenameVariant.Id = 6;
            this.buttonRenameVariant.Name = "buttonRenameVariant";
            this.buttonRenameVariant.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRenameVariant_ItemClick);
            // 
            // buttonCopyVariant
            // 
            this.buttonCopyVariant.Caption = "Kopieren";
            this.buttonCopyVariant.Id = 7;
            this.buttonCopyVariant.Name = "buttonCopyVariant";
            this.buttonCopyVariant.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCopyVariant_ItemClick);
            // 
            // galleryControlGallery1
            // 
            this.galleryControlGallery1.BackColor = Color.FromArgb(54, 59, 67);
            // 
            // variantsRightClickPopupMenu
            // 
            this.variantsRightClickPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyVariant),
                new DevExpress.XtraBars.LinkPersistInfo(this.buttonRenameVariant),
                new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeleteVariant)});
            this.variantsRightClickPopupMenu.Manager = this.barManager;
            this.variantsRightClickPopupMenu.Name = "variantsRightClickPopupMenu";
            // 
            // layoutDesignerHeaderPanel
            // 
            this.layoutDesignerHeaderPanel.Controls.Add(this.layoutsListView);
            this.layoutDesignerHeaderPanel.Controls.Add(this.variantsAndExpandCollapsePanel);
            this.layoutDesignerHeaderPanel.Dock = DockStyle.Top;
            this.layoutDesignerHeaderPanel.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.layoutDesignerHeaderPanel.ForeColor = Color.FromArgb(16, 16, 16);
            this.layoutDesignerHeaderPanel.Location = new Point(0, 1);
            this.layoutDesignerHeaderPanel.Name = "layoutDesignerHeaderPanel";
            this.layoutDesignerHeaderPanel.Size = new Size(690, 233);
            this.layoutDesignerHeaderPanel.TabIndex = 2;
            // 
            // layoutsListView
            // 
            this.layoutsListView.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.layoutsListView.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.layoutsListView.Appearance.Options.UseBackColor = true;
            this.layoutsListView.Appearance.Options.UseFont = true;
            this.layoutsListView.AutoScrollPositionX = 0;
            this.layoutsListView.AutoScrollPositionY = 0;
            this.layoutsListView.Dock = DockStyle.Fill;
            this.layoutsListView.EventsPaused = false;
            this.layoutsListView.Location = new Point(0, 0);
            this.layoutsListView.Name = "layoutsListView";
            this.layoutsListView.Size = new Size(690, 183);
            this.layoutsListView.TabIndex = 0;
            // 
            // variantsAndExpandCollapsePanel
            // 
            this.variantsAndExpandCollapsePanel.Controls.Add(this.showHideOldLayoutsHyperLink);
            this.variantsAndExpandCollapsePanel.Controls.Add(this.expandCollapseHyperLink);
            this.variantsAndExpandCollapsePanel.Controls.Add(this.variantsControl);
            this.variantsAndExpandCollapsePanel.Dock = DockStyle.Bottom;
            this.variantsAndExpandCollapsePanel.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.variantsAndExpandCollapsePanel.ForeColor = Color.FromArgb(16, 16, 16);
            this.variantsAndExpandCollapsePanel.Location = new Point(0, 185);
            this.variantsAndExpandCollapsePanel.Name = "variantsAndExpandCollapsePanel";
            this.variantsAndExpandCollapsePanel.Size = new Size(690, 48);
            this.variantsAndExpandCollapsePanel.TabIndex = 1;
            this.variantsAndExpandCollapsePanel.Click += new EventHandler(this.variantsAndExpandCollapsePanel_Click);
            // 
            // showHideOldLayoutsHyperLink
            // 
            this.showHideOldLayoutsHyperLink.AllowAutoWidth = true;
            this.showHideOldLayoutsHyperLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.showHideOldLayoutsHyperLink.CausesValidation = false;
            this.showHideOldLayoutsHyperLink.EventsPaused = false;
            this.showHideOldLayoutsHyperLink.HoverColor = Color.Empty;
            this.showHideOldLayoutsHyperLink.Location = new Point(497, 12);
            this.showHideOldLayoutsHyperLink.Name = "showHideOldLayoutsHyperLink";
            this.showHideOldLayoutsHyperLink.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.showHideOldLayoutsHyperLink.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.showHideOldLayoutsHyperLink.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.showHideOldLayoutsHyperLink.Properties.Appearance.Options.UseFont = true;
            this.showHideOldLayoutsHyperLink.Properties.Appearance.Options.UseForeColor = true;
            this.showHideOldLayoutsHyperLink.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.showHideOldLayoutsHyperLink.Properties.Image = (Image)resources.GetObject("showHideOldLayoutsHyperLink.Properties.Image");
            this.showHideOldLayoutsHyperLink.Properties.ReadOnly = true;
            this.showHideOldLayoutsHyperLink.Size = new Size(175, 26);
            this.showHideOldLayoutsHyperLink.TabIndex = 1;
            // 
            // expandCollapseHyperLink
            // 
            this.expandCollapseHyperLink.AllowAutoWidth = true;
            this.expandCollapseHyperLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.expandCollapseHyperLink.CausesValidation = false;
            this.expandCollapseHyperLink.EventsPaused = false;
            this.expandCollapseHyperLink.HoverColor = Color.Empty;
            this.expandCollapseHyperLink.Location = new Point(596, 12);
            this.expandCollapseHyperLink.Name = "expandCollapseHyperLink";
            this.expandCollapseHyperLink.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.expandCollapseHyperLink.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.expandCollapseHyperLink.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.expandCollapseHyperLink.Properties.Appearance.Options.UseFont = true;
            this.expandCollapseHyperLink.Properties.Appearance.Options.UseForeColor = true;
            this.expandCollapseHyperLink.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.expandCollapseHyperLink.Properties.Image = (Image)resources.GetObject("expandCollapseHyperLink.Properties.Image");
            this.expandCollapseHyperLink.Properties.ReadOnly = true;
            this.expandCollapseHyperLink.Size = new Size(76, 26);
            this.expandCollapseHyperLink.TabIndex = 2;
            // 
            // variantsControl
            // 
            this.variantsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.variantsControl.EventsPaused = false;
            this.variantsControl.Location = new Point(20, 7);
            this.variantsControl.MaximumSize = new Size(16384, 34);
            this.variantsControl.MinimumSize = new Size(100, 34);
            this.variantsControl.Name = "variantsControl";
            this.variantsControl.ShowAddIcon = true;
            this.variantsControl.Size = new Size(269, 34);
            this.variantsControl.TabIndex = 0;
            // 
            // progressControl
            // 
            this.progressControl.Anchor = AnchorStyles.Top;
            this.progressControl.Controls.Add(this.marqueeProgressBarControl1);
            this.progressControl.Controls.Add(this.labelControl2);
            this.progressControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.progressControl.IsFormMainWindow = true;
            this.progressControl.Location = new Point(66, 213);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new Size(218, 85);
            this.progressControl.TabIndex = 7;
            this.progressControl.Visible = false;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new Point(21, 48);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new Size(176, 18);
            this.marqueeProgressBarControl1.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new Point(21, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(179, 19);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Verarbeitung läuft";
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(690, 1);
            this.formTopHorizontalLine.TabIndex = 12;
            // 
            // LayoutDesignerMainForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(690, 483);
            this.Controls.Add(this.progressControl);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.layoutDesignerHeaderPanel);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(692, 515);
            this.Name = "LayoutDesignerMainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Layout-Designer";
            this.FormClosing += new FormClosingEventHandler(this.DesignerMainForm_FormClosing);
            this.Load += new EventHandler(this.DesignerMainForm_Load);
            this.previewSplitContainer.Panel1.ResumeLayout(false);
            this.previewSplitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.previewSplitContainer)).EndInit();
            this.previewSplitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.simpleFullImages)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.variantsRightClickPopupMenu)).EndInit();
            this.layoutDesignerHeaderPanel.ResumeLayout(false);
            this.variantsAndExpandCollapsePanel.ResumeLayout(false);
            ((ISupportInitialize)(this.showHideOldLayoutsHyperLink.Properties)).EndInit();
            ((ISupportInitialize)(this.expandCollapseHyperLink.Properties)).EndInit();
            ((ISupportInitialize)(this.progressControl)).EndInit();
            this.progressControl.ResumeLayout(false);
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
