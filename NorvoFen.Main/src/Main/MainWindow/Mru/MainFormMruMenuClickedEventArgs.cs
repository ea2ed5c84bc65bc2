/*
 * Carries a clicked recent-project path as a string; Path wraps it in a new ZlpFileOrDirectoryInfo
 * on each read.
 */
using System;
using ZetaLongPaths;

namespace NorvoFen.Main.Main.MainWindow.Mru
{
  public class MainFormMruMenuClickedEventArgs : EventArgs
  {
    readonly string _path;
    public MainFormMruMenuClickedEventArgs(string path)
    {
      _path = path;
    }

    public ZlpFileOrDirectoryInfo Path
    {
      get { return new ZlpFileOrDirectoryInfo(_path); }
    }
  }

}
