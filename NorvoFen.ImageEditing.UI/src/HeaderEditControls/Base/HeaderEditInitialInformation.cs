/*
 * Carries the image operation and the UI controller that a header edit control receives through
 * Initialize.
 */
using NorvoFen.ImageEditing.UI.UIImageOperations;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Base
{
    public class HeaderEditInitialInformation
    {
        #region Public Properties

        public BaseUIImageOperation UIImageOperation { get; set; }

        public UIControlsController UIController { get; set; }

        #endregion
    }
}
