/*
 * Runs a watch mode that rebuilds the web project's publish website whenever files under its
 * layout folder change. Run starts one build at once, attaches a FileSystemWatcher, and blocks on
 * console input until 'q' or end of input, then sets the cancel flag. Change and rename events
 * pass an ignore-pattern filter and a file-lock filter, then checkStartGeneration replaces the
 * timer. The timer's callback, startGeneration, builds only if its token still matches the latest
 * one and no build is running. Flags shared between watcher and timer threads live in long fields
 * accessed through Interlocked, and file events are dropped while a build runs and shortly after
 * it.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using EltaTor.Common.IO;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Services;
using NorvoFen.RuntimeBusinessLogic.Rendering.Directories;

namespace NorvoFen.Scheduler.Code.App
{
	internal partial class ContinousWatchModeController
	{
		#region	Private Fields (7) 

		private readonly IRuntimeBusinessLogicHost _host;
		/// <summary>
		/// Raw semicolon-separated ignore list; wantIgnore only checks it for null or empty, while
		/// the matching itself uses _splittedIgnoreSubStrings.
		/// </summary>
		private readonly string _ignoreSubStrings;
		/// <summary>
		/// Serializes the dispose-and-replace of _timer in checkStartGeneration between event
		/// threads that call it at the same time.
		/// </summary>
		private readonly object _timerLock = new object();
		private readonly string[] _splittedIgnoreSubStrings;

		private readonly WebProject _webProject;
		private Timer _timer;

		/// <summary>
		/// Backing fields for the properties below are longs so Interlocked.Read and
		/// Interlocked.Exchange can access them atomically from watcher and timer threads, with 0
		/// meaning false and 1 meaning true.
		/// </summary>
		private long _tsCancelCreation;

		private long _tsIgnoreFileChanges;

		private long _tsIsCreating;

		private long _tsUnique;

		#endregion Private Fields 

		#region	Constructors (1) 

		public ContinousWatchModeController(IRuntimeBusinessLogicHost host, WebProject webProject, string ignoreSubStrings)
		{
			this._host = host;
			this._webProject = webProject;
			this._ignoreSubStrings = ignoreSubStrings;

			this._splittedIgnoreSubStrings = splitIgnoreSubStrings(ignoreSubStrings);

			Console.WriteLine("{0} ignore patterns found.", this._splittedIgnoreSubStrings.Length);
			foreach (string sp in this._splittedIgnoreSubStrings)
				Console.WriteLine("\tIgnore pattern: {0}", sp);
		}

		#endregion Constructors 
		#region	Private Properties (4) 

		/// <summary>
		/// Token of the most recently scheduled timer; startGeneration compares its state argument
		/// with this value to skip callbacks that a newer schedule has replaced.
		/// </summary>
		private long unique
		{
			get { return Interlocked.Read(ref this._tsUnique); }
			set { Interlocked.Exchange(ref this._tsUnique, value); }
		}

		private bool cancelCreation
		{
			get { return Interlocked.Read(ref this._tsCancelCreation) != 0; }
			set { Interlocked.Exchange(ref this._tsCancelCreation, value ? 1 : 0); }
		}

		private bool isCreating
		{
			get { return Interlocked.Read(ref this._tsIsCreating) != 0; }
			set { Interlocked.Exchange(ref this._tsIsCreating, value ? 1 : 0); }
		}

		/// <summary>
		/// True while a build runs and for a few seconds after it, so the build's own output writes
		/// under the watched folder do not trigger another build.
		/// </summary>
		private bool ignoreFileChanges
		{
			get { return Interlocked.Read(ref this._tsIgnoreFileChanges) != 0; }
			set { Interlocked.Exchange(ref this._tsIgnoreFileChanges, value ? 1 : 0); }
		}	
		#endregion Private Properties 





		#region Private Methods (9)

		/// <summary>
		/// Called between build steps and from the publish callback; the thrown
		/// OperationCanceledException is caught in startGeneration without printing an error.
		/// </summary>
		private void checkCancelCreation()
		{
			if (this.cancelCreation)
				throw new OperationCanceledException();
		}

		private void checkStartGeneration()
		{
			Console.WriteLine("About to start generation timer.");

			unchecked
			{
				// A fresh random token for each call; the int hash is widened to long and later
				// boxed as the timer state.
				this.unique = Guid.NewGuid().ToString().GetHashCode();
			}

			lock(this._timerLock)
			{
				if(this._timer != null)
				{
					this._timer.Dispose();
					this._timer = null;
				}
				// A due time of 0 and a period of Infinite make the callback run once, right away,
				// on a thread-pool thread, carrying the token read at this moment.
				this._timer = new Timer(this.startGeneration, this.unique, 0, Timeout.Infinite);
			}
		}

		#region DllImport

		[DllImport("Kernel32.dll", SetLastError = true)]
		private static extern bool Beep(uint dwFreq, uint dwDuration);

		[DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		internal static extern bool MessageBeep(uint type);
		#endregion DllImport

		private void OnChanged(object source, FileSystemEventArgs e)
		{
			if (this.ignoreFileChanges)
				return;
			// Ignored paths return before the console message, so they leave no output.
			if (wantIgnore(e.FullPath))
				return;

			Console.WriteLine("File '{0}' was {1}.", e.Name, e.ChangeType);

			// IsFileLocked may retry for about three seconds on this event thread, and a file
			// still locked after that gets no build for this event. A deleted file does not exist,
			// so it counts as unlocked and still triggers a build.
			if(FileLockHelper.IsFileLocked(e.FullPath))
				return;

			this.checkStartGeneration();
		}

		private void OnRenamed(object source, RenamedEventArgs e)
		{
			if (this.ignoreFileChanges)
				return;
			if (wantIgnore(e.FullPath))
				return;

			Console.WriteLine("File '{0}' was {1}.", e.Name, e.ChangeType);

			if (FileLockHelper.IsFileLocked(e.FullPath))
				return;

			this.checkStartGeneration();
		}

		/// <summary>
		/// Case-insensitive substring test, because the path is lowercased here and the patterns
		/// were lowercased in splitIgnoreSubStrings. Example: patterns 'bin; .tmp' give 'bin' and
		/// '.tmp', so 'C:\Site\Bin\a.dll' is ignored.
		/// </summary>
		private bool wantIgnore(string path)
		{
			if (string.IsNullOrEmpty(this._ignoreSubStrings) || string.IsNullOrEmpty(path))
				return false;

			path = path.ToLowerInvariant();

			return this._splittedIgnoreSubStrings.Any(splittedIgnoreSubString => path.Contains(splittedIgnoreSubString));
		}

		public void Run()
		{
			// Schedules an initial build before watching starts, so the site is generated once
			// even if no file changes.
			this.checkStartGeneration();

			// Both checks throw the same message: one for a missing layout setting, the other for
			// a layout that comes back null.
			if (!this._webProject.SettingsLayout.ExistsLayout)
				throw new Exception(string.Format("No layout for web project at '{0}' found.",
					this._webProject.SettingsGeneral.BaseFolder.FullName));
			Layout layout = this._webProject.SettingsLayout.Layout;
			if (layout == null)
				throw new Exception(string.Format("No layout for web project at '{0}' found.",
					this._webProject.SettingsGeneral.BaseFolder.FullName));

			var watcher = new FileSystemWatcher()
			              	{
			              		Path = layout.BaseFolderPath.FullName,
			              		IncludeSubdirectories = true,
			              		// Watch for changes in LastWrite times, and the renaming of files or directories.
			              		NotifyFilter =
			              			NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite,
			              		Filter = "*.*"
			              	};

			// Add event handlers.
			watcher.Changed += this.OnChanged;
			watcher.Created += this.OnChanged;
			watcher.Deleted += this.OnChanged;
			watcher.Renamed += this.OnRenamed;

			Console.WriteLine("Starting watching folder '{0}'.", watcher.Path);

			// Begin watching.
			watcher.EnableRaisingEvents = true;

			// Wait for the user to quit the program.
			Console.WriteLine("Press 'q' to quit the watching for changes.");
			int ch;
			// Console.Read returns -1 at end of input, so redirected or closed input also ends the
			// loop.
			while ((ch = Console.Read()) != 'q' && ch != -1)
				;

			// Only signals a running or later build to stop; Run returns without waiting for the
			// timer callback to finish.
			this.cancelCreation = true;
		}

		private void startGeneration(object unique)
		{
			bool started = false;
			try
			{
				unchecked
				{
					// A stale token means checkStartGeneration ran again after this timer was
					// created. This callback then exits early, but the finally block still runs.
					long uold = (long)unique;
					if (uold != this.unique)
						return;
				}

				Console.WriteLine();
				Console.WriteLine("########################################################");
				Console.WriteLine("BEEP BEEP. About to generate publish website now, at {0}", DateTime.Now);
				Console.WriteLine();

				if (this.cancelCreation)
				{
					Console.WriteLine("Creation was cancelled before the Begin...");
					return;
				}
				// A change that arrives during a build reaches here and is dropped, not queued.
				if (this.isCreating)
				{
					Console.WriteLine("We are already creating...");
					return;
				}
				this.isCreating = true;
				// started marks that this call owns isCreating, so the finally block clears that
				// flag only for the call that set it.
				started = true;
				this.ignoreFileChanges = true;
				Console.WriteLine("Started generating now...");

				try
				{
					checkCancelCreation();
					// The callback given to PublishSystem lets the build poll for cancellation;
					// once cancelCreation is set, checkCancelCreation throws from inside the
					// build.
					var worker = new PublishSystem(this._host, this._webProject.DatabaseManager, (Cancelable c) =>
					                                                                             	{
					                                                                             		checkCancelCreation();

					                                                                             		return this.cancelCreation
					                                                                             		       	? CancelMode.CancelSilent
					                                                                             		       	: CancelMode.Continue;
					                                                                             	});
					worker.BuildWebsite(true, true, true);
					
					checkCancelCreation();

					Console.WriteLine();
					Console.WriteLine("BEEP. The publish website was successfully generated at {0}.", DateTime.Now);
					Console.WriteLine();
					Console.WriteLine("########################################################");
					Console.WriteLine();					
				}
				catch (Exception ex)
				{
					// Cancellation ends quietly; any other exception is printed and swallowed, so
					// the watcher keeps running after a failed build.
					if(!(ex is OperationCanceledException))
					{
						Console.WriteLine();
						Console.WriteLine("BEEP. Something bad happened at {0}: ", DateTime.Now);
						Console.WriteLine(ex);
						Console.WriteLine();
						Console.WriteLine("########################################################");
						Console.WriteLine();
					}
				}			
			}
			finally
			{
				if (started)
					this.isCreating = false;
				// File events stay ignored through this five-second pause after a build ends, so
				// late writes from the build settle before ignoreFileChanges is cleared.
				withoutException(() => Thread.Sleep(TimeSpan.FromSeconds(5.0)));
				this.ignoreFileChanges = false;
				Thread.Sleep(TimeSpan.FromSeconds(2.0));
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		/// <summary>
		/// Splits on ';', trims and lowercases each part, and drops empty parts; a null or empty
		/// input gives an empty array. Example: ' Obj ;;x ' gives 'obj' and 'x'.
		/// </summary>
		private static string[] splitIgnoreSubStrings(string s)
		{
			return string.IsNullOrEmpty(s) ? new string[0] : 
				s.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries)
					.Select(sp => sp.Trim().ToLowerInvariant()).Where(sl=>!string.IsNullOrEmpty(sl)).ToArray();
		}		

		#endregion Private Methods 
	}
}
