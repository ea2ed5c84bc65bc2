using System;
using System.Windows.Forms;

using NorvoFen.Main.UI.Main.PageSection;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    public partial class PageSelectTreeControl : MainPageTreeUserControlNew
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
                if (this.TreeView.SelectedPageID == 0)
                {
                    string[] _pagePath = PersistanceHelper.DeserializeValue(Name + ".SelectedNodePath") as string[];

                    this.TreeView.SelectNodePath(_pagePath);
                }


                this.TreeView.AfterSelect += new EventHandler(PageTreeView_AfterSelect);
            }
        }


        private void PageTreeView_AfterSelect(object sender, EventArgs e)
        {
            string[] _currentSelectedNodePath = this.TreeView.CurrentSelectedNodePath;

            PersistanceHelper.SerializeValue(Name + ".SelectedNodePath", _currentSelectedNodePath);
        }
    }
}
