/*
 * Content of one publishing-settings wizard page: Initialize prepares it, OnWantNext answers
 * whether to move on, and it shares the publishing server and address holder.
 */
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	internal interface IWspWizardPageContent
	{
		void Initialize();

		bool OnWantNext();

		WebPublishingServer PublishingServer { get; set; }

		void PerformUpdateUI(object userState = null);

		IWwwAddressHolder WwwAddressHolder { get; set; }
    }
}
