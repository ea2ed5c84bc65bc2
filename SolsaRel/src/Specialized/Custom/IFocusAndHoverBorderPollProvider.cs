/*
 * Contract exposing a WinForms Control and whether it currently reports having focus.
 */
using System.Windows.Forms;

namespace SolsaRel.Specialized.Custom
{
	public interface IFocusAndHoverBorderPollProvider
	{
		Control Control { get; }

		bool HasFocus { get; }
	}
}
