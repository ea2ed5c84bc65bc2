/*
 * Background and unselected line colors, exposed through the interface the header control reads
 * its AppearanceInfos from.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    public class MyGeneralChildTabHeaderCoreControlAppearanceInfos: IMyGeneralChildTabHeaderCoreControlAppearanceInfos
    {
        public Color BackgroundColor { get; set; }
        public Color LineColorUnselected { get; set; }
    }
}
