/*
 * Deletes one container by ID and, only after a successful delete, tells the preview's
 * inline-editing script what was removed. The notification is built and sent from a thread-pool
 * work item as an indented JSON object of kind "container-delete", so the preview can update
 * without a full page rebuild. The UI owner is refreshed right away, without waiting for that
 * notification.
 */
using System;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Container.Delete;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using MoreLinq;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Container
{
    /// <summary>
    /// This class combines all code for deleting a container from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewContainerDeleteController
    {
        readonly IUpdateUI _owner;

        public PreviewContainerDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void DeleteContainer(int containerID)
        {
            // lookup Container
            WebContainer container = MainHost.Instance.Project.ContainerManager.GetContainerByID(containerID);

            // check container existence
            PreviewContainerCutController.CheckContainerExists(containerID, container);

            // delete container
            if (container != null && new ContainerDeleteController(_owner).DeleteContainers(new[] { container }, null).DeleteResult == ContainerDeleteResult.WasDeleted) 
            {
                // Queued only when DeleteResult is WasDeleted. The payload reads the container
                // object's properties as they stand after the delete.
                ThreadPoolManager.Instance.QueueWorkItem("Generierung der Seite nach Container-Löschen.", parameters =>
                {
                    // prepare parameters
                    var p = new Dictionary<string, object> {
                        ["kind"] = "container-delete",
                        ["containerId"] = container.ID,
                        ["areaName"] = container.AreaName,
                        ["orderPosition"] = container.OrderPosition,
                        ["pageId"] = container.PageID,
                        ["cssClass"] = container.CssClass,
                        ["inlineCss"] = container.InlineCss,
                        ["values"] = container.Values.Select(kvp => new KeyValuePair<string, object>(kvp.Key.ToLowerInvariant(), kvp.Value)).ToDictionary(),
                    };
                    // The value keys are lowercased first, for example "Color" becomes "color", so
                    // keys that differ only by case share one key.
                    var jsonString = JsonConvert.SerializeObject(p, Formatting.Indented);

                    // notify preview
                    PreviewJavaScriptCaller.NotifyInlineEditingScript("pageContentChanged", jsonString);
                });
                // Runs immediately after queueing, before the preview notification has necessarily
                // been sent.
                _owner.PerformUpdateUI(null);
            }
        }
    }
}
