/*
 * When the designed control is a MyScrollableGroupControlForArrowDialogs, its WorkingArea child is
 * opened for editing on the design surface under that name.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
	public class TestControlDesigner : ParentControlDesigner
	{
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			if (Control is MyScrollableGroupControlForArrowDialogs group)
				EnableDesignMode(group.WorkingArea, "WorkingArea");
		}
	}
}
