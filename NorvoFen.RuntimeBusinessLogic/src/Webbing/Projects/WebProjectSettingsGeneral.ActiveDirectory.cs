/*
 * Keeps the project's named directory-import configurations as one JSON list under a single
 * general setting. The property reads and deserializes that setting on first access. Loading only
 * drops the cached list, and storing writes it back only if it was read.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;

	public sealed partial class WebProjectSettingsGeneral
	{
		private ActiveDirectoryImportConfigurationCollection _activeDirectoryImportConfigurations;

		/// <summary>The named directory imports of the project (kept as JSON in the project's settings; written by <see cref="Store"/>).</summary>
		public ActiveDirectoryImportConfigurationCollection ActiveDirectoryImportConfigurations
		{
			get
			{
				if (_activeDirectoryImportConfigurations == null)
				{
					var json = _project.ReadSetting(Prefix + nameof(ActiveDirectoryImportConfigurations));
					// A missing or empty setting gives an empty collection; otherwise the stored
					// JSON list fills it.
					_activeDirectoryImportConfigurations = string.IsNullOrEmpty(json)
						? new ActiveDirectoryImportConfigurationCollection(_project)
						: new ActiveDirectoryImportConfigurationCollection(_project, JsonConvert.DeserializeObject<List<ActiveDirectoryImportConfiguration>>(json));
				}

				return _activeDirectoryImportConfigurations;
			}
		}

		private void loadActiveDirectory()
		{
			// Dropping the cache makes the next read of the property fetch the stored JSON again.
			_activeDirectoryImportConfigurations = null;
		}

		private void storeActiveDirectory()
		{
			// A list not read since loading is not written, so the stored JSON stays untouched.
			if (_activeDirectoryImportConfigurations != null)
			{
				_project.WriteSetting(Prefix + nameof(ActiveDirectoryImportConfigurations), JsonConvert.SerializeObject(_activeDirectoryImportConfigurations));
			}
		}
	}
}
