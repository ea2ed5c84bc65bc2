/*
 * Declares the handler signature for MRU menu clicks, carrying MainFormMruMenuClickedEventArgs.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.Main.MainWindow.Mru
{
  public delegate void MainFormMruMenuClickedEventHandler(object sender, MainFormMruMenuClickedEventArgs e);
}
