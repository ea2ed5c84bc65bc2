/*
 * Keeps a reference to the tree control that owns single-page import from a file. Its one public
 * method, ImportPages, has an empty body, so calling it changes no pages, opens no dialog and
 * reports nothing.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Import {
    /// <summary>
    /// Eine einzelne Seite "aus Datei importieren".
    /// </summary>
    internal sealed class MainTreeImportPageController {
        #region Fields

        /// <summary>
        /// Set only by the constructor and never replaced, since the field is readonly.
        /// </summary>
        private readonly MainPageTreeUserControl _owner;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Stores the owning tree control as given, with no null check.
        /// </summary>
        public MainTreeImportPageController(MainPageTreeUserControl owner) {
            this._owner = owner;
        }

        #endregion

        #region Public
        /// <summary>
        /// No-op: calling it imports nothing and reports nothing.
        /// </summary>
        public void ImportPages() {}
        #endregion
    }
}
