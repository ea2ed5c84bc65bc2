/*
 * Lets the user pick a template project, either from a list or by typing or browsing to a path,
 * and returns the choice through TemplateFileOrFolderPath once the dialog closes. Initialize must
 * be called before the form loads, because Load fills the list from the base folder. Load also
 * lists templates from any path an earlier OK stored. Every edit, selection, focus change and
 * browse calls PerformUpdateUI, which enables OK only while the text is a valid template path.
 * Clicking OK stores the path and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using SolsaRel.General.Base;
using NorvoFen.Main.Code.AppHost;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Template.Core;
using ZetaLongPaths;
using NorvoFen.Main.UI.Main;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.UI.Tools
{
    public partial class TemplateProjectOpenForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Null until OK is clicked; the property below returns this value.
        /// </summary>
        FileOrDirectoryInfo _templateFileOrFolderPath;
        ZlpDirectoryInfo _baseFolder;

        public TemplateProjectOpenForm()
        {
            InitializeComponent();

            // Directory autocomplete is attached only at runtime, not in the designer.
            if (!DesignMode)
                DevExpressHelper.MakeAutoComplete(TemplateProjectPathControl,
                    AutoCompleteMode.SuggestAppend, AutoCompleteSource.FileSystemDirectories);
        }


        public void Initialize(ZlpDirectoryInfo baseFolder)
        {
            this._baseFolder = baseFolder;
        }

        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            // Skips the refresh in the designer, while the application is exiting, or when the
            // controller rejects this update.
            if (!DesignMode)
                if (!MainHost.Current.IsExiting)
                    if (this.UuiController.ShouldProcess(information))
                    {
                        base.DoUpdateUI(information);

                        // The untrimmed text is checked on each update, so an empty or invalid
                        // entry keeps OK disabled, and Enter cannot accept it either.
                        bool isValidOpenPath = TemplateHelper.IsValidTemplatePath(
                            new FileOrDirectoryInfo(TemplateProjectPathControl.Text));

                        CmdOK.Enabled = isValidOpenPath;
                    }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // A null or missing base folder is skipped, which can leave the list empty.
            if (_baseFolder != null && 
                _baseFolder.Exists)
                AddFolderToList(new FileOrDirectoryInfo(_baseFolder));

            if (_templateFileOrFolderPath != null)
                if (_templateFileOrFolderPath.Directory.Exists)
                    AddFolderToList(_templateFileOrFolderPath);
        }

		/// <summary>
		/// Gets the template file or folder path
		/// </summary>
		public FileOrDirectoryInfo TemplateFileOrFolderPath
        {
            get
            {
                return _templateFileOrFolderPath;
            }
        }

		/// <summary>
		/// Adds a folder of templates to the list
		/// </summary>
		void AddFolderToList(FileOrDirectoryInfo dir)
        {
            IEnumerable<FileOrDirectoryInfo> templatesPathList = 
                TemplateHelper.GetOpenableTemplatesPathList(dir);

            // A null result adds nothing.
            if (templatesPathList != null)
            {
                foreach (FileOrDirectoryInfo path in templatesPathList)
                {
                    AddPath(path);
                }
            }
        }

		/// <summary>
		/// Adds the template file or folder to the list
		/// </summary>
		void AddPath(FileOrDirectoryInfo path)
        {
            bool alreadyExist = false;
            // Linear scan comparing lowercased, trimmed full paths, so "C:\T\A" and "c:\t\a "
            // count as the same template and only the first is kept.
            foreach (ListViewItem item in TemplateProjectsControl.Items)
            {
                // Every Tag is the string stored by AddPath below.
                string itemPath = (string)item.Tag;

                if (itemPath.ToLowerInvariant().Trim() == path.FullName.ToLowerInvariant().Trim())
                {
                    alreadyExist = true;
                    break;
                }
            }

            if (!alreadyExist)
            {
                ListViewItem item = new ListViewItem(
                    TemplateProjectSettings.CalculateTemplateTitle(path));

                item.ImageIndex = 0;
                // The full path is kept in Tag and copied into the text box when the item is
                // selected.
                item.Tag = path.FullName;

                TemplateProjectsControl.Items.Add(item);
            }
        }

        private void TemplateProjectOpenForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Fills the list before refreshing, so the OK state and the column width reflect
                // the loaded items.
                CenterToParent();
                InitiallyFillLists();
                PerformUpdateUI(null);
                // Called directly so the column is sized for the first layout as well.
                TemplateProjectsControl_SizeChanged(null, null);
            }
        }

        private void TemplateProjectOpenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Runs before the form closes, since the button's DialogResult is OK; the stored path
            // is trimmed.
            _templateFileOrFolderPath = new FileOrDirectoryInfo(
                TemplateProjectPathControl.Text.Trim());
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            string initFolder = TemplateProjectPathControl.Text;
            // Blank or whitespace-only text starts browsing in the application's projects folder.
            if (string.IsNullOrEmpty(initFolder.Trim()))
                initFolder = MainHost.Current.ProjectsFolder.FullName;

            SelectTemplateProjectHelper st = new SelectTemplateProjectHelper(this,
                initFolder);

            if (st.ShowDialog() == DialogResult.OK)
            {
                TemplateProjectPathControl.Text = st.FolderPath;
                PerformUpdateUI(null);
            }
        }

        private void TemplateProjectPathControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void TemplateProjectPathControl_TextUpdate(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void TemplateProjectsControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected item is used; clearing the selection leaves the text
            // unchanged.
            if (TemplateProjectsControl.SelectedItems.Count > 0)
            {
                TemplateProjectPathControl.Text =
                    TemplateProjectsControl.SelectedItems[0].Tag as string;
            }

            PerformUpdateUI(null);
        }

        private void TemplateProjectsControl_SizeChanged(object sender, EventArgs e)
        {
            // The single column takes 99% of the list width.
            FormHelper.ResizeListViewColumns(TemplateProjectsControl,
                new double[] { 0.99 });
        }

        private void TemplateProjectPathControl_Enter(object sender, EventArgs e)
        {
            // Entering and leaving the path box both refresh the OK state.
            PerformUpdateUI(null);
        }

        private void TemplateProjectPathControl_Leave(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }
    }
}
