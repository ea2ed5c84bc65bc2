/*
 * Carries the path string of a chosen recent-projects entry to a click handler and hands it back
 * as a long-path file-or-directory object.
 */
using System;
using ZetaLongPaths;

namespace NorvoFen.Main.Main.MainWindow
{
    public class MainFormMruMenuClickedEventArgs : EventArgs
    {
        #region Fields (1) 

        private readonly string _path;

        #endregion Fields 

        #region Constructors (1) 

        public MainFormMruMenuClickedEventArgs(string path)
        {
            _path = path;
        }

        #endregion Constructors 

        #region Properties (1) 

        public ZlpFileOrDirectoryInfo Path
        {
            get
            {
                // Each read builds a new object from the stored string, so two reads return
                // separate instances.
                return
                    new ZlpFileOrDirectoryInfo(_path);
            }
        }

        #endregion Properties 
    }
}
