/*
 * Puts the selected page on the producer clipboard for a later paste, or puts its object ID string
 * on the system clipboard as text. Both operations run under an edit permission check on the
 * selected page. The page copy also shows a wait cursor and tells command routing that command
 * states are dirty, so that they are recomputed.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.CopyPage
{
    using System;
    using EltaTor.WinForms.Common;
    using NorvoFen.Main.App;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.Main.AppHost;
    using SolsaRel.Skinning.CustomTreeList.Extended;
    using NorvoFenCommonLibrary.CustomTreeList;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// Controller class for copying a page.
    /// </summary>
    public sealed class CopyPageController
    {
        /// <summary>
        /// Tree control whose selection both operations read.
        /// </summary>
        private readonly MainPageTreeUserControl _owner;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner"></param>
        public CopyPageController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Copy the selected page to the clipboard.
        /// </summary>
        public void CopyPage()
        {
            // Copying is checked as an edit operation on the selected page.
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
            {
                using (new WaitCursor(_owner))
                {
                    // This throws inside both using blocks, so the check and the wait cursor are
                    // disposed on the way out.
                    if (_owner.TreeView.IsPageSelected == false) throw new Exception("A page must be selected.");
                    // True marks this as a copy; CutPageController passes false for the same call.
                    ProducerClipboard.PutPageOnClipboard(_owner.TreeView.SelectedPageID, true);

                    // Marks command states as dirty, since the clipboard content has just changed.
                    UICommandRoutingEngine.Current.NotifyStateDirty();
                }
            }
        }

        /// <summary>
        /// Copy the ID string of the selected page to the clipboard.
        /// </summary>
        public void CopyPageUrl()
        {
            var project = MainHost.Instance.WebProject;
            using (project.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
            {
                TreeListNode nodeSelected;
                // With no selected node the method does nothing and leaves the clipboard
                // unchanged.
                nodeSelected = _owner.TreeView.SelectedNode;
                if (nodeSelected != null)
                {
                    // Only page and project folder selections are copied; any other selection mode
                    // is silently ignored.
                    if (_owner.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page
                        || _owner.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
                    {
                        // The text placed on the clipboard is the object ID string that WebHelper
                        // builds for the page.
                        var s = WebHelper.BuildObjectIDString(_owner.TreeView.SelectedPage);
                        System.Windows.Forms.Clipboard.SetText(s);
                    }
                }
            }
        }
    }
}
