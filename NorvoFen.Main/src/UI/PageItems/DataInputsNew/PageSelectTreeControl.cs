/*
 * Remembers the page tree's selected node path across sessions: on load it restores the path saved
 * under a key built from the control's Name, if no page is selected yet, and then saves the path
 * after each selection change.
 */
using System;
using System.Windows.Forms;

using NorvoFen.Main.Main.LeftPageSection;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.PageSelect
{
    public partial class PageSelectTreeControl : MainPageTreeUserControl
    {
        public PageSelectTreeControl()
        {
            InitializeComponent();


            if (!DesignMode)
            {
                this.TreeView.OptionsView.ShowRoot = false;
            }
        }


        private void PageSelectTreeControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // A saved path is applied only when no page ID is selected, so a selection made
                // before load is kept.
                if (this.TreeView.SelectedPageID == 0)
                {
                    string[] _pagePath = PersistanceHelper.RestoreValue(Name + ".SelectedNodePath") as string[];

                    this.TreeView.SelectNodePath(_pagePath);
                }


                // Attached after the restore, so any selection the restore raises is not saved
                // back.
                this.TreeView.AfterSelect += new EventHandler(PageTreeView_AfterSelect);
            }
        }


        private void PageTreeView_AfterSelect(object sender, EventArgs e)
        {
            string[] _currentSelectedNodePath = this.TreeView.CurrentSelectedNodePath;

            // Controls with the same Name share this key.
            PersistanceHelper.SaveValue(Name + ".SelectedNodePath", _currentSelectedNodePath);
        }
    }
}
