/*
 * Handler for the main form's Mru menu click events.
 */
namespace NorvoFen.Main.UI.Main.MainWindow
{
	public delegate void MainFormMruMenuClickedEventHandler(object sender, MainFormMruMenuClickedEventArgs e);
}
