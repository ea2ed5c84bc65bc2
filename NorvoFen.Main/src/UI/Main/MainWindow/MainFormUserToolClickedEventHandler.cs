/*
 * Handler for the main form's user-tool click events.
 */
namespace NorvoFen.Main.UI.Main.MainWindow
{
	public delegate void MainFormUserToolClickedEventHandler(object sender, MainFormUserToolClickedEventArgs e);
}
