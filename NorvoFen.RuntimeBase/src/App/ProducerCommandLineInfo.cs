namespace NorvoFen.RuntimeBase.App
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using RalroVik.Helper;
	using ZetaLongPaths;

	/// <summary>
	/// The program's command line: <c>[-name [value]]... ["web project file or folder"]</c>, e.g.
	/// <c>-command "upgradeproject" -dbversion 3 "C:\Sites\My site"</c> or <c>-rebuild -publish -quit "..."</c>.
	/// A name is given with a leading '-'; the argument after it is its value unless it is a name
	/// itself or the name is a switch (the jobs, "-quit", "-nonblockinggui"), which takes none.
	/// Names are case insensitive. The first argument that is no name and no value is the web
	/// project to open, or, when it is a link of the program's URL scheme ("NorvoFen16://...",
	/// passed on by the link handler), that link.
	/// </summary>
	public sealed class ProducerCommandLineInfo
	{
		private static readonly HashSet<string> Switches = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"build", "rebuild", "publish", "republish", "compactdatabase", "createdatabaseviews", "upgradeproject",
			"quit", "nonblockinggui"
		};

		private static ProducerCommandLineInfo _current;

		private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly List<string> _names = new List<string>();
		private readonly string _webFileOrFolderPath;
		private string _url;

		public ProducerCommandLineInfo(string[] args)
		{
			for (var i = 0; i < args.Length; i++)
			{
				var arg = args[i];
				if (isName(arg))
				{
					var name = arg.TrimStart('-');
					string value = null;
					if (!Switches.Contains(name) && i + 1 < args.Length && !isName(args[i + 1]))
					{
						value = args[++i];
					}

					_names.Add(name);
					_values[name] = value;
				}
				else if (arg.StartsWith(UrlScheme.Scheme, StringComparison.OrdinalIgnoreCase))
				{
					if (_url == null) _url = arg;
				}
				else if (_webFileOrFolderPath == null)
				{
					_webFileOrFolderPath = arg;
				}
			}
		}

		/// <summary>
		/// The command line of the running program.
		/// </summary>
		public static ProducerCommandLineInfo Current
		{
			get
			{
				if (_current == null)
				{
					_current = new ProducerCommandLineInfo(Environment.GetCommandLineArgs().Skip(1).ToArray());
				}
				return _current;
			}
		}

		/// <summary>
		/// The web project given on the command line; one that does not exist when none was given.
		/// </summary>
		public ZlpFileOrDirectoryInfo WebFileOrFolderPath => new ZlpFileOrDirectoryInfo(_webFileOrFolderPath ?? string.Empty);

		/// <summary>
		/// The link given on the command line, taken apart; null when none was given (or it was cleared).
		/// </summary>
		public UriSchemaActionObjectInfo GetObjectViaUrlInfo()
		{
			return UrlSchemeParserRaw.Parse(_url);
		}

		/// <summary>
		/// Forgets the link, so that it is acted on once only.
		/// </summary>
		public void ClearUrl()
		{
			_url = null;
		}

		/// <summary>
		/// The value given for the name, an empty string for a name given without value, null for
		/// a name not given.
		/// </summary>
		public string GetValue(string name)
		{
			return _values.TryGetValue(name, out var value) ? value ?? string.Empty : null;
		}

		public bool HasValue(string name)
		{
			return _values.ContainsKey(name);
		}

		/// <summary>
		/// The jobs asked for, in the order given ("-build", "-rebuild", "-publish", "-republish",
		/// "-compactdatabase", "-createdatabaseviews", "-upgradeproject"; "-command x" asks for
		/// <see cref="CommandLineCommands.ExecuteCommand"/>, "-importfromactivedirectory x" for
		/// <see cref="CommandLineCommands.ImportFromActiveDirectory"/>).
		/// </summary>
		public CommandLineCommands[] CommandsToPerform
		{
			get
			{
				var result = new List<CommandLineCommands>();
				foreach (var name in _names)
				{
					CommandLineCommands command;
					if (string.Equals(name, "command", StringComparison.OrdinalIgnoreCase))
					{
						command = CommandLineCommands.ExecuteCommand;
					}
					else if (!Enum.TryParse(name, true, out command) || int.TryParse(name, out _))
					{
						continue;
					}

					if (!result.Contains(command)) result.Add(command);
				}
				return result.ToArray();
			}
		}

		/// <summary>
		/// The command named by "-command".
		/// </summary>
		public string CommandToExecute => GetValue("command");

		/// <summary>
		/// The name of the active directory import configuration given by "-importfromactivedirectory".
		/// </summary>
		public string ImportUsersAndGroupFromActiveDirectoryConfigurationName => GetValue("importfromactivedirectory");

		/// <summary>
		/// "-quit": end the program once the command line jobs are done.
		/// </summary>
		public bool QuitAfterCommands => HasValue("quit");

		/// <summary>
		/// "-nonblockinggui": show no dialog that waits for the user (unattended runs).
		/// </summary>
		public bool IsNonblockingGui => HasValue("nonblockinggui");

		/// <summary>
		/// "-createdatabaseviews": create the database views when a project is upgraded.
		/// </summary>
		public bool WantCreateDatabaseViews => HasValue("createdatabaseviews");

		public string UserName => GetValue("username");

		public string Password => GetValue("password");

		public string SplashID => GetValue("splashid");

		private static bool isName(string arg)
		{
			return arg.Length > 1 && arg[0] == '-' && !char.IsDigit(arg[1]);
		}
	}
}
