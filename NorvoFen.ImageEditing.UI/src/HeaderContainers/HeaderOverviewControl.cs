/*
 * Hosts the image editor's tab header. Once the control is created, it builds one tab for each
 * image operation that the controller's parameters permit, and always puts a home tab first.
 * Selecting a tab stores the operation and wires the edit container's apply and cancel events
 * once. It then zooms the canvas to fit, commits any pending edit and starts a new edit in the
 * container, raising FinishedEditing and then StartedEditing. Initialize must run before the
 * control is created, because building the tabs and handling every selection read the controller.
 * GetUIProgressDelay hands background work to UIProgressDelayHelper, which overlays this header
 * while the work runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor;
using NorvoFen.ExtendedControls.Core.Specialized.InDialogTabHeaderControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.UI.UIImageOperations;

namespace NorvoFen.ImageEditing.UI.HeaderContainers
{
    public class HeaderOverviewControl : MyInDialogTabHeaderControl
    {
        /// <summary>
        /// Set once the edit container's events are attached, so repeated tab selections never
        /// subscribe the handlers twice.
        /// </summary>
        private bool _addedEditingEvents;
        /// <summary>
        /// Guards createControls so the tab list is built only on the first OnCreateControl.
        /// </summary>
        private bool _controlsCreated;
        /// <summary>
        /// Operation of the last selected tab; it stays null until a tab is first selected.
        /// </summary>
        private BaseUIImageOperation _currentImageOperation;
        private UIControlsController _uiController;
        private IContainer components = null;

        public HeaderOverviewControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsHome => _currentImageOperation is HomeUIImageOperation;

        protected override IMyGeneralChildTabHeaderCoreControlAppearanceInfos AppearanceInfos
        {
            get
            {
                // Colors come from the current skin each time the property is read, so a skin
                // change shows on the next read.
                MyImageEditorAppearanceInfo myImageEditorAppearanceInfo = ProducerSkinManager.Instance.CurrentSkin
                    .ImageEditorAppearanceInfo;
                return new MyAdHocAppearanceInfos
                {
                    BackgroundColor = myImageEditorAppearanceInfo.BackgroundColor,
                    LineColorUnselected = myImageEditorAppearanceInfo.LineColorUnselected
                };
            }
        }

        internal void Initialize(UIControlsController uiController)
        {
            _uiController = uiController;
        }

        public void ClickHome()
        {
            // Index 0 is always the home tab, because createControls inserts it ahead of the
            // filtered operations.
            SelectItemAt(0);
        }

        public void SelectInitialTabPage()
        {
            // Reads the controller's parameters, so Initialize and tab creation must have run
            // first.
            switch (_uiController.Parameters.InitialTabPage)
            {
                case InitialTabPage.Home:
                    SelectItemAt(0);
                    break;
                case InitialTabPage.CropZoom:
                    // If crop-zoom is not permitted, or no tab wraps that operation, nothing is
                    // selected and no editing starts.
                    if (_uiController.Parameters.AllowCropZoom)
                    {
                        for (int i = 0; i < ItemCount; i++)
                        {
                            object tag = GetHeaderItemAt(i).Tag;
                            // Every tag is the BaseUIImageOperation set in createControls. The
                            // first tab whose underlying operation is a crop-zoom operation is
                            // selected, which starts editing through OnSelectedHeaderItemChanged.
                            BaseImageOperation underlyingImageOperation = ((BaseUIImageOperation) tag).UnderlyingImageOperation;
                            if (underlyingImageOperation is NorvoFen.ImageEditing.Core.ImageOperations.CropZoomImageOperation)
                            {
                                SelectItemAt(i);
                                break;
                            }
                        }
                    }
                    break;
                default:
                    // Any InitialTabPage value other than Home or CropZoom is rejected.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void ensureEditContainerControl()
        {
            // The controller's edit container may still be null here; in that case the attempt is
            // repeated on the next tab selection.
            if (!_addedEditingEvents && _uiController.HeaderEditContainerControl != null)
            {
                _addedEditingEvents = true;
                _uiController.HeaderEditContainerControl.UserHasApplied += containerEditControl_UserHasApplied;
                _uiController.HeaderEditContainerControl.UserHasCancelled += containerEditControl_UserHasCancelled;
            }
        }

        internal void ApplyEditing()
        {
            // Commits whatever the edit container is editing, if a container exists, and always
            // raises FinishedEditing, even without a container.
            _uiController.HeaderEditContainerControl?.ApplyEditing();
            FinishedEditing?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler StartedEditing;

        public event EventHandler FinishedEditing;

        private void containerEditControl_UserHasApplied(object sender, EventArgs e)
        {
            FinishedEditing?.Invoke(this, EventArgs.Empty);
        }

        private void containerEditControl_UserHasCancelled(object sender, EventArgs e)
        {
            FinishedEditing?.Invoke(this, EventArgs.Empty);
            // After a cancel, the canvas rebuilds its working copy so the view drops the discarded
            // edit.
            _uiController.CanvasControl.RecalculateWorkingCopy(_uiController.Parameters.UseEmbeddedColorManagement);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Skipped in the designer, where no controller has been supplied.
            if (!DesignMode)
            {
                ensureControlsCreated();
            }
        }

        private void ensureControlsCreated()
        {
            if (!_controlsCreated)
            {
                _controlsCreated = true;
                createControls();
            }
        }

        private void createControls()
        {
            // Keeps an operation unless its permission flag is off. Clearing AllowResize drops
            // resize, crop and rotate together. For example, with AllowResize true and AllowRotate
            // false only rotate is removed, while with AllowResize false crop disappears even if
            // AllowCrop is true.
            List<BaseUIImageOperation> list =
                (from x in UIImageOperationFactory.CreateAll(_uiController.StoreController)
                    where (_uiController.Parameters.AllowResize ||
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.ResizeImageOperation) &&
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.CropImageOperation) &&
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.RotateImageOperation)) &&
                          (_uiController.Parameters.AllowRotate ||
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.RotateImageOperation)) &&
                          (_uiController.Parameters.AllowFocusPoint ||
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.FocusPointImageOperation)) &&
                          (_uiController.Parameters.AllowFilter ||
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.FilterImageOperation)) &&
                          (_uiController.Parameters.AllowFrames ||
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.FrameImageOperation)) &&
                          (_uiController.Parameters.AllowCrop ||
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.CropImageOperation)) &&
                          (_uiController.Parameters.AllowCropZoom ||
                           x.UnderlyingImageOperation.GetType() !=
                           typeof(NorvoFen.ImageEditing.Core.ImageOperations.CropZoomImageOperation))
                    select x).ToList();

            // Home is inserted after filtering, so it is always present at index 0, which
            // ClickHome and the Home initial page rely on.
            list.Insert(0, new HomeUIImageOperation(_uiController.StoreController));

            // Each header item keeps its operation in Tag so a later selection can recover it;
            // titles are the operations' header texts, trimmed.
            SetItems((from uiImageOperation in list
                select new BaseHeaderItemInfo
                {
                    Tag = uiImageOperation,
                    Title = uiImageOperation.HeaderText.Trim()
                }).ToArray(), -1);
        }

        protected override void OnSelectedHeaderItemChanged(SelectedHeaderItemChangedEventArgs args)
        {
            base.OnSelectedHeaderItemChanged(args);
            // A negative index means nothing is selected, so no operation is started.
            if (GetSelectedHeaderItemIndex() >= 0)
            {
                handleClick((BaseUIImageOperation) GetHeaderItemAt(GetSelectedHeaderItemIndex())
                    .Tag);
            }
        }

        private void handleClick(BaseUIImageOperation uiImageOperation)
        {
            _currentImageOperation = uiImageOperation;
            ensureEditContainerControl();
            // Without a loaded image, only the current operation is recorded and no edit begins.
            if (_uiController.CanvasControl.HasImage)
            {
                // The zoom is reset to fit the window before each operation starts.
                _uiController.CanvasControl.ZoomToFitWindow();
                // Commits the edit of the previously selected operation first, which raises
                // FinishedEditing before the StartedEditing below.
                ApplyEditing();
                _uiController.HeaderEditContainerControl.InitializeEditing(new HeaderEditControls.Base.HeaderEditInitialInformation
                {
                    UIImageOperation = uiImageOperation,
                    UIController = _uiController
                }, _uiController.Parameters.UseEmbeddedColorManagement);
                StartedEditing?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns a wrapper object for displaying a progress UI after a delay, if asynchronous processing is still running.
        /// </summary>
        /// <param name="worker">Function to run in the context of a <see cref="BackgroundWorker"/> thread.</param>
        /// <param name="finished">Function to be run in the context of UI thread once the work has finished. For example to
        /// update additional UI elements.</param>
        public IDisposable GetUIProgressDelay(UIProgressDelayWorkerInBackgroundThreadDelegate worker,
            UIProgressDelayFinishedInForegroundThreadDelegate finished)
        {
            // Blocks until the worker finishes, because the helper's constructor waits for it;
            // disposing the result removes the progress overlay if it was shown.
            return new UIProgressDelayHelper(this, _uiController.HeaderEditContainerControl, worker, finished);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // HeaderOverviewControl
            // 
            Name = "HeaderOverviewControl";
            Size = new System.Drawing.Size(707, 36);
            ResumeLayout(false);

        }
    }
}
