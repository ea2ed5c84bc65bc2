using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NorvoFen.BackendServices;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;
using NorvoFen.TaskBarBuddy.WebAccess;
using Xunit;
using ZetaLongPaths;

namespace NorvoFen.Tests.TaskBarBuddy
{
    /// <summary>
    /// The tray companion run as a user would (producer-tbb.exe under mono on the test's display), its
    /// backend the local stand-in answering from a folder of news items; the programs it finds (the main
    /// program, the quitter) are the ones beside it. Debian's trayer gives the display a system tray and
    /// xdotool clicks the tray icon and the pop-ups as a user does.
    /// </summary>
    public class TaskBarBuddyTests
    {
        /// <summary>
        /// The test output folder. All the executables run from here, the companion's terminate
        /// files are written here, and runningProgram matches command lines against paths in it.
        /// </summary>
        private static string ProgramFolder => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Pairs a started companion process with the HOME folder it was given, so its log can be
        /// found. Dispose kills the process only if it is still running, so tests that end it
        /// through its terminate file can still dispose it.
        /// </summary>
        private sealed class RunningBuddy : IDisposable
        {
            public Process Process;
            public string Home;

            /// <summary>
            /// Joins every file in HOME/NorvoFen/LogFiles whose name contains zp-tbb.log, ordered
            /// by path in descending order. FileShare.ReadWrite lets it read a file the running
            /// process still has open. Before the companion has made the folder, the read throws an
            /// IOException, which tryLog absorbs.
            /// </summary>
            public string Log => string.Concat(Directory.GetFiles(Path.Combine(Home, "NorvoFen", "LogFiles"), "*zp-tbb.log*")
                .OrderByDescending(f => f).Select(f => { using (var s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) return new StreamReader(s).ReadToEnd(); }));

            /// <summary>
            /// The companion's process id is part of the name: process 4711 gives
            /// producer-tbb.4711.terminate. Writing an empty file here asks that one process to
            /// end.
            /// </summary>
            public string TerminateFilePath => Path.Combine(ProgramFolder, $"producer-tbb.{Process.Id}.terminate");

            /// <summary>
            /// Checks HasExited first so that a process already ended by its terminate file is not
            /// killed.
            /// </summary>
            public void Dispose()
            {
                if (!Process.HasExited)
                {
                    Process.Kill();
                }
                Process.Dispose();
            }
        }

