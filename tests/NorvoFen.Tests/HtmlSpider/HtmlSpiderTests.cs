using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorvoFen.HtmlSpider.ClientLibrary;
using NorvoFen.HtmlSpider.MainConsole.Shared;
using ObriZo.Discrete.Base;
using ObriZo.Downloader;
using Xunit;
using ZetaIpc.Runtime.Helper;

namespace NorvoFen.Tests.HtmlSpider
{
    public class HtmlSpiderTests
    {
        /// <summary>
        /// Content type sent for every page of the test sites.
        /// </summary>
        private const string Html = "text/html; charset=utf-8";

        /// <summary>
        /// The site has six resources reached from "/": a stylesheet by absolute path, a script and
        /// an image by relative paths, and about.html with a fragment. blog/first.html is reached
        /// from about.html and links the logo again through "../". The crawl must resolve every
        /// form and fetch each URL once.
        /// </summary>
        private static Dictionary<string, (string, string)> wordPressSite() => new Dictionary<string, (string, string)>
        {
            ["/"] = (Html, "<html><head><meta name=\"generator\" content=\"WordPress 6.4\">" +
                           "<link rel=\"stylesheet\" href=\"/css/site.css\"><script src=\"js/app.js\"></script></head>" +
                           "<body><img src=\"img/logo.png\"><a href=\"about.html#team\">About</a></body></html>"),
            ["/about.html"] = (Html, "<html><body><a href=\"/\">Home</a><a href=\"blog/first.html\">Blog</a></body></html>"),
            ["/blog/first.html"] = (Html, "<html><body><img src=\"../img/logo.png\"></body></html>"),
            ["/css/site.css"] = ("text/css", "body { color: black; }"),
            ["/js/app.js"] = ("application/javascript", "var a = 1;"),
            ["/img/logo.png"] = ("image/png", "PNG"),
        };

        /// <summary>
        /// The log folder is a sibling of the destination with a "-log" suffix. For example,
        /// /tmp/obrizo-test-abc gives /tmp/obrizo-test-abc/../obrizo-test-abc-log, which keeps logs
        /// out of the downloaded site.
        /// </summary>
        private static HtmlSpiderProcessInformation information(string downloadUrl, string destinationFolderPath) =>
            new HtmlSpiderProcessInformation
            {
                ExecutableFolderPath = AppDomain.CurrentDomain.BaseDirectory,
                DownloadUrl = downloadUrl,
                DestinationFolderPath = destinationFolderPath,
                LogFolderLocation = Path.Combine(destinationFolderPath, "..", Path.GetFileName(destinationFolderPath) + "-log"),
            };

