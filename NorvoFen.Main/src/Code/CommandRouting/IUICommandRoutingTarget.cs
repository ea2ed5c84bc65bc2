/*
 * Contract for objects that check whether a command is enabled, execute commands, refresh their UI
 * and expose a control to watch.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.Code.CommandRouting
{
    public interface IUICommandRoutingTarget
    {
        UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args);
        UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args);

        void UpdateUI();
        Control ObservableControl { get; }
    }
}
