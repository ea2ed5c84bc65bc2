/*
 * Runs the setup helper IxdeRix under mono from a temporary folder holding copies of its program
 * files, while two processes named producer-tbb run from different folders. One is a copy of sleep
 * that ignores any terminate file; the other is a copy of bash whose script exits after its
 * terminate file appears. The test expects the helper to exit with 0, a terminate file of 32
 * lowercase hex digits next to the sleep copy, a log line counting both processes, and both
 * processes ended.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace NorvoFen.Tests.IxdeRix
{
    /// <summary>
    /// The setup helper run as a user would, while a process named like the tray companion runs.
    /// </summary>
    public class IxdeRixTests
    {
        /// <summary>
        /// Copied from the test output folder so that mono can run IxdeRix.exe in the temporary
        /// folder; if one is missing from the base directory, File.Copy throws.
        /// </summary>
        private static readonly string[] ProgramFiles =
        {
            "IxdeRix.exe", "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll",
            "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll",
        };

        [Theory]
        [InlineData("ixderix-test-")]
        [InlineData("ixderix-test-{setup}-")] // braces in the program folder's name, which the log lines name
        public void AsksTheRunningTrayCompanionToQuitByItsTerminateFileAndEndsIt(string folderName)
        {
            // The GUID suffix in N format gives each theory case and each run its own folder.
            string folder = Path.Combine(Path.GetTempPath(), folderName + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string name in ProgramFiles)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(folder, name));
            }

            // A native program under the companion's process name, which does not react to the terminate file.
            string companionPath = Path.Combine(folder, "producer-tbb");
            File.Copy("/bin/sleep", companionPath);
            // chmod is waited for so that the copy is executable before Process.Start runs it
            // below.
            Process.Start("chmod", $"+x \"{companionPath}\"").WaitForExit();
            // And one that ends a second after its terminate file appears, within the quitter's wait.
            string quittingPath = Path.Combine(folder, "quitting", "producer-tbb");
            Directory.CreateDirectory(Path.GetDirectoryName(quittingPath));
            File.Copy("/bin/bash", quittingPath);
            Process.Start("chmod", $"+x \"{quittingPath}\"").WaitForExit();
            string quittingScript = Path.Combine(folder, "quitting", "quit.sh");
            // In bash, $$ is the process ID of the shell running the script, which is the quitting
            // process itself. The script therefore polls every 0.1 s for
            // <folder>/quitting/producer-tbb.<pid>.terminate, then sleeps one more second and
            // ends.
            File.WriteAllText(quittingScript, $"while [ ! -e \"{quittingPath}.$$.terminate\" ]; do sleep 0.1; done; sleep 1\n");
            // The argument 120 keeps the sleep copy alive far longer than every wait below, so its
            // early exit can only come from the helper.
            using (var companion = Process.Start(new ProcessStartInfo(companionPath, "120") { UseShellExecute = false }))
            using (var quitting = Process.Start(new ProcessStartInfo(quittingPath, $"\"{quittingScript}\"") { UseShellExecute = false }))
            {
                try
                {
                    // The working directory is the copied folder, so IxdeRix.exe is found there
                    // and IxdeRix.log is read back from it below.
                    var info = new ProcessStartInfo("mono", "IxdeRix.exe") { WorkingDirectory = folder, UseShellExecute = false };
                    using (var quitter = Process.Start(info))
                    {
                        Assert.True(quitter.WaitForExit(60000), "IxdeRix did not end.");
                        Assert.Equal(0, quitter.ExitCode);
                    }

                    Assert.True(companion.WaitForExit(10000), "The companion still runs.");
                    // The name joins the executable path with the process ID: for process 4321 it
                    // is <folder>/producer-tbb.4321.terminate.
                    string terminateFilePath = Path.Combine(folder, $"producer-tbb.{companion.Id}.terminate");
                    Assert.Matches(new Regex("^[0-9a-f]{32}$"), File.ReadAllText(terminateFilePath));
                    // Both processes share the name producer-tbb, so the helper counts 2.
                    Assert.Contains("Found 2 Taskbar Buddy processes.", File.ReadAllText(Path.Combine(folder, "IxdeRix.log")));
                    // The bash copy ends by itself once its file exists, and its script finishes
                    // with exit code 0.
                    Assert.True(quitting.WaitForExit(10000), "The quitting companion still runs.");
                    Assert.Equal(0, quitting.ExitCode);
                }
                finally
                {
                    // Leftovers are killed even when an assertion fails, so no producer-tbb
                    // outlives the test.
                    if (!companion.HasExited) companion.Kill();
                    if (!quitting.HasExited) quitting.Kill();
                }
            }
        }
    }
}
