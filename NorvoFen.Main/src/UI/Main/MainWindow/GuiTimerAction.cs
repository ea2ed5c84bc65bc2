/*
 * Parameterless action run by the main window's GUI timer.
 */
namespace NorvoFen.Main.UI.Main.MainWindow
{
	internal delegate void GuiTimerAction();
}
