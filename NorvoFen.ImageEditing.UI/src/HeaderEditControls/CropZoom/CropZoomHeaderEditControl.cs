/*
 * Drives crop-and-zoom editing from a header bar that holds a zoom slider. Initialize swaps the
 * main canvas for a CropZoomCanvasReplacement and loads it with the original image replayed
 * through the stored operations, leaving out earlier crop-zoom ones. It then restores the last
 * stored crop size, zoom and offset, and pins the form to its current size. Apply replays the
 * stored operations again with the crop-zoom run on top using the replacement's current values,
 * then installs the result on the canvas. Detach puts the original canvas back and restores the
 * form's size limits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.Helper.RealUISuspending;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.CropZoom
{
    public class CropZoomHeaderEditControl : BaseHeaderEditControl, IBaseHeaderEditControl
    {
        /// <summary>
        /// Created once by checkCreateControls and reused afterwards; it is null until then, which
        /// Detach checks.
        /// </summary>
        private CropZoomCanvasReplacement _canvasReplacementControl;
        private bool _controlsCreated = false;
        /// <summary>
        /// Form size limits saved by Initialize and put back by Detach; they stay Size.Empty if
        /// Initialize found no form.
        /// </summary>
        private Size _prevMax;
        private Size _prevMin;
        private MyZoomTrackBarControl zoomSlider;

        public CropZoomHeaderEditControl()
        {
            InitializeComponent();
        }

        public override void Initialize(HeaderEditInitialInformation information)
        {
            base.Initialize(information);
            using (new ControlRedrawPauser(FindForm()))
            {
                // Must run before the replacement is used below, because it creates the
                // replacement on the first call and installs it in the canvas.
                checkCreateControls();

                var op = (CropZoomImageOperation) InitialInformation.UIImageOperation.UnderlyingImageOperation;
                Image imageOrig = InitialInformation.UIController.CanvasControl.GetOriginalImage();
                // The predicate skips operations of the same type as op, so the preview starts
                // from the image without the effect of earlier crop-zoom steps.
                Image imageReplay = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(imageOrig,
                                                                                                     InitialInformation.UIController.Parameters.UseEmbeddedColorManagement,
                                                                                                     null,
                                                                                                     info =>
                                                                                                     !info.Operation.IsSameType(op));

                // Holds the stored values of the last crop-zoom, which are read back to restore
                // the previous framing.
                ImageOperationStoreInformation lastInformation = InitialInformation.UIController.StoreController.FindInformation(
                    InitialInformation.UIImageOperation.UnderlyingImageOperation.GetType());

                Size cropSize = CropZoomImageOperation.ReadInMemoryCropSize(lastInformation);
                float zoomFactor = CropZoomImageOperation.ReadInMemoryImageZoomFactor(lastInformation);
                Point imageToCropRectOffset = CropZoomImageOperation.ReadInMemoryImageToCropRectOffset(lastInformation);

                // A non-empty forced size from the parameters wins over the stored crop size; for
                // example, a forced Size.Empty with a stored 800x600 gives 800x600.
                var fixedSize = InitialInformation.UIController.Parameters.ForceCropZoomSize != Size.Empty ? InitialInformation.UIController.Parameters.ForceCropZoomSize : cropSize;
                _canvasReplacementControl.ComfortableSetInMemoryContentImage(imageReplay, fixedSize, zoomSlider, null, null);
                // A zoom factor of zero or less counts as none stored, so the image is fitted
                // instead of restored.
                if (zoomFactor <= 0)
                    _canvasReplacementControl.ZoomToFit(true);
                else
                    _canvasReplacementControl.InMemoryImageZoomFactor = zoomFactor;
                _canvasReplacementControl.InMemoryImageToCropRectOffset = imageToCropRectOffset;
            }
            // Runs outside the pauser block; minimum and maximum are both pinned to the current
            // size so the form cannot be resized, and the old limits are kept for Detach.
            Form form = FindForm();
            if (form != null)
            {
                _prevMin = form.MinimumSize;
                _prevMax = form.MaximumSize;
                form.MaximumSize = form.Size;
                form.MinimumSize = form.Size;
            }
            setColors();
        }

        public override void Apply()
        {
            // Builds and installs the cropped image and stores the operation before the base
            // class's apply step runs.
            doChange(ImageOperationApplyStoreBehaviour.StoreOperation);

            base.Apply();
        }

        public override void Detach()
        {
            // Undo the canvas swap only if a replacement was ever created.
            if (_canvasReplacementControl != null) InitialInformation.UIController.CanvasControl.RemoveReplacement();

            Form form = FindForm();
            if (form != null)
            {
                // Restores the limits saved by Initialize; if Initialize never saw a form, these
                // are Size.Empty, which leaves the form unconstrained.
                form.MinimumSize = _prevMin;
                form.MaximumSize = _prevMax;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs only at run time; checkCreateControls reinstalls the replacement on every call,
            // even when it already exists.
            if (!DesignMode)
            {
                checkCreateControls();
                setColors();
            }
        }

        private void setColors()
        {
            // The slider background follows the current skin's image-editor background;
            // UseBackColor must be set, or the appearance colour is ignored.
            zoomSlider.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
            zoomSlider.Properties.Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
            zoomSlider.Properties.Appearance.Options.UseBackColor = true;
        }

        private void checkCreateControls()
        {
            // The flag makes creation happen once, however many times Initialize and
            // OnCreateControl call this method.
            if (!_controlsCreated)
            {
                _controlsCreated = true;
                // Starts with the forced crop size, which may be Size.Empty; Initialize later sets
                // the image and the size actually used.
                _canvasReplacementControl = new CropZoomCanvasReplacement(InitialInformation)
                                                {
                                                    InMemoryCropSize = InitialInformation.UIController.Parameters.ForceCropZoomSize,
                                                };
            }

            InitialInformation.UIController.CanvasControl.ReplaceWith(_canvasReplacementControl);
        }

        private void doChange(ImageOperationApplyStoreBehaviour storeOperation)
        {
            Image newWorkingCopyImage = null;
            bool wantPng = false;
            // These values are read now, before the progress delay, and captured by the closures
            // below, so the result uses the crop, offset and zoom current at this call.
            Size inMemoryCropSize = _canvasReplacementControl.InMemoryCropSize;
            Point inMemoryImageToCropRectOffset = _canvasReplacementControl.InMemoryImageToCropRectOffset;
            float inMemoryImageZoomFactor = _canvasReplacementControl.InMemoryImageZoomFactor;
            Image originalImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(
                () =>
                    {
                        // Replays the stored operations plus an extra step that runs CropZoom on
                        // this operation with the captured values; CropZoom can set wantPng
                        // through its ref parameter.
                        var op = (CropZoomImageOperation)InitialInformation.UIImageOperation.UnderlyingImageOperation;
                        newWorkingCopyImage = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(originalImage,
                                                                                                                          InitialInformation.UIController.Parameters.
                                                                                                                              UseEmbeddedColorManagement,

                                                                                                                          new AdditionalActionToPerform()
                                                                                                                              {
                                                                                                                                  Operation = op,
                                                                                                                                  Action = image => op.CropZoom(ref wantPng,
                                                                                                                                                                image,
                                                                                                                                                                inMemoryImageZoomFactor,
                                                                                                                                                                inMemoryCropSize,
                                                                                                                                                                inMemoryImageToCropRectOffset,
                                                                                                                                                                storeOperation, InitialInformation.UIController.Parameters.UseEmbeddedColorManagement),
                                                                                                                              });
                    },
                () =>
                    {
                        // Nothing is installed when the replay produced no image.
                        if (newWorkingCopyImage != null)
                        {
                            using (UISuspenderExtensions.GetUISuspender(InitialInformation.UIController.CanvasControl))
                            {
                                // Under the UI suspender, the new image is set, the view zooms to
                                // fit, and NeedPng is only ever switched on here, never cleared.
                                InitialInformation.UIController.SetImages(newWorkingCopyImage, null, true, false);
                                InitialInformation.UIController.ZoomToFitWindow();
                                if (wantPng) InitialInformation.UIController.CanvasControl.NeedPng = true;
                                InitialInformation.UIController.NotifySomethingChanged();
                            }
                        }
                    }))
            {
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer's components; base disposal always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            zoomSlider = new NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar.MyZoomTrackBarControl();
            ((System.ComponentModel.ISupportInitialize)zoomSlider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.zoomSlider.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // zoomSlider
            // 
            this.zoomSlider.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.zoomSlider.EditValue = 200;
            this.zoomSlider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.zoomSlider.Location = new System.Drawing.Point(0, 10);
            this.zoomSlider.Name = "zoomSlider";
            this.zoomSlider.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zoomSlider.Properties.Appearance.Options.UseFont = true;
            this.zoomSlider.Properties.AutoSize = false;
            this.zoomSlider.Properties.HighlightSelectedRange = false;
            this.zoomSlider.Properties.LargeChange = 1;
            this.zoomSlider.Properties.Maximum = 10000;
            this.zoomSlider.Properties.Minimum = 1;
            this.zoomSlider.Properties.SmallChange = 10;
            this.zoomSlider.Properties.TickFrequency = 10;
            this.zoomSlider.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.zoomSlider.Size = new System.Drawing.Size(495, 28);
            this.zoomSlider.TabIndex = 1;
            this.zoomSlider.ToolTip = "Vergrößerung";
            this.zoomSlider.Value = 200;
            // 
            // CropZoomHeaderEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.zoomSlider);
            this.Name = "CropZoomHeaderEditControl";
            this.Size = new System.Drawing.Size(495, 46);
            ((System.ComponentModel.ISupportInitialize)this.zoomSlider.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)zoomSlider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
