/*
 * Pastes a container described by a ContainerAddInformation through ContainerPasteController. Only
 * when the paste reports true does it rebuild the current page and refresh the UI owner.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article.FastUpdateInsertDelete;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using EltaTor.Common;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Container
{
    /// <summary>
    /// This class combines all code for pasting a container from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewContainerPasteController
    {
        readonly IUpdateUI _owner;

        public PreviewContainerPasteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void PasteContainer(ContainerAddInformation addInformation)
        {
            // The comparison with true means that any other result skips the rebuild and the UI
            // update.
            var result = new ContainerPasteController(_owner).PasteContainer(addInformation);
            if (result == true)
            {
                // This requests a full rebuild of the current page with empty arguments.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                _owner.PerformUpdateUI(null);
            }
        }
    }
}
