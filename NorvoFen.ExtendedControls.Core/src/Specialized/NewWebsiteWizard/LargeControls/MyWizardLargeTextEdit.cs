/*
 * Exposes MyLargeTextEdit under a wizard-specific type name without adding any behavior.
 */
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.LargeControls
{
	public class MyWizardLargeTextEdit : MyLargeTextEdit
	{
	}
}
