namespace NorvoFen.RuntimeBusinessLogic.Gui
{
	using System.Windows.Forms;

	/// <summary>
	/// Shows a message box the way the program does (a host without a window answers with the
	/// default button at once).
	/// </summary>
	public interface IMessageBoxProvider
	{
		DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

		DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
	}
}
