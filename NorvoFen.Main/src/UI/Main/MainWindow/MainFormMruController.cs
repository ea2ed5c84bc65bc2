/*
 * Rebuilds a DevExpress recent-projects submenu from the file list held by the application host's
 * MRU controller, keeping a set number of fixed links at the start and at the end. The constructor
 * loads the menu once. AddFile, RemoveFile and Clear change the host list first and then reload,
 * so the menu follows that list. Each file entry keeps its full path in Tag and hands it to the
 * caller's handler when clicked. ShortenPathName is a separate static helper that fits a path into
 * a length limit by inserting "...".
 */
namespace NorvoFen.Main.UI.Main.MainWindow {

    using Code.AppHost;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using Zeta.EnterpriseLibrary.Common.IO;
    using ZetaLongPaths;

    internal class MainFormMruController {

        private readonly BarSubItem _barSubRecentProjects;
        private readonly MainFormMruMenuClickedEventHandler _mruMenuClicked;
        /// <summary>
        /// Number of fixed links at the start of the submenu that survive a reload; _keepLastCount
        /// does the same for the end.
        /// </summary>
        private readonly int _keepFirstItemCount;
        private readonly int _keepLastCount;

        public MainFormMruController(BarSubItem barSubRecentProjects, MainFormMruMenuClickedEventHandler mruMenuClicked, int keepFirstItemCount, int keepLastCount) {
            _barSubRecentProjects = barSubRecentProjects;
            _mruMenuClicked = mruMenuClicked;
            _keepFirstItemCount = keepFirstItemCount;
            _keepLastCount = keepLastCount;

            loadMruFileProjects();
        }

        private void loadMruFileProjects() {
            if ((_keepFirstItemCount + _keepLastCount) > 0) {
                // Removes links at the first removable index until only the fixed ones are left;
                // with 2 leading, 1 trailing and 7 links, four links are removed and 3 remain.
                while ((_barSubRecentProjects.ItemLinks.Count - _keepLastCount) > _keepFirstItemCount) {
                    _barSubRecentProjects.ItemLinks.RemoveAt(_keepFirstItemCount);
                }

                for (int i = 0; i < _keepLastCount; i++) {
                    if (_barSubRecentProjects.ItemLinks.Count > (_keepFirstItemCount + _keepLastCount)) {
                        _barSubRecentProjects.ItemLinks.RemoveAt(_barSubRecentProjects.ItemLinks.Count - 1);
                    }
                }
            } else {
                _barSubRecentProjects.ItemLinks.Clear();
            }

            string[] mru = MainHost.Current.MruController.coreLoadMruProjectFiles();
            // An empty list adds no entries and leaves the submenu's visibility and enabled state
            // unchanged.
            if (mru.Length > 0) {
                _barSubRecentProjects.Visibility = BarItemVisibility.Always;
                _barSubRecentProjects.Enabled = true;
                int i = 0;
                foreach (string f in mru) {
                    var bbi = new BarButtonItem {
                        Caption = ZlpPathHelper.GetFileNameFromFilePath(f.TrimEnd()),
                        SuperTip = createToolTip(f),
                        Tag = f,
                        Enabled = true,
                        Visibility = BarItemVisibility.Always
                    };
                    bbi.ItemClick += new ItemClickEventHandler(bbi_ItemClick2);
                    // Inserting at Count minus the trailing count keeps the trailing fixed links
                    // last and adds the files in list order.
                    var barItemLink = _barSubRecentProjects.ItemLinks.Insert(_barSubRecentProjects.ItemLinks.Count - _keepLastCount, bbi);
                    // Only the first file link starts a group, which separates the files from the
                    // leading fixed links.
                    if (i == 0) {
                        barItemLink.BeginGroup = true;
                    }

                    i++;
                }
            }
        }

        /// <summary>
        /// The title shows the file name, with trailing whitespace trimmed before extraction; the
        /// body shows the full path as stored.
        /// </summary>
        private static SuperToolTip createToolTip(string file) {
            var superToolTip1 = new SuperToolTip { MaxWidth = 400 };
            var toolTip1Init = superToolTip1;
            toolTip1Init.Items.Add(new ToolTipTitleItem {
                Text = ZlpPathHelper.GetFileNameFromFilePath(file.TrimEnd())
            });
            toolTip1Init.Items.Add(new ToolTipItem {
                Text = file
            });
            return toolTip1Init;
        }