        /// <summary>
        /// Gives each run a fresh HOME unless one is passed in; the link-check test passes one
        /// because it creates a project there before the start. UseShellExecute must be false for
        /// the environment variable below to take effect.
        /// </summary>
        private static RunningBuddy start(string backendUrl, string home = null)
        {
            home = home ?? Path.Combine(Path.GetTempPath(), "tbb-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            var info = new ProcessStartInfo("mono", $"producer-tbb.exe -backendUrl {backendUrl}")
            {
                WorkingDirectory = ProgramFolder,
                UseShellExecute = false,
            };
            // The companion then keeps its logs under HOME/NorvoFen/LogFiles and its settings
            // under HOME/.config/NorvoFen, so parallel runs do not share state.
            info.EnvironmentVariables["HOME"] = home;
            return new RunningBuddy { Process = Process.Start(info), Home = home };
        }

        /// <summary>
        /// Polls the condition every 100 ms, up to seconds × 10 times; 60 gives at most 600 sleeps,
        /// about a minute. It then evaluates the condition once more and asserts on that result, so
        /// a condition that assigns a variable leaves the value from that final call.
        /// </summary>
        private static void waitFor(Func<bool> condition, int seconds, string what)
        {
            for (var i = 0; i < seconds * 10 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition(), what);
        }

        /// <summary>
        /// Returns false instead of throwing while the log folder or its files cannot be read yet,
        /// so waitFor can poll it from the moment the process starts.
        /// </summary>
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

        /// <summary>
        /// Creating a Tray starts trayer as a 32×32 pixel tray in the bottom right corner, which
        /// puts the single icon at a known spot: 16 pixels in from each edge is its centre. Dispose
        /// kills trayer without checking whether it is still running.
        /// </summary>
        private sealed class Tray : IDisposable
        {
            public Process Process = Process.Start(new ProcessStartInfo("trayer", "--edge bottom --align right --widthtype pixel --width 32 --heighttype pixel --height 32") { UseShellExecute = false });

            public void Dispose()
            {
                Process.Kill();
                Process.Dispose();
            }

            /// <summary>Double-clicks the icon in the tray, at the bottom right corner of the display.</summary>
            public void DoubleClickIcon()
            {
                // getdisplaygeometry prints the width and height separated by a space. For 1024
                // 768 the pointer goes to 1008 752, and two left clicks 80 ms apart follow.
                var size = xdotool("getdisplaygeometry").Split(' ').Select(int.Parse).ToArray();
                xdotool($"mousemove {size[0] - 16} {size[1] - 16} click --repeat 2 --delay 80 1");
            }

            /// <summary>Right-clicks the icon and clicks the item of its menu (the small unnamed window it opens) that lies so far down.</summary>
            public void ClickMenuItem(int y)
            {
                var size = xdotool("getdisplaygeometry").Split(' ').Select(int.Parse).ToArray();
                // Button 3 is the right button, which opens the icon's menu.
                xdotool($"mousemove {size[0] - 16} {size[1] - 16} click 3");
                string menu = null;
                // The menu is found as a visible top-level window with an empty name that is 220
                // pixels wide. Because it appears asynchronously, it is polled for up to 10 s, and
                // the lambda stores the matching window id in menu.
                waitFor(() => (menu = xdotool("search --onlyvisible --maxdepth 1 --name \"\"").Split('\n')
                    .FirstOrDefault(w => w.Length > 0 && xdotool("getwindowgeometry " + w).Contains("Geometry: 220x"))) != null, 10, "The menu did not show.");
                // The coordinates are relative to the menu window. The pointer reaches height y by
                // moving from 5 pixels above it, and only then is the left button clicked.
                xdotool($"mousemove --window {menu} 100 {y - 5} mousemove --window {menu} 100 {y} click 1");
            }
        }

        /// <summary>
        /// Runs xdotool to completion and returns its trimmed standard output. Reading the output
        /// to the end before WaitForExit keeps a full pipe from blocking the child. A search that
        /// finds nothing yields an empty string, which callers test with Length.
        /// </summary>
        private static string xdotool(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>A running program of this folder (started by another one), found by its command line.</summary>
        private static Process runningProgram(string fileName, string commandLinePart = "")
        {
            var programPath = Path.Combine(ProgramFolder, fileName);
            foreach (var folder in Directory.GetDirectories("/proc").Where(f => Path.GetFileName(f).All(char.IsDigit)))
            {
                try
                {
                    var commandLine = File.ReadAllText(Path.Combine(folder, "cmdline")).Replace('\0', ' ');
                    if (commandLine.Contains(programPath) && commandLine.Contains(commandLinePart))
                    {
                        return Process.GetProcessById(int.Parse(Path.GetFileName(folder)));
                    }
                }
                catch (Exception x) when (x is IOException || x is ArgumentException)
                {
                    // ended meanwhile
                }
            }
            return null;
        }

        /// <summary>
        /// Writes intervals.txt so the companion polls the backend every 2 s, while link checking
        /// and time planning wait an hour and so stay out of most tests. The caller gets the data
        /// folder so it can add news items or read what was confirmed.
        /// </summary>
        private static BackendServicesStandIn backend(out string dataFolder)
        {
            dataFolder = Path.Combine(Path.GetTempPath(), "tbb-backend-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataFolder);
            File.WriteAllText(Path.Combine(dataFolder, "intervals.txt"), "PollIntervalSeconds=2\nLinkCheckIntervalSeconds=3600\nTimePlanningCheckIntervalSeconds=3600\n");
            return new BackendServicesStandIn(dataFolder, 0, TimeSpan.FromMinutes(3));
        }

        /// <summary>
        /// The 2 s pause after the start line shows the companion stays up without a tray.
        /// Afterwards the test expects an exit within 30 s, the terminate file removed, and the
        /// reason in the log.
        /// </summary>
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

        /// <summary>
        /// Timer=2 here, against 120 in the click test below, so this item is confirmed without any
        /// click.
        /// </summary>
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

                    // The first line of confirmed.txt starts with the item's name (the file name
                    // without .txt) twice, separated by tabs.
                    Assert.StartsWith("release-16-8\trelease-16-8\t", File.ReadAllLines(confirmed)[0]);
                    File.WriteAllText(buddy.TerminateFilePath, string.Empty);
                    buddy.Process.WaitForExit(30000);
                }
            }
        }

