/*
 * Deletes a set of web containers after optional confirmation and a symlink warning.
 * DeleteContainers first shows a Yes/No message box unless WantConfirm is false, then asks
 * SymlinkDeleteTargetsWarner whether to go on. Only when the warning step returns Continue does it
 * notify the recycler for each container (if WantRecycler is set) and delete them in order. The
 * result is WasDeleted after deletion, None when the symlink warning stopped it, and WasCanceled
 * for a declined prompt or an empty array. The owner given to the constructor is cast to
 * IWin32Window and parents both dialogs, so it must be a window.
 */
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Symlink.Delete;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;


namespace NorvoFen.Main.Main.ContentOperations.Container.Delete
{
    internal sealed class ContainerDeleteController
    {
        // ===================================================
        //  Fields
        // ===================================================

        private readonly IUpdateUI _owner;

        // ===================================================
        //  Constructors
        // ===================================================

        public ContainerDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        // =========================================================
        //  DeleteContainers
        // =========================================================

        public ContainerDeleteResultInformation DeleteContainers(WebContainer[] containers, ContainerDeleteInformation info = null)
        {
            // A missing options object means the defaults: confirm first and notify the recycler.
            if (info == null)
                info = new ContainerDeleteInformation();

            // An empty array returns WasCanceled without showing any dialog; a null array makes
            // Any throw.
            if (containers.Any())
            {
                // The || short-circuits, so with WantConfirm false no message box appears. The
                // prompt text is singular for exactly one container, and the default button is No,
                // so pressing Enter cancels.
                if (info.WantConfirm == false || MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = (IWin32Window)_owner,
                    Text = containers.Length == 1 ? "Möchten Sie den Container wirklich löschen?" : "Möchten Sie die Container wirklich löschen?",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }.SetButtonText(DialogResult.Yes, "Container löschen").SetButtonText(DialogResult.No, NorvoFen.Main.Properties.Resources.SR_Cancel)) == DialogResult.Yes)
                {
                    // The symlink check is handed over as a delegate together with the container
                    // count, so the search for symlink target articles across all containers is
                    // left to the warner.
                    var warnResult = SymlinkDeleteTargetsWarner.CheckWarnDeleteTarget((IWin32Window)_owner, containers.Length, () => new ArticleSymlinkTargetChecker().DoesContainSymlinkTargetArticles(containers));

                    // Any warner result other than Continue ends the call with None, not
                    // WasCanceled, and nothing is deleted.
                    if (warnResult == SymlinkDeleteWarnResult.Continue)
                    {
                        containers.ForEach(container =>
                        {
                            if (info.WantRecycler)
                            {
                                // The recycler is notified for each container before its Delete
                                // call, while the container still exists.
                                new RecyclerItemDeletionNotifier(container.WebProject).NotifyAboutToDelete(container, true);
                            }

                            container.Delete();
                        });

                        return new ContainerDeleteResultInformation
                        {
                            DeleteResult = ContainerDeleteResult.WasDeleted
                        };
                    }
                    else
                    {
                        // None signals that the symlink warning, not the confirmation prompt,
                        // stopped the deletion.
                        return new ContainerDeleteResultInformation
                        {
                            DeleteResult = ContainerDeleteResult.None
                        };
                    }
                }
                else
                {
                    return new ContainerDeleteResultInformation
                    {
                        DeleteResult = ContainerDeleteResult.WasCanceled
                    };
                }
            }
            else
            {
                return new ContainerDeleteResultInformation
                {
                    DeleteResult = ContainerDeleteResult.WasCanceled
                };
            }
        }

    }
}
