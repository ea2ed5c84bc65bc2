/*
 * Two choices, Move or Resize, for the control below; Move is the default.
 */
namespace SolsaRel.Specialized.NotifyBar
{
	public enum ControlBelowBehaviour
	{
		Move,
		Resize,
	}
}
