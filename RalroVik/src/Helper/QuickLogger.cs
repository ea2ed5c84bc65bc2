using System;
using System.IO;
using System.Reflection;
using Diagnostics = System.Diagnostics;
using ZetaLongPaths;

namespace RalroVik.Helper
{
	/// <summary>
	/// Quick and simple logger class to log in a specific file in user profile folder.
	/// </summary>
	public static class QuickLogger
	{
		private static readonly Lazy<string> LogFilePath = new Lazy<string>(() =>
		                                                                    {
			                                                                    var dirPath  = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			                                                                    // Example: an entry assembly RalroVik.exe gives
			                                                                    // RalroVik.log.
			                                                                    var fileName = Path.ChangeExtension(Path.GetFileName(Assembly.GetEntryAssembly()?.Location ?? string.Empty), @".log");
			                                                                    return Path.Combine(dirPath, fileName);
		                                                                    });

		public static void Log(string text, params object[] args)
		{
			// Null or empty text writes nothing, so callers pass " " when they want a line that
			// looks blank.
			if (!string.IsNullOrEmpty(text))
			{
				try
				{
					var msg = string.Format(@"[{0}, {1}\{2}] {3}" + Environment.NewLine,
					                        DateTime.Now, Environment.UserDomainName, Environment.UserName, string.Format(text, args));
					ZlpSimpleFileAccessProtector.Protect(() =>
					                                     {
						                                     File.AppendAllText(LogFilePath.Value, msg);
					                                     });
				}
				catch (Exception e)
				{
					Diagnostics.Trace.TraceWarning(@"Error during logging: {0}", e);
				}
			}
		}
	}
}
