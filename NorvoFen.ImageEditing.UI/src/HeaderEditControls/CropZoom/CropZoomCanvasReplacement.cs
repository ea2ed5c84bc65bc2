/*
 * Supplies the zoom-and-pan canvas that stands in for the main canvas during crop-zoom editing. It
 * hands itself out as the replacement control, reports that a forced crop-zoom size applies, and
 * forwards every property change to the UI controller.
 */
using System.Windows.Forms;
using NorvoFen.ImageEditing.UI.Canvas;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.Special.ZoomPanControl;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.CropZoom
{
    public class CropZoomCanvasReplacement : ZoomPanCanvas, ICanvasReplacementControl
    {
        private readonly HeaderEditInitialInformation _initialInformation;

        public CropZoomCanvasReplacement(HeaderEditInitialInformation initialInformation)
        {
            _initialInformation = initialInformation;
        }

        Control ICanvasReplacementControl.ReplacementControl
        {
            get { return this; }
        }

        bool ICanvasReplacementControl.HasForcedCropZoomSize
        {
            get { return true; }
        }

        protected override void OnPropertyChanged(string name)
        {
            base.OnPropertyChanged(name);
            // Runs after the base handling, so the controller is told of each change once the base
            // class has processed it.
            _initialInformation.UIController.NotifySomethingChanged();
        }
    }
}
