/*
 * Lets the user pick a rotation from a row of text tabs and previews it on the canvas. Initialize
 * records the header information, fills the tabs once, and selects the tab whose degrees match the
 * stored operation, or the first tab when nothing is stored. A selection change renders a preview,
 * while Apply renders and stores. Each render starts from the canvas's original image, replays the
 * stored operations with the rotation added, and hands the result to the UI controller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.TextSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Rotate
{
    public partial class RotateHeaderEditControl : TextTabsImageEditingControl, IBaseHeaderEditControl
    {
        private HeaderEditBaseProvider _baseProvider;
        /// <summary>
        /// Set once the tabs exist, so repeated Initialize calls do not add them again.
        /// </summary>
        private bool _controlsCreated;
        /// <summary>
        /// True while the tabs are being filled, so selection changes raised then do not start a
        /// render.
        /// </summary>
        private bool _ignoreChecked;


        public RotateHeaderEditControl()
        {
            InitializeComponent();
        }

        public void Initialize(HeaderEditInitialInformation information)
        {
            InitialInformation = information;

            checkCreateControls();

            var stored = information.UIController.StoreController.FindInformation(information.UIImageOperation.UnderlyingImageOperation.GetType());

            // A resulting selection change goes through OnSelectedIndexChanged and renders a
            // preview.
            checkControl(stored == null ? 0 : RotateImageOperation.ReadDegrees(stored));
        }

        public void Apply()
        {
            doChange(ImageOperationApplyStoreBehaviour.PerformAndStore);
        }

        public Control MyselfControl => this;

        public HeaderEditInitialInformation InitialInformation { get; private set; }

        public void Detach()
        {
        }

        /// <summary>
        /// Creates the provider on first use, then hands the function to it.
        /// </summary>
        public void ExecuteDelayedFunction(DelayedFunctionDelegate function)
        {
            if (_baseProvider == null)
                _baseProvider = new HeaderEditBaseProvider();

            _baseProvider.ExecuteDelayedFunction(function);
        }


        private void doChange(ImageOperationApplyStoreBehaviour storeOperation)
        {
            Image newWorkingCopyImage = null;

            // Read before the progress work starts, so the render uses the tab selected at call
            // time.
            var degree = getDegrees();

            var workingCopyImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(() =>
            {
                var op = (RotateImageOperation) InitialInformation.UIImageOperation.UnderlyingImageOperation;

                // Replays the stored operations on the original image and runs the rotation with
                // the chosen degrees as one extra step, so each render starts again from the
                // original.
                newWorkingCopyImage =
                    InitialInformation.UIController.StoreController.ReplayStoredImageOperations(workingCopyImage,
                        InitialInformation.UIController.Parameters.UseEmbeddedColorManagement,
                        new AdditionalActionToPerform()
                        {
                            Operation = op,
                            Action = image => op.Rotate(image, degree, storeOperation)
                        });
            }, () =>
            {
                // Runs after the work. A null result leaves the canvas unchanged; otherwise the
                // new image is shown, the change is reported, and the view is zoomed to fit the
                // window.
                if (newWorkingCopyImage != null)
                {
                    InitialInformation.UIController.SetImages(newWorkingCopyImage, null, false, false);
                    InitialInformation.UIController.NotifySomethingChanged();

                    InitialInformation.UIController.ZoomToFitWindow();
                }
            }))
            {
            }
        }

        private void checkCreateControls()
        {
            if (!_controlsCreated)
            {
                _controlsCreated = true;
                createControls();
            }
        }

        private void createControls()
        {
            _ignoreChecked = true;

            // Each tab keeps its RotateInfo in Tag, and checkControl and getDegrees cast it back,
            // so every tab's Tag must stay a RotateInfo.
            Initialize(RotateImageOperation.GetRotateInfos().Select(ratio => new TextTabElement()
            {
                Tag = ratio,
                Text = ratio.Name
            }).ToArray(), 0);

            _ignoreChecked = false;
        }

        private void checkControl(int degrees)
        {
            // Picks the first tab whose degrees match. For example, a stored 90 selects the tab
            // with Degrees 90, and an angle with no matching tab falls back to index 0.
            for (var i = 0; i < ElementCount; i++)
            {
                var op = (RotateImageOperation.RotateInfo)GetElementAt(i).Tag;

                if (op.Degrees == degrees)
                {
                    SelectedIndex = i;
                    return;
                }
            }

            SelectedIndex = 0;
        }

        private int getDegrees()
        {
            var op = (RotateImageOperation.RotateInfo)GetSelectedElement().Tag;

            return op.Degrees;
        }

        
        #region Event Handling

        protected override void OnSelectedIndexChanged(EventArgs args)
        {
            base.OnSelectedIndexChanged(args);

            var selectedIndex = SelectedIndex;

            // A negative index means nothing is selected, so there is nothing to render.
            if (selectedIndex < 0)
                return;

            handleChecked();
        }

        private void handleChecked()
        {
            if (_ignoreChecked)
                return;

            // Renders a preview only; storing happens in Apply.
            doChange(ImageOperationApplyStoreBehaviour.PerformOnly);
        }

        #endregion
    }
}
