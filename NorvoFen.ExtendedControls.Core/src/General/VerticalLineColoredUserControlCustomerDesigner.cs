/*
 * Designer that adds a left and a right snap line at offset 31, with medium priority, to the base
 * snap lines. When the base returns none, it adds them to a new list.
 */
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace NorvoFen.ExtendedControls.Core.General
{
    public class VerticalLineColoredUserControlCustomerDesigner : ControlDesigner
    {
        public override IList SnapLines
        {
            get
            {
                var style = base.SnapLines ?? new ArrayList();
                style.Add(new SnapLine(SnapLineType.Left, 31, SnapLinePriority.Medium));
                style.Add(new SnapLine(SnapLineType.Right, 31, SnapLinePriority.Medium));
                return style;
            }
        }
    }
}
