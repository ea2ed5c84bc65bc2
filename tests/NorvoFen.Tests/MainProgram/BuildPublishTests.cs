using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.Tests.Scheduler;
using Xunit;
using ZetaLongPaths;

namespace NorvoFen.Tests.MainProgram
{
    /// <summary>
    /// The website's build, preview and publish as the main window runs them: producer-core.exe opens a
    /// project made by the runtime (a page "Home" with one article) and carries out the main window's
    /// commands that its ribbon buttons carry out ("-rebuild", "-publish" on the command line, then "-quit"
    /// once their jobs have finished).
    /// </summary>
    [Collection("Skin")]
    public class BuildPublishTests
    {
        private static readonly TimeSpan Limit = TimeSpan.FromSeconds(60);

        private static string ProgramFolder => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "NorvoFen.Main", "bin", "Debug"));

        /// <summary>
        /// Runs the program on the project until it ends by itself ("-quit") or <paramref name="done"/> holds
        /// (bounded), then ends it.
        /// </summary>
        private static void runProgram(SchedulerProject site, string commands, Func<Process, bool> done = null)
        {
            WebProjectCloseAndOpenController.FullyCloseWebProject(site.Project);
            var home = Path.Combine(site.Folder, "home");
            Directory.CreateDirectory(home);
            // Without starting the tray companion beside it, which would outlive the test.
            var info = new ProcessStartInfo("mono", $"producer-core.exe -AutoStartTaskBarBuddy false \"{site.ProjectPath}\" {commands}")
            {
                WorkingDirectory = ProgramFolder,
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Error";
            using (var process = Process.Start(info))
            {
                var errors = process.StandardError.ReadToEndAsync();
                var watch = Stopwatch.StartNew();
                var ok = false;
                while (!process.HasExited && watch.Elapsed < Limit && !(ok = done?.Invoke(process) == true))
                {
                    Thread.Sleep(500);
                }
                ok = ok || (done == null && process.HasExited && process.ExitCode == 0);
                if (!process.HasExited) process.Kill();
                process.WaitForExit();
                Assert.True(ok, "not done within " + Limit + ": " + errors.Result);
                Assert.DoesNotContain("Exception", errors.Result);
            }
        }

        [Fact]
        public void BuildWritesThePagesFromTheLayoutIntoTheOutputFolder()
        {
            using (var site = new SchedulerProject())
            {
                var page = Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, RenderEngine.GetPageFileRelativePath(site.Home));

                runProgram(site, "-rebuild -quit");

                var html = File.ReadAllText(page);
                Assert.Contains("<title>Home</title>", html);
                Assert.Contains("Hello <b>world</b>", html);
            }
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>The ports this machine's loopback listens on for the process (from /proc).</summary>
        private static IEnumerable<int> listeningPorts(int processID)
        {
            var inodes = new HashSet<string>();
            foreach (var fd in Directory.GetFiles($"/proc/{processID}/fd"))
            {
                var buffer = new byte[256];
                var length = readlink(fd, buffer, buffer.Length);
                var target = length > 0 ? Encoding.ASCII.GetString(buffer, 0, length) : string.Empty;
                if (target.StartsWith("socket:[")) inodes.Add(target.Substring(8).TrimEnd(']'));
            }
            // sl local_address rem_address st ... inode: "0100007F:9C41 00000000:0000 0A ... 12345"
            return File.ReadAllLines("/proc/net/tcp").Skip(1)
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f[3] == "0A" && f[1].StartsWith("0100007F:") && inodes.Contains(f[9]))
                .Select(f => Convert.ToInt32(f[1].Substring(9), 16));
        }

        private static string tryGet(string url, string type = "text/html")
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = request.ReadWriteTimeout = 3000;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return response.ContentType.StartsWith(type) ? reader.ReadToEnd() : null;
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        [Fact]
        public void PreviewWebServerServesThePageOfTheOpenProject()
        {
            using (var site = new SchedulerProject())
            {
                var path = "/external-preview/" + RenderEngine.GetPageFileRelativePath(site.Home).Replace('\\', '/');
                string html = null;

                // What "Vorschau im Browser" hands the browser: the preview root with the page's address.
                Func<int, string> browse = port => tryGet($"http://127.0.0.1:{port}/?url=" + Uri.EscapeDataString($"http://127.0.0.1:{port}{path}"));
                runProgram(site, string.Empty, p => (html = listeningPorts(p.Id).Select(browse).FirstOrDefault(h => h != null)) != null);

                Assert.Contains("<title>Home</title>", html);
                Assert.Contains("Hello <b>world</b>", html);
            }
        }

        [Fact]
        public void PreviewGetFileRouteHandsOutAFileOfTheProjectButNotOneBesideIt()
        {
            using (var site = new SchedulerProject())
            {
                // A file of the project and one beside it, each asked for by its file URL on the get-file route.
                var inside = Path.Combine(site.Project.BaseFolderPath.FullName, "note.html");
                var outside = Path.Combine(site.Folder, "note.html");
                File.WriteAllText(inside, "in the project");
                File.WriteAllText(outside, "beside the project");
                string served = null, besides = null;
                Func<int, string, string> get = (port, file) => tryGet($"http://127.0.0.1:{port}/get-file/" + new Uri(file).AbsoluteUri);
                runProgram(site, string.Empty, p => listeningPorts(p.Id).Any(port =>
                {
                    besides = get(port, outside);
                    return (served = get(port, inside)) != null;
                }));

                Assert.Equal("in the project", served);
                Assert.Null(besides);
            }
        }

        [Fact]
        public void PreviewPaneGetsThePageWithItsAddedTagsInTheHeadOnly()
        {
            using (var site = new SchedulerProject())
            {
                var path = "/internal-preview/" + RenderEngine.GetPageFileRelativePath(site.Home).Replace('\\', '/');
                string html = null;

                // The page as the preview pane loads it: the layout's <header> element in its body stays as written.
                Func<int, string> fetch = port => tryGet($"http://127.0.0.1:{port}{path}");
                runProgram(site, string.Empty, p => (html = listeningPorts(p.Id).Select(fetch).FirstOrDefault(h => h != null && h.Contains("<header"))) != null);

                Assert.Contains("<header><h1>", html);
                Assert.Contains("X-UA-Compatible", html.Substring(0, html.IndexOf("</head>")));
            }
        }

        [Fact]
        public void PreviewServesItsFramePageAndJQuery()
        {
            using (var site = new SchedulerProject())
            {
                string frame = null, jquery = null;
                // The preview pane's frame page, as it loads it, and the jquery.js that the previewed pages name.
                Func<int, bool> fetch = port => (frame = tryGet($"http://127.0.0.1:{port}/inline-editing/zp-internal-preview.html?skin=light")) != null &&
                                                (jquery = tryGet($"http://127.0.0.1:{port}/inline-editing/jquery.js", "text/javascript")) != null;
                runProgram(site, string.Empty, p => listeningPorts(p.Id).Any(fetch));

                foreach (var call in new[] { "notifyFromHost", "openContentUrl", "loadUrl", "inlineEditingLoadUrl", "pageContentChanged", "widgetContentChanged" })
                {
                    Assert.Contains("window." + call + " = ", frame);
                }
                Assert.Contains("jQuery JavaScript Library", jquery);
            }
        }

        [Fact]
        public void PreviewPassesOnEachCookieThatApacheSetsWithoutItsAttributes()
        {
            // What Apache answers for a PHP page that starts a session and sets one more cookie.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var apache = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(apache);
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        var context = listener.GetContext();
                        context.Response.AppendHeader("Set-Cookie", "PHPSESSID=abc123; path=/");
                        context.Response.AppendHeader("Set-Cookie", "lang=de; expires=Wed, 21 Oct 2026 07:28:00 GMT; path=/");
                        context.Response.Close();
                    }
                    catch (Exception x) when (x is HttpListenerException || x is ObjectDisposedException || x is InvalidOperationException)
                    {
                    }
                }) { IsBackground = true }.Start();

                using (var client = new WebClient())
                {
                    client.DownloadData(apache + "index.php");
                    var response = new RecordingHttpResponse();
                    typeof(NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.PreviewWebServer)
                        .GetMethod("applyCookiesFromWebClient", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                        .Invoke(null, new object[] { client, response });

                    Assert.Equal(new[] { "PHPSESSID=abc123", "lang=de" }, response.Cookies.Select(c => c.Name + "=" + c.Value).OrderBy(c => c, StringComparer.Ordinal).ToArray());
                }
            }
        }

        private sealed class RecordingHttpResponse : HttpServer.IHttpResponse
        {
            public HttpStatusCode Status { get; set; }
            public string Reason { get; set; }
            public string ContentType { get; set; }
            public long ContentLength { get; set; }
            public HttpServer.ResponseCookies Cookies { get; } = new HttpServer.ResponseCookies();
            public bool HeadersSent { get; private set; }
            public void AddHeader(string name, string value) { }
            public void SendHeaders() => HeadersSent = true;
            public void SendBody(byte[] body) => HeadersSent = true;
            public void SendBody(byte[] body, int offset, int count) => HeadersSent = true;
        }

        [Fact]
        public void PreviewAddressOpenedInTheBrowserReachesTheDesktopsBrowser()
        {
            // As "Vorschau im Browser" opens the preview root with the page's address.
            var opened = OpenedByTheDesktop(() => new NorvoFen.Main.App.ShellExecuteInformation { FileName = "http://127.0.0.1:1/?url=" + Uri.EscapeDataString("http://127.0.0.1:1/external-preview/index.html") }.Execute());
            Assert.Contains("http://127.0.0.1:1/external-preview/index.html", File.ReadAllText(opened));
        }

        /// <summary>
        /// The site's project opened in the main window (not shown unless <paramref name="use"/> shows it), with its build
        /// queue; <paramref name="use"/> gets the window, the page "Home" and a turn of the loop until the queue is idle.
        /// </summary>
        private static void inMainWindow(SchedulerProject site, Action<MainForm, WebPage, Action> use)
        {
            StylesAndToolsTests.EnsureHost();
            // The queue's operation waits for its worker's completion, which comes through this thread's loop.
            using (new ThisThreadsLoop())
            {
                WebProjectCloseAndOpenController.FullyCloseWebProject(site.Project);
                var project = MainHost.Instance.Project;
                project.Load(new ZlpFileOrDirectoryInfo(WebProjectHelper.NormalizeWebProjectPath(site.ProjectPath)));
                var context = new MainApplicationContext();
                typeof(MainHost).GetProperty(nameof(MainHost.ApplicationContext)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { context });
                using (var form = new MainForm())
                {
                    var queue = new BuildPublishUIController();
                    typeof(MainForm).GetProperty(nameof(MainForm.BuildPublishUIController)).SetValue(form, queue);
                    context.MainForm = form;
                    Assert.NotEqual(IntPtr.Zero, form.Handle);
                    use(form, project.PageManager.GetPageByID(site.Home.ID), () =>
                    {
                        for (var until = DateTime.Now.AddSeconds(2); DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
                        for (var until = DateTime.Now.AddSeconds(60); !queue.IsIdle && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
                        for (var until = DateTime.Now.AddSeconds(1); DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
                    });
                    context.MainForm = null;
                }
            }
        }

        /// <summary>"Vorschau im Browser", as its button's command reaches the window's build and publish target.</summary>
        private static string previewInTheBrowser(Action runUntilIdle)
        {
            IUICommandRoutingTarget central = new BuildPublishCentral();
            return OpenedByTheDesktop(() =>
            {
                central.ExecuteCommand(AppCommandTypes.ShowWebsiteLocalPreview, UICommandArgs.Empty);
                runUntilIdle();
            });
        }

        [Fact]
        public void PreviewInTheBrowserOfAPageWithNewTextBuildsItBeforeTheBrowserOpens()
        {
            using (var site = new SchedulerProject())
            {
                string file = null;
                inMainWindow(site, (form, page, runUntilIdle) =>
                {
                    var project = page.WebProject;
                    file = Path.Combine(RenderEngine.GetOutputFolderPath(project).FullName, RenderEngine.GetPageFileRelativePath(page));
                    // No node of the page tree is selected (the first page of the website is the one shown).
                    form.AreaTabControl.SetPageTreeSelectionInfo(new ExtendedPageTreeSelectionInformation(TreeSelectionMode.None, null));
                    // The page was built before (its file holds the old text).
                    BuildPublishCentralImplementation.GeneratePage(page, new StoreInformation(OutputFlavor.Output), false, () => { }, info => { });
                    runUntilIdle();
                    Assert.Contains("Hello <b>world</b>", File.ReadAllText(file));

                    // The user puts a new text into the page's article: the page needs a build again.
                    var article = project.ArticleManager.GetArticles(page, false).Single();
                    article.Values["text"] = "Neuer Text";
                    article.Store();
                    project.PageManager.StorePageBuildState(page, PageBuildState.Dirty, StoreInformation.All);

                    // Then clicks "Vorschau im Browser".
                    previewInTheBrowser(runUntilIdle);
                });

                // The file the browser is pointed at holds the new text.
                Assert.Contains("Neuer Text", File.ReadAllText(file));
            }
        }

        [Fact]
        public void ALinkToAnotherPageInThePreviewPaneSelectsThatPageInsteadOfLoadingIt()
        {
            inPreviewingMainWindow((form, contact, runUntilIdle) =>
            {
                var pane = form.AreaTabControl.PreviewControl;

                // As the browser asks before each navigation: the pane's own load of the page, then the user's
                // click on a link to the page "Kontakt", which the tree shows, so the browser does not load it.
                pane.CheckOnStartNavigate(pane.Browser.Address, null, false, false, null);
                Assert.True(pane.CheckOnStartNavigate(MainHost.Instance.PreviewWebServer.InternalPreviewBaseFullAbsoluteUrl + "/kontakt.html?page-id=" + contact.ID, null, false, false, null));
                Assert.Equal(contact.ID, form.PageTreeControl.TreeView.SelectedPageID);
                runUntilIdle();
            });
        }

        [Fact]
        public void ThePreviewPaneKeepsItsPageAfterPreviewInTheBrowser()
        {
            inPreviewingMainWindow((form, contact, runUntilIdle) =>
            {
                // The user clicks a page in the tree: the preview pane builds it into the project's "Preview" folder
                // and opens its frame page, which shows it.
                Assert.True(form.PageTreeControl.TreeView.SelectPage(new PageSelectInformation { PageID = contact.ID }));
                runUntilIdle();
                var pane = form.AreaTabControl.PreviewControl.Browser;
                var shown = pane.Address;
                Assert.Contains("/inline-editing/zp-internal-preview.html", shown);

                previewInTheBrowser(runUntilIdle);

                // The pane still shows the page, not a page telling that its file was not found.
                Assert.True(shown == pane.Address, tryGet(pane.Address));
            });
        }

        /// <summary>The main window shown with a project that has a page "Kontakt", its preview server running, as the
        /// program opens a project at its start.</summary>
        private static void inPreviewingMainWindow(Action<MainForm, WebPage, Action> use)
        {
            // As the program runs: its controls made for use (the preview pane with its browser), in its skin; the host
            // with its list of recent projects, which an opened one joins.
            StylesAndToolsTests.EnsureHost();
            DesignModeHelper.TurnOffDesignMode();
            if (ProducerSkinManager.Instance.CurrentSkin == null)
            {
                ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
            }
            typeof(MainHost).GetProperty(nameof(MainHost.MruController)).GetSetMethod(true).Invoke(MainHost.Instance, new object[] { new NorvoFen.Main.Main.MainWindow.Mru.MruController(PersistanceHelper.Storage, "MRU") });
            using (var site = new SchedulerProject())
            {
                var contact = site.AddPage(site.Project.PageManager.FactorNewPage(), "Kontakt", "Schreiben Sie uns");
                inMainWindow(site, (form, page, runUntilIdle) =>
                {
                    MainHost.Instance.PreviewWebServer.Initialize(page.WebProject);
                    try
                    {
                        form.Initialize(new ZlpFileOrDirectoryInfo(site.ProjectPath), false);
                        form.Show();
                        runUntilIdle();
                        use(form, contact, runUntilIdle);
                        form.Close();
                    }
                    finally
                    {
                        MainHost.Instance.PreviewWebServer.Uninitialize();
                        // The shown window's handlers of the project's events, which the program keeps while it runs, go
                        // with this window.
                        var events = MainHost.Instance.Project.Events;
                        foreach (var handler in new[] { "Loaded", "Closing", "Closed" })
                        {
                            var ev = (WebProjectEvent<EventArgs>)events.GetType().GetProperty(handler).GetValue(events);
                            ev.Remove((EventHandler<EventArgs>)Delegate.CreateDelegate(typeof(EventHandler<EventArgs>), form, "webProject_" + handler));
                        }
                    }
                });
            }
        }

        /// <summary>What the desktop was handed to open while <paramref name="open"/> ran.</summary>
        internal static string OpenedByTheDesktop(Action open)
        {
            // Debian's xdg-open hands it on to the browser that BROWSER names: here a script that notes what it got.
            var folder = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var noted = Path.Combine(folder, "opened.txt");
            var browser = Path.Combine(folder, "browser.sh");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"" + noted + ".part\" && mv \"" + noted + ".part\" \"" + noted + "\"\n");
            Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            try
            {
                open();
                for (var watch = Stopwatch.StartNew(); !File.Exists(noted) && watch.Elapsed < TimeSpan.FromSeconds(20);) Thread.Sleep(100);
                return File.ReadAllText(noted).Trim();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BROWSER", null);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>As the publishing wizard stores a file copy target when it is finished; the target folder.</summary>
        private static string publishesToAFolder(SchedulerProject site)
        {
            var target = Path.Combine(site.Folder, "webserver");
            Directory.CreateDirectory(target);
            site.Project.SettingsPublishing.PublishingServer = new WebPublishingServer(site.Project)
            {
                WebPublishingProtocol = WebPublishingProtocolType.FileCopy,
                ServerFolder = target
            };
            site.Project.SettingsGeneral.WwwAddress = "http://127.0.0.1/";
            site.Project.SettingsGeneral.Store();
            site.Project.SettingsPublishing.Store();
            return target;
        }

        [Fact]
        public void PublishCopiesTheWebsiteToTheConfiguredFolder()
        {
            using (var site = new SchedulerProject())
            {
                var target = publishesToAFolder(site);
                var page = Path.Combine(target, RenderEngine.GetPageFileRelativePath(site.Home));

                runProgram(site, "-publish -quit");

                Assert.Contains("Hello <b>world</b>", File.ReadAllText(page));
                // "Live-Website anzeigen" is offered once the website was published.
                site.Project.Load(new ZlpFileOrDirectoryInfo(WebProjectHelper.NormalizeWebProjectPath(site.ProjectPath)));
                Assert.True(site.Project.WasEverPublished);
            }
        }

        [Fact]
        public void APageNotToPublishThatThePreviewShowedIsNotPublished()
        {
            using (var site = new SchedulerProject())
            {
                var target = publishesToAFolder(site);
                // A page set to "Seite nicht veröffentlichen" in its settings, then shown in the preview (its build job renders it for the preview).
                var hidden = site.AddPage(site.Project.PageManager.FactorNewPage(), "Hidden", "Not yet");
                hidden.IsActive = false;
                hidden.Store();
                new RenderEngine(new RenderEngineContext { WebProject = site.Project })
                    .Process(new BuildParameterInfo(site.Project, new StoreInformation(OutputFlavor.Preview), false, null) { PageID = hidden.ID });
                var home = Path.Combine(target, RenderEngine.GetPageFileRelativePath(site.Home));
                var hiddenPage = Path.Combine(target, RenderEngine.GetPageFileRelativePath(hidden));

                runProgram(site, "-publish -quit");

                Assert.True(File.Exists(home));
                Assert.False(File.Exists(hiddenPage));
            }
        }

        [Fact]
        public void APagePublishedAndThenSetNotToPublishGoesFromTheOutputAndTheServer()
        {
            using (var site = new SchedulerProject())
            {
                var target = publishesToAFolder(site);
                var page = site.AddPage(site.Project.PageManager.FactorNewPage(), "Later hidden", "Soon gone");
                var relative = RenderEngine.GetPageFileRelativePath(page);
                var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
                var home = Path.Combine(target, RenderEngine.GetPageFileRelativePath(site.Home));
                runProgram(site, "-publish -quit");
                Assert.True(File.Exists(Path.Combine(target, relative)));

                // Then set to "Seite nicht veröffentlichen" and the website published again.
                site.Project.Load(new ZlpFileOrDirectoryInfo(WebProjectHelper.NormalizeWebProjectPath(site.ProjectPath)));
                page = site.Project.PageManager.GetPageByID(page.ID);
                page.IsActive = false;
                page.Store();
                runProgram(site, "-publish -quit");

                Assert.False(File.Exists(Path.Combine(output, relative)));
                Assert.False(File.Exists(Path.Combine(target, relative)));
                Assert.True(File.Exists(home));
            }
        }
    }
}
