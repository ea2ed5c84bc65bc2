using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	internal interface IWspWizardPageContent
	{
		void Initialize();

		WebPublishingServer PublishingServer { get; set; }

		void PerformUpdateUI(object userState = null);

		IWwwAddressHolder WwwAddressHolder { get; set; }
    }
}
