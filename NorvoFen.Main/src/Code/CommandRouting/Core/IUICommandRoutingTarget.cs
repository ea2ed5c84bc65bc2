/*
 * Contract for an object that commands are routed to: CheckCommandEnabled reports enablement
 * through its ref flag, ExecuteCommand runs the command, and the UI-update members refresh the
 * exposed observable control.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.CommandRouting.Core
{
	public interface IUICommandRoutingTarget
	{
		UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args);

		UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args);

		Control ObservableControl { get; }

		void DoUpdateUI(UpdateUIInformation information);

		void PerformUpdateUI(object userState = null);
    }
}
