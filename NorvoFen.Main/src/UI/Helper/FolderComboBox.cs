/*
 * A combo box that lists a base folder and all of its subfolders as an indented tree. Each item is
 * tagged with its DirectoryInfo and its path relative to the base. AddRelativeFolders stores the
 * base, adds a root item with an empty relative path, then recurses depth-first so each folder
 * sits directly above its children. The selection properties find and read items through those
 * stored relative paths. The absolute path is rebuilt from the stored base.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Windows.Controls;

namespace NorvoFen.Main.UI.Helper
{
    public class FolderComboBox: ImageComboBox
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set by AddRelativeFolders. SelectedFolderAbsolutePath combines it with the selected
        /// relative path, so AddRelativeFolders must run before that property is read.
        /// </summary>
        private DirectoryInfo _baseFolderPath;

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required for Designer support - do not modify
        //the following method contents using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public FolderComboBox()
        {
            InitializeComponent(); //Required for Designer support
        }

        public void AddRelativeFolders ( DirectoryInfo baseFolderPath )
        {
            _baseFolderPath = baseFolderPath;

            // Add <WebRoot>
            DirectoryInfo p = baseFolderPath;
            ImageComboBoxItem h = new ImageComboBoxItem();
            h.Text = NorvoFen.Main.Properties.Resources.Str_UIAssets_RootFolderText;
            h.Image = NorvoFen.Main.Properties.Resources.SmallFolderImage;
            // An empty relative path marks the root. The setter never matches it by name and only
            // reaches it through the fallback to index 0.
            h.Tag = new Pair <DirectoryInfo, string> ( p, string.Empty );
            Items.Add ( h );

            DoAddRelativeFolders ( baseFolderPath, baseFolderPath, 1 );
        }


        public string SelectedFolderRelativePath
        {
            get
            {
                if ( SelectedItem == null ) return null;

                Pair <DirectoryInfo, string> tag = SelectedItem.Tag as Pair <DirectoryInfo, string>;
                return tag.Two.Trim ( '/', '\\' );
            }
            set
            {
                string path = value;
                if ( !string.IsNullOrEmpty ( path ) )
                {
                    // Matching ignores case on the trimmed text, so "\Images\Icons\" matches an
                    // item stored as "Images\Icons". Separators inside the path are not
                    // normalised, so "Images/Icons" would not match.
                    path = path.Trim ( '/', '\\' );
                    foreach ( ImageComboBoxItem h in Items )
                    {
                        Pair <DirectoryInfo, string> tag = h.Tag as Pair <DirectoryInfo, string>;
                        if ( string.Compare ( tag.Two, path, true ) == 0 )
                        {
                            SelectedItem = h;
                            return;
                        }
                    }
                }

                // Otherwise, select the root
                if ( Items.Count > 0 )
                    SelectedIndex = 0;
                else
                    SelectedIndex = -1;
            }
        }

        public DirectoryInfo SelectedFolderAbsolutePath
        {
            get
            {
              return new DirectoryInfo (
                Zeta.EnterpriseLibrary.Common.IO.PathHelper.Combine( _baseFolderPath.FullName, SelectedFolderRelativePath ) );
            }
        }

        /// <summary>
        /// Recursive Add.
        /// </summary>
        /// <param name="baseFolderPath"></param>
        private void DoAddRelativeFolders ( DirectoryInfo parentFolderPath, DirectoryInfo baseFolderPath, int indentLevel )
        {
            DirectoryInfo[] folders = baseFolderPath.GetDirectories();

            foreach ( DirectoryInfo f in folders )
            {
                // The relative path is cut from the full name by the length of the base's full
                // name. For example, base C:\Web and folder C:\Web\img\a give \img\a, which the
                // next line trims to img\a.
                string rel_path = f.FullName.Substring ( parentFolderPath.FullName.TrimEnd ( '/', '\\' ).Length );
                rel_path = rel_path.Trim ( '/', '\\' );

                ImageComboBoxItem h = new ImageComboBoxItem();
                h.Text = f.Name;
                h.Image = NorvoFen.Main.Properties.Resources.SmallFolderImage;
                h.Tag = new Pair <DirectoryInfo, string> ( f, rel_path );
                h.IndentLevel = indentLevel;
                Items.Add ( h );

                // The original base is passed on unchanged so deeper folders still get paths
                // relative to it, and the indent grows by one per level.
                DoAddRelativeFolders ( parentFolderPath, f, indentLevel + 1 );
            }
        }
    }
}
