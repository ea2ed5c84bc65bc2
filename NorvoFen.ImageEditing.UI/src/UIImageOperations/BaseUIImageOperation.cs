/*
 * Common base for the operations offered in the editor header. Each subclass supplies its header
 * text, the control that edits it, and the core image operation, built with the store controller
 * given at construction.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public abstract class BaseUIImageOperation
    {
        protected BaseUIImageOperation(StoreController storeController)
        {
            StoreController = storeController;
        }

        protected StoreController StoreController { get; }


        public abstract string HeaderText { get; }

        public abstract IBaseHeaderEditControl HeaderEditControl { get; }

        public abstract BaseImageOperation UnderlyingImageOperation { get; }
    }
}
