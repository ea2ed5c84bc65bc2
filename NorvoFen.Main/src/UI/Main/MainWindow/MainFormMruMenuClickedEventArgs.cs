/*
 * Event data holding a path from a clicked main-form menu entry. The string is stored as given,
 * and each read of Path wraps it in a new FileOrDirectoryInfo.
 */
#region

using System;
using Zeta.EnterpriseLibrary.Common.IO;

#endregion

namespace NorvoFen.Main.UI.Main.MainWindow
{
    public class MainFormMruMenuClickedEventArgs : EventArgs
    {
        #region Consts + vars

        private readonly string _path;

        #endregion

        #region Construction & Finalization

        public MainFormMruMenuClickedEventArgs(string path)
        {
            _path = path;
        }

        #endregion

        #region Public Properties

        public FileOrDirectoryInfo Path
        {
            get { return new FileOrDirectoryInfo(_path); }
        }

        #endregion
    }
}
