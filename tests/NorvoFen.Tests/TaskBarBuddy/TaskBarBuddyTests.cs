using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NorvoFen.BackendServices;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;
using NorvoFen.TaskBarBuddy.WebAccess;
using Xunit;

namespace NorvoFen.Tests.TaskBarBuddy
{
    /// <summary>
    /// The tray companion run as a user would (producer-tbb.exe under mono on the test's display), its
    /// backend the local stand-in answering from a folder of news items.
    /// </summary>
    public class TaskBarBuddyTests
    {
        private static string ProgramFolder => AppDomain.CurrentDomain.BaseDirectory;

        private sealed class RunningBuddy : IDisposable
        {
            public Process Process;
            public string Home;

            public string Log => string.Concat(Directory.GetFiles(Path.Combine(Home, "NorvoFen", "LogFiles"), "*zp-tbb.log*")
                .OrderByDescending(f => f).Select(f => { using (var s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) return new StreamReader(s).ReadToEnd(); }));

            public string TerminateFilePath => Path.Combine(ProgramFolder, $"producer-tbb.{Process.Id}.terminate");

            public void Dispose()
            {
                if (!Process.HasExited)
                {
                    Process.Kill();
                }
                Process.Dispose();
            }
        }

        private static RunningBuddy start(string backendUrl, string home = null)
        {
            home = home ?? Path.Combine(Path.GetTempPath(), "tbb-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            var info = new ProcessStartInfo("mono", $"producer-tbb.exe -backendUrl {backendUrl}")
            {
                WorkingDirectory = ProgramFolder,
                UseShellExecute = false,
            };
            info.EnvironmentVariables["HOME"] = home;
            return new RunningBuddy { Process = Process.Start(info), Home = home };
        }

        private static void waitFor(Func<bool> condition, int seconds, string what)
        {
            for (var i = 0; i < seconds * 10 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition(), what);
        }

        private static bool tryLog(RunningBuddy buddy, string text)
        {
            try
            {
                return buddy.Log.Contains(text);
            }
            catch (IOException)
            {
                return false;
            }
        }

        private static BackendServicesStandIn backend(out string dataFolder)
        {
            dataFolder = Path.Combine(Path.GetTempPath(), "tbb-backend-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataFolder);
            File.WriteAllText(Path.Combine(dataFolder, "intervals.txt"), "PollIntervalSeconds=2\nLinkCheckIntervalSeconds=3600\nTimePlanningCheckIntervalSeconds=3600\n");
            return new BackendServicesStandIn(dataFolder, 0, TimeSpan.FromMinutes(3));
        }

        [Fact]
        public void StartsInTheTrayAndEndsByItsTerminateFile()
        {
            using (var server = backend(out _))
            using (var buddy = start(server.BaseUrl))
            {
                waitFor(() => tryLog(buddy, "Taskbar Buddy is enabled by settings, starting now."), 60, "The tray companion did not start.");
                Thread.Sleep(2000);
                Assert.False(buddy.Process.HasExited);

                File.WriteAllText(buddy.TerminateFilePath, string.Empty);

                Assert.True(buddy.Process.WaitForExit(30000), "The tray companion did not end on its terminate file.");
                Assert.False(File.Exists(buddy.TerminateFilePath));
                Assert.Contains("because of terminate-file", buddy.Log);
            }
        }

        [Fact]
        public void ShowsTheNewsOfTheBackendAndConfirmsItWhenItTimesOut()
        {
            using (var server = backend(out var dataFolder))
            {
                File.WriteAllText(Path.Combine(dataFolder, "news", "release-16-8.txt"),
                    "Title=Neue Version\nText=NorvoFen 16.8 ist erschienen.\nFooter=News\nUrl=http://127.0.0.1/news\nTimer=2\n");
                using (var buddy = start(server.BaseUrl))
                {
                    var confirmed = Path.Combine(dataFolder, "news", "confirmed.txt");
                    waitFor(() => File.Exists(confirmed), 90, "The news popup was not shown and closed.");

                    Assert.StartsWith("release-16-8\trelease-16-8\t", File.ReadAllLines(confirmed)[0]);
                    File.WriteAllText(buddy.TerminateFilePath, string.Empty);
                    buddy.Process.WaitForExit(30000);
                }
            }
        }

        [Fact]
        public void RefusesASecondInstance()
        {
            using (var server = backend(out _))
            using (var first = start(server.BaseUrl))
            {
                waitFor(() => tryLog(first, "Taskbar Buddy is enabled by settings, starting now."), 60, "The tray companion did not start.");

                using (var second = start(server.BaseUrl))
                {
                    Assert.True(second.Process.WaitForExit(60000), "The second tray companion did not end.");
                    Assert.Equal(253, second.Process.ExitCode); // -3
                    Assert.Contains("already running", second.Log);
                }

                Assert.False(first.Process.HasExited);
                File.WriteAllText(first.TerminateFilePath, string.Empty);
                first.Process.WaitForExit(30000);
            }
        }

        [Fact]
        public void BackendValuesAreFoundByNameInAnyCase()
        {
            var values = new List<NorvoFenBuddyPair> { new NorvoFenBuddyPair { Name = "PollIntervalSeconds", Value = "5" } };

            Assert.Equal("5", values.GetValue("pollintervalseconds"));
            Assert.Null(values.GetValue("Anything"));
            Assert.Null(((ICollection<NorvoFenBuddyPair>)null).GetValue("PollIntervalSeconds"));

            values.SetValue("POLLINTERVALSECONDS", "7");
            Assert.Single(values);
            Assert.Equal("7", values.GetValue("PollIntervalSeconds"));
        }
    }
}
