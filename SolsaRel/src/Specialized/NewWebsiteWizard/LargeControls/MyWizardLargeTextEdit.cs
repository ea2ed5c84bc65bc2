/*
 * Declares a wizard-specific large text edit that adds no members.
 */
using System.Windows.Forms;
using SolsaRel.Skinning.CustomTextEdit.Large;

namespace SolsaRel.Specialized.NewWebsiteWizard.LargeControls {
    public class MyWizardLargeTextEdit : MyLargeTextEdit {
    }
}
