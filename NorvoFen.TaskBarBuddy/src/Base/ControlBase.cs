/*
 * Empty common base class for the program's custom Windows Forms controls.
 */
namespace NorvoFen.TaskBarBuddy.Base
{
	public class ControlBase : System.Windows.Forms.Control
	{
		public ControlBase()
		{
		}
	} // ControlBase
} // namespace
