namespace SolsaRel.Skinning.CustomWizardHandMade
{
    using System;

    using DevExpress.XtraTab;

    /// <summary>
    /// Extensions for wizard.
    /// </summary>
    public static class MyWizardExtensions
    {
        /// <summary>
        /// True, if this wizard page wants to show the top side panel.
        /// </summary>
        /// <param name="wizardPage">Wizard page</param>
        /// <returns>True, if wants</returns>
        public static bool WantShowTopWizardPanel(this XtraTabPage wizardPage)
        {
            return !(wizardPage != null
                && wizardPage.Tag != null
                   && string.Equals(wizardPage.Tag.ToString(), "hideheader", StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
