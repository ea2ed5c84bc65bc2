/*
 * Whether a wizard page shows the wizard's top header panel: every page does, unless its Tag is
 * "hideheader".
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
    using System;

    using DevExpress.XtraTab;

    public static class MyWizardExtensions
    {
        public static bool WantShowTopWizardPanel(this XtraTabPage wizardPage)
        {
            return !(wizardPage != null
                && wizardPage.Tag != null
                   && string.Equals(wizardPage.Tag.ToString(), "hideheader", StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
