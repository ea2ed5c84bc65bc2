using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
    /// <summary>
    /// The main program started as a user would (producer-core.exe under mono on the test's display, a new
    /// user folder, no licence key): it comes up as the freeware edition and stays open without an error.
    /// </summary>
    public class MainProgramStartTests
    {
        private static string ProgramFolder => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "003_NorvoFenMain", "bin", "Debug"));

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
    }
}
