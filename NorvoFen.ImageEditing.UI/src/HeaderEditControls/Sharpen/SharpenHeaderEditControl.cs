/*
 * Lets the user set sharpening with a slider from -100 to 100 and previews it on the canvas.
 * Slider changes pass the preview to ExecuteDelayedFunction, while Apply renders and stores before
 * calling the base Apply. Each render replays the stored operations on the canvas's original image
 * with the sharpen step added, and hands the result to the UI controller.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Sharpen
{
    public partial class SharpenHeaderEditControl : BaseHeaderEditControl, IBaseHeaderEditControl
    {
        public SharpenHeaderEditControl()
        {
            InitializeComponent();

            // The designer starts the slider at -100; at run time it starts at 0, which
            // adjustValue maps to 0.
            if (!DesignModeHelper.IsDesignMode)
                sharpenSlider.Value = 0;
        }

        public override void Initialize(HeaderEditInitialInformation information)
        {
            base.Initialize(information);

            var stored = information.UIController.StoreController.FindInformation(information.UIImageOperation.UnderlyingImageOperation.GetType());

            var prevSharpenValue = sharpenSlider.Value;

            sharpenSlider.Value = stored == null ? 0 : SharpenImageOperation.ReadFactor(stored);

            // Renders the preview directly when the value did not change. A changed value reaches
            // doChange through sharpenSlider_EditValueChanged instead.
            if (sharpenSlider.Value == prevSharpenValue)
                doChange(ImageOperationApplyStoreBehaviour.PerformOnly);
        }

        public override void Apply()
        {
            doChange(ImageOperationApplyStoreBehaviour.PerformAndStore);
            base.Apply();
        }

        private void sharpenSlider_EditValueChanged(object sender, EventArgs e)
        {
            ExecuteDelayedFunction(() => doChange(ImageOperationApplyStoreBehaviour.PerformOnly));
        }

        private void doChange(ImageOperationApplyStoreBehaviour storeImageOperation)
        {
            Image newWorkingCopyImage = null;

            var sharpenValue = adjustValue(sharpenSlider.Value);

            var workingCopyImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(() =>
            {
                var op = (SharpenImageOperation)InitialInformation.UIImageOperation.UnderlyingImageOperation;

                // Each render starts from the original image, so the sharpening is not stacked on
                // an earlier preview.
                newWorkingCopyImage =
                    InitialInformation.UIController.StoreController.ReplayStoredImageOperations(workingCopyImage,
                        InitialInformation.UIController.Parameters.UseEmbeddedColorManagement, new AdditionalActionToPerform()
                        {
                            Operation = op,
                            Action = image => op.Sharpen(image, sharpenValue, storeImageOperation)
                        });
            }, () =>
            {
                // A null result leaves the canvas unchanged. Unlike rotation, the view is not
                // zoomed to fit here.
                if (newWorkingCopyImage != null)
                {
                    InitialInformation.UIController.SetImages(newWorkingCopyImage, null, false, false);
                    InitialInformation.UIController.NotifySomethingChanged();
                }
            }))
            {
            }
        }

        /// <summary>
        /// Scales negative positions by 0.1 and positive ones by 0.6, truncating toward zero. For
        /// example, -100 gives -10, 100 gives 60, 50 gives 30, and both -9 and 1 give 0.
        /// </summary>
        private static int adjustValue(int value)
        {
            return value < 0
                ? (int) (value*0.1f)
                : value > 0
                    ? (int) (value*0.6f)
                    : 0;
        }

        private void labelControl6_Click(object sender, EventArgs e)
        {
            // Puts the slider back at its run-time starting value of 0.
            sharpenSlider.Value = 0;
        }
    }
}
