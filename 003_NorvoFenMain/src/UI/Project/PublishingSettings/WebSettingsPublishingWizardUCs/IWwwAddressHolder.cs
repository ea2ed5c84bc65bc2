namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	public interface IWwwAddressHolder
	{
		string WwwAddress { get; set; }
	}
}
