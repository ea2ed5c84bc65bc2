/*
 * Header edit control for the focus point operation. It pairs a numeric input control with a
 * canvas overlay controller and keeps the two in sync. Initialize creates and attaches the
 * controller, shows the image with every stored operation except focus point ones replayed, and
 * places the crosshair at the stored percentage. Input edits move the crosshair; crosshair moves,
 * reported when the overlay repaints, are written back to the input, and _ignoreChecked stops each
 * update from echoing. Apply replays all stored operations plus the focus point at the current
 * percentage and adds it to the store.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.Helper.RealUISuspending;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.FocusPoint
{
    public class FocusPointHeaderEditControl : BaseHeaderEditControl, IBaseHeaderEditControl
    {
        #region Constructors

        public FocusPointHeaderEditControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        public override void Initialize(HeaderEditInitialInformation information)
        {
            // This must come first, because checkCreateControls reads
            // InitialInformation.UIController.
            base.Initialize(information);

            checkCreateControls();

            // The controller's constructor has already attached it, but Attach is guarded, so this
            // adds no second subscriptions; it does reattach after an earlier Detach.
            _focusPointRectangleController.Attach();

            doChangeInitial(information.UIController.Parameters.UseEmbeddedColorManagement);
        }

        public override void Detach()
        {
            // The null-conditional covers a Detach that happens before any controller exists.
            _focusPointRectangleController?.Detach();
            base.Detach();
        }

        public override void Apply()
        {
            // The replay runs before base.Apply, which notifies the controller and forces a
            // collection.
            doChange(ImageOperationApplyStoreBehaviour.AddToStoreAndApplyToWorkingCopy, InitialInformation.UIController.Parameters.UseEmbeddedColorManagement);
            base.Apply();
        }

        #endregion

        #region Protected Members

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignMode)
            {
                // Also creates the controller when the control is created before Initialize; that
                // path needs InitialInformation to be set already.
                checkCreateControls();
                this.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        

        //=========================================================
        private void checkCreateControls()
        {
            // The flag makes creation happen once, whichever of Initialize and OnCreateControl
            // reaches it first.
            if (!_controlsCreated)
            {
                _controlsCreated = true;

                _focusPointRectangleController = new CanvasFocusPointRectangleController(InitialInformation.UIController.CanvasControl);
                
                _focusPointRectangleController.RealPointChanged += FocusPointRectangleControllerRealPointChanged;
                
            }
        }

        private void doChangeInitial(bool useEmbeddedColorManagement)
        {
            Image newWorkingCopyImage = null;

            var originalImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            // The first delegate builds the image and the second applies it. The using body is
            // empty because all the work is handed to the object that GetUIProgressDelay returns.
            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(delegate
                {
                    // We know that it is safe to cast...
                    var op = (FocusPointImageOperation)InitialInformation.UIImageOperation.UnderlyingImageOperation;

                    // The filter replays every stored operation whose type differs from the focus
                    // point operation, so the canvas shows the image without any stored focus
                    // point while editing.
                    newWorkingCopyImage = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(
                        originalImage, useEmbeddedColorManagement, null,
                        (ImageOperationStoreInformation i) => !i.Operation.IsSameType(op));
                },
                delegate
                {
                    // When the replay produced no image, the canvas and the crosshair stay
                    // unchanged.
                    if (newWorkingCopyImage != null)
                    {
                        using (InitialInformation.UIController.CanvasControl.GetUISuspender(null))
                        {
                            InitialInformation.UIController.SetImages(
                                newWorkingCopyImage, null, true, false);
                            InitialInformation.UIController.ZoomToFitWindow();

                            ImageOperationStoreInformation info =
                                InitialInformation.UIController.StoreController.FindInformation(InitialInformation.UIImageOperation.UnderlyingImageOperation.GetType());

                            var focusPoint = FocusPointImageOperation.ReadInMemoryFocusPointPercentage(info);

                            var sizeInputControl = Controls.OfType<FocusPointHeaderSizeInputControl>().FirstOrDefault();
                            // The input starts at 50/50. Positioning the crosshair below then
                            // leads, on the next paint, to RealPointChanged writing the stored
                            // percentage into the input.
                            sizeInputControl?.Initialize(new PointF(50, 50));

                            // The setter converts the percentage to screen coordinates, stores it
                            // and invalidates the picture box.
                            _focusPointRectangleController.RealFocusPointPercentage = focusPoint;
                        }
                    }
                }))
            { }
        }

        //=========================================================
        private void doChange(ImageOperationApplyStoreBehaviour storeOperation, bool useEmbeddedColorManagement)
        {
            Image newWorkingCopyImage = null;

            // The percentage is read before the delegates run, so the replay uses the value
            // current at the time of the call.
            var focusPointRectangle = _focusPointRectangleController.RealFocusPointPercentage;
            var originalImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(delegate
                {
                    // We know that it is safe to cast...
                    var op = (FocusPointImageOperation)InitialInformation.UIImageOperation.UnderlyingImageOperation;

                    // All stored operations are replayed, with SetFocusPoint supplied as the
                    // action for the focus point operation and the store behaviour passed in by
                    // the caller.
                    newWorkingCopyImage = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(
                        originalImage, useEmbeddedColorManagement,
                        new AdditionalActionToPerform
                        {
                            Operation = op,
                            Action = image => op.SetFocusPoint(image, focusPointRectangle, storeOperation)
                        }, null);
                },
                delegate
                {
                    if (newWorkingCopyImage != null)
                    {
                        using (InitialInformation.UIController.CanvasControl.GetUISuspender(null))
                        {
                            InitialInformation.UIController.SetImages(
                                newWorkingCopyImage, null, true, false);
                            InitialInformation.UIController.ZoomToFitWindow();
                            InitialInformation.UIController.NotifySomethingChanged();
                        }
                    }
                }))
            { }
        }

        private void handleManuallyChanged(PointF point)
        {
            // Echo guard: the flag is set while one side updates the other, so a change arriving
            // from that update is ignored.
            if (!_ignoreChecked)
            {
                _ignoreChecked = true;
                // This only positions and invalidates. RealPointChanged fires later from paint,
                // after the flag is cleared, and writes the recomputed percentage back to the
                // input control.
                _focusPointRectangleController.ExtendedPositionFocusPointPercentage(point);
                _ignoreChecked = false;
            }
        }

        private void FocusPointRectangleControllerRealPointChanged(object sender, RealPointChangedEventArgs e)
        {
            if (!_ignoreChecked)
            {
                _ignoreChecked = true;
                var sizeInputControl = Controls.OfType<FocusPointHeaderSizeInputControl>().FirstOrDefault();

                // If setting EnteredFocusPoint raises ValueChanged, the set flag makes
                // handleManuallyChanged ignore it.
                if (sizeInputControl != null)
                    sizeInputControl.EnteredFocusPoint = e.PointPercentage;

                _ignoreChecked = false;
            }
        }

        private void focusPointHeaderSizeInputControl1_ValueChanged(object sender, EventArgs e)
        {
            handleManuallyChanged(focusPointHeaderSizeInputControl1.EnteredFocusPoint);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FocusPointHeaderEditControl));
            this.focusPointHeaderSizeInputControl1 = new FocusPointHeaderSizeInputControl();
            this.SuspendLayout();
            // 
            // focusPointHeaderSizeInputControl1
            // 
            this.focusPointHeaderSizeInputControl1.Anchor = AnchorStyles.None;
            this.focusPointHeaderSizeInputControl1.Appearance.BackColor = Color.Transparent;
            this.focusPointHeaderSizeInputControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.focusPointHeaderSizeInputControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.focusPointHeaderSizeInputControl1.Appearance.Options.UseBackColor = true;
            this.focusPointHeaderSizeInputControl1.Appearance.Options.UseFont = true;
            this.focusPointHeaderSizeInputControl1.Appearance.Options.UseForeColor = true;
            this.focusPointHeaderSizeInputControl1.AutoScrollPositionX = 0;
            this.focusPointHeaderSizeInputControl1.AutoScrollPositionY = 0;
            this.focusPointHeaderSizeInputControl1.EnteredFocusPoint = (PointF)resources.GetObject("focusPointHeaderSizeInputControl1.EnteredFocusPoint");
            this.focusPointHeaderSizeInputControl1.Location = new Point(80, 11);
            this.focusPointHeaderSizeInputControl1.Name = "focusPointHeaderSizeInputControl1";
            this.focusPointHeaderSizeInputControl1.Size = new Size(334, 65);
            this.focusPointHeaderSizeInputControl1.TabIndex = 0;
            this.focusPointHeaderSizeInputControl1.ValueChanged += this.focusPointHeaderSizeInputControl1_ValueChanged;
            // 
            // FocusPointHeaderEditControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.focusPointHeaderSizeInputControl1);
            this.Name = "FocusPointHeaderEditControl";
            this.Size = new Size(495, 89);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private Members

        private HeaderEditBaseProvider _baseProvider;
        private bool _controlsCreated;
        private CanvasFocusPointRectangleController _focusPointRectangleController;
        private bool _ignoreChecked;
        private FocusPointHeaderSizeInputControl focusPointHeaderSizeInputControl1;
        private IContainer components = null;

        #endregion
    }
}
