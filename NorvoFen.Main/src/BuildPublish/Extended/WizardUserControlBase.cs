/*
 * Base user control for wizard pages, carrying a settable reference to the object that owns the
 * wizard.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.BuildPublish.Common;

namespace NorvoFen.Main.BuildPublish.Extended
{
    public class WizardUserControlBase : DevExpressXtraUserControlBase // Extended controls
    {
        /// <summary>
        /// This class never assigns it, so it stays null until the hosting code sets it.
        /// </summary>
        public IWizardUserControlOwner WizardOwner { get; set; }
    }
}
