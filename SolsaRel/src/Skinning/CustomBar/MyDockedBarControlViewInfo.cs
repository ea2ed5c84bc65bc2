/*
 * A docked bar view info on the skin base class that always reports AllowRowSeparator as false.
 * The constructor only passes its arguments to the base.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public class MyDockedBarControlViewInfo : SkinDockedBarControlViewInfo
    {
        public MyDockedBarControlViewInfo(BarManager manager, BarDrawParameters parameters, CustomControl bar)
            : base(manager, parameters, bar)
        {
        }

        protected override bool AllowRowSeparator
        {
            get
            {
                return false;
            }
        }
    }
}
