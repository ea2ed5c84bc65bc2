using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Frontend;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Frame
{
    /// <summary>
    /// Control, which provides <see cref="FrameInformation"/>.
    /// Used as control for <see cref="FrameHeader"/> from <see cref="HeaderProducer"/>.
    /// </summary>
    public class FrameHeaderEditControl : CombinedTopSelectionSelectionControl, IBaseHeaderEditControl
    {
        private class MyVScrollBarViewInfoWithHandler : global::DevExpress.XtraEditors.VScrollBarViewInfoWithHandler
        {
            public MyVScrollBarViewInfoWithHandler(global::DevExpress.XtraEditors.XtraScrollableControl owner)
                : base(owner)
            {

            }

            protected override void LayoutChanged()
            {
                base.LayoutChanged();
                this.Visible = false;
            }

            protected override void LayoutChanged(bool allowDelayed)
            {
                base.LayoutChanged(allowDelayed);
                this.Visible = false;
            }

            public override void SetVisibility(bool visible)
            {
                base.SetVisibility(false);
            }

        }


        #region Private member data

        private HeaderEditBaseProvider _baseProvider;
        private bool _controlsCreated;

        private bool _firstTime;
        private FrameInformation _lastArgs;

        #endregion

        /// <summary>
        /// Custom DevExpress stuff - create a new, "empty" (invisible) VSCrollbar
        /// </summary>
        /// <returns></returns>
        protected override global::DevExpress.XtraEditors.VScrollBarViewInfoWithHandler CreateVScrollBar()
        {
            return new MyVScrollBarViewInfoWithHandler(this);
        }

        #region Public methods

        /// <summary>
        /// Invoked in constructor
        /// 
        /// Here something can be done for initializing
        /// </summary>
        /// <param name="information"></param>
        public void Initialize(HeaderEditInitialInformation information)
        {
            InitialInformation = information;
            _firstTime = true;
        }

        /// <summary>
        /// Getter for control
        /// </summary>
        public Control MyselfControl
        {
            get { return this; }
        }

        /// <summary>
        /// Getter for initial informations.
        /// This i set with a call to <see cref="Initialize"/>
        /// </summary>
        public HeaderEditInitialInformation InitialInformation { get; private set; }

        /// <summary>
        /// Apply changes and store current UI operation
        /// </summary>
        public void Apply()
        {
            doChange(ImageOperationApplyStoreBehaviour.ApplyAndStore, _lastArgs);
        }

        /// <summary>
        /// Opposit to initialize. Perform cleanup work.
        /// 
        /// Maybe this is not used.
        /// </summary>
        public void Detach()
        {
        }

        /// <summary>
        /// Intersting: A GUI is needed for this...
        /// </summary>
        /// <param name="function"></param>
        public void ExecuteDelayedFunction(DelayedFunctionDelegate function)
        {
            if (_baseProvider == null)
                _baseProvider = new HeaderEditBaseProvider();
            _baseProvider.ExecuteDelayedFunction(function);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// On visible changed
        /// 
        /// Here we check, if we must select the frame from the image operation
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Visible && _firstTime)
            {
                _firstTime = false;

                var mytype = InitialInformation.UIImageOperation.UnderlyingImageOperation.GetType();
                var info = InitialInformation.UIController.StoreController.FindInformation(mytype);
                if (info == null)
                {
                    SelectFrameByInternalName(FrameImageOperation.EmptyFrameInternalName);
                }
                else
                {
                    var oldF = GetSelectedFrameInternalName();
                    var frame = FrameImageOperation.ReadFrameInternalName(info);

                    SelectFrameByInternalName(frame);

                    // new selected frame is same as before... re-apply
                    // type-safe - dont trust the code above
                    if (oldF != null && frame == oldF.InternalName)
                        doChange(ImageOperationApplyStoreBehaviour.ApplyOnly, oldF);
                }
            }
        }

        public void SelectFrameByInternalName(string filterInternalName)
        {
            checkCreateControls();

            for (var i = 0; i < ItemCount; i++)
            {
                var item = GetHeaderItemAt(i);
                var frame = (FrameInformation)item.Tag;

                if (frame.InternalName == filterInternalName)
                {
                    SelectItemAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the currently selected frame
        /// </summary>
        /// <returns></returns>
        public FrameInformation GetSelectedFrameInternalName()
        {
            checkCreateControls();

            var selectedVariant = GetSelectedHeaderItem();
            return (FrameInformation)selectedVariant?.Tag;
        }

        protected override void OnSelectedHeaderItemChanged(SelectedHeaderItemChangedEventArgs e)
        {
            base.OnSelectedHeaderItemChanged(e);

            var fi = (FrameInformation)e.SelectedItem.Tag;
            _lastArgs = fi;
            ExecuteDelayedFunction(() => doChange(ImageOperationApplyStoreBehaviour.ApplyOnly, fi));
        }

        /// <summary>
        /// Real implementation of frame change
        /// </summary>
        /// <param name="storeOperation"></param>
        /// <param name="e"></param>
        private void doChange(ImageOperationApplyStoreBehaviour storeOperation, FrameInformation e)
        {
            Image newWorkingCopyImage = null;
            var wantPng = false;
            var originalImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(new UIProgressDelayWorkerInBackgroundThreadDelegate(() =>
            {
                var op = (FrameImageOperation)InitialInformation.UIImageOperation.UnderlyingImageOperation;

                newWorkingCopyImage = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(originalImage,
                     InitialInformation.UIController.Parameters.UseEmbeddedColorManagement,
                    new AdditionalActionToPerform { Operation = op, Action = image => op.Combine(ref wantPng, image, e, storeOperation) });
            }),
                new UIProgressDelayFinishedInForegroundThreadDelegate(() =>
                {
                    if (newWorkingCopyImage != null)
                    {
                        InitialInformation.UIController.SetImages(newWorkingCopyImage, null);

                        if (wantPng)
                            InitialInformation.UIController.CanvasControl.NeedPng = true;

                        InitialInformation.UIController.NotifySomethingChanged();
                    }
                })))
            {
            }
        }

        /// <summary>
        /// Called if Control is created.
        /// We can access other information, which are not available in .ctor()
        /// For Example: we can access the LookAndFeel
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignMode)
            {
                checkCreateControls();
            }
        }

        private void checkCreateControls()
        {
            if (!_controlsCreated)
            {
                _controlsCreated = true;
                doCreateControls();
            }
        }

        /// <summary>
        /// Create the controls...
        /// </summary>
        private void doCreateControls()
        {
            var frames = FrameImageOperation.AllAvailableFrames;
            AddItems(frames.Select(frame => new BaseImageSelectionInfo
            {
                Tag = frame,
                ThumbnailImage = FrameImageOperation.ApplyFrameToImage(out _, CoreImageHelper.CloneEnsurePixelFormat(UIImageEditingResourcesHolder.Filter, System.Drawing.Imaging.PixelFormat.Format32bppArgb), frame),
                ToolTipText = frame.Name
            }).ToArray());
        }

        #endregion
    }
}
