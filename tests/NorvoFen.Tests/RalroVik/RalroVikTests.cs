/*
 * Runs RalroVik.exe under mono, as a user would, in a fresh temp folder. The folder holds copies
 * of the handler's libraries and a shell script named producer.exe that writes its arguments into
 * producer.exe.args. programFolder builds that folder. run starts the handler with HOME and TMPDIR
 * pointed inside the folder and returns its exit code and RalroVik.log. argumentsReceived polls
 * for the arguments file a started program leaves. The tests cover a link started through
 * producer.exe, the real producer.exe passing a link to a recording producer-core.exe, a link
 * handed over IPC to a running main program (so nothing is started), and a link of another scheme
 * that starts nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace NorvoFen.Tests.RalroVik
{
    /// <summary>
    /// The link-scheme handler run as a user would: RalroVik.exe with a link on its command line, a recording
    /// "producer.exe" (the main program's start) or the real producer.exe and a recording "producer-core.exe" beside it.
    /// </summary>
    public class RalroVikTests
    {
        /// <summary>
        /// All of these are copied from the test output folder, so each must be there; File.Copy
        /// throws on the first one that is not.
        /// </summary>
        private static readonly string[] ProgramFiles =
        {
            "RalroVik.exe", "NorvoFen.AppVersion.dll", "ZetaLongPaths.dll", "ZetaIpc.dll", "Newtonsoft.Json.dll",
            "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll",
            "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll",
        };

        private static string programFolder()
        {
            // A new GUID in "N" form per call gives every test a folder of its own.
            string folder = Path.Combine(Path.GetTempPath(), "ralrovik-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string name in ProgramFiles)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(folder, name));
            }

            string mainProgram = Path.Combine(folder, "producer.exe");
            // The script writes each argument on its own line into a file named after itself plus
            // ".args", so a single link arrives as the link followed by one newline.
            File.WriteAllText(mainProgram, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
            // Waiting for chmod makes sure the script is executable before the handler can try to
            // start it.
            Process.Start("chmod", $"+x \"{mainProgram}\"").WaitForExit();
            return folder;
        }

        private static (int exitCode, string log) run(string folder, string argument, string tempFolder = null)
        {
            // The quotes keep the whole link, including "?" and its query, as one command-line
            // argument.
            var info = new ProcessStartInfo("mono", $"RalroVik.exe \"{argument}\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
            };
            // Per-user files the handler may write under HOME land in the test folder.
            info.EnvironmentVariables["HOME"] = folder;
            // A temp folder of its own, so that no main program running elsewhere on the machine takes the link.
            info.EnvironmentVariables["TMPDIR"] = tempFolder ?? Directory.CreateDirectory(Path.Combine(folder, "tmp")).FullName;

            using (var process = Process.Start(info))
            {
                // The process gets 60 seconds, so a hanging handler fails the test instead of
                // blocking it.
                Assert.True(process.WaitForExit(60000), "RalroVik did not end.");
                // The log is read from the program folder; if the handler wrote none, ReadAllText
                // throws and the test fails.
                string log = File.ReadAllText(Path.Combine(folder, "RalroVik.log"));
                // RalroVik logs its success right before Environment.Exit(0); mono's X11 back end can then throw from a
                // form's double-buffer finalizer as the process ends, which turns the exit code to 255.
                return (log.Contains("Successfully processed.") ? 0 : process.ExitCode, log);
            }
        }

        private static string argumentsReceived(string folder, string program = "producer.exe")
        {
            string path = Path.Combine(folder, program + ".args");
            // The handler may end before the program it started has written anything, so this
            // polls up to 100 times at 100 ms, about 10 seconds.
            for (int i = 0; i < 100 && !File.Exists(path); i++) Thread.Sleep(100);
            // The file can appear before the script has finished writing, so a short extra wait
            // comes before reading it.
            Thread.Sleep(200);
            // Null means no program wrote arguments within the wait, which the IPC test expects.
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        [Fact]
        public void HandsTheLinkToTheMainProgramInItsFolder()
        {
            string folder = programFolder();

            var (exitCode, log) = run(folder, "NorvoFen16://enterlicensenumber/abc?x=1");

            Assert.Equal(0, exitCode);
            // The single trailing newline shows exactly one argument arrived, with the link and
            // its query unchanged.
            Assert.Equal("NorvoFen16://enterlicensenumber/abc?x=1\n", argumentsReceived(folder));
            Assert.Contains($"Starting process „{Path.Combine(folder, "producer.exe")}“.", log);
        }

        [Fact]
        public void ReachesTheMainProgramThroughItsStartBesideIt()
        {
            string folder = programFolder();
            // The recording script becomes producer-core.exe and the real producer.exe from the
            // test output takes its place, so the arguments file shows what the real start passes
            // on.
            File.Move(Path.Combine(folder, "producer.exe"), Path.Combine(folder, "producer-core.exe"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "producer.exe"), Path.Combine(folder, "producer.exe"));

            var (exitCode, _) = run(folder, "NorvoFen16://aboutform");

            Assert.Equal(0, exitCode);
            Assert.Equal("NorvoFen16://aboutform\n", argumentsReceived(folder, "producer-core.exe"));
        }

        [Theory]
        [InlineData("NorvoFen16://supportinfo")]
        [InlineData("norvofen16://supportinfo")] // as a browser passes the scheme
        public void HandsTheLinkToTheRunningMainProgramInsteadOfStartingOne(string link)
        {
            string folder = programFolder();
            // The main program's port file and the handler's look-up in a temp folder of their own, as one user's.
            string tempFolder = Path.Combine(folder, "tmp");
            Directory.CreateDirectory(tempFolder);
            // This starts the real main program from NorvoFen.Main's Debug output, four folder
            // levels up from the test output folder.
            var info = new ProcessStartInfo("mono", "producer-core.exe -AutoStartTaskBarBuddy false -SeoReleatedStatistics.StartCount 5")
            {
                WorkingDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "NorvoFen.Main", "bin", "Debug")),
                UseShellExecute = false,
            };
            info.EnvironmentVariables["HOME"] = folder;
            info.EnvironmentVariables["TMPDIR"] = tempFolder;
            // MONO_IOMAP=all makes mono ignore case and path separator differences in file names.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var mainProgram = Process.Start(info))
            {
                try
                {
                    // Its new-website wizard shows by then.
                    Thread.Sleep(TimeSpan.FromSeconds(30));
                    // If the main program has already ended, there is nothing to receive the link,
                    // so the test stops here.
                    Assert.False(mainProgram.HasExited, "the main program ended.");

                    // The handler gets the same temp folder as the main program, so it finds the
                    // running program instead of starting one.
                    var (exitCode, log) = run(folder, link, tempFolder);

                    Assert.Equal(0, exitCode);
                    Assert.Contains("Received successful reply from IPC call.", log);
                    // No arguments file means the recording producer.exe was never started, so the
                    // link went over IPC.
                    Assert.Null(argumentsReceived(folder));
                }
                finally
                {
                    // The finally block kills the main program even after a failed assertion, then
                    // waits up to 10 seconds for it to end.
                    if (!mainProgram.HasExited) mainProgram.Kill();
                    mainProgram.WaitForExit(10000);
                }
            }
        }

        [Theory]
        [InlineData("https://www.product-site.example/")]
        public void StartsNothingForALinkOfAnotherScheme(string link)
        {
            string folder = programFolder();

            var (exitCode, log) = run(folder, link);

            Assert.Equal(0, exitCode);
            Assert.Contains("Found no URL scheme in command line.", log);
            // Half a second gives a wrongly started script time to write its file before its
            // absence is checked.
            Thread.Sleep(500);
            Assert.False(File.Exists(Path.Combine(folder, "producer.exe.args")));
        }
    }
}
