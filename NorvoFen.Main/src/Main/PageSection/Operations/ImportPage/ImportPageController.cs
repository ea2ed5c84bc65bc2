/*
 * Keeps the page tree control it is built with and exposes ImportPages, whose body has no
 * statements, so a call returns at once without changing the tree or the project.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection.TreePageCore;
using NorvoFen.Main.Main.TreeCommon;
using SolsaRel.Skinning.CustomTreeList.Extended;
using SolsaRel.Skinning.CustomWindows;

namespace NorvoFen.Main.Main.PageSection.Operations.ImportPage
{
    internal sealed class ImportPageController
    {
        private readonly MainPageTreeUserControl _owner;
        
        /// <summary>
        /// The owner is the page tree control; it is stored in a read-only field and is never
        /// reassigned.
        /// </summary>
        public ImportPageController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        #region ImportPages

        public void ImportPages()
        {
        }

        #endregion
    }
}