        /// <summary>
        /// OpenedByTheDesktop runs the action and returns the address the companion handed to the
        /// desktop, which is compared with the Url of the news item.
        /// </summary>
        [Fact]
        public void ItsNewsPopUpOpensTheNewsAddressInTheBrowserAndConfirmsTheClick()
        {
            using (var server = backend(out var dataFolder))
            {
                File.WriteAllText(Path.Combine(dataFolder, "news", "release-16-8.txt"),
                    "Title=Neue Version\nText=NorvoFen 16.8 ist erschienen.\nFooter=News\nUrl=" + server.BaseUrl + "news/16-8\nTimer=120\n");
                RunningBuddy buddy = null;
                try
                {
                    var opened = MainProgram.BuildPublishTests.OpenedByTheDesktop(() =>
                    {
                        buddy = start(server.BaseUrl);
                        // The anchored pattern matches only a window whose title is exactly the
                        // news Title. In the second call, %1 refers to the first window of that
                        // search.
                        waitFor(() => xdotool("search --onlyvisible --name \"^Neue Version$\"").Length > 0, 90, "The news popup did not show.");
                        xdotool("search --onlyvisible --name \"^Neue Version$\" mousemove --window %1 100 50 mousemove --window %1 110 60 click 1");
                    });

                    Assert.Equal(server.BaseUrl + "news/16-8", opened);
                    var confirmed = Path.Combine(dataFolder, "news", "confirmed.txt");
                    waitFor(() => File.Exists(confirmed), 30, "The click was not confirmed.");
                    Assert.EndsWith("\tUserClickedOnLink", File.ReadAllLines(confirmed)[0]);
                }
                finally
                {
                    // buddy stays null if the start failed inside the action, and then there is
                    // nothing to end.
                    if (buddy != null)
                    {
                        File.WriteAllText(buddy.TerminateFilePath, string.Empty);
                        buddy.Process.WaitForExit(30000);
                        buddy.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clicks an item in the tray icon's menu and checks the exact address that the main
        /// program's values produce for a new user.
        /// </summary>
        [Fact]
        public void ItsMenuOpensHelpAndSupportOnTheDispatchServer()
        {
            using (var server = backend(out _))
            using (var tray = new Tray())
            {
                RunningBuddy buddy = null;
                try
                {
                    var opened = MainProgram.BuildPublishTests.OpenedByTheDesktop(() =>
                    {
                        buddy = start(server.BaseUrl);
                        waitFor(() => tryLog(buddy, "Taskbar Buddy is enabled by settings, starting now."), 60, "The tray companion did not start.");
                        Thread.Sleep(3000);
                        tray.ClickMenuItem(38); // "Hilfe und Support"
                    });

                    // With the values the main program sends along for a new (freeware) user, who has no website open.
                    var version = System.Reflection.AssemblyName.GetAssemblyName(Path.Combine(ProgramFolder, "producer-tbb.exe")).Version;
                    // The app-version comes from the assembly version of producer-tbb.exe, so the
                    // test does not need updating when the version changes. website-url stays
                    // empty.
                    Assert.Equal(server.BaseUrl + $"?command=TbbSupport&lang=de&app-version={version}&version-name=Freeware&version-type={LicensingV16.VersionTypes.Freeware}&website-url=", opened);
                }
                finally
                {
                    if (buddy != null)
                    {
                        File.WriteAllText(buddy.TerminateFilePath, string.Empty);
                        buddy.Process.WaitForExit(30000);
                        buddy.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The second instance is started only after the first has logged its start, so the first
        /// one is certainly running.
        /// </summary>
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
                    // Linux keeps only the low byte of an exit status, so an exit code of -3 reads
                    // as 253 here.
                    Assert.Equal(253, second.Process.ExitCode); // -3
                    Assert.Contains("already running", second.Log);
                }

                // Refusing the second instance must leave the first one running.
                Assert.False(first.Process.HasExited);
                File.WriteAllText(first.TerminateFilePath, string.Empty);
                first.Process.WaitForExit(30000);
            }
        }

        /// <summary>
        /// Same as the first test, but with trayer running, so the icon really sits in a tray when
        /// the companion ends.
        /// </summary>
        [Fact]
        public void EndsByItsTerminateFileWithATrayPresent()
        {
            using (var server = backend(out _))
            using (new Tray())
            using (var buddy = start(server.BaseUrl))
            {
                waitFor(() => tryLog(buddy, "Taskbar Buddy is enabled by settings, starting now."), 60, "The tray companion did not start.");
                Thread.Sleep(3000);

                File.WriteAllText(buddy.TerminateFilePath, string.Empty);

                Assert.True(buddy.Process.WaitForExit(30000), "The tray companion did not end with a tray present.");
                // as its terminate path always ends (README); an exception in the tray icon's finalizer ends it with 255
                Assert.Equal(1, buddy.Process.ExitCode);
            }
        }

        /// <summary>
        /// The first double-click must start producer-core.exe. The second must only reach the
        /// running copy through its IPC file and not start another.
        /// </summary>
        [Fact]
        public void ItsIconStartsTheMainProgramBesideItAndThenBringsTheRunningOneForward()
        {
            using (var server = backend(out _))
            using (var tray = new Tray())
            using (var buddy = start(server.BaseUrl))
            {
                waitFor(() => tryLog(buddy, "Taskbar Buddy is enabled by settings, starting now."), 60, "The tray companion did not start.");
                Thread.Sleep(3000);
                Process main = null;
                try
                {
                    tray.DoubleClickIcon();
                    waitFor(() => (main = runningProgram("producer-core.exe")) != null, 60, "The main program did not start.");
                    var settingsFolder = Path.Combine(buddy.Home, ".config", "NorvoFen", "Settings");
                    // The IPC file name carries the main program's process id. The second click is
                    // sent only once that file exists; before then, nothing could answer it.
                    waitFor(() => Directory.Exists(settingsFolder) && Directory.GetFiles(settingsFolder, $"*.{main.Id}.ipc").Any(), 90, "The main program did not start its IPC server.");

                    tray.DoubleClickIcon();

                    waitFor(() => tryLog(buddy, "Received reply from main window: ''."), 30, "The running main program was not asked to come forward.");
                    // The same process id shows that no second main program took the place of the
                    // first.
                    Assert.Equal(main.Id, runningProgram("producer-core.exe").Id);
                }
                finally
                {
                    main?.Kill();
                    File.WriteAllText(buddy.TerminateFilePath, string.Empty);
                    buddy.Process.WaitForExit(30000);
                }
            }
        }

        /// <summary>
        /// IxdeRix.exe is started from the program folder, just as a user would start it, with no
        /// reference to the companion's process id.
        /// </summary>
        [Fact]
        public void EndsByTheQuitterBesideIt()
        {
            using (var server = backend(out _))
            using (var buddy = start(server.BaseUrl))
            {
                waitFor(() => tryLog(buddy, "Taskbar Buddy is enabled by settings, starting now."), 60, "The tray companion did not start.");

                using (var quitter = Process.Start(new ProcessStartInfo("mono", "IxdeRix.exe") { WorkingDirectory = ProgramFolder, UseShellExecute = false }))
                {
                    Assert.True(quitter.WaitForExit(60000), "IxdeRix did not end.");
                }

                Assert.True(buddy.Process.WaitForExit(30000), "The quitter did not end the tray companion.");
                // the quitter writes the terminate file beside producer-tbb.exe and then ends it at once (mono does not wait for a process it did not start)
                Assert.True(File.Exists(buddy.TerminateFilePath) || tryLog(buddy, "because of terminate-file"), "The terminate file was not written beside the tray companion.");
                // The companion may have ended before removing its terminate file, so the file is
                // deleted here to keep it out of ProgramFolder.
                File.Delete(buddy.TerminateFilePath);
            }
        }

        /// <summary>
        /// Starts producer-core.exe directly with its own HOME and expects it to launch
        /// producer-tbb.exe from the same folder. This test has no backend.
        /// </summary>
        [Fact]
        public void TheMainProgramStartsItBesideItself()
        {
            var home = Path.Combine(Path.GetTempPath(), "tbb-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            var info = new ProcessStartInfo("mono", "producer-core.exe") { WorkingDirectory = ProgramFolder, UseShellExecute = false };
            info.EnvironmentVariables["HOME"] = home;
            using (var main = Process.Start(info))
            {
                Process buddy = null;
                try
                {
                    waitFor(() => (buddy = runningProgram("producer-tbb.exe")) != null, 90, "The main program did not start the tray companion.");
                }
                finally
                {
                    // The main program is killed first. The companion is then ended through the
                    // terminate file named with its process id, and the test waits until no
                    // producer-tbb.exe from this folder remains.
                    main.Kill();
                    if (buddy != null)
                    {
                        File.WriteAllText(Path.Combine(ProgramFolder, $"producer-tbb.{buddy.Id}.terminate"), string.Empty);
                        waitFor(() => runningProgram("producer-tbb.exe") == null, 30, "The tray companion did not end on its terminate file.");
                    }
                }
            }
        }

        /// <summary>
        /// Link checking runs every second here, and polling runs hourly.
        /// </summary>
        [Fact]
        public void ChecksTheLinksOfAWizardProjectAndItsPopUpOpensTheProjectInTheMainProgram()
        {
            using (var server = backend(out var dataFolder))
            {
                File.WriteAllText(Path.Combine(dataFolder, "intervals.txt"), "PollIntervalSeconds=3600\nLinkCheckIntervalSeconds=1\nTimePlanningCheckIntervalSeconds=3600\n");
                var home = Path.Combine(Path.GetTempPath(), "tbb-test-" + Guid.NewGuid().ToString("N"));
                // The project is created in the HOME folder before the companion starts, so the
                // companion finds it in the user's projects folder.
                var projectPath = newWebsiteWithALink(home, server.BaseUrl + "gone", server.BaseUrl + "lost");
                using (var buddy = start(server.BaseUrl, home))
                {
                    Process main = null;
                    try
                    {
                        // Kept where the main program's link check dialog (which the pop-up opens) reads the last results.
                        LinkCheckingPersistanceData checkedLinks = null;
                        // Reads the persisted link-check results from the project folder until
                        // they are marked completed, for up to 90 s.
                        waitFor(() => (checkedLinks = new LinkCheckingPersistanceManager(new ZlpDirectoryInfo(projectPath)).TryRestore(true))?.IsCompleted == true, 90, "The project's links were not checked.");
                        Assert.Contains(server.BaseUrl + "gone", checkedLinks.LastScanResults.Select(r => r.Text));
                        Assert.Contains(server.BaseUrl + "lost", checkedLinks.LastScanResults.Select(r => r.Text));
                        // Waits for the companion's log line in German reporting that a pop-up is
                        // already being shown, so that the window exists before xdotool looks for
                        // it.
                        waitFor(() => tryLog(buddy, "weil sie zurzeit schon angezeigt wird"), 30, "The pop-up did not show.");

                        xdotool("search --name \"Links gefunden\" mousemove --window %1 160 75 click 1");

                        // Expects the main program to be started with the hyperlink-check argument
                        // followed by this project's path.
                        waitFor(() => (main = runningProgram("producer-core.exe", "show-check-hyperlinks-dialog " + projectPath)) != null, 60, "The pop-up did not open the project in the main program.");
                    }
                    finally
                    {
                        main?.Kill();
                        File.WriteAllText(buddy.TerminateFilePath, string.Empty);
                        buddy.Process.WaitForExit(30000);
                    }
                }
            }
        }

        /// <summary>A website as the new-website wizard makes it (the shipped template "Standard") in the user's projects folder, an article of its home page linking to the address and one of a page below it to the second.</summary>
        private static string newWebsiteWithALink(string home, string url, string subPageUrl)
        {
            // Folder storage rooted at HOME/.config/NorvoFen, the folder the companion also uses
            // when HOME points there.
            var environment = new FolderEnvironment { FolderStorageManager = new FolderStorageManager(new ZlpDirectoryInfo(Path.Combine(home, ".config", "NorvoFen"))) };
            // Single() requires exactly one project template to be found there; any other number
            // throws.
            var folders = new FolderScopeSearchHelper(new FolderScopeSearchContext(environment, null, null, null)).GetFolders(FolderKind.ProjectTemplates, FolderSortOrder.PerScope);
            var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
                .CreateProject(new WebProjectCreateInformation2 { WebName = "Meine Website", GlobalFolderEnvironment = environment, ProjectTemplate = ProjectTemplateSelectionController.GetAllProjectTemplates(folders, false).Single() })
                .ProjectFileOrFolderPath;
            var project = new WebProject(new WebProjectContext());
            project.Load(path);
            // Takes the single page named Startseite, the home page of the created project.
            var page = project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All).Single(p => p.Name == "Startseite");
            var article = new WebArticle(page) { Name = "Links", AreaName = "content" };
            article.Values["text"] = "<a href=\"" + url + "\">weg</a>";
            article.Store();
            // Creates the new page below the home page, so the second link is found one level
            // down.
            var subPage = WebPageManager.FactorNewPage(page);
            subPage.Name = "Unterseite";
            subPage.Store();
            var subArticle = new WebArticle(subPage) { Name = "Links", AreaName = "content" };
            subArticle.Values["text"] = "<a href=\"" + subPageUrl + "\">verloren</a>";
            subArticle.Store();
            // The folder path is read before Close, and it is what the link-check results and the
            // main program's argument refer to.
            var folderPath = project.BaseFolderPath.FullName;
            project.Close();
            return folderPath;
        }

        /// <summary>
        /// A minimal environment that gives the wizard and the folder search only a folder storage
        /// manager.
        /// </summary>
        private sealed class FolderEnvironment : IGlobalFolderEnvironment
        {
            public FolderStorageManager FolderStorageManager { get; set; }
        }

        /// <summary>
        /// Checks that GetValue finds a value by name in any case and returns null for a missing
        /// name or a null collection, and that SetValue replaces an entry matched in any case
        /// instead of adding a second one.
        /// </summary>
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
