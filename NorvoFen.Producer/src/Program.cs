namespace NorvoFen.Producer
{
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// The program's start, producer.exe, which the tray companion and the link-scheme handler call:
	/// starts the main program, producer-core.exe beside it, with the arguments it was given.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			var folderPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			Process.Start(Path.Combine(folderPath, "producer-core.exe"), string.Join(" ", args.Select(a => "\"" + a + "\"")));
		}
	}
}