        public static string ShortenPathName(string pathname, int maxLength) {
            if (pathname.Length <= maxLength) {
                return pathname;
            }

            string prefix = ZlpPathHelper.GetPathRoot(pathname);
            // Roots longer than three characters get a separator appended, so the split below
            // starts after it.
            if (prefix != null && (prefix.Length > 3)) {
                prefix += System.IO.Path.DirectorySeparatorChar;
            }

            if (prefix != null) {
                string[] dirs = pathname.Substring(prefix.Length).Split(new[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar });

                // entryCnt is the index of the last segment, which is treated as the file name.
                int entryCnt = dirs.GetLength(0) - 1;

                // A single segment longer than five characters is cut; if the root plus six
                // already reaches the limit, three characters are kept, otherwise the path is cut
                // to exactly maxLength including "...". A segment of five characters or fewer
                // falls through and is returned unchanged.
                if (dirs.GetLength(0) == 1) {
                    if (dirs[0].Length > 5) {
                        if ((prefix.Length + 6) >= maxLength) {
                            return prefix + dirs[0].Substring(0, 3) + "...";
                        }

                        return pathname.Substring(0, maxLength - 3) + "...";
                    }
                } else {
                    // Four characters are allowed for the "...\" marker. Example: root "C:\",
                    // limit 20, a 25-character file name: the prefix becomes 7 characters, the
                    // name keeps 20 - 7 - 3 = 10 characters, and the result is 20 long.
                    if ((prefix.Length + 4 + dirs[entryCnt].Length) > maxLength) {
                        // just prefix + filename longer than maxLength
                        // shorten filename
                        prefix += "...\\";
                        int shortenLength = dirs[entryCnt].Length;
                        if (shortenLength < 6) {
                            // OK. filename too short
                            return prefix + dirs[entryCnt];
                        } else {
                            if ((prefix.Length + 6) >= maxLength) {
                                shortenLength = 3;
                            } else {
                                shortenLength = maxLength - prefix.Length - 3;
                            }

                            return prefix + dirs[entryCnt].Substring(0, shortenLength) + "...";
                        }
                    } else if (dirs.GetLength(0) == 2) {
                        return prefix + "...\\" + dirs[1];
                    } else {
                        // Elision starts at the longest directory; on a tie the first one wins,
                        // because the comparison is strict.
                        int maxdirlen = 0;
                        int maxdirpos = 0;

                        for (int i = 0; i < entryCnt; i++) {
                            if (dirs[i].Length > maxdirlen) {
                                maxdirpos = i;
                                maxdirlen = dirs[i].Length;
                            }
                        }

                        int entLeft = maxdirpos;
                        int entRight = maxdirpos + 1;

                        // Length of the path once that directory is replaced by "...".
                        int currlen = pathname.Length - maxdirlen + 3;

                        // Widens the elided range one directory to the left, then one to the
                        // right, subtracting each absorbed directory's length minus one. It stops
                        // once the length fits or when both ends are reached.
                        while (currlen > maxLength) {
                            if (entLeft > 0) {
                                currlen -= (dirs[--entLeft].Length - 1);
                            }

                            if (currlen <= maxLength) {
                                break;
                            }

                            if (entRight < entryCnt) {
                                currlen -= (dirs[entRight++].Length - 1);
                            }

                            if (entLeft == 0 && entRight == entryCnt) {
                                break;
                            }
                        }

                        // The result is rebuilt with backslashes whatever separator the input
                        // used: kept directories, then "...\", then the rest, then the file name.
                        for (int i = 0; i < entLeft; i++) {
                            prefix += dirs[i] + '\\';
                        }

                        prefix += "...\\";

                        for (int i = entRight; i < entryCnt; i++) {
                            prefix += dirs[i] + '\\';
                        }

                        return prefix + dirs[entryCnt];
                    }
                }
            }

            return pathname;
        }

        /// <summary>
        /// A non-empty Tag is passed to the caller's handler; an empty Tag only asks the host to
        /// remove it, without reloading the menu.
        /// </summary>
        private void bbi_ItemClick2(object sender, ItemClickEventArgs e) {
            string tag = (string)e.Item.Tag;
            if (!string.IsNullOrEmpty(tag)) {
                _mruMenuClicked(sender, new MainFormMruMenuClickedEventArgs(tag));
            } else {
                MainHost.Current.MruController.RemoveMruProjectFile(new FileOrDirectoryInfo(tag));
            }
        }

        #region AddFile
        public void AddFile(FileOrDirectoryInfo file) {
            MainHost.Current.MruController.addMruProjectFile(file);
            loadMruFileProjects();
        }

        public void RemoveFile(FileOrDirectoryInfo path) {
            MainHost.Current.MruController.RemoveMruProjectFile(path);
            loadMruFileProjects();
        }

        /// <summary>
        /// After clearing, the reload removes every file link and leaves only the fixed links.
        /// </summary>
        public void Clear() {
            MainHost.Current.MruController.Clear();
            loadMruFileProjects();
        }
        #endregion
    }
}
