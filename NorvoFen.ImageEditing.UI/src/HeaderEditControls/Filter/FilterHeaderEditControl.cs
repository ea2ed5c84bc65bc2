using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Filter
{
    /// <summary>
    /// Event args for filter change
    /// </summary>
    public class FilterSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filterInformation"></param>
        public FilterSelectedEventArgs(FilterInformation filterInformation)
        {
            FilterInformation = filterInformation;            
        }

        /// <summary>
        /// Gets the filter, which wants to be set
        /// </summary>
        public FilterInformation FilterInformation { get; private set; }
    }

    /// <summary>
    /// Control, which provides <see cref="FilterInformation"/>.
    /// Used as control for <see cref="FilterHeader"/> from <see cref="HeaderProducer"/>.
    /// </summary>
    public class FilterHeaderEditControl : ImageHorizontalSelectionControl, IBaseHeaderEditControl
    {
        #region Private member data

        private HeaderEditBaseProvider _baseProvider;
        private bool _controlsCreated;

        private bool _firstTime;
        private FilterInformation _lastArgs;

        #endregion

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
        /// Here we check, if we must select the filter from the image operation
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
                    SelectFilterByInternalName(FilterImageOperation.EmptyFilterInternalName);
                }
                else
                {
                    var oldF = GetSelectedFilterInternalName();
                    var filter = FilterImageOperation.ReadFilterInternalName(info);
                    
                    SelectFilterByInternalName(filter);

				    // new selected filter is same as before... re-apply
                    // type-safe - dont trust the code above
                    if (oldF != null && filter == oldF.InternalName)
                        doChange(ImageOperationApplyStoreBehaviour.ApplyOnly, oldF);
                }
            }
        }

        /// <summary>
        /// Select the filter with given internal name
        /// </summary>
        /// <param name="filterInternalName"></param>
        public void SelectFilterByInternalName(string filterInternalName)
        {
            checkCreateControls();

            for (var i = 0; i < ElementCount; i++)
            {
                var item = GetElementAtIndex(i);
                var filter = (FilterInformation)item.Tag;

                if (filter.InternalName == filterInternalName)
                {
                    SetActiveVariant(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the currently selected filter
        /// </summary>
        /// <returns></returns>
        public FilterInformation GetSelectedFilterInternalName()
        {
            checkCreateControls();

            var selectedVariant = GetSelectedVariant();
            return (FilterInformation)selectedVariant?.Tag;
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
                BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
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
            var filters = FilterImageOperation.AllAvailableFilters;
            AddVariants(filters.Select(filter => new BaseImageSelectionInfo
                                                 {
                                                     Tag = filter,
                                                     Image = FilterImageOperation.ApplyFilter(UIImageEditingResourcesHolder.Filter, filter.Effect, InitialInformation.UIController.Parameters.UseEmbeddedColorManagement),
                                                     ToolTipText = filter.Name
                                                 }).ToArray());
        }

        protected override void OnSelectedItemChanged(SelectedImageChangedEventArgs e)
        {
            base.OnSelectedItemChanged(e);

            var fi = (FilterInformation)e.SelectedBaseImageSelection.Tag;
            _lastArgs = fi;
            ExecuteDelayedFunction(() => doChange(ImageOperationApplyStoreBehaviour.ApplyOnly, fi));
        }

        /// <summary>
        /// Real implementation of filter change
        /// </summary>
        /// <param name="storeOperation"></param>
        /// <param name="e"></param>
        private void doChange(ImageOperationApplyStoreBehaviour storeOperation, FilterInformation e)
        {
            Image newWorkingCopyImage = null;
            var originalImage = InitialInformation.UIController.CanvasControl.GetOriginalImage();

            using (InitialInformation.UIController.HeaderControl.GetUIProgressDelay(new UIProgressDelayWorkerInBackgroundThreadDelegate(() =>
            {
                var op = (FilterImageOperation)InitialInformation.UIImageOperation.UnderlyingImageOperation;

                newWorkingCopyImage = InitialInformation.UIController.StoreController.ReplayStoredImageOperations(originalImage, InitialInformation.UIController.Parameters.UseEmbeddedColorManagement,
                    new AdditionalActionToPerform { Operation = op, Action = image => op.Apply(image, e, storeOperation, InitialInformation.UIController.Parameters.UseEmbeddedColorManagement) });
            }), 
                new UIProgressDelayFinishedInForegroundThreadDelegate(() =>
                {
                    if (newWorkingCopyImage != null)
                    {
                        InitialInformation.UIController.SetImages(newWorkingCopyImage, null);
                        InitialInformation.UIController.NotifySomethingChanged();
                    }})))
            {                
            }
        }

        #endregion                
    }
}
