/*
 * Cuts a single container named by a ContainerAddInformation, accepting only the Container
 * context. The container is looked up by ContextID and must pass CheckContainerExists before
 * ArticleCutController's container counterpart receives it. The copy and delete controllers reuse
 * CheckContainerExists as their existence check.
 */
using System;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Container.Cut;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Container
{
    /// <summary>
    /// This class combines all code for cutting a container from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewContainerCutController
    {
        readonly IUpdateUI _owner;

        public PreviewContainerCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CutContainer(ContainerAddInformation information)
        {
            // Any context other than Container throws before the lookup, so an ID meant for
            // another element type is never read as a container ID.
            if (information.Context != ArticleAddContext.Container)
            {
                throw new ArgumentOutOfRangeException(nameof(information.Context), information.Context, "Unerwarteter Kontext beim Container-Ausschneiden.");
            }

            // lookup Container
            WebContainer containerToCut = MainHost.Instance.Project.ContainerManager.GetContainerByID(information.ContextID);

            // check container existence
            CheckContainerExists(information.ContextID, containerToCut);

            // cut container
            var cutController = new ContainerCutController(_owner);
            // The single container is wrapped in a one-element array for the batch cut.
            cutController.CutContainers(new[] { containerToCut });
        }

        /// <summary>
        /// Throws a ZpMainException with the ContainerNotFound text formatted with the ID when
        /// EmptyHelper deems the container empty. Otherwise it returns, and callers rely on the
        /// throw instead of checking for null themselves.
        /// </summary>
        internal static void CheckContainerExists(int containerID, WebContainer container)
        {
            if (EmptyHelper.IsNullOrEmpty(container))
            {
                throw new ZpMainException(string.Format(Resources.ContainerNotFound, containerID));
            }
        }
    }
}
