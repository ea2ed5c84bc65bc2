/*
 * Plain settable holder for the two colors the general child tab header reads through its
 * appearance interface. There is no validation, and unset colors stay Color.Empty.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTabHeader;

public class MyInDialogTabsAppearanceInfos : IMyGeneralChildTabHeaderCoreControlAppearanceInfos
{
    #region IMyGeneralChildTabHeaderCoreControlAppearanceInfos Members

    public Color BackgroundColor { get; set; }
    public Color LineColorUnselected { get; set; }

    #endregion
}
