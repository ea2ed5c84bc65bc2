/*
 * Colors for the main form tabs. The two interface colors feed the tab header control, and the
 * extra colors serve other main form parts, such as the footer's text color.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTabHeader;

public class MyMainFormTabsAppearanceInfos : IMyGeneralChildTabHeaderCoreControlAppearanceInfos
{
    #region IMyGeneralChildTabHeaderCoreControlAppearanceInfos Members

    public Color BackgroundColor { get; set; }
    public Color LineColorUnselected { get; set; }

    #endregion

    public Color MainFormHeaderBoxTextColor { get; set; }

    public Color HeadlinePanelGearColorNormal { get; set; }
    public Color HeadlinePanelGearColorHover { get; set; }
}
