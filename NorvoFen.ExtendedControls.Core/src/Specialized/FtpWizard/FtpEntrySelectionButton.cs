/*
 * A skinned simple button subtype that adds no behavior of its own.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;

namespace NorvoFen.ExtendedControls.Core.Specialized.FtpWizard
{
    public class FtpEntrySelectionButton : MySimpleButton
    {

    }
}
