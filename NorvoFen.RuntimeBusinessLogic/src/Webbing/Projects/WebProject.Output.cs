/*
 * Gives the project one output-settings object, created on the first use of SettingsOutput and
 * reused by every later access.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;

	public partial class WebProject
	{
		private WebProjectSettingsOutput _settingsOutput;

		/// <summary>Where the project's website is built to.</summary>
		public WebProjectSettingsOutput SettingsOutput => _settingsOutput ?? (_settingsOutput = new WebProjectSettingsOutput(this));
	}
}
