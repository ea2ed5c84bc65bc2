/*
 * A combo box that links to another one and exposes both its own control and the linked one.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.UI.PageItems.DataInputs
{
    public interface IConnectedComboBox
    {
        ComboBox OwnControl { get; }

        void ConnectWithOther(IConnectedComboBox other);

        IConnectedComboBox Other { get; }
    }
}
