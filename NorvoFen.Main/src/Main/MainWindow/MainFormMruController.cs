using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Main.MainWindow
{
    internal class MainFormMruController
    {
        #region Fields (4) 

        private readonly BarSubItem _barSubRecentProjects;
        private readonly int _keepFirstItemCount;
        private readonly int _keepLastCount;
        private readonly MainFormMruMenuClickedEventHandler _mruMenuClicked;

        #endregion Fields 

        #region Constructors (1) 

        public MainFormMruController(BarSubItem barSubRecentProjects,
                                     MainFormMruMenuClickedEventHandler mruMenuClicked,
                                     int keepFirstItemCount,
                                     int keepLastCount)
        {
            _barSubRecentProjects = barSubRecentProjects;
            _mruMenuClicked = mruMenuClicked;
            _keepFirstItemCount = keepFirstItemCount;
            _keepLastCount = keepLastCount;

            loadMruFileProjects();
        }

        #endregion Constructors 

        #region Methods (7) 

        // Public Methods (4) 

        public void AddFile(ZlpFileOrDirectoryInfo @file)
        {
            MainHost.Current.MruController.addMruProjectFile(@file);

            loadMruFileProjects();
        }
        public void Clear()
        {
            MainHost.Current.MruController.Clear();

            loadMruFileProjects();
        }
        public void RemoveFile(ZlpFileOrDirectoryInfo path)
        {
            MainHost.Current.MruController.RemoveMruProjectFile(path);

            loadMruFileProjects();
        }

        // Private Methods (3) 

        private static SuperToolTip createToolTip(string file)
        {
            SuperToolTip superTip = new SuperToolTip {MaxWidth = 400};

            ToolTipTitleItem toolTipTitleItem1 =
                new ToolTipTitleItem
                    {
                        Text = ZlpPathHelper.GetFileNameFromFilePath(file.TrimEnd())
                    };
            superTip.Items.Add(toolTipTitleItem1);

            // Create an item and add it to the tooltip:
            ToolTipItem toolTipItem1 = new ToolTipItem
                                           {
                                               Text = file
                                           };
            superTip.Items.Add(toolTipItem1);

            return superTip;
        }
        private void loadMruFileProjects()
        {
            if (_keepFirstItemCount + _keepLastCount > 0)
            {
                while (_barSubRecentProjects.ItemLinks.Count - _keepLastCount >
                       _keepFirstItemCount)
                {
                    _barSubRecentProjects.ItemLinks.RemoveAt(_keepFirstItemCount);
                }

                for (int i = 0; i < _keepLastCount; i++)
                {
                    if (_barSubRecentProjects.ItemLinks.Count >
                        _keepFirstItemCount + _keepLastCount)
                    {
                        _barSubRecentProjects.ItemLinks.RemoveAt(
                            _barSubRecentProjects.ItemLinks.Count -
                            1);
                    }
                }
            }
            else
            {
                _barSubRecentProjects.ItemLinks.Clear();
            }


            // Dropdown für MRU aktualisieren
            var paths = MainHost.Current.MruController.coreLoadMruProjectFiles();
            if (paths.Length > 0)
            {
                _barSubRecentProjects.Visibility = BarItemVisibility.Always;
                _barSubRecentProjects.Enabled = true;

                var first = true;
                foreach (var path1 in paths)
                {
                    var bbi = new BarButtonItem
                                  {
                                      Caption = ZlpPathHelper.GetFileNameFromFilePath(path1.TrimEnd()),
                                      SuperTip = createToolTip(path1),
                                      Tag = path1,
                                      Enabled = true,
                                      Visibility = BarItemVisibility.Always
                                  };
                    bbi.ItemClick += bbi_ItemClick2;

                    var barItemLink =
                        _barSubRecentProjects.ItemLinks.Insert(
                            _barSubRecentProjects.ItemLinks.Count - _keepLastCount, bbi);
                    if (first)
                    {
                        barItemLink.BeginGroup = true;
                    }
                    first = false;
                }
            }
        }

        /// <summary>
        /// Shortens a path by trimming first the path and second the filename. Smart algorithm ;)
        /// When the path has only 2 directories, no trimming of the path takes place.
        /// </summary>
        /// <param name="pathname">Original path which shall be shrinked </param>
        /// <param name="maxLength">Maximum length. Must be at least 15 characters </param>
        /// <returns>The returned path will be either same or shorter than the original path. It won't  
        /// be longer for sure! </returns>
        /// <remarks>
        /// This function behaves most intelligent when a long path was shrinked to a drive letter.
        /// </remarks>
        public static string ShortenPathName(string pathname, int maxLength)
        {
            if (pathname.Length <= maxLength) return pathname; // no need for shrinking!
            string drive = ZlpPathHelper.GetPathRoot(pathname); // Searching drive letter
            if (drive != null && drive.Length > 3) drive += System.IO.Path.DirectorySeparatorChar; // the shortend path is useful, so he gets the '\'
            if (drive != null)
            {
                string[] folders = pathname.Substring(drive.Length).Split(System.IO.Path.DirectorySeparatorChar,
                                                                           System.IO.Path.AltDirectorySeparatorChar);
                // splits the path in its folders
                int fc = folders.GetLength(0) - 1; // index to the filename
                if (folders.GetLength(0) == 1) // there is no directory!
                {
                    if (folders[0].Length > 5)
                        if (drive.Length + 6 >= maxLength) return drive + folders[0].Substring(0, 3) + "...";
                        else return pathname.Substring(0, maxLength - 3) + "...";
                }
                else // there are some folders
                {
                    if (drive.Length + 4 + folders[fc].Length > maxLength)
                    {
                        // even path with only the drive letter is too long
                        drive += "...\\";
                        int filelen = folders[fc].Length;
                        if (filelen < 6)
                            // If filename length is smaller than 6, there is no need to shrink it.
                            return drive + folders[fc];
                        // No matter how long the path is, first 3 characters of the filename remains
                        if (drive.Length + 6 >= maxLength) filelen = 3;
                        else filelen = maxLength - drive.Length - 3;
                        return drive + folders[fc].Substring(0, filelen) + "...";
                    }
                    if (folders.GetLength(0) == 2)
                        return drive + "...\\" + folders[1]; // only one folder and the filename
                    int flen = 0, fi = 0; // Fint longest folder name...
                    int f;
                    for (f = 0; f < fc; f++)
                    {
                        if (folders[f].Length > flen)
                        {
                            fi = f;
                            flen = folders[f].Length;
                        }
                    } // ...so we can...
                    flen = pathname.Length - flen + 3; // ...remove it
                    f = fi + 1;
                    while (flen > maxLength)
                    {
                        // Remove more folders?
                        if (fi > 0) flen -= (folders[--fi]).Length - 1; // from the left
                        if (flen <= maxLength) break;
                        if (f < fc) flen -= (folders[++f]).Length - 1; // and the right part
                        if (fi == 0 && f == fc) break;
                        // avoid running in loop
                    }
                    for (int i = 0; i < fi; i++) drive += folders[i] + '\\'; // concatenate the string
                    drive += "...\\";
                    for (int i = f; i < fc; i++) drive += folders[i] + '\\';
                    return drive + folders[fc];
                }
            }
            return pathname;
        }

        private void bbi_ItemClick2(object sender, ItemClickEventArgs e)
        {
            string path = (string) e.Item.Tag;
            if (!string.IsNullOrEmpty(path))
            {
                _mruMenuClicked(sender, new MainFormMruMenuClickedEventArgs(path));
            }
            else
            {
                MainHost.Current.MruController.RemoveMruProjectFile(
                    new ZlpFileOrDirectoryInfo(path));
            }
        }

        #endregion Methods 
    }
}
