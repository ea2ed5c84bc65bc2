/*
 * Holds one site address string that the wizard pages read and overwrite.
 */
namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	public interface IWwwAddressHolder
	{
		string WwwAddress { get; set; }
	}
}