        /// <summary>
        /// Each call gives a new, unused folder path under the temp folder.
        /// </summary>
        private static string newFolderPath() => Path.Combine(Path.GetTempPath(), "obrizo-test-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void ManagerRunsTheConsoleThatDownloadsTheSiteAndReportsCmsAndProgress()
        {
            using (var site = new LocalSite(wordPressSite()))
            {
                string folderPath = newFolderPath();
                var info = information(site.BaseUri.AbsoluteUri, folderPath);
                var cmsTypes = new List<string>();
                var logTexts = new List<string>();
                // Collecting CMS reports shows that the type was reported exactly once.
                info.NotifyAboutCmsTypeDetected = cmsTypes.Add;
                info.ProgressAction = values => logTexts.Add(values[ExchangeFileEntries.ParamLogText]);

                var result = HtmlSpiderManager.Process(info);

                Assert.Equal(folderPath, result.BaseFolderPath);
                Assert.Equal(new[] { "WordPress" }, cmsTypes);
                Assert.Contains($"Downloading '{site.BaseUri}about.html'.", logTexts);
                // The saved page keeps its relative link as written instead of rewriting it.
                Assert.Contains("<a href=\"blog/first.html\">", File.ReadAllText(Path.Combine(folderPath, "about.html")));
                // The site root "/" is stored as index.html.
                foreach (string file in new[] { "index.html", "blog/first.html", "css/site.css", "js/app.js", "img/logo.png" })
                {
                    Assert.True(File.Exists(Path.Combine(folderPath, file)), file);
                }
                // Six paths for six resources: the logo is linked twice but requested once, and no
                // URL is fetched twice.
                Assert.Equal(6, site.RequestedPaths.Count);
            }
        }

        [Fact]
        public void ManagerReportsTheConsolesErrorWhereNothingAnswers()
        {
            // A free port with no listener, so the connection attempt fails.
            var info = information($"http://127.0.0.1:{FreePortHelper.GetFreePort()}/", newFolderPath());
            bool cmsReported = false;
            info.NotifyAboutCmsTypeDetected = _ => cmsReported = true;

            var exception = Assert.Throws<HtmlSpiderException>(() => HtmlSpiderManager.Process(info));

            // The error surfaces as HtmlSpiderException with exit code 1 and non-empty error text.
            Assert.Equal(1, exception.ExitCode);
            Assert.False(string.IsNullOrWhiteSpace(exception.Error));
            // No CMS type can be reported when no page was read.
            Assert.False(cmsReported);
        }

        [Fact]
        public void ThrowingProgressActionCancelsTheConsole()
        {
            using (var site = new LocalSite(wordPressSite()))
            {
                string folderPath = newFolderPath();
                var info = information(site.BaseUri.AbsoluteUri, folderPath);
                var exceptions = new List<Exception>();
                info.NotifyAboutException = exceptions.Add;
                info.ProgressAction = _ => throw new OperationCanceledException();

                // The cancellation comes out of Process as OperationCanceledException, and
                // NotifyAboutException receives exactly one exception.
                Assert.Throws<OperationCanceledException>(() => HtmlSpiderManager.Process(info));

                Assert.Single(exceptions);
                // No request reached the site, so the cancel took effect before any download.
                Assert.Empty(site.RequestedPaths);
            }
        }

        [Fact]
        public void ParserKeepsValuesHoldingEqualSignsAndReadsTheExitReply()
        {
            // The second value contains "=" and stays whole, so only the first "=" on a line
            // splits key from value. The "#" line is a comment, and with the trailing line break
            // the count is 2.
            var values = StringToDictionaryParser.Parse("messagetype=ping\r\nlogtext=GET /x?a=b\r\n# note\r\n");

            Assert.Equal("ping", values.GetString(ExchangeFileEntries.ParamMessageType));
            Assert.Equal("GET /x?a=b", values.GetString(ExchangeFileEntries.ParamLogText));
            Assert.Equal(2, values.Count);

            // A bool written with AddIt parses back as true; empty text has no entry, so GetBool
            // gives false.
            string exitReply = new System.Text.StringBuilder().AddIt(ExchangeFileEntries.MessageExit, true).ToString();
            Assert.True(StringToDictionaryParser.Parse(exitReply).GetBool(ExchangeFileEntries.MessageExit));
            Assert.False(StringToDictionaryParser.Parse(string.Empty).GetBool(ExchangeFileEntries.MessageExit));
        }

        [Fact]
        public void AWindowsFolderPathComesThroughTheParametersUnchanged()
        {
            // The path has backslashes, including one before "n", which escape handling would
            // alter.
            const string path = @"C:\Users\nina\Websites\new";
            string text = new System.Text.StringBuilder().AddIt(ExchangeFileEntries.ParamDestinationFolderPath, path).ToString();

            Assert.Equal(path, StringToDictionaryParser.Parse(text).GetString(ExchangeFileEntries.ParamDestinationFolderPath));
        }

        [Fact]
        public void LinksAreMadeAbsoluteWithoutFragmentAndStoredUnderTheirPath()
        {
            var page = new Uri("http://127.0.0.1:8080/blog/first.html");
            // Of the six candidates, the mailto link, the javascript link and the anchor without
            // href are dropped. "../" resolves against /blog/, the #x fragment is removed, and
            // &amp; is decoded to &.
            var links = WebSiteDownloader.GetLinks(
                "<a href='../about.html#x'>a</a><a href='mailto:a@b.c'>m</a><a href='javascript:void(0)'>j</a>" +
                "<img src='/img/a.png'><a href='list.php?page=2&amp;sort=up'>l</a><a>no link</a>", page).ToList();

            Assert.Equal(new[]
            {
                "http://127.0.0.1:8080/about.html", "http://127.0.0.1:8080/img/a.png",
                "http://127.0.0.1:8080/blog/list.php?page=2&sort=up",
            }, links.Select(l => l.AbsoluteUri));

            // The root URL is stored as index.html directly in the destination folder.
            Assert.Equal(Path.Combine("d", "index.html"), WebSiteDownloader.GetLocalFilePath("d", new Uri("http://h/")));
            // "?" becomes "_" in the file name: list.php?page=2&sort=up is stored as
            // list.php_page=2&sort=up under blog.
            Assert.Equal(Path.Combine("d", "blog", "list.php_page=2&sort=up"), WebSiteDownloader.GetLocalFilePath("d", links[2]));
        }

        [Fact]
        public void SiquandoPlugInClaimsItsSiteAndRefusesItsPrintableCopies()
        {
            // The root page links a normal page, a printable copy under /printable/, and the
            // other.html page on host localhost. The {port} in that link is replaced once the port
            // is known.
            var files = new Dictionary<string, (string, string)>
            {
                ["/"] = (Html, "<html><head><meta name=\"generator\" content=\"SIQUANDO Web 9\"></head><body>" +
                               "<a href=\"page.html\">Page</a><a href=\"/printable/page.html\">Print</a>" +
                               "<a href=\"http://localhost:{port}/other.html\">Other host</a></body></html>"),
                ["/page.html"] = (Html, "<html><body><a href=\"/plaintext/page.html\">Text</a></body></html>"),
                ["/other.html"] = (Html, "<html></html>"),
            };
            using (var site = new LocalSite(files))
            {
                // LocalSite keeps this same dictionary and looks files up per request, so
                // replacing the entry after start changes what it serves.
                files["/"] = (Html, files["/"].Item2.Replace("{port}", site.BaseUri.Port.ToString()));
                string folderPath = newFolderPath();
                var options = new WebSiteDownloaderOptions { DownloadUri = site.BaseUri, DestinationFolderPath = folderPath };
                // DiscreteFactory supplies all plug-ins; the downloader picks one, checked below
                // by type name.
                var downloader = new WebSiteDownloader(options, DiscreteFactory.GetAllDiscretes(options));

                downloader.Process();

                Assert.Equal("SiquandoDiscrete", downloader.Discrete.GetType().Name);
                Assert.Equal(new[] { "/", "/page.html" }, site.RequestedPaths.OrderBy(p => p));
                Assert.True(File.Exists(Path.Combine(folderPath, "page.html")));
            }
        }
    }
}
