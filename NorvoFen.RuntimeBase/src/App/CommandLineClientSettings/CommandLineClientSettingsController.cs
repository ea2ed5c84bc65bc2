namespace NorvoFen.RuntimeBase.App.CommandLineClientSettings
{
	/// <summary>
	/// Settings given on the command line ("-name value"); they take the place of the stored
	/// setting of the same name for this run.
	/// </summary>
	public sealed class CommandLineClientSettingsController
	{
		private readonly ProducerCommandLineInfo _commandLine;

		public CommandLineClientSettingsController()
			: this(ProducerCommandLineInfo.Current)
		{
		}

		public CommandLineClientSettingsController(ProducerCommandLineInfo commandLine)
		{
			_commandLine = commandLine;
		}

		public bool GetValue(string key, out string value)
		{
			if (key == null || !_commandLine.HasValue(key))
			{
				value = null;
				return false;
			}

			value = _commandLine.GetValue(key);
			return true;
		}
	}
}
