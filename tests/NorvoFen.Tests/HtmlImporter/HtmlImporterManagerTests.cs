/*
 * These tests run the HTML import through HtmlImporterManager.Process. The result comes back as
 * JSON text through FinishedImporting, and log lines arrive through ProgressAction. The first test
 * builds a three-page site with a nested menu and a shared image. It then deserializes the
 * ImportedModel and checks pages, article order, resource and page links, and the menu tree, all
 * joined by UniqueImportID. The second test shows that a missing source folder surfaces as
 * HtmlImporterException with exit code 1 and no result. The third test calls the internal exchange
 * helpers by reflection to show that a backslash path survives writing and parsing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NorvoFen.HtmlImporter.ClientLibrary;
using NorvoFen.HtmlImporter.MainConsole.Shared;
using Newtonsoft.Json;
using Xunit;

namespace NorvoFen.Tests.HtmlImporter
{
    public class HtmlImporterManagerTests
    {
        /// <summary>
        /// Sets only the two folders; each test attaches the callbacks it wants to observe.
        /// </summary>
        private static HtmlImporterProcessInformation information(string sourceFolderPath) =>
            new HtmlImporterProcessInformation
            {
                ExecutableFolderPath = AppDomain.CurrentDomain.BaseDirectory,
                SourceFolderPath = sourceFolderPath,
            };

        /// <summary>
        /// Every page carries the same generator tag, logo and menu, with "Team" in a nested ul
        /// under "About us" to form a two-level menu. The title gets " - Bakery" appended, yet the
        /// test later expects the page title "About us", so the site suffix must be dropped.
        /// </summary>
        private static string wordPressPage(string title, string body) => SiteFolder.Page(
            $"<meta name=\"generator\" content=\"WordPress 6.4.2\"><title>{title} - Bakery</title>",
            "<img src=\"images/logo.png\" alt=\"Logo\">" +
            "<ul id=\"menu-main\"><li><a href=\"index.html\">Home</a></li>" +
            "<li><a href=\"about.html\">About us</a><ul><li><a href=\"team.html\">Team</a></li></ul></li></ul>" +
            $"<div id=\"content\">{body}</div>");

        /// <summary>
        /// Each post is an article with an entry-title heading and an entry-content body; distinct
        /// ids keep the four articles apart.
        /// </summary>
        private static string post(int id, string heading, string text) =>
            $"<article id=\"post-{id}\" class=\"post-{id} post type-post\"><h2 class=\"entry-title\">{heading}</h2>" +
            $"<div class=\"entry-content\"><p>{text}</p></div></article>";

        [Fact]
        public void ManagerRunsTheConsoleThatImportsTheSiteAndSendsBackPagesArticlesMenuAndResources()
        {
            // index.html holds two posts: the first links the logo image and the second links
            // about.html. The assertions below trace these as a resource link and a page link.
            var files = new Dictionary<string, string>
            {
                ["index.html"] = wordPressPage("Home", post(1, "Fresh bread", "Every morning. <img src=\"images/logo.png\">") +
                                                       post(2, "Opening hours", "See <a href=\"about.html\">about us</a>.")),
                ["about.html"] = wordPressPage("About us", post(3, "Our history", "Since 1920.")),
                ["team.html"] = wordPressPage("Team", post(4, "The team", "Five bakers.")),
                ["images/logo.png"] = "PNG",
            };
            using (var site = new SiteFolder(files))
            {
                var info = information(site.Path);
                var texts = new List<string>();
                var logTexts = new List<string>();
                // Collecting into a list lets the test assert through Single that the result
                // arrived exactly once.
                info.FinishedImporting = texts.Add;
                // ProgressAction receives a dictionary of exchange values; only the log text entry
                // is kept.
                info.ProgressAction = values => logTexts.Add(values[ExchangeFileEntries.ParamLogText]);

                HtmlImporterManager.Process(info);

                var model = JsonConvert.DeserializeObject<ImportedModel>(texts.Single());
                Assert.Equal("WordPress", model.SourceCmsType);
                Assert.Contains(logTexts, text => text.Contains("about.html"));

                // ToDictionary throws on a duplicate file name, so this also checks that each page
                // appears once.
                var pages = model.AllPages.ToDictionary(page => page.FileName);
                Assert.Equal(new[] { "about.html", "index.html", "team.html" }, pages.Keys.OrderBy(name => name));
                // Only index.html is a root page.
                Assert.Equal(new[] { pages["index.html"].UniqueImportID }, model.RootPageUniqueImportIDs);
                Assert.Equal("About us", pages["about.html"].Title);

                var articles = model.AllArticles.ToDictionary(article => article.Heading);
                // Article IDs must follow the order of the posts in the markup: "Fresh bread"
                // first, then "Opening hours".
                Assert.Equal(pages["index.html"].ArticleUniqueImportIDs, new[] { articles["Fresh bread"].UniqueImportID, articles["Opening hours"].UniqueImportID });
                // The logo appears in the header of every page and in one article, yet is expected
                // as a single Image resource.
                var logo = model.AllResources.Single();
                Assert.Equal(("logo.png", "Image"), (logo.FileName, logo.Type));
                Assert.Equal(new[] { logo.UniqueImportID }, articles["Fresh bread"].LinkedResourceUniqueImportIDs);
                Assert.Equal(new[] { pages["about.html"].UniqueImportID }, articles["Opening hours"].LinkedPageUniqueImportIDs);

                var menu = model.AllMenuItems.ToDictionary(item => item.LinkName);
                // Root menu items keep source order, and Team's parent is the "About us" item
                // rather than a root.
                Assert.Equal(new[] { menu["Home"].UniqueImportID, menu["About us"].UniqueImportID }, model.RootMenuItemUniqueImportIDs);
                Assert.Equal(menu["About us"].UniqueImportID, menu["Team"].ParentItemUniqueImportID);
                // A menu item's URL matches the AbsoluteUrl of the page it links.
                Assert.Equal(pages["team.html"].AbsoluteUrl, menu["Team"].AbsoluteUrl);
            }
        }

        [Fact]
        public void AMissingFolderEndsTheConsoleWithAnErrorAndNoResult()
        {
            var info = information(Path.Combine(Path.GetTempPath(), "garvarel-missing-" + Guid.NewGuid().ToString("N")));
            var texts = new List<string>();
            info.FinishedImporting = texts.Add;

            // The exception carries the exit code and the error text.
            var exception = Assert.Throws<HtmlImporterException>(() => HtmlImporterManager.Process(info));

            Assert.Equal(1, exception.ExitCode);
            Assert.Contains(info.SourceFolderPath, exception.Error);
            // Nothing reaches FinishedImporting when the import fails.
            Assert.Empty(texts);
        }

        [Fact]
        public void AWindowsFolderPathComesThroughTheExchangeUnchanged()
        {
            // Written and read as the manager and the console do; the helpers are internal to the shared library.
            Type shared(string name) => typeof(HtmlImporterManager).Assembly.GetType("NorvoFen.HtmlImporter.MainConsole.Shared." + name);
            // The path contains backslashes, including one before "n", so any escape handling in
            // the writer or the parser would change the value read back.
            const string path = @"C:\Users\nina\Websites\new";
            // AddIt appends one key/value pair and returns the builder, whose text is what the
            // exchange holds.
            string text = shared("StringBuilderPairExtensions").GetMethod("AddIt", new[] { typeof(StringBuilder), typeof(string), typeof(string) })
                .Invoke(null, new object[] { new StringBuilder(), ExchangeFileEntries.ParamSourceFolderPath, path }).ToString();
            object values = shared("StringToDictionaryParser").GetMethod("Parse", new[] { typeof(string) }).Invoke(null, new object[] { text });

            // Reflection must supply every parameter, so GetString's optional third argument is
            // passed explicitly as null.
            Assert.Equal(path, shared("DictionaryReaderExtensions").GetMethod("GetString").Invoke(null, new[] { values, ExchangeFileEntries.ParamSourceFolderPath, null }));
        }
    }
}
