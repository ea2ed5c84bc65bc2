/*
 * Lets the user choose a crop on the canvas, either by picking a ratio tab or by typing a size,
 * and then renders that crop into the working image. Initialize builds the controls once, attaches
 * a CanvasCropRectangleController to the canvas and replays the stored operations without any
 * crop, so the user reselects on the full image. The tabs, the size input and the controller's
 * RealSizeChanged event all update one another, and the shared _ignoreChecked flag stops these
 * updates from feeding back into each other. Apply replays the stored operations again, this time
 * with the crop appended, and Detach releases the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.TextSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.Helper.RealUISuspending;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Crop;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.Helper;
using NorvoFen.ImageEditing.UI.UIImageOperations;
using NorvoFen.ImageEditing.UI.UIImageOperations.ReferencedGraphics.Handling;
using EltaTor.Tools.Text;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Crop
{
    public class CropHeaderEditControl : BaseHeaderEditControl, IBaseHeaderEditControl
    {
        private HeaderEditBaseProvider _baseProvider;
        /// <summary>
        /// Set on the first call to checkCreateControls, so the controller and child controls are
        /// built once, whether Initialize or OnCreateControl runs first.
        /// </summary>
        private bool _controlsCreated;
        /// <summary>
        /// Null until checkCreateControls runs, which is why Detach uses a null-conditional call.
        /// </summary>
        private CanvasCropRectangleController _cropRectangleController;
        /// <summary>
        /// Re-entrancy guard shared by the tab, size-input and controller handlers. For example,
        /// writing EnteredSize inside RealSizeChanged raises ValueChanged, and without the flag
        /// that would move the rectangle again. It is also held true during createControls, so the
        /// initial tab selection does not move the rectangle.
        /// </summary>
        private bool _ignoreChecked;

        public CropHeaderEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: base.Initialize supplies InitialInformation, which checkCreateControls
        /// needs for the canvas, and the controller must exist and be attached before
        /// doChangeInitial restores the stored rectangle.
        /// </summary>
        public override void Initialize(HeaderEditInitialInformation information)
        {
            base.Initialize(information);


            checkCreateControls();
            _cropRectangleController.Attach();
            doChangeInitial(information.UIController.Parameters.UseEmbeddedColorManagement);
        }

        public override void Detach()
        {
            _cropRectangleController?.Detach();

            base.Detach();
        }

        /// <summary>
        /// Renders the current selection and crop type, replacing the last stored operation. Only
        /// the Circle crop type sets NeedPng here; Ellipse does not.
        /// </summary>
        public override void Apply()
        {
            doChange(ImageOperationApplyStoreBehaviour.ReplaceLastOperation,
                InitialInformation.UIController.Parameters.UseEmbeddedColorManagement);

            if (_cropRectangleController.CropType == CropImageOperation.CropType.Circle)
                InitialInformation.UIController.CanvasControl.NeedPng = true;


            base.Apply();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();


            // In the designer no controller is created and no skin colour is read.
            if (!DesignMode)
            {
                checkCreateControls();
                BackColor = ProducerSkinManager
                    .Instance
                    .CurrentSkin
                    .ImageEditorAppearanceInfo
                    .BackgroundColor;
            }
        }

        private void checkCreateControls()
        {
            if (!_controlsCreated)
            {
                _controlsCreated = true;
                // The controller is bound to the canvas control taken from InitialInformation, so
                // InitialInformation must already be set at this point.
                _cropRectangleController = new CanvasCropRectangleController(InitialInformation.UIController.CanvasControl);
                // Subscribed before createControls, so size changes are forwarded to the size
                // input as soon as it exists.
                _cropRectangleController.RealSizeChanged += cropRectangleController_RealSizeChanged;
                createControls();
            }
        }

        /// <summary>
        /// Replays every stored operation except those of the crop operation's own type, so the
        /// canvas shows the image as it was before any crop. The replay runs in the worker
        /// delegate; the canvas and controls are updated in the finished delegate.
        /// </summary>
        private void doChangeInitial(bool useEmbeddedColorManagement)
        {
            Image newWorkingCopyImage = null;
            var originalImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(worker: () =>
            {
                var op = (CropImageOperation) InitialInformation.UIImageOperation.UnderlyingImageOperation;


                newWorkingCopyImage = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(
                    originalImage,
                    useEmbeddedColorManagement,
                    additional: null,
                    wantReplay: i => !i.Operation.IsSameType(op));
            }, finished: () =>
            {
                // If the replay yields no image, the canvas and controls are left unchanged.
                if (newWorkingCopyImage != null)
                    using (InitialInformation.UIController.CanvasControl.GetUISuspender())
                    {
                        InitialInformation.UIController.SetImages(newWorkingCopyImage, null, true, false);
                        InitialInformation.UIController.ZoomToFitWindow();

                        var storedInformation =
                            InitialInformation.UIController.StoreController.FindInformation(
                                InitialInformation.UIImageOperation.UnderlyingImageOperation.GetType());

                        // A crop rectangle is read back from the stored information for this
                        // operation type, so an earlier crop can be shown again.
                        var r = CropImageOperation.ReadRectangle(storedInformation);

                        var headerSizeInput =
                            Controls.OfType<CropHeaderSizeInputControl>().FirstOrDefault();

                        // The size input is given the uncropped image size before any ratio or
                        // rectangle is set on it.
                        headerSizeInput?.Initialize(newWorkingCopyImage.Size);

                        // An empty rectangle means no crop was read back, so the Custom ratio is
                        // selected; otherwise the stored rectangle is restored on the controller.
                        if (r == Rectangle.Empty)
                            checkControl(CropRatio.Custom);
                        else
                            _cropRectangleController.RealSelectionRectangle = r;
                    }
            }))
            {
            }
        }

        /// <summary>
        /// Rectangle and crop type are read from the controller before the worker starts, and the
        /// lambdas use those copies. The crop is appended after the replayed operations as an
        /// additional action, using the given store behaviour.
        /// </summary>
        private void doChange(ImageOperationApplyStoreBehaviour storeOperation, bool useEmbeddedColorManagement)
        {
            Image newWorkingCopyImage = null;
            var r = _cropRectangleController.RealSelectionRectangle;
            var c = _cropRectangleController.CropType;

            var originalImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(worker: () =>
            {
                var op = (CropImageOperation) InitialInformation.UIImageOperation.UnderlyingImageOperation;
                newWorkingCopyImage = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(
                    originalImage,
                    useEmbeddedColorManagement,
                    additional: new AdditionalActionToPerform
                    {
                        Operation = op,
                        Action = image => op.Crop(image, r.ToRectangle(), c, storeOperation)
                    });
            }, finished: () =>
            {
                if (newWorkingCopyImage != null)
                    using (InitialInformation.UIController.CanvasControl.GetUISuspender())
                    {
                        InitialInformation.UIController.SetImages(newWorkingCopyImage, null, true, false);
                        InitialInformation.UIController.ZoomToFitWindow();
                        // Only this path calls NotifySomethingChanged; the initial replay in
                        // doChangeInitial does not.
                        InitialInformation.UIController.NotifySomethingChanged();
                    }
            }))
            {
            }
        }

        /// <summary>
        /// Selects the tab whose Tag equals the ratio. If no tab matches, for example Circle when
        /// non-rectangular crops are not allowed, the tab selection stays as it is. The controller
        /// and the size input still receive the ratio either way. Setting SelectedIndex can raise
        /// SelectedIndexChanged and so run handleChecked.
        /// </summary>
        private void checkControl(CropRatio ratio)
        {
            var control = Controls
                .OfType<TextTabsImageEditingControl>()
                .FirstOrDefault();

            if (control != null)
                for (var i = 0; i < control.ElementCount; ++i)
                {
                    var r = (CropRatio) control.GetElementAt(i).Tag;

                    if (r == ratio)
                    {
                        control.SelectedIndex = i;
                        break;
                    }
                }

            _cropRectangleController.SetCropRatio(ratio);

            var headerSizeInput =
                Controls.OfType<CropHeaderSizeInputControl>().FirstOrDefault();

            headerSizeInput?.SetCropRatio(ratio);
        }

        private void createControls()
        {
            // Held true until the end of this method, so Initialize selecting index 0 does not
            // reach handleChecked.
            _ignoreChecked = true;

            var tabsControl = new TextTabsImageEditingControl
            {
                Dock = DockStyle.Fill
            };

            tabsControl.ButtonHeight = 50;

            var lcontrol = tabsControl;
            lcontrol.SelectedIndexChanged += (c, e) =>
            {
                var index = lcontrol.SelectedIndex;

                // A negative index means no tab is selected, so there is no Tag to read.
                if (index >= 0)
                    handleChecked((CropRatio) lcontrol.GetElementAt(index).Tag);
            };
            Controls.Add(lcontrol);

            var manualInputControl = new CropHeaderSizeInputControl
            {
                Dock = DockStyle.Bottom
            };

            manualInputControl.ValueChanged += (c, e) => { handleManuallyChanged(manualInputControl.EnteredSize); };

            Controls.Add(manualInputControl);

            var values = Enum.GetValues(typeof(CropRatio));
            var elements = new List<TextTabElement>();

            // Circle and Ellipse get tabs only when AllowNonRectangularCrop is set; every other
            // CropRatio value is listed in enum order, with its description as the tab text.
            foreach (CropRatio e in values)
                if (InitialInformation.UIController.Parameters.AllowNonRectangularCrop ||
                    e != CropRatio.Circle && e != CropRatio.Ellipse)
                    elements.Add(new TextTabElement
                    {
                        Tag = e,
                        Text = e.GetEnumDescription(true)
                    });

            lcontrol.Initialize(elements.ToArray(), initialIndex: 0);

            _ignoreChecked = false;
        }

        private void handleChecked(CropRatio ratio)
        {
            if (!_ignoreChecked)
            {
                _ignoreChecked = true;
                // The rectangle is positioned for the translated ratio first, and only then is the
                // ratio set on the controller and the size input.
                _cropRectangleController.PositionRectangle(_cropRectangleController.TranslateRatio(ratio), false);
                _cropRectangleController.SetCropRatio(ratio);

                var headerSizeInput =
                    Controls.OfType<CropHeaderSizeInputControl>().FirstOrDefault();

                headerSizeInput?.SetCropRatio(ratio);

                _ignoreChecked = false;
            }
        }

        /// <summary>
        /// Keeps the selection's top-left corner and replaces only its size. For example, an old
        /// selection (10, 20, 100×50) with an entered size of 40×30 becomes (10, 20, 40×30).
        /// </summary>
        private void handleManuallyChanged(SizeF size)
        {
            if (!_ignoreChecked)
            {
                _ignoreChecked = true;

                var old = _cropRectangleController.RealSelectionRectangle;
                var newRectangle = new RectangleF(old.Location, size);
                _cropRectangleController.ExtendedPositionRectangle(newRectangle);
                _ignoreChecked = false;
            }
        }

        /// <summary>
        /// Copies the controller's new real size into the size input; the guard stops the input's
        /// ValueChanged from resizing the rectangle in return.
        /// </summary>
        private void cropRectangleController_RealSizeChanged(object sender, RealSizeChangedEventArgs e)
        {
            if (!_ignoreChecked)
            {
                _ignoreChecked = true;

                var headerSizeInput =
                    Controls.OfType<CropHeaderSizeInputControl>().FirstOrDefault();

                if (headerSizeInput != null)
                    headerSizeInput.EnteredSize = e.Size;

                _ignoreChecked = false;
            }
        }

        #region standard code

        private IContainer components = null;

        /// <summary>
        /// Disposes only the designer container; event subscriptions and the controller are not
        /// released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fixed 495×89 size is the designer default; at run time the tabs fill the control and
        /// the size input is docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "CropHeaderEditControl";
            Size = new System.Drawing.Size(495, 89);
            ResumeLayout(false);
        }

        #endregion
    }
}
