using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit
{
    public class MySingleLineInputCustomerDesigner : ControlDesigner
    {
        public override IList SnapLines
        {
            get
            {
                IList ret = base.SnapLines ?? new ArrayList();
                ret.Add(new SnapLine(SnapLineType.Baseline, 21, SnapLinePriority.Medium));
                return ret;
            }
        }
    }
}
