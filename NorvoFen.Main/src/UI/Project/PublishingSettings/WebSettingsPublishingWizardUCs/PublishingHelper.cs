/*
 * Deletes everything a project has published to a server that uses the NorvoFen HTTP protocol,
 * then records the project as never published. It checks its argument, builds a configured
 * publishing engine through a factory, opens it and sends a single RemoveAll command.
 * MarkAsNeverPublished runs only after that, so a failure in Open or ExecuteCommand leaves the
 * published state untouched. It runs synchronously on the caller's thread.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Main;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    internal class PublishingHelper
    {
        public static void RemoveAllFromServer(
            WebPublishingServer publishingServer)
        {
            if (publishingServer == null)
            {
                throw new ArgumentNullException(
                    nameof(publishingServer));
            }
            // A server using any other protocol is rejected with ArgumentOutOfRangeException
            // before an engine is built.
            if (publishingServer.WebPublishingProtocol !=
                WebPublishingProtocolType.
                    NorvoFenHttpPublishingProtocol)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(publishingServer));
            }
            PublishingEngineConfigFactory
                factory = new PublishingEngineConfigFactory(
                    publishingServer,
                    null);
            SyvaZa.Runtime.Protocols.Base.
                BasePublishingEngine publisher =
                factory.GetConfiguredPublishingEngine();

            publisher.Open(
                new SyvaZa.Runtime.Main.OpenInformation());
            ExecuteCommandInformation info =
                new ExecuteCommandInformation();
            info.Commands.Add("RemoveAll");
            publisher.ExecuteCommand(info);
            publishingServer.WebProject.
                MarkAsNeverPublished();
        }
    }
}
