/*
 * A DevExpress breadcrumb editor for browsing folders, whose nodes are filled lazily. Every new
 * node is marked to populate on demand, and every typed path is accepted with nodes created for
 * it, so children are requested through QueryChildNodes only when needed. That handler gives a
 * "Start" node three special folders, a "Computer" node the fixed drives, and any other node up to
 * 80 subfolders of its path. Once loaded with a visible drop-down button, the editor starts at the
 * desktop and its history lists the fixed drive roots. In design mode no handlers are attached.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit;

namespace NorvoFen.ExtendedControls.Core.Specialized.FolderPathBreadCrumb
{
    public class FolderPathBreadCrumbControl : MyBreadCrumbEdit
    {
        /// <summary>
        /// Caps how many subfolders one node receives: with 120 subfolders, only the first 80 in
        /// the order the file system returns them become child nodes.
        /// </summary>
        private const int MaxEntitiesCount = 80;

        public FolderPathBreadCrumbControl()
        {
            // In the designer the control is left without handlers, so no file system access
            // happens there.
            if (DesignModeHelper.IsDesignMode) return;

            Properties.BreadCrumbMode = BreadCrumbMode.Edit;
            // Marking each new node populate-on-demand is what makes QueryChildNodes supply its
            // children later, instead of the whole tree being enumerated up front.
            Properties.NewNodeAdding += breadCrumbEdit1_Properties_NewNodeAdding;
            Properties.ValidatePath += breadCrumbEdit1_Properties_ValidatePath;
            Properties.QueryChildNodes += breadCrumbEdit1_Properties_QueryChildNodes;
        }

        protected override BreadCrumbNode CreateDefaultRootNode()
        {
            // The caption "Start" is matched in QueryChildNodes to give this root its
            // special-folder children.
            return new BreadCrumbNode("Start", "Start");
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();

            const ButtonPredefines value = ButtonPredefines.DropDown;
            EditorButton? dropDownButton = Properties.Buttons.
                FirstOrDefault(b => b.Kind == value);
            // Path and history are touched only when a drop-down button exists and is visible.
            if(dropDownButton != null && dropDownButton.Visible)
          fillComboBoxDropDownList();
        }

        private void fillComboBoxDropDownList()
        {
            // Starts at the user's desktop and adds the root of each fixed drive as a history
            // entry.
            Path = Environment.GetFolderPath(
                Environment.SpecialFolder.Desktop);
            foreach (DriveInfo driveInfo in getFixedDrives())
            {
                Properties.History.Add(new BreadCrumbHistoryItem(
                    driveInfo.RootDirectory.ToString()));
            }
        }

        private static void breadCrumbEdit1_Properties_NewNodeAdding(object? sender,
            BreadCrumbNewNodeAddingEventArgs e)
        {
            e.Node.PopulateOnDemand = true;
        }

        private static void breadCrumbEdit1_Properties_ValidatePath(object? sender,
            BreadCrumbValidatePathEventArgs e)
        {
            // Accepts any entered path and lets the editor create its nodes, so paths are not
            // checked against the file system at this point.
            e.ValidationResult = BreadCrumbValidatePathResult.CreateNodes;
        }

        private void breadCrumbEdit1_Properties_QueryChildNodes(object? sender,
            BreadCrumbQueryChildNodesEventArgs e)
        {
            // Special captions are checked first; any other node is treated as a folder path, and
            // a path that does not exist simply gets no children.
            if (e.Node.Caption.EqualsNoCase("Start"))
            {
                initBreadCrumbRootNode(e.Node);
                return;
            }
            if (e.Node.Caption.EqualsNoCase("Computer"))
            {
                initBreadCrumbComputerNode(e.Node);
                return;
            }
            string dir = e.Node.Path;
            if (!Directory.Exists(dir))
                return;
            foreach (string path in GetSubFolders(dir))
                e.Node.ChildNodes.Add(createNode(path));
        }

        private static void initBreadCrumbRootNode(BreadCrumbNode node)
        {
            node.ChildNodes.Add(new BreadCrumbNode("Desktop",
                Environment.GetFolderPath(Environment.SpecialFolder.Desktop)));
            node.ChildNodes.Add(new BreadCrumbNode("Windows",
                Environment.GetFolderPath(Environment.SpecialFolder.Windows)));
            node.ChildNodes.Add(new BreadCrumbNode("Programme",
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)));
        }

        private static void initBreadCrumbComputerNode(BreadCrumbNode node)
        {
            // The drive name is the caption and its root DirectoryInfo is the node value.
            foreach (DriveInfo driveInfo in getFixedDrives())
                node.ChildNodes.Add(new BreadCrumbNode(driveInfo.Name,
                    driveInfo.RootDirectory));
        }

        private static BreadCrumbNode createNode(string path)
        {
            // Caption and value are both the last path segment, e.g. "Windows" for "C:\Windows".
            var directoryInfo = new DirectoryInfo(path);
            string name = directoryInfo.Name;
            return new BreadCrumbNode(name, name, true);
        }

        private static IEnumerable<DriveInfo> getFixedDrives()
        {
            // The filter is lazy, so drives are queried each time the sequence is enumerated;
            // removable, network and optical drives are excluded.
            return DriveInfo.GetDrives().
                Where(driveInfo => driveInfo.DriveType == DriveType.Fixed);
        }

        private static IEnumerable<string> GetSubFolders(string rootDir)
        {
            // An unreadable folder yields an empty list instead of an exception; a longer list is
            // cut by copying its first MaxEntitiesCount entries, keeping their order.
            string[]? subDirs = getSubDirs(rootDir);
            if (subDirs == null)
                return new string[0];
            if (subDirs.Length <= MaxEntitiesCount)
                return subDirs;
            var result = new string[MaxEntitiesCount];
            Array.Copy(subDirs, result, result.Length);
            return result;
        }

        [SuppressMessage("ReSharper", "EmptyGeneralCatchClause")]
        private static string[]? getSubDirs(string dir)
        {
            // Any exception from GetDirectories, such as access denied, is swallowed and null is
            // returned, because the assignment never completed.
            string[]? subDirs = null;
            try
            {
                subDirs = Directory.GetDirectories(dir, "*", SearchOption.TopDirectoryOnly);
                return subDirs;
            }
            catch
            {
                // z. B.: "System Volume Information", "Recovery"...
                return subDirs;
            }
        }
    }
}
