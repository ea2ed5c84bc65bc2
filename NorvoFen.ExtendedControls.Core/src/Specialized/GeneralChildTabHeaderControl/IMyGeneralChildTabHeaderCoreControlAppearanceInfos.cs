/*
 * Settable background colour and unselected line colour for a child tab header control.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    public interface IMyGeneralChildTabHeaderCoreControlAppearanceInfos
    {
        Color BackgroundColor { get; set; }

        Color LineColorUnselected { get; set; }
    }
}
