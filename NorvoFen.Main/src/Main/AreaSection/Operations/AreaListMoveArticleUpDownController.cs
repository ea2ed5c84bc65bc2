/*
 * Holds the area article list control it was created for in a read-only field and keeps no other
 * state.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Main.ProjectSection.Operations.Common;
using NorvoFen.Main.Main.ProjectSection.Operations.CommonContent;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListMoveArticleUpDownController
    {
        private readonly Combined.AreaArticleListUserControl _owner;

        public AreaListMoveArticleUpDownController(Combined.AreaArticleListUserControl owner)
        {
            _owner = owner;
        }
    }
}
