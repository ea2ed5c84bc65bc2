namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

	public sealed partial class WebProjectSettingsGeneral
	{
		/// <summary>The named directory imports of the project (kept as JSON in the project's settings).</summary>
		public ActiveDirectoryImportConfigurationCollection ActiveDirectoryImportConfigurations
		{
			get
			{
				var json = _project.ReadSetting(Prefix + nameof(ActiveDirectoryImportConfigurations));
				return string.IsNullOrEmpty(json)
					? new ActiveDirectoryImportConfigurationCollection()
					: new ActiveDirectoryImportConfigurationCollection(JsonConvert.DeserializeObject<List<ActiveDirectoryImportConfiguration>>(json));
			}
			set
			{
				_project.WriteSetting(Prefix + nameof(ActiveDirectoryImportConfigurations), value == null ? null : JsonConvert.SerializeObject(value));
			}
		}
	}
}
