using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using EltaTor.Logging;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Logging;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using Xunit;
using ZetaLongPaths;

namespace NorvoFen.Tests.MainProgram
{
    /// <summary>
    /// The main program started as a user would (producer-core.exe under mono on the test's display, a new
    /// user folder, no licence key): it comes up as the freeware edition and stays open without an error.
    /// </summary>
    public class MainProgramStartTests
    {
        private static string ProgramFolder => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "NorvoFen.Main", "bin", "Debug"));

        [Fact]
        public void StartsToItsMainWindowWithoutAnError()
        {
            var home = Path.Combine(Path.GetTempPath(), "main-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            // Without starting the tray companion beside it, which would outlive the test.
            var info = new ProcessStartInfo("mono", "producer-core.exe -AutoStartTaskBarBuddy false")
            {
                WorkingDirectory = ProgramFolder,
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Every exception the program reports (in its error dialog) is written to the error output as well.
            info.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Error";
            using (var process = Process.Start(info))
            {
                var errors = process.StandardError.ReadToEndAsync();
                Thread.Sleep(TimeSpan.FromSeconds(30));
                var exited = process.HasExited;
                if (!exited)
                {
                    process.Kill();
                }
                process.WaitForExit(10000);
                // A helper process the program started may keep the error output open: wait for it bounded.
                errors.Wait(TimeSpan.FromSeconds(10));
                var output = errors.IsCompleted ? errors.Result : "";
                Assert.False(exited, "the program ended: " + output);
                Assert.DoesNotContain("Exception", output);
            }
        }

        [Fact]
        public void WithLoggingSwitchedOnTheNextStartWritesItsLogIntoTheUsersLogFilesFolder()
        {
            var storage = Path.Combine(Path.GetTempPath(), "main-logging-" + Guid.NewGuid().ToString("N"));
            // LogCentral reads its configuration once per process: each start runs in an AppDomain of its own.
            foreach (var switchLoggingOn in new[] { true, false })
            {
                var domain = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    ((ProgramStart)domain.CreateInstanceAndUnwrap(typeof(ProgramStart).Assembly.FullName, typeof(ProgramStart).FullName)).Run(storage, switchLoggingOn);
                }
                finally
                {
                    AppDomain.Unload(domain);
                }
            }

            try
            {
                var log = Directory.GetFiles(Path.Combine(storage, "NorvoFen", "LogFiles"), "* zp.log").Single();
                Assert.Contains("INFO  - Application started.", File.ReadAllText(log));
            }
            finally
            {
                Directory.Delete(storage, true);
            }
        }

        public sealed class ProgramStart : MarshalByRefObject
        {
            /// <summary>As Main and the host's start: the user's storage folder, then the first log line; optionally the Options page's OK with logging ticked.</summary>
            public void Run(string storage, bool switchLoggingOn)
            {
                var host = Activator.CreateInstance(typeof(MainHost), true);
                typeof(MainHost).GetProperty(nameof(MainHost.Instance)).GetSetMethod(true).Invoke(null, new[] { host });
                // Under mono the user's application data folder is XDG_CONFIG_HOME: the host's storage folder is made below it.
                var configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", storage);
                try
                {
                    LogFileManager.Initialize();
                    LogCentral.Current.Info("Application started.");
                    LogCentral.Current.Flush();
                    if (switchLoggingOn)
                    {
                        // The Options page also switches the tray companion's log on, in the user's documents: left as it was.
                        var trayConfigExisted = NorvoFen.RuntimeTaskBarBuddy.Logging.LoggingHelper.LogConfigurationFilePath.Exists;
                        LogFileManager.SetLoggingActive();
                        if (!trayConfigExisted) NorvoFen.RuntimeTaskBarBuddy.Logging.LoggingHelper.SetLoggingInactive();
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
                }
            }
        }
    }
}
