using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace SolsaRel.Skinning.CustomTextEdit
{
	public class MySingleLineInputCustomerDesigner : ControlDesigner
	{
		public override IList SnapLines
		{
			get
			{
				var list = base.SnapLines ?? new ArrayList();

				var lineBase = new SnapLine(SnapLineType.Baseline, 21, 
					SnapLinePriority.Medium);
				list.Add(lineBase);

				return list;
			}
		}
	}
}
