using System;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Container.Copy;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Container
{
    /// <summary>
    /// This class combines all code for copying a container from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewContainerCopyController
    {
        readonly IUpdateUI _owner;

        public PreviewContainerCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Only container contexts are accepted; any other context throws before a lookup happens.
        /// </summary>
        public void CopyContainer(ContainerAddInformation information)
        {
            if (information.Context != ArticleAddContext.Container)
            {
                throw new ArgumentOutOfRangeException(nameof(information.Context), information.Context, "Unerwarteter Kontext beim Container-Kopieren.");
            }

            // lookup Container
            WebContainer containerToCopy = MainHost.Instance.Project.ContainerManager.GetContainerByID(information.ContextID);

            // check container existence
            PreviewContainerCutController.CheckContainerExists(information.ContextID, containerToCopy);

            // copy container
            var copyController = new ContainerCopyController(_owner);
            // The copy works on an array, so a single container is wrapped in a one-element array.
            copyController.CopyContainers(new[] { containerToCopy });
        }
    }
}
