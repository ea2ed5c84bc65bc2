/*
 * Tests the project's publishing server for web-server capabilities and shows the outcome.
 * CheckCapabilities builds a publishing engine from the project's publishing server and web
 * address and opens it. It then runs a requirements test against the server folder through that
 * engine and formats the results as UI items carrying the current skin's ok and error images.
 * HandleResult takes those items and shows either a confirmation message box or a modal result
 * form.
 */
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.PublishingSettings.WebServerCapabilities;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;

using EltaTor.Common.IO;

namespace NorvoFen.Main.Project.PublishingSettings
{
    class HighLevelWebServerCapabilitiesTester
    {
		public static WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] CheckCapabilities(WebProject project = null, Form form = null)
		{
			// Both parameters are optional: a null form falls back to the host's active form, and
			// a null project falls back to the host's current project, which then must not be null
			// itself.
			if (form == null)
				form = MainHost.GetIntelligentActiveForm() as Form;

			if (project == null)
				project = MainHost.Instance.Project;

            WebPublishingServer publishingServer = project.SettingsPublishing.PublishingServer;

            PublishingEngineConfigFactory factory = new PublishingEngineConfigFactory(publishingServer,
                new SimpleWwwAddressHolder(project.SettingsGeneral.WwwAddress), null);
            // The engine is disposed only after the results are formatted, so it stays open for
            // the whole test.
            using (BasePublishingEngine publisher = factory.GetConfiguredPublishingEngine())
            {
                // The engine is opened before it is handed to the test.
                publisher.Open(new OpenInformation());
                WebServerRequirementsTestController tester = new WebServerRequirementsTestController(
                    publishingServer,
                    new SimpleWwwAddressHolder(project.SettingsGeneral.WwwAddress),
                    new WebRequestAbstractor(form));

                WebServerAvailableCapabilities results = tester.Test(publishingServer.ServerFolder, publisher, null);

                return new WebServerAvailableCapabilitiesResultUIFormatter(results).Prepare(new PreparationInformation()
                {
                    SmallOkImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainRuntimeResourcesHolder.SmallOkImage,
                    SmallErrorImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainRuntimeResourcesHolder.SmallErrorImage,
                });
            }
		}

        public static void HandleResult(WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] items, Control form = null)
        {
            if (form == null)
                form = MainHost.GetIntelligentActiveForm();

			// A null array and an empty array are handled the same way, as having nothing to
			// report.
			if (items == null || items.Length <= 0)
			{
				MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
				{
					Owner = form,
					Text = "Alle Anforderungen sind erfüllt.",
					Caption = RuntimeBaseConfiguration.ApplicationTitle,
					Buttons = MessageBoxButtons.OK,
					Icon = MessageBoxIcon.Asterisk,
					DefaultButton = MessageBoxDefaultButton.Button1
				});
			}
			else
			{
				// The form is shown modally over the owner and disposed once the dialog closes.
				using (WebServerCapabilitiesResultForm form2 = new WebServerCapabilitiesResultForm())
				{
					form2.Initialize(items);
					form2.ShowDialog(form);
				}
			}
		}
    }
}
