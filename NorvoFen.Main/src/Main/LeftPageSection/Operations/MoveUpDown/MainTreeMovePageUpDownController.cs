/*
 * A sealed controller for moving a single page up or down in the tree. It has no fields and no
 * members besides a parameterless constructor, so creating an instance has no effect on the tree
 * or on any page.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZetaLongPaths;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.MoveUpDown
{
    /// <summary>
    /// Eine einzelne Seite hoch- und runterverschieben.
    /// </summary>
    internal sealed class MainTreeMovePageUpDownController
    {
        #region Constructors and Destructors

        /// <summary>
        /// Unlike the import and paste controllers, it takes no owner, so an instance has no way to
        /// reach the tree control.
        /// </summary>
        public MainTreeMovePageUpDownController() {}
        #endregion
    }
}
