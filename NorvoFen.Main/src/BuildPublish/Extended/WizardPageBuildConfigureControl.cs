using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using NorvoFen.Main.BuildPublish.Common;

namespace NorvoFen.Main.BuildPublish.Extended
{
    /// <summary>
    /// The wizard page on which the user picks what a build renders: the pages (page tree) and the
    /// files to copy (file list), started from what the build parameters found changed.
    /// </summary>
    public class WizardPageBuildConfigureControl : WizardUserControlBase
    {
        private readonly XtraTabControl _tabControl;
        private readonly ExtendedBuildPageTreeUserControl _pageTree;
        private readonly ExtendedBuildAssetListUserControlNew2 _assetList;

        public WizardPageBuildConfigureControl(IWizardUserControlOwner owner)
        {
            WizardOwner = owner;

            _pageTree = new ExtendedBuildPageTreeUserControl { Dock = DockStyle.Fill, Name = "pageTree" };
            _assetList = new ExtendedBuildAssetListUserControlNew2 { Dock = DockStyle.Fill, Name = "assetList" };

            var pagesTab = new XtraTabPage { Text = "Seiten", Name = "pagesTabPage" };
            pagesTab.Controls.Add(_pageTree);
            var filesTab = new XtraTabPage { Text = "Dateien", Name = "filesTabPage" };
            filesTab.Controls.Add(_assetList);

            _tabControl = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabControl" };
            _tabControl.TabPages.Add(pagesTab);
            _tabControl.TabPages.Add(filesTab);
            Controls.Add(_tabControl);

            var parameters = owner.BuildParameters;
            if (parameters != null && !DesignMode)
            {
                _pageTree.Initialize();
                _assetList.Initialize(parameters.StoreInformation);

                // Starts from what the build parameters chose.
                _pageTree.SetAllPageIDsToBuild(new RuntimeBase.Collections.UniqueIntCollection(
                    parameters.PagesToBuild.Select(p => p.ID).Concat(parameters.PageIDs)));
                _assetList.AllJobsToCopy = parameters.JobsToCopy;
            }
        }

        /// <summary>Hands the user's choice to the build parameters.</summary>
        public void FillToBuildParameters()
        {
            var parameters = WizardOwner.BuildParameters;
            if (parameters == null) return;

            var pageIDs = _pageTree.AllPageIDsToBuild.ToList();
            parameters.PagesToBuild.RemoveAll(p => !pageIDs.Contains(p.ID));
            parameters.PageIDs.Clear();
            parameters.PageIDs.AddRange(pageIDs.Where(id => parameters.PagesToBuild.All(p => p.ID != id)));
            parameters.JobsToCopy = _assetList.AllJobsToCopy;
        }

        /// <summary>Stores which pages and files stay to be built.</summary>
        public void ReflectDirtyStatesToDB()
        {
            _pageTree.ReflectDirtyStatesToDB();
            _assetList.ReflectDirtyStatesToDB();
        }
    }
}
