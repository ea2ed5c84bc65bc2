/*
 * Removes everything a web project has published on a server. It checks that the server uses the
 * ElektronikerEngineAlpha protocol, then builds and opens a publishing engine for that server. It
 * sends a single RemoveAll command and finally marks the project as never published.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Main;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    internal static class PublishingHelper
    {
        public static void RemoveAllFromServer(WebPublishingServer publishingServer, IWwwAddressHolder wwwAddressHolder)
        {
            if (publishingServer == null)
            {
                throw new ArgumentNullException(nameof(publishingServer));
            }
            // Any other protocol is rejected here with ArgumentOutOfRangeException, before any
            // engine is built or opened.
            if (publishingServer.WebPublishingProtocol != WebPublishingProtocolType.ElektronikerEngineAlpha)
            {
                throw new ArgumentOutOfRangeException(nameof(publishingServer));
            }

            var factory = new PublishingEngineConfigFactory(publishingServer,
                                                            wwwAddressHolder: wwwAddressHolder,
                                                            publishingEventSink: null);
            // The using block disposes the engine even when Open or ExecuteCommand throws.
            using (var engine = factory.GetConfiguredPublishingEngine())
            {
                engine.Open(new OpenInformation());

                var information = new ExecuteCommandInformation();
                information.Commands.Add("RemoveAll");
                engine.ExecuteCommand(information);

                // This runs only after ExecuteCommand returns, so if the command throws, the
                // project keeps its published state.
                publishingServer.WebProject.MarkAsNeverPublished();
            }
        }
    }
}
