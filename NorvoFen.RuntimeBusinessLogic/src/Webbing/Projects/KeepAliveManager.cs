namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using System.Globalization;
	using EltaTor.Logging;

	/// <summary>
	/// Keeps the connection to a project's database alive while the project is open and idle
	/// (a database on a server or share drops idle connections): a small query at each interval.
	/// </summary>
	public sealed class KeepAliveManager
	{
		private const string WantSettingName = @"KeepAlive.WantUseKeepAlives";
		private const string IntervalSettingName = @"KeepAlive.IntervalSeconds";

		private readonly WebProject _project;

		internal KeepAliveManager(WebProject project)
		{
			_project = project;
		}

		/// <summary>Whether the project wants keep-alives (a setting of the project; off by default).</summary>
		public bool WantUseKeepAlives
		{
			get => _project.IsLoaded &&
				   string.Equals(_project.ReadSetting(WantSettingName), bool.TrueString, StringComparison.OrdinalIgnoreCase);
			set => _project.WriteSetting(WantSettingName, value ? bool.TrueString : null);
		}

		/// <summary>Set by the main window while it sends keep-alives.</summary>
		public bool IsKeepAliveActive { get; set; }

		/// <summary>The time between two keep-alives; 5 minutes unless the project says otherwise.</summary>
		public TimeSpan KeepAliveInterval
		{
			get
			{
				var text = _project.IsLoaded ? _project.ReadSetting(IntervalSettingName) : null;
				return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var seconds) && seconds > 0
					? TimeSpan.FromSeconds(seconds)
					: TimeSpan.FromMinutes(5);
			}
		}

		/// <summary>Sends one keep-alive when active.</summary>
		public void ProcessKeepAlive()
		{
			if (!IsKeepAliveActive || !_project.IsLoaded || !_project.HasDataQuerier)
			{
				return;
			}

			_project.Querier.ExecuteScalar(@"SELECT 1", null);
			LogCentral.Current.Info("Keep-alive sent to the project database.");
		}
	}
}
