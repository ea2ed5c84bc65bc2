using System.Windows.Forms;

namespace NorvoFen.Main.Main.MainWindow
{
  public delegate void MainFormMruMenuClickedEventHandler(object sender, MainFormMruMenuClickedEventArgs e);
}
